/*
 * Exposes the saved page count setting as a shared, writable static value.
 */
using ObdaVik.WinForm.Properties;

namespace ObdaVik.WinForm
{
    public class CurvePageSetting
    {
        /// <summary>
        /// Read once when the class is first used, so later changes to the saved setting are not
        /// picked up unless this is reassigned.
        /// </summary>
        public static int Page_Size = Settings.Default.PageCount;
    }
}
