using System;
using System.Data.OleDb;
using Model.DB.MeterCfg;

namespace Dal.Base.MeterCfg
{
    /// <summary>
    /// DalDBKey: the key row (DBKey) of a meter history database; its Id is given by the caller.
    /// </summary>
    public abstract class DalDBKey : MeterCfgBase
    {
        public DalDBKey() { }
        public DalDBKey(ESqlConnType eSqlConnType) : base(eSqlConnType) { }
        public static Dal.MeterCfg.DalDBKey Instance()
        {
            return new Dal.MeterCfg.DalDBKey();
        }

        /// <summary>
        /// 增加一条数据, 返回其Id (0 when nothing was written)
        /// </summary>
        public virtual int Add(string sqlConn, ModDBKey model)
        {
            return AddNoReturn(sqlConn, model) ? model.Id : 0;
        }

        /// <summary>
        /// 增加一条数据，不返回ID
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, ModDBKey model)
        {
            string strSql = "insert into DBKey ([Id],[KeyCode],[CreateTime]) values (@Id,@KeyCode,@CreateTime)";
            OleDbParameter[] paras = {
                    new OleDbParameter("@Id", OleDbType.SmallInt, 2),
                    new OleDbParameter("@KeyCode", OleDbType.VarChar, 50),
                    new OleDbParameter("@CreateTime", OleDbType.Date)
            };
            paras[0].Value = model.Id;
            paras[1].Value = model.KeyCode;
            paras[2].Value = model.CreateTime;
            return ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, paras) > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, ModDBKey model)
        {
            string strSql = "update DBKey set [KeyCode]=@KeyCode,[CreateTime]=@CreateTime where [Id]=@Id";
            OleDbParameter[] paras = {
                    new OleDbParameter("@KeyCode", OleDbType.VarChar, 50),
                    new OleDbParameter("@CreateTime", OleDbType.Date),
                    new OleDbParameter("@Id", OleDbType.SmallInt, 2)
            };
            paras[0].Value = model.KeyCode;
            paras[1].Value = model.CreateTime;
            paras[2].Value = model.Id;
            return ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, paras) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            OleDbParameter[] paras = { new OleDbParameter("@Id", OleDbType.SmallInt, 2) };
            paras[0].Value = id;
            return ExecuteNonQuery(sqlConn, "delete from DBKey where [Id]=@Id", DB.ReadAndWrite, paras) > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public virtual ModDBKey GetModel(string sqlConn, int id)
        {
            OleDbParameter[] paras = { new OleDbParameter("@Id", OleDbType.SmallInt, 2) };
            paras[0].Value = id;
            using (OleDbDataReader dr = ExecuteReader(sqlConn, "select * from DBKey where [Id]=@Id", paras))
            {
                if (!dr.Read())
                {
                    return null;
                }
                return new ModDBKey(short.Parse(dr["Id"].ToString()), dr["KeyCode"].ToString(), Convert.ToDateTime(dr["CreateTime"]));
            }
        }
    }
}
