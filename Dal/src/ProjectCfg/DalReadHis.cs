/*
 * Adds two helpers to the ProjectCfg ReadHis accessor. ListReadInfo turns a DataTable of ids into
 * ModReadHis objects by loading each one through the base-class accessor. IsExsitRecord checks
 * whether a RecID is already present in ReadHis.
 */
using System.Data;
using Dal.Base;
using Dal.Base.ProjectCfg;
using System.Data.OleDb;
using Model.DB;
using Model.DB.ProjectCfg;
using System.Collections.Generic;
using Assistant;
 
namespace Dal.ProjectCfg
{
	/// <summary>
	/// 数据访问类:DalReadHis
	/// </summary>
	public class DalReadHis:Dal.Base.ProjectCfg.DalReadHis 
	{
		public DalReadHis(Dal.Base.ESqlConnType eSqlConnType):base(eSqlConnType)
        {
        }
		public DalReadHis()
        {
        }
        /// <summary>
        /// 得到当前表格中的所有内容，用数组存储
        /// </summary>
        /// <param name="Constrtemp"></param>
        /// <param name="dtRec"></param>
        /// <returns></returns>
        public List<ModReadHis> ListReadInfo(string Constrtemp, DataTable dtRec)
        {
            List<ModReadHis> rcInfo = new List<ModReadHis>();
            ModReadHis rHis = null;
            // A null table returns null rather than an empty list, while an empty table returns an
            // empty list.
            if (dtRec!=null)
            {
                for (int i = 0; i < dtRec.Rows.Count; i++)
                {
                    // HIS_DB.PROJECT_CONFIG_PATH is appended to Constrtemp to form the connection
                    // string. Each row's Id column is parsed as an int for the lookup.
                    rHis = Dal.Base.ProjectCfg.DalReadHis.Instance().GetModel(Constrtemp + HIS_DB.PROJECT_CONFIG_PATH, int.Parse(dtRec.Rows[i]["Id"].ToString()));
                    // A missing record is replaced by an empty ModReadHis, so the list holds
                    // exactly one entry per row, in row order.
                    if (rHis == null)
                    {
                        rHis = new ModReadHis();
                    }
                    rcInfo.Add(rHis);
                }
                return rcInfo;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 判断记录是否已经存在
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool IsExsitRecord(string sqlConn, int id)
        {
            string sqlStr = string.Format(@"select Count(*) from ReadHis  where [RecID]=@Id");
            OleDbParameter[] parameters = 
                {
					new OleDbParameter("@Id", OleDbType.VarChar,16)
              };
            // The int id is passed through a VarChar parameter of size 16 for comparison with
            // RecID. The result is true when at least one row matches.
            parameters[0].Value = id;

            if ((int)ExecuteScalar(sqlConn, sqlStr, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
