namespace Dal.HisCfg
{
    /// <summary>
    ///   Summary description for DalSchCodeType.
    /// </summary>
    public class DalSchCodeType : Base.HisCfg.DalSchCodeType
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="eSqlConnType"></param>
        public DalSchCodeType(Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public DalSchCodeType()
        {
        }
    }
}
