/*
 * Provides insert, update, delete and read access to the CommPortNoType table, whose rows hold a
 * LanguageId, a TypeId and a CommPortNoName keyed by an Id. Each method builds an SQL string and
 * fills an OleDbParameter array from a ModCommPortNoType or from plain arguments. It then passes
 * that array and a connection string to the Execute helpers inherited from HisCfgBase. The class
 * is abstract; Instance returns the concrete Dal.HisCfg.DalCommPortNoType, which adds name-based
 * lookups on the same table. None of these methods keeps anything between calls, so they can be
 * called in any order.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Model.DB.HisCfg;

namespace Dal.Base.HisCfg
{
    public abstract class DalCommPortNoType : HisCfgBase
    {
        public DalCommPortNoType() { }
        /// <summary>
        /// Passes the connection type to HisCfgBase; the parameterless constructor above relies on
        /// the base class's own parameterless constructor instead.
        /// </summary>
        public DalCommPortNoType(ESqlConnType eSqlConnType):base(eSqlConnType) { }

        /// <summary>
        /// Builds the concrete subclass through its parameterless constructor, so no connection
        /// type is passed, and each call returns a new object.
        /// </summary>
        public static Dal.HisCfg.DalCommPortNoType Instance()
        {
            return new Dal.HisCfg.DalCommPortNoType();
        }


        public virtual int Add(string sqlConn, ModCommPortNoType model)
        {
            string sql = "insert into CommPortNoType ([LanguageId],[TypeId],[CommPortNoName])values(@LanguageId,@TypeId,@CommPortNoName);select @@IDENTITY";
        
                // The array order must follow the placeholder order in the insert text, because
                // OLE DB pairs values with placeholders by position rather than by name.
                // CommPortNoName is declared as VarChar of size 100.
                OleDbParameter[] cmdParms ={
                new OleDbParameter("@LanguageId",OleDbType.Integer,4),
			new OleDbParameter("@TypeId",OleDbType.Integer,4),
			new OleDbParameter("@CommPortNoName",OleDbType.VarChar,100)			};

                cmdParms[0].Value = model.LanguageId;
                cmdParms[1].Value = model.TypeId;
                cmdParms[2].Value = model.CommPortNoName;
            

            // The scalar result is the new row's Id (@@IDENTITY). A null result maps to 0.
            object obj = ExecuteScalar(sqlConn, sql, DB.ReadAndWrite, cmdParms);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// Runs the same insert as Add without the identity query. It returns true when at least
        /// one row was written, and the caller gets no way to learn the new Id.
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, ModCommPortNoType model)
        {
            string sql = "insert into CommPortNoType ([LanguageId],[TypeId],[CommPortNoName])values(@LanguageId,@TypeId,@CommPortNoName)";
            OleDbParameter[] cmdParms = {
		new OleDbParameter("@LanguageId",OleDbType.Integer,4),
			new OleDbParameter("@TypeId",OleDbType.Integer,4),
			new OleDbParameter("@CommPortNoName",OleDbType.VarChar,100)			};

            cmdParms[0].Value = model.LanguageId;
            cmdParms[1].Value = model.TypeId;
            cmdParms[2].Value = model.CommPortNoName;

            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, cmdParms) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        public virtual bool Update(string sqlConn, ModCommPortNoType model)
        {
            string sql = @"update CommPortNoType set [LanguageId] = @LanguageId ,[TypeId] = @TypeId ,[CommPortNoName] = @CommPortNoName  where [Id]=@Id";
            // @Id is last in this array, as in the SQL text. Because OLE DB binds by
            // position, Id and the other values are paired with the placeholders in array order,
            // not by their names.
            OleDbParameter[] cmdParms ={
			new OleDbParameter("@LanguageId",OleDbType.Integer,4),
			new OleDbParameter("@TypeId",OleDbType.Integer,4),
			new OleDbParameter("@CommPortNoName",OleDbType.VarChar,100),
		new  OleDbParameter("@Id",OleDbType.Integer,4)			};

            cmdParms[0].Value = model.LanguageId;
            cmdParms[1].Value = model.TypeId;
            cmdParms[2].Value = model.CommPortNoName;
            cmdParms[3].Value = model.Id;

            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, cmdParms) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the single column named by fieldName to setValue for the row with the given Id.
        /// fieldName is placed into the SQL text as given rather than bound as a parameter, so it
        /// must already be a valid column reference. The bool is bound to a parameter declared
        /// Integer. Returns false when no row has that Id.
        /// </summary>
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
        {
            string sql = string.Format("update CommPortNoType set {0} = @SetValue where [Id]=@Id", fieldName);
            OleDbParameter[] cmdParms =
            {
                new OleDbParameter("@SetValue", OleDbType.Integer, 1),
                new OleDbParameter("@Id", OleDbType.Integer, 4)
            };

            cmdParms[0].Value = setValue;
            cmdParms[1].Value = id;

            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, cmdParms) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only the affected-row count is checked, so an Id that matches no row simply yields
        /// false.
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            string sql = @"delete from CommPortNoType where [Id]=@Id";
            OleDbParameter[] cmdParms = new OleDbParameter[]{
					new OleDbParameter("@Id",OleDbType.Integer)};
            cmdParms[0].Value = id;
            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, cmdParms) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Returns null when no row matches id. Id, LanguageId and TypeId keep the model's defaults
        /// when their column is DBNull. CommPortNoName is read through ToString, which turns DBNull
        /// into an empty string.
        /// </summary>
        public virtual ModCommPortNoType GetModel(string sqlConn, int id)
        {
            string sql = @"select * from CommPortNoType where [Id]=@Id";
            OleDbParameter[] cmdParms = new OleDbParameter[]{					
					new OleDbParameter("@Id",OleDbType.Integer)};
            cmdParms[0].Value = id;

            using (OleDbDataReader reader = ExecuteReader(sqlConn, sql, cmdParms))
            {
                ModCommPortNoType model = null;
                if (reader.Read())
                {
                    model = new ModCommPortNoType();

                    if (reader["Id"] != DBNull.Value)
                    {
                        model.Id = int.Parse(reader["Id"].ToString());
                    }
                    if (reader["LanguageId"] != DBNull.Value)
                    {
                        model.LanguageId = int.Parse(reader["LanguageId"].ToString());
                    }
                    if (reader["TypeId"] != DBNull.Value)
                    {
                        model.TypeId = int.Parse(reader["TypeId"].ToString());
                    }
                    model.CommPortNoName = reader["CommPortNoName"].ToString();
                }
                reader.Close();
                return model;
            }
        }

        /// <summary>
        /// Builds a free-form select on CommPortNoType. col, where and orderby are pasted into the
        /// SQL as given, so callers pass SQL fragments without the WHERE or ORDER BY keywords. A
        /// negative top is treated as 0, and 0 means no TOP clause; an empty col selects every
        /// column.
        /// </summary>
        public DataTable GetSelectList(string  sqlConn, int top, string col, string where, string orderby)
        {
            string topText = "";
            string colText;
            string whereText;
            string orderbyText;
            string sql;

            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                topText = " top " + top.ToString();
            }
            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }
            colText = col;
            if (!string.IsNullOrEmpty(where))
            {
                whereText = " where " + where;
            }
            else
            {
                whereText = " ";
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                orderbyText = " order by " + orderby;
            }
            else
            {
                orderbyText = " ";
            }
            // The TOP text goes before the column list. For example, top 5, a null col, where
            // "TypeId=1" and orderby "Id" give "select  top 5 * from CommPortNoType  where
            // TypeId=1  order by Id".
            sql = string.Format("select {3} {0} from CommPortNoType {1} {2}", colText, whereText, orderbyText, topText);

            // Only the first table of the returned DataSet is handed back.
            DataTable dt = ExecuteDataset(sqlConn, sql).Tables[0];
            return dt;
        }

    }
}
