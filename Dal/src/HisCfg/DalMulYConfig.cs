namespace Dal.HisCfg
{
	/// <summary>
	///   Summary description for DalMulYConfig.
	/// </summary>
	public class DalMulYConfig : Base.HisCfg.DalMulYConfig
	{
		/// <summary>
		/// 
		/// </summary>
		/// <param name="eSqlConnType"></param>
		public DalMulYConfig(Base.ESqlConnType eSqlConnType)
			: base(eSqlConnType)
		{
		}

		/// <summary>
		/// 
		/// </summary>
		public DalMulYConfig()
		{
		}
	}
}
