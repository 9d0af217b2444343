namespace Dal.MeterCfg
{
    /// <summary>
    /// 数据访问类:DalDBKey
    /// </summary>
    public class DalDBKey : Dal.Base.MeterCfg.DalDBKey
    {
        public DalDBKey(Dal.Base.ESqlConnType eSqlConnType) : base(eSqlConnType) { }
        public DalDBKey() { }
    }
}
