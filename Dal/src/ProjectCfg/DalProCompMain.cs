namespace Dal.ProjectCfg
{
    /// <summary>
    ///   Summary description for DalProCompMain.
    /// </summary>
    public class DalProCompMain : Base.ProjectCfg.DalProCompMain
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="eSqlConnType"></param>
        public DalProCompMain(Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public DalProCompMain()
        {
        }
    }
}
