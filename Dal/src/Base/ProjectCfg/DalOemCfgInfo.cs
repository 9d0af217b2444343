/*
 * Reads and writes OemCfgInfo rows. Each row describes one channel of a record by tag, unit,
 * description, decimals and a high and low range, and is keyed by RecId, ChanelNumber and Type.
 * Every method builds a statement, binds values through an OleDbParameter array and hands it to
 * the inherited ExecuteNonQuery, ExecuteReader or ExecuteDataset helpers with the caller's
 * connection string, so no connection state is held here. Delete clears a whole record and type at
 * once, Update and Add work on one channel, and GetSelectList and GetModel read rows back. The
 * derived Dal.ProjectCfg.DalOemCfgInfo combines these into a bulk save and load.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Dal.Base.ProjectCfg
{
    /// <summary>
    /// DalOemCfgInfo Access操作。
    /// </summary>
    public class DalOemCfgInfo : ProjectCfgBase
    {
        public DalOemCfgInfo()
        {

        }

        public DalOemCfgInfo(ESqlConnType eSqlConnType)
            :
            base(eSqlConnType)
        {

        }

        /// <summary>
        /// Returns a new instance of the derived Dal.ProjectCfg class on every call, built with the
        /// parameterless constructor; nothing is cached.
        /// </summary>
        public static Dal.ProjectCfg.DalOemCfgInfo Instance()
        {
            return new Dal.ProjectCfg.DalOemCfgInfo();
        }

        #region  基本方法

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int RecId, int Type)
        {

            // Removes every channel row for the record and type in one statement, not a single
            // channel; returns true when at least one row went away and false when nothing
            // matched.
            string sql = @"Delete from OemCfgInfo where [RecId]=@Id and [Type]=@Type";
            OleDbParameter[] myparameter = {					
                                new OleDbParameter("@Id",OleDbType.Integer),
                                new OleDbParameter("@Type" ,OleDbType.Integer)};
            myparameter[0].Value = RecId;
            myparameter[1].Value = Type;
            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, myparameter) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.ProjectCfg.ModOemCfgInfo model,int type)
        {
            string sql = @"update OemCfgInfo set [Tag] = @Tag ,[Unit] = @Unit ,[RangeH] = @RangeH,[RangeL] = @RangeL, [Desc] = @Desc,[Decimals]=@Decimals  where [RecId]=@Id and [ChanelNumber] = @ChanelNumber and [Type]=@Type";
            // OleDb binds parameters by position, not by name, so this array must follow the
            // placeholder order in the statement; RecId, ChanelNumber and Type come last to match
            // the WHERE clause, even though the SQL calls the first one @Id.
            OleDbParameter[] myparameter = {                                     
                   new OleDbParameter("@Tag",OleDbType.VarChar),
                   new OleDbParameter("@Unit",OleDbType.VarChar),
                   new OleDbParameter("@RangeH",OleDbType.Single),
                   new OleDbParameter("@RangeL",OleDbType.Single ),
                   new OleDbParameter("@Desc",OleDbType.VarChar),
                   new OleDbParameter("@Decimals",OleDbType.Integer),
                   new OleDbParameter("@RecId",OleDbType.Integer),
                   new OleDbParameter("@ChanelNumber",OleDbType.Integer),
                   new OleDbParameter("@Type",OleDbType.Integer)};
            myparameter[0].Value = model.Tag;
            myparameter[1].Value = model.Unit;
            myparameter[2].Value = model.RangeH;
            myparameter[3].Value = model.RangeL;
            myparameter[4].Value = model.Desc;
            myparameter[5].Value = model.Decimals;
            myparameter[6].Value = model.RecId;
            myparameter[7].Value = model.ChanelNumber;
            myparameter[8].Value = model.Type;
            // A row changes only when all three key columns agree; false means no row had that
            // RecId, channel and type.
            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, myparameter) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.ProjectCfg.ModOemCfgInfo model,int Type)
        {
            // RecId is written from the model rather than generated, and the Type column takes the
            // type argument, not model.Type.
            string sql = @"insert into OemCfgInfo ([RecId],[Tag],[Unit],[RangeH],[RangeL],[Desc],[ChanelNumber],[Type],[Decimals])values(@RecId,@Tag,@Unit,@RangeH,@RangeL,@Desc,@ChanelNumber,@Type,@Decimals)";
            OleDbParameter[] myparameter ={                                     
                   new OleDbParameter("@RecId",OleDbType.Integer),
                   new OleDbParameter("@Tag",OleDbType.VarChar),
                   new OleDbParameter("@Unit",OleDbType.VarChar),
                   new OleDbParameter("@RangeH",OleDbType.Double),
                   new OleDbParameter("@RangeL",OleDbType.Double ),
                   new OleDbParameter("@Desc",OleDbType.VarChar),
                   new OleDbParameter("@ChanelNumber",OleDbType.Integer),
                   new OleDbParameter("@Type",OleDbType.Integer),
                   new OleDbParameter("@Decimals",OleDbType.Integer)};
            myparameter[0].Value = model.RecId;
            myparameter[1].Value = model.Tag;
            myparameter[2].Value = model.Unit;
            myparameter[3].Value = model.RangeH;
            myparameter[4].Value = model.RangeL;
            myparameter[5].Value = model.Desc;
            myparameter[6].Value = model.ChanelNumber;
            myparameter[7].Value = Type;
            myparameter[8].Value = model.Decimals;
            // The helper's result is boxed and parsed back to int, so the method returns that
            // value, and 0 only when the result is null.
            object obj = ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, myparameter);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }

        #endregion  基本方法


        #region  扩展方法
        /// <summary>
        /// 获得指定数据列表
        /// </summary>
        public System.Data.DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            string Top = "";
            // Negative counts are clamped to 0, and 0 leaves out the TOP clause entirely.
            if (top < 0) top = 0;
            if (top > 0) Top = " top " + top.ToString();
            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }
            // where and orderby are pasted into the SQL text as given, after their keywords, so
            // callers pass finished SQL fragments with any literals already formatted.
            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }

            // Example: top 5, empty col, where "RecId=3" and empty orderby give "select  top 5 *
            // from OemCfgInfo  where RecId=3 "; only the first table of the result is returned.
            string sql = string.Format("select {3} {0} from OemCfgInfo {1} {2}"
                , col, where, orderby, Top);

            return ExecuteDataset(sqlConn, sql).Tables[0];
        }
        #endregion  扩展方法
        
		/// <summary>
		/// 得到OemInfo实体类
		/// </summary>
        public virtual Model.DB.ProjectCfg.ModOemCfgInfo GetModel(string sqlConn,int RecId)
		{
			
			// Filters on RecId alone, so when several channels share the record only the first row
			// the reader yields is mapped.
			string sql = @"select * from OemCfgInfo where [RecId]=@Id";			
			OleDbParameter[] myparameter = {					
                                new OleDbParameter("@Id",OleDbType.Integer)};						
			myparameter[0].Value = RecId;

            using (OleDbDataReader odr = ExecuteReader(sqlConn, sql, myparameter))
			{
                // Stays null when no row matches, and callers receive that null.
                Model.DB.ProjectCfg.ModOemCfgInfo model = null;
				if (odr.Read())
				{
                    model = new Model.DB.ProjectCfg.ModOemCfgInfo();
					// Each column is copied only when it is not DBNull, leaving the model's
					// defaults otherwise; numbers go through ToString and Parse, so text the
					// current culture cannot parse throws.
					if (odr["RecId"] != DBNull.Value)
						model.RecId = int.Parse(odr["RecId"].ToString());
					if (odr["ChanelNumber"] != DBNull.Value)
						model.ChanelNumber = int.Parse(odr["ChanelNumber"].ToString());
					if (odr["RangeH"] != DBNull.Value)
						model.RangeH = float.Parse(odr["RangeH"].ToString());
					if (odr["RangeL"] != DBNull.Value)
						model.RangeL = float.Parse(odr["RangeL"].ToString());
					if (odr["Tag"] != DBNull.Value)
						model.Tag = odr["Tag"].ToString();
					if (odr["Desc"] != DBNull.Value)
						model.Desc = odr["Desc"].ToString();
					if (odr["Unit"] != DBNull.Value)
						model.Unit = odr["Unit"].ToString();
					if (odr["Type"] != DBNull.Value)
						model.Type = int.Parse(odr["Type"].ToString());
					if (odr["Decimals"] != DBNull.Value)
						model.Decimals = int.Parse(odr["Decimals"].ToString());
					
				}
				// Closed before returning; the using block still disposes the reader if a Parse
				// throws first.
				odr.Close();
				return model;
			}
		}
	}
}
