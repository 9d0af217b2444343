/*
 * The outer class has only an empty constructor; its content is the nested ModTimeType, reached as
 * ModYAxisUnit.ModTimeType, which pairs an Id with a Unit string.
 */
namespace Model.DB.HisCfg
{
    /// <summary>
    /// 当Y轴单位改变后启用轴刻度设置
    /// </summary>
    public class ModYAxisUnit
    {
        public ModYAxisUnit()
        {
        }
        public class ModTimeType
        {
            private int _id;
         
            private string _Unit;
            public ModTimeType()
            {
            }
            /// <summary>
            /// Sets both values; the parameterless form leaves Id 0 and Unit null.
            /// </summary>
            public ModTimeType(int id, string Unit)
            {
                this._id = id;
                this._Unit = Unit;
            }
            public int Id
            {
                get { return _id; }
                set { _id = value; }
            }
          
            public string Unit
            {
                get { return _Unit; }
                set { _Unit = value; }
            }
        }

    }
}
