namespace Dal.HisCfg
{
	/// <summary>
	///   Summary description for DalYAxisUnit.
	/// </summary>
	public class DalYAxisUnit : Base.HisCfg.DalYAxisUnit
	{
		/// <summary>
		/// 
		/// </summary>
		/// <param name="eSqlConnType"></param>
		public DalYAxisUnit(Base.ESqlConnType eSqlConnType)
			: base(eSqlConnType)
		{
		}

		/// <summary>
		/// 
		/// </summary>
		public DalYAxisUnit()
		{
		}
	}

	/// <summary>
	///   Summary description for DalSchTimeType.
	/// </summary>
	public class DalSchTimeType : Base.HisCfg.DalSchTimeType
	{
		/// <summary>
		/// 
		/// </summary>
		/// <param name="eSqlConnType"></param>
		public DalSchTimeType(Base.ESqlConnType eSqlConnType)
			: base(eSqlConnType)
		{
		}

		/// <summary>
		/// 
		/// </summary>
		public DalSchTimeType()
		{
		}
	}
}
