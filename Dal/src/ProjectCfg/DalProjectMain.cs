/*
 * Reads and writes rows of the ProjectMain table through OleDb, with every method taking the
 * connection string as its first argument and passing it to the inherited ExecuteScalar,
 * ExecuteNonQuery or ExecuteReader helpers. The class keeps no state of its own; each call builds
 * its SQL, fills an OleDbParameter array and returns a count, flag, id or mapped ModProjectMain.
 * The reading methods copy columns into ModProjectMain field by field and skip NULL columns, so
 * those fields keep their default values. OleDb binds parameters by position rather than by name,
 * so each array must list parameters in the order the placeholders appear in the SQL.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Model.DB;
using Model.DB.ProjectCfg;
using DBbase;
using Assistant;
using Dal.Base.ProjectCfg;
namespace Dal.ProjectCfg
{
    /// <summary>
    /// 数据层实现类（对数据库相应表的操作）    
    /// </summary>
    public class DalProjectMain :Dal.Base.ProjectCfg.DalProjectMain
    {

        /// <summary>
        /// Passes the connection type to the base class, which the inherited Execute helpers
        /// presumably use; the parameterless constructor relies on the base default instead.
        /// </summary>
        public DalProjectMain(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }
        public DalProjectMain()
        {
        }

        /// <summary>
        /// 检查是否存在相同ShmKey的记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool IsExsitRecord(string sqlConn, string id)
        {
            string sql = "select Count(*) from ProjectMain  where [ShmKey]=@Id";
            OleDbParameter[] prams = {
                    new OleDbParameter("@Id",OleDbType.VarChar,16)
                     };
            prams[0].Value = id;
            // The cast unboxes the scalar, so it only succeeds when the provider returns a boxed
            // Int32; any other numeric type throws InvalidCastException. Any count of one or more
            // matching ShmKey rows gives true.
            if ((int)ExecuteScalar(sqlConn, sql, Base.DB.ReadAndWrite, prams) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// 是否存在默认工程
        /// </summary>
        /// <returns></returns>
        public bool BoolisExitDef(string sqlConn)
        {
            // STATE.DEF_PRO is concatenated into the SQL text rather than passed as a parameter,
            // so its string form must be valid SQL for the State column.
            string sql = "select count(id) from ProjectMain where [State]=" + STATE.DEF_PRO + " ";
            if ((int)base.ExecuteScalar(sqlConn, sql, Base.DB.ReadAndWrite, null) > 0)
                return true;
            return false;
        }

        #region 自动实现方法
        public bool UpdateBitField(string sqlConn,string fieldName, bool setValue, int id)
        {
            // Builds a bracket-quoted column name. Outer brackets are trimmed first and any inner
            // ']' is doubled. For example, "[Enabled]" becomes "[Enabled]", "a]b" becomes
            // "[a]]b]", and null becomes "[]".
            string column = "[" + (fieldName ?? "").Trim('[', ']').Replace("]", "]]") + "]";
            string sql = string.Format("update ProjectMain set {0} = @SetValue where [Id]=@Id", column);
            OleDbParameter[] prams = 
                                {
                                    new OleDbParameter
                                    ("@SetValue", OleDbType.Integer, 1),
                                    new OleDbParameter("@Id", OleDbType.Integer, 4)
                                
                                };
            prams[0].Value = setValue;
            prams[1].Value = id;
            // Returns true when at least one row with that Id was updated; a nonexistent Id gives
            // false.
            if (ExecuteNonQuery(sqlConn,sql, Base.DB.ReadAndWrite,prams) > 0)
                return true;
            return false;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">实体类对象</param>
        /// <returns>返回增加的记录数</returns>
        public virtual int AddProMainInfo(string sqlConn, ModProjectMain model)
        {
            string sql = "insert into " +
                "ProjectMain" +
                " ([ProName]," +
                "[ShmPath]," +
                "[ShmKey]," +
                "[CreateTime]," +
                "[ModifyTime]," +
                "[State],"+"[ID])" +
                "values(@ProName," +
                "@ShmPath," +
                "@ShmKey," +
                "@CreateTime," +
                "@ModifyTime," +
                "@State,"+"@ID)";
            // The parameter order matches the column list above (ProName, ShmPath, ShmKey,
            // CreateTime, ModifyTime, State, ID), so adding a column means inserting its parameter
            // at the same position. The caller supplies the ID explicitly, for instance from
            // GetMaxId.
            OleDbParameter[] prams = {
                    new OleDbParameter("@ProName",OleDbType.VarChar,100),
                    new OleDbParameter("@ShmPath",OleDbType.VarChar,-1),
                    new OleDbParameter("@ShmKey",OleDbType.VarChar,100),
                    new OleDbParameter("@CreateTime",OleDbType.Date),
                    new OleDbParameter("@ModifyTime",OleDbType.Date),
                    new OleDbParameter("@State",OleDbType.Integer,2),
                    new OleDbParameter("@ID",OleDbType.Integer)};
            prams[0].Value = model.ProName;
            prams[1].Value = model.ShmPath;
            prams[2].Value = model.ShmKey;
            prams[3].Value = model.CreateTime;
            prams[4].Value = model.ModifyTime;
            prams[5].Value = model.State;
            prams[6].Value = model.Id;
            
            // ExecuteNonQuery's result is converted through ToString and int.Parse, so the caller
            // receives the affected-row count, normally 1 for a single insert. A null result is
            // reported as 0.
            object res= ExecuteNonQuery(sqlConn, sql, Base.DB.ReadAndWrite, prams);
            if (res == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(res.ToString());
            }
        }

        /// <summary>
        /// 按ShmKey删除一条或多条数据
        /// </summary>
        /// <param name="shmKey"></param>
        /// <returns></returns>
        public virtual bool DeleteByShmKey(string sqlConn, string shmKey)
        {
            string sql = "delete from ProjectMain where [ShmKey]=@shmKey";
            OleDbParameter[] prams = {
                    new OleDbParameter("@shmKey",OleDbType.VarChar)
                     };
            prams[0].Value = shmKey;

            // A ShmKey may match several rows, and all of them are deleted; true means at least
            // one row was removed.
            if (ExecuteNonQuery(sqlConn, sql, Base.DB.ReadAndWrite, prams) > 0)
                return true;
            return false;
        }
       

        /// <summary>
        /// 根据状态大于STATE.NOT_ENABLE的状态下,列出数据库
        /// </summary>
        /// <returns></returns>
        public virtual List<ModProjectMain> getListByStateBigThanNotEnable(string sqlConn)
        {
            List<ModProjectMain> LMod = new List<ModProjectMain>();

            // Rows come back sorted by ID. Rows whose State equals STATE.NOT_ENABLE or is lower
            // are excluded.
            string idstr = "select * from ProjectMain where [State]>" + STATE.NOT_ENABLE+" order by ID";

            using (OleDbDataReader dr = base.ExecuteReader(sqlConn, idstr, null))
            {
                
                ModProjectMain mod;

                mod = null;
                while (dr.Read())
                {
                     mod = new ModProjectMain();

                    if (dr["Id"] != DBNull.Value)
                    {
                        mod.Id = int.Parse(dr["Id"].ToString());
                    }

                    // These text columns are read without a DBNull check. DBNull.ToString returns
                    // an empty string, so a NULL ProName, ShmPath or ShmKey becomes "".
                    mod.ProName = dr["ProName"].ToString();
                    mod.ShmPath = dr["ShmPath"].ToString();

                    mod.ShmKey = dr["ShmKey"].ToString();

                    if (dr["CreateTime"] != DBNull.Value)
                    {
                        mod.CreateTime = dr["CreateTime"].ToString();
                    }
                    if (dr["ModifyTime"] != DBNull.Value)
                    {
                        mod.ModifyTime = dr["ModifyTime"].ToString();
                    }

                    if (dr["State"] != DBNull.Value)
                    {
                        mod.State = int.Parse(dr["State"].ToString());
                    }

                    // SelectState is mapped here but not in GetTop1Model, so the two readers fill
                    // the model differently.
                    if (dr["SelectState"] != DBNull.Value)
                    {
                        mod.SelectState = int.Parse(dr["SelectState"].ToString());
                    }

                    // A new model is created per row, so each list entry is independent. An empty
                    // result yields an empty list, not null.
                    LMod.Add(mod);
                }
                dr.Close();
                return LMod;
            }      
        }

        /// <summary>
        /// 返回数据库中符合ShmKey和ShmPath所对应的条目数量
        /// </summary>
        /// <param name="shmKey"></param>
        /// <param name="shmPath"></param>
        /// <returns></returns>
        public virtual int getCountByShmKeyAndShmPath(string sqlConn, string shmKey, string shmPath)
        {
            string sql = "select Count(*) from ProjectMain where [ShmKey]=@ShmKey and [ShmPath]=@ShmPath";
            // The first parameter name differs in case from the placeholder. Binding is
            // positional, so shmKey still fills the first placeholder and shmPath the second.
            OleDbParameter[] prams = { new OleDbParameter("@shmKey", OleDbType.VarChar),
                                     new OleDbParameter("@ShmPath", OleDbType.VarChar)};
            prams[0].Value = shmKey;
            prams[1].Value = shmPath;
           // Returns the number of rows matching both ShmKey and ShmPath; 0 when none match.
           return (int)ExecuteScalar(sqlConn, sql, Base.DB.ReadAndWrite, prams);
        }

        /// <summary>
        /// 返回数据库中与ShmKey和ShmPath所对应的Id
        /// </summary>
        /// <param name="shmKey"></param>
        /// <param name="shmPath"></param>
        /// <returns></returns>
        public virtual int GetProId(string sqlConn,string shmKey, string shmPath)
        {
            // Returns the id of the first matching row the provider yields, and casts it the same
            // way as the count queries above.
            string sql = "select  id from ProjectMain where [ShmKey]=@ShmKey and [ShmPath]=@ShmPath";
            OleDbParameter[] prams = { new OleDbParameter("@shmKey", OleDbType.VarChar),
                                     new OleDbParameter("@ShmPath", OleDbType.VarChar)};
            prams[0].Value = shmKey;
            prams[1].Value = shmPath;
            return (int)ExecuteScalar(sqlConn, sql, Base.DB.ReadAndWrite, prams);
        }


      
        /// <summary>
        ///根据参数返回model
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public virtual bool GetTop1Model(string sqlConn, ref ModProjectMain model)
        {
            // Without an ORDER BY, which row "top 1" returns is left to the provider.
            string idstr = "select top 1 * from ProjectMain";
            // The caller's model is filled in place, so it must already be non-null.
            using (OleDbDataReader dr = base.ExecuteReader(sqlConn, idstr, null))
            {
                if (dr == null)
                {
                    return false;
                }
                // When the table is empty, the model is left untouched and the method still
                // returns true. False is returned only when no reader was obtained.
                if (dr.Read())
                {

                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = int.Parse(dr["Id"].ToString());
                    }

                    model.ProName = dr["ProName"].ToString();
                    model.ShmPath = dr["ShmPath"].ToString();

                    model.ShmKey = dr["ShmKey"].ToString();

                    if (dr["CreateTime"] != DBNull.Value)
                    {
                        model.CreateTime = dr["CreateTime"].ToString();
                    }
                    if (dr["ModifyTime"] != DBNull.Value)
                    {
                        model.ModifyTime = dr["ModifyTime"].ToString();
                    }

                    if (dr["State"] != DBNull.Value)
                    {
                        model.State = int.Parse(dr["State"].ToString());
                    }
                }
                dr.Close();
                return true;
            }
        }

        /// <summary>
        /// 得到数据表Id最大的
        /// </summary>
        /// <returns></returns>
        public virtual int GetMaxId(string sqlConn)
        {
            string sql = "select max(id) from ProjectMain";
            // MAX over an empty table yields NULL, which arrives as DBNull and is mapped to 0. For
            // ids 1, 3 and 7 the result is 7.
            object res= base.ExecuteScalar(sqlConn, sql, Base.DB.ReadAndWrite, null);
            if (res == null || res == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return int.Parse(res.ToString());
            }
        }


      
        /// <summary>
        /// 更新Id的状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual bool UpdateStateById(string sqlConn, int id, int state)
        {
            // Only the State column changes. Returns true when a row with that Id exists and was
            // updated.
            string idstr = "update ProjectMain set [State] = @State where [Id]=@Id";
            OleDbParameter[] prams = {
                    new OleDbParameter("@State",OleDbType.Integer,4),
                    new OleDbParameter("@Id",OleDbType.Integer,4)
                     };
            prams[0].Value = state;
            prams[1].Value = id;

            if (ExecuteNonQuery(sqlConn, idstr, Base.DB.ReadAndWrite, prams) > 0)
                return true;
            return false;
        }
        #endregion
    }
}
