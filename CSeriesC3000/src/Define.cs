namespace CSeriesC3000
{
    public class Define
    {
        /// <summary>
        /// Values of the RTCommEnable setting.
        /// </summary>
        public enum DEF_RTCOMMEN
        {
            NO = 0,
            YES = 1
        }
    }
}
