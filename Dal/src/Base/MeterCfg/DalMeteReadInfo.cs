/*
 * Updates and reads ModMeteReadInfo rows in the MeteReadInfo table through OLE DB. Update writes
 * only the read start time, read end time and RecState of the row matching model.Id, binding the
 * parameters by position. GetModel loads one row by Id into a new model, or returns null. No
 * insert or delete is offered here.
 */
using System;
using System.Data.OleDb;
using Model.DB.Meter;

namespace Dal.Base.MeterCfg
{
    /// <summary>
	/// DalMeteReadInfo
	/// </summary>
	public abstract class DalMeteReadInfo : MeterCfgBase
	{
        /// <summary>
        /// The parameterless constructor keeps base defaults; the overload passes an ESqlConnType
        /// to MeterCfgBase.
        /// </summary>
        public DalMeteReadInfo() { }
        public DalMeteReadInfo(ESqlConnType eSqlConnType) : base(eSqlConnType) { }
		/// <summary>
		/// A new Dal.MeterCfg.DalMeteReadInfo is created on every call.
		/// </summary>
		public static Dal.MeterCfg.DalMeteReadInfo Instance()
		{
			return new Dal.MeterCfg.DalMeteReadInfo();
		}
		#region  BasicMethod
        
        /// <summary>
		/// 更新一条数据
		/// </summary>
        public virtual bool Update(string sqlConn,ModMeteReadInfo model)
		{
            string strSql = "update MeteReadInfo set [ReadStartTime] = @ReadStartTime ,[ReadEndTime] = @ReadEndTime ,[RecState] = @RecState where [Id]=@Id";
			
			// Order matches the placeholders, with @Id last for the where clause; the two time
			// fields are bound as text.
			OleDbParameter[] paras ={
					new OleDbParameter("@ReadStartTime",OleDbType.VarChar),
					new OleDbParameter("@ReadEndTime",OleDbType.VarChar),
					new OleDbParameter("@RecState",OleDbType.Integer),
					new OleDbParameter("@Id",OleDbType.Integer)
			};
            paras[0].Value = model.ReadStartTime;
            paras[1].Value = model.ReadEndTime;
            paras[2].Value = model.RecState;
            paras[3].Value = model.Id;

            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite,paras) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public virtual ModMeteReadInfo GetModel(string sqlConn, int id)
		{
            string strSql = "select * from MeteReadInfo where [Id]=@Id";
			
			OleDbParameter[] paras ={
					new OleDbParameter("@Id",OleDbType.Integer)
			};
			paras[0].Value = id;

			using (OleDbDataReader dr = base.ExecuteReader(sqlConn, strSql, paras))
			{
                ModMeteReadInfo model = null;
                // Any exception while reading or parsing, such as non-numeric RecState text, is
                // caught and turned into null. So null means either no row or a failure.
                try
                {
                    if (dr.Read())
                    {
                        model = new ModMeteReadInfo();
                        if (dr["Id"] != DBNull.Value)
                        {
                            model.Id = int.Parse(dr["Id"].ToString());
                        }
                        // Unlike the other reads, the time strings are assigned only when not
                        // NULL, so a NULL keeps the model's default rather than becoming an empty
                        // string.
                        if (dr["ReadEndTime"] != DBNull.Value)
                        {
                            model.ReadEndTime = dr["ReadEndTime"].ToString();
                        }
                        if (dr["ReadStartTime"] != DBNull.Value)
                        {
                            model.ReadStartTime = dr["ReadStartTime"].ToString();
                        }
                        if (dr["RecState"] != DBNull.Value)
                        {
                            model.RecState = int.Parse(dr["RecState"].ToString());
                        }
                    }
                    dr.Close();
                    return model;
                }
                catch (Exception)
                {
                    return null;
                }
			}
		}
		
        #endregion  BasicMethod
	}
}
