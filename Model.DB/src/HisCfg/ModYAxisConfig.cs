/*
 * Holds one Y-axis entry: an Id, a LanguageId, the axis name Yname and a Color stored as a plain
 * int; it has only a parameterless constructor, so every value is set through the properties.
 */
namespace Model.DB.HisCfg
{   /// <summary>
    ///处理Y轴单位操作
    /// </summary>
   public  class ModYAxisConfig
    {
        #region fields
        private int _id;
        private int _LanguageId;
        private string _Yname;
        private int _Color;
        #endregion fields
        #region ModYAxisConfig的构造函数
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int LanguageId
        {
            get { return _LanguageId; }
            set { _LanguageId = value; }
        }
        public string Yname
        {
            get { return _Yname; }
            set { _Yname = value; }
        }
        public int Color
        {
            get { return _Color; }
            set { _Color = value; }
        }
        public ModYAxisConfig()
        {
        }
        #endregion
    }
}
