namespace ObdaVik.WinForm.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>Most records on one sheet of an Excel export (the .xls sheet holds 65536 rows).</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("65535")]
        public int MaxExcelPageCount
        {
            get { return ((int)(this["MaxExcelPageCount"])); }
            set { this["MaxExcelPageCount"] = value; }
        }

        /// <summary>Records on one curve screen as set before the last change of PageCount.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1800")]
        public int BeforePageCount
        {
            get { return ((int)(this["BeforePageCount"])); }
            set { this["BeforePageCount"] = value; }
        }
    }
}
