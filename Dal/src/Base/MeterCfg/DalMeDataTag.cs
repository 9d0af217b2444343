/*
 * Manages tag rows in MeDataTag, each tied to a MeDataMainId and carrying a text label, a time, a
 * show flag, and start and end counts. Add and AddNoReturn insert all six columns, Update rewrites
 * four of them by Id, and UpdateBitField sets one caller-named column after checking the name.
 * Delete needs both Id and MeDataMainId to match, GetModel maps one row into a ModMeDataTag, and
 * GetSelectList returns filtered rows. Every statement runs through the MeterCfgBase helpers with
 * the connection string passed per call, and Instance returns the concrete Dal.MeterCfg subclass
 * since this class is abstract.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;

namespace Dal.Base.MeterCfg
{
    public abstract class DalMeDataTag : MeterCfgBase
    {
        #region    

        public DalMeDataTag()
        {
        }

        public DalMeDataTag(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {

        }

        #endregion

        /// <summary>
        /// Creates a new concrete instance on each call.
        /// </summary>
        public static Dal.MeterCfg.DalMeDataTag Instance()
        {
            return new Dal.MeterCfg.DalMeDataTag();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.MeterCfg.ModMeDataTag model)
        {
            string strSql = "insert into MeDataTag ";
            strSql += "([MeDataMainId],[TagInfo],[TagTime],[IsShowValue],[StartCount],[endCount])";
            strSql += "values(@MeDataMainId,@TagInfo,@TagTime,@IsShowValue,@StartCount,@endCount)";
            // Bound by position in the order of the column list above. TagTime is sent as a Date
            // and IsShowValue as a SmallInt.
            OleDbParameter[] parameters ={new OleDbParameter("@MeDataMainId", OleDbType.Integer,4),  
                                            new OleDbParameter("@TagInfo", OleDbType.VarChar,100),  
                                            new OleDbParameter("@TagTime", OleDbType.Date),  
                                            new OleDbParameter("@IsShowValue", OleDbType.SmallInt,2),           
                                            new OleDbParameter("@StartCount", OleDbType.Integer),       
                                            new OleDbParameter("@endCount", OleDbType.Integer)            
                                    };
            parameters[0].Value = model.MeDataMainId;
            parameters[1].Value = model.TagInfo;
            parameters[2].Value = model.TagTime;
            parameters[3].Value = model.IsShowValue;
            parameters[4].Value = model.StartCount;
            parameters[5].Value = model.EndCount;
            // Returns the ExecuteNonQuery result, converted to an int through its text form.
            object obj = ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters);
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
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, Model.DB.MeterCfg.ModMeDataTag model)
        {
            string strSql = "insert into MeDataTag ";
            strSql += "([MeDataMainId],[TagInfo],[TagTime],[IsShowValue],[StartCount],[endCount])";
            strSql += "values(@MeDataMainId,@TagInfo,@TagTime,@IsShowValue,@StartCount,@endCount)";
            OleDbParameter[] parameters ={new OleDbParameter("@MeDataMainId", OleDbType.Integer,4),  
                                            new OleDbParameter("@TagInfo", OleDbType.VarChar,100),  
                                            new OleDbParameter("@TagTime", OleDbType.Date),  
                                            new OleDbParameter("@IsShowValue", OleDbType.SmallInt,2),           
                                            new OleDbParameter("@StartCount", OleDbType.Integer),       
                                            new OleDbParameter("@endCount", OleDbType.Integer)            
                                    };
            parameters[0].Value = model.MeDataMainId;
            parameters[1].Value = model.TagInfo;
            parameters[2].Value = model.TagTime;
            parameters[3].Value = model.IsShowValue;
            parameters[4].Value = model.StartCount;
            parameters[5].Value = model.EndCount;
            // True when the insert affected at least one row.
            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)

            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.MeterCfg.ModMeDataTag model)
        {
            string strSql = "update MeDataTag set ";
            // Only MeDataMainId, TagInfo, TagTime and IsShowValue are written; StartCount and
            // endCount keep their stored values.
            strSql += "[MeDataMainId] = @MeDataMainId ,[TagInfo] = @TagInfo ,[TagTime] = @TagTime ,[IsShowValue] = @IsShowValue " + " where [Id]=@Id";
            // Positional binding: the four set values come first and @Id last, as in the
            // statement.
            OleDbParameter[] parameters ={
                                            new OleDbParameter("@MeDataMainId", OleDbType.Integer,4),  new OleDbParameter("@TagInfo", OleDbType.VarChar,100),
						                  new OleDbParameter("@TagTime", OleDbType.Date),  new OleDbParameter("@IsShowValue", OleDbType.SmallInt,2),
                                            new OleDbParameter("@Id", OleDbType.Integer,4)};
            parameters[0].Value = model.MeDataMainId;
            parameters[1].Value = model.TagInfo;
            parameters[2].Value = model.TagTime;
            parameters[3].Value = model.IsShowValue;
            parameters[4].Value = model.Id;
            // False when no row has this Id.
            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新数据库中bool类型属性
        /// </summary>
        /// <param name="setValue">要设置的值</param>
        /// <param name="id">记录ID</param>
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
        {
            // Accepts a name with or without surrounding spaces and brackets, so " [IsShowValue] "
            // becomes IsShowValue. A null name becomes an empty string.
            string column = (fieldName ?? string.Empty).Trim().TrimStart('[').TrimEnd(']');
            // The column name is placed into the SQL text, so only letters, digits and underscores
            // pass. An empty name or one such as "Is Show" returns false before any query runs.
            if (!System.Text.RegularExpressions.Regex.IsMatch(column, @"^\w+$")) return false;
            string strSql = string.Format("update MeDataTag set [{0}] = @SetValue where [Id]=@Id", column);
            // @SetValue precedes @Id to follow their order in the statement.
            OleDbParameter[] parameters ={new OleDbParameter("@SetValue", OleDbType.Integer,1),  
                                            new OleDbParameter("@Id", OleDbType.Integer,4)};
            parameters[0].Value = setValue;
            parameters[1].Value = id;
            // True only when a row with this Id exists and was updated.
            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 按条件删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id, int MeDataMainId)
        {
            // Both conditions must hold, so an Id that belongs to a different MeDataMainId deletes
            // nothing and the method returns false.
            string strSql = "delete from MeDataTag where [Id]=@Id and [MeDataMainId]=@MeDataMainId";
            OleDbParameter[] parameters ={			
                                            new OleDbParameter("@Id", OleDbType.Integer), 
                                             new OleDbParameter("@MeDataMainId", OleDbType.Integer)
		    };
            parameters[0].Value = id;
            parameters[1].Value = MeDataMainId;
            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// ID为int类型的重载
        /// </summary>
        public virtual Model.DB.MeterCfg.ModMeDataTag GetModel(string sqlConn, int id)
        {
            // Looks up one row by Id through a data reader and reads at most the first row
            // returned.
            string strSql = "select * from MeDataTag where [Id]=@Id";
            OleDbParameter[] parameters ={new OleDbParameter("@Id", OleDbType.Integer)};
            parameters[0].Value = id;
            using (OleDbDataReader dr = ExecuteReader(sqlConn, strSql, parameters))
            {
                // Stays null when no row has this Id, and that null is what the caller receives.
                Model.DB.MeterCfg.ModMeDataTag model = null;
                if (dr.Read())
                {
                    model = new Model.DB.MeterCfg.ModMeDataTag();
                    // Nullable columns are copied only when not DBNull, leaving the model's
                    // defaults otherwise. TagInfo is always copied, so a DBNull there becomes an
                    // empty string. StartCount and endCount are not read into the model.
                    if (dr["Id"] != System.DBNull.Value) model.Id = int.Parse(dr["Id"].ToString());
                    if (dr["MeDataMainId"] != System.DBNull.Value) model.MeDataMainId = int.Parse(dr["MeDataMainId"].ToString());
                    model.TagInfo = dr["TagInfo"].ToString();
                    if (dr["TagTime"] != System.DBNull.Value) model.TagTime = dr["TagTime"].ToString();
                    if (dr["IsShowValue"] != System.DBNull.Value) model.IsShowValue = short.Parse(dr["IsShowValue"].ToString());

                }
                // The reader is closed before returning; the using block also disposes it if an
                // exception is thrown while reading.
                dr.Close();
                return model;
            }


        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // A negative top is treated as 0, which omits TOP, and an empty col means *. For
            // top=0, col "Id,TagInfo", where "MeDataMainId=7" and orderby "TagTime", the statement
            // is "select  Id,TagInfo from MeDataTag  where MeDataMainId=7  order by TagTime".
            string selTop = "";
            if (top < 0) top = 0;
            if (top > 0) selTop = " top " + top.ToString();
            if (string.IsNullOrEmpty(col)) col = "*";
            if (!string.IsNullOrEmpty(where)) where = " where " + where;
            if (!string.IsNullOrEmpty(orderby)) orderby = " order by " + orderby;
            string strSql = string.Format("select {3} {0} from MeDataTag {1} {2}", col, where, orderby, selTop);
            DataTable dt = ExecuteDataset(sqlConn, strSql).Tables[0];
            return dt;
        }
    }
}
