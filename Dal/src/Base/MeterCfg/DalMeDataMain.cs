/*
 * Provides data access for the MeDataMain table: inserting, updating, deleting and reading single
 * rows, flipping one flag column, and listing rows with optional TOP, column, filter and sort
 * text. Each method builds its SQL text and a positional OleDb parameter array from a
 * ModMeDataMain model or from plain arguments. It then passes these to the inherited
 * ExecuteScalar, ExecuteNonQuery, ExecuteReader or ExecuteDataset helpers along with the caller's
 * connection string. No state is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using Assistant;
using DB = Dal.Assist.DB;

namespace Dal.Base.MeterCfg
{
    /// <summary>
    /// 数据访问类:MeDataMain
    /// </summary>
    public abstract class DalMeDataMain : MeterCfgBase
    {
        #region 构造函数

        /// <summary>
        /// The parameterless constructor leaves connection-type choice to the base class defaults;
        /// the other constructor forwards an explicit ESqlConnType to MeterCfgBase.
        /// </summary>
        public DalMeDataMain() { }

        public DalMeDataMain(ESqlConnType eSqlConnType)
            : base(eSqlConnType){ }

        /// <summary>
        /// Returns a fresh instance of the concrete Dal.MeterCfg.DalMeDataMain class through its
        /// parameterless constructor on every call, so no instance is shared between callers.
        /// </summary>
        public static Dal.MeterCfg.DalMeDataMain Instance()
        {
            return new Dal.MeterCfg.DalMeDataMain();
        }

        #endregion

        #region  基本方法

        /// <summary>
        /// 增加一条数据,并返回增加的数据的ID
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.MeterCfg.ModMeDataMain model)
        {
            // The insert and SCOPE_IDENTITY() run as one batch, so the scalar read back is the
            // identity created by this insert in the same scope. ReadChlNum is not part of this
            // column list, unlike in AddNoReturn.
            string strSql = @"insert into MeDataMain ([RecordName],[MeDataCfgMainId],[AllBeginTime],[AllEndTime],[GridColor],[BackColor],[XGrid],[YGrid],[ShowGrid],[InterVal],[AMState],[DelTime])values(@RecordName,@MeDataCfgMainId,@AllBeginTime,@AllEndTime,@GridColor,@BackColor,@XGrid,@YGrid,@ShowGrid,@InterVal,@AMState,@DelTime);select SCOPE_IDENTITY() as InsertId";
            // OleDb binds parameters by position, not by name, so this array must list the
            // parameters in the same order as the placeholders in the VALUES clause. The sizes
            // (VarChar 100 and 50, SmallInt 2, Integer 4) are the declared widths for each column.
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@RecordName", System.Data.OleDb.OleDbType.VarChar,100),
					new System.Data.OleDb.OleDbParameter("@MeDataCfgMainId", System.Data.OleDb.OleDbType.SmallInt,2),
					new System.Data.OleDb.OleDbParameter("@AllBeginTime", System.Data.OleDb.OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@AllEndTime", System.Data.OleDb.OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@GridColor", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@BackColor", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@XGrid", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@YGrid", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@ShowGrid", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@InterVal", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@AMState", System.Data.OleDb.OleDbType.SmallInt,2),
					new System.Data.OleDb.OleDbParameter("@DelTime", System.Data.OleDb.OleDbType.VarChar,50)};
            parameters[0].Value = model.RecordName;
            parameters[1].Value = model.MeDataCfgMainId;
            parameters[2].Value = model.AllBeginTime;
            parameters[3].Value = model.AllEndTime;
            parameters[4].Value = model.GridColor;
            parameters[5].Value = model.BackColor;
            parameters[6].Value = model.XGrid;
            parameters[7].Value = model.YGrid;
            parameters[8].Value = model.ShowGrid;
            parameters[9].Value = model.InterVal;
            parameters[10].Value = model.AMState;
            parameters[11].Value = model.DelTime;
            // The scalar is the new row's identity. For example, if SCOPE_IDENTITY() yields 42,
            // its text "42" is parsed to the int 42 below.
            object obj = ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, parameters);
            // A null scalar means nothing came back, and the method reports it as 0 instead of an
            // id.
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
        public virtual bool AddNoReturn(string sqlConn, Model.DB.MeterCfg.ModMeDataMain model)
        {
            // This insert also writes ReadChlNum, as a thirteenth value, and returns no identity,
            // only whether a row was written.
            string strSql = @"insert into MeDataMain ([RecordName],[MeDataCfgMainId],[AllBeginTime],[AllEndTime],[GridColor],[BackColor],[XGrid],[YGrid],[ShowGrid],[InterVal],[AMState],[DelTime],[ReadChlNum])values(@RecordName,@MeDataCfgMainId,@AllBeginTime,@AllEndTime,@GridColor,@BackColor,@XGrid,@YGrid,@ShowGrid,@InterVal,@AMState,@DelTime,@ReadChlNum)";
            // The order must match the placeholder order in strSql because OleDb binds by
            // position. @ReadChlNum is appended last to line up with [ReadChlNum] at the end of
            // both lists.
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@RecordName", System.Data.OleDb.OleDbType.VarChar,100),
                    new System.Data.OleDb.OleDbParameter("@MeDataCfgMainId", System.Data.OleDb.OleDbType.SmallInt,2),
					new System.Data.OleDb.OleDbParameter("@AllBeginTime", System.Data.OleDb.OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@AllEndTime", System.Data.OleDb.OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@GridColor", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@BackColor", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@XGrid", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@YGrid", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@ShowGrid", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@InterVal", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@AMState", System.Data.OleDb.OleDbType.SmallInt,2),
					new System.Data.OleDb.OleDbParameter("@DelTime", System.Data.OleDb.OleDbType.VarChar,50),
                    new System.Data.OleDb.OleDbParameter("@ReadChlNum",System.Data.OleDb.OleDbType.Integer)};
            parameters[0].Value = model.RecordName;
            parameters[1].Value = model.MeDataCfgMainId;
            parameters[2].Value = model.AllBeginTime;
            parameters[3].Value = model.AllEndTime;
            parameters[4].Value = model.GridColor;
            parameters[5].Value = model.BackColor;
            parameters[6].Value = model.XGrid;
            parameters[7].Value = model.YGrid;
            parameters[8].Value = model.ShowGrid;
            parameters[9].Value = model.InterVal;
            parameters[10].Value = model.AMState;
            parameters[11].Value = model.DelTime;
            parameters[12].Value = model.ReadChlNum;
            // The result is true when the insert reports at least one affected row, and false when
            // it reports zero.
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
        public virtual bool Update(string sqlConn, Model.DB.MeterCfg.ModMeDataMain model)
        {
            // Overwrites every listed column of the row matching model.Id. ReadChlNum is not in
            // the SET list, so its stored value is left as it was.
            string strSql = @"update MeDataMain set [RecordName] = @RecordName ,[MeDataCfgMainId] = @MeDataCfgMainId ,[AllBeginTime] = @AllBeginTime ,[AllEndTime] = @AllEndTime ,[GridColor] = @GridColor ,[BackColor] = @BackColor ,[XGrid] = @XGrid ,[YGrid] = @YGrid ,[ShowGrid] = @ShowGrid ,[InterVal] = @InterVal ,[AMState] = @AMState ,[DelTime] = @DelTime  where [Id]=@Id";
            // @Id is last here because [Id]=@Id is the final placeholder in the statement, and
            // OleDb fills placeholders in array order.
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@RecordName", System.Data.OleDb.OleDbType.VarChar,100),
					new System.Data.OleDb.OleDbParameter("@MeDataCfgMainId", System.Data.OleDb.OleDbType.SmallInt,2),
					new System.Data.OleDb.OleDbParameter("@AllBeginTime", System.Data.OleDb.OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@AllEndTime", System.Data.OleDb.OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@GridColor", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@BackColor", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@XGrid", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@YGrid", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@ShowGrid", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@InterVal", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@AMState", System.Data.OleDb.OleDbType.SmallInt,2),
					new System.Data.OleDb.OleDbParameter("@DelTime", System.Data.OleDb.OleDbType.VarChar,50),
					new System.Data.OleDb.OleDbParameter("@Id", System.Data.OleDb.OleDbType.Integer,4)};
            parameters[0].Value = model.RecordName;
            parameters[1].Value = model.MeDataCfgMainId;
            parameters[2].Value = model.AllBeginTime;
            parameters[3].Value = model.AllEndTime;
            parameters[4].Value = model.GridColor;
            parameters[5].Value = model.BackColor;
            parameters[6].Value = model.XGrid;
            parameters[7].Value = model.YGrid;
            parameters[8].Value = model.ShowGrid;
            parameters[9].Value = model.InterVal;
            parameters[10].Value = model.AMState;
            parameters[11].Value = model.DelTime;
            parameters[12].Value = model.Id;
            // Returns false when no row has the given Id, since zero rows are then affected.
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
        /// 更新某一字段的bit值
        /// </summary>
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
        {
            // A column name cannot be sent as a parameter, so it is checked before being placed
            // into the SQL text. One optional bracket on each side of word characters is allowed:
            // "AMState" and "[AMState]" pass, while "Id; drop" or "a b" fail. A null name is
            // treated as empty and fails.
            if (!System.Text.RegularExpressions.Regex.IsMatch(fieldName ?? "", @"^\[?\w+\]?$"))
            {
                return false;
            }
            // With fieldName "[ShowGrid]", the text becomes "update MeDataMain set [ShowGrid] =
            // @SetValue where [Id]=@Id".
            string strSql = string.Format(@"update MeDataMain set {0} = @SetValue where [Id]=@Id", fieldName);
            System.Data.OleDb.OleDbParameter[] parameters = {
                                        new System.Data.OleDb.OleDbParameter("@SetValue", System.Data.OleDb.OleDbType.Integer,1),
					                    new System.Data.OleDb.OleDbParameter("@Id", System.Data.OleDb.OleDbType.Integer,4) };
            // The bool goes straight into a parameter declared as OleDbType.Integer, so the
            // provider converts it to the column's stored value.
            parameters[0].Value = setValue;
            parameters[1].Value = id;
            // A false result covers two cases: the name was rejected above, or no row had this id.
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
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {

            // Removes at most the single row whose Id matches, since Id is matched with equality.
            string strSql = @"delete from MeDataMain where [Id]=@Id";
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@Id", System.Data.OleDb.OleDbType.Integer)};
            parameters[0].Value = id;
            // True only when a row with that Id existed and was deleted.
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
        /// 得到一个对象实体
        /// </summary>
        public virtual Model.DB.MeterCfg.ModMeDataMain GetModel(string sqlConn, int id)
        {

            // select * returns every column, and the reader below picks columns out by name, so
            // each name read must exist in the table.
            string strSql = "select * from MeDataMain where [Id]=@Id";
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@Id", System.Data.OleDb.OleDbType.Integer)			};
            parameters[0].Value = id;
            // The using block disposes the reader even if one of the parse calls inside throws.
            using (System.Data.OleDb.OleDbDataReader dr = ExecuteReader(sqlConn, strSql, parameters))
            {
                // The model stays null when no row matches, so callers receive null for an unknown
                // id rather than an empty object.
                Model.DB.MeterCfg.ModMeDataMain model = null;
                // Only the first row is read, and Id is expected to identify at most one row.
                if (dr.Read())
                {
                    model = new Model.DB.MeterCfg.ModMeDataMain();
                    // Each nullable column is checked against DBNull first. A null column leaves
                    // that model property at its default, and a non-null value is parsed from its
                    // text, for example "3" becomes 3.
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = int.Parse(dr["Id"].ToString());
                    }
                    // RecordName is copied without a DBNull check, so a null column becomes an
                    // empty string rather than null. The same holds for DelTime below.
                    model.RecordName = dr["RecordName"].ToString();
                    if (dr["MeDataCfgMainId"] != DBNull.Value)
                    {
                        model.MeDataCfgMainId = short.Parse(dr["MeDataCfgMainId"].ToString());
                    }
                    if (dr["AllBeginTime"] != DBNull.Value)
                    {
                        model.AllBeginTime = DateTime.Parse(dr["AllBeginTime"].ToString());
                    }
                    if (dr["AllEndTime"] != DBNull.Value)
                    {
                        model.AllEndTime = DateTime.Parse(dr["AllEndTime"].ToString());
                    }
                    if (dr["GridColor"] != DBNull.Value)
                    {
                        model.GridColor = int.Parse(dr["GridColor"].ToString());
                    }
                    if (dr["BackColor"] != DBNull.Value)
                    {
                        model.BackColor = int.Parse(dr["BackColor"].ToString());
                    }
                    if (dr["XGrid"] != DBNull.Value)
                    {
                        model.XGrid = int.Parse(dr["XGrid"].ToString());
                    }
                    if (dr["YGrid"] != DBNull.Value)
                    {
                        model.YGrid = int.Parse(dr["YGrid"].ToString());
                    }
                    if (dr["ShowGrid"] != DBNull.Value)
                    {
                        model.ShowGrid = int.Parse(dr["ShowGrid"].ToString());
                    }
                    if (dr["InterVal"] != DBNull.Value)
                    {
                        model.InterVal = int.Parse(dr["InterVal"].ToString());
                    }
                    if (dr["AMState"] != DBNull.Value)
                    {
                        model.AMState = short.Parse(dr["AMState"].ToString());
                    }
                    model.DelTime = dr["DelTime"].ToString();
                }
                dr.Close();
                return model;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // Each optional clause starts as an empty string and is filled in only when its
            // argument is given, so omitted parts add nothing to the query.
            string strTop = "";
            string strCol = col;
            string strWhere = "";
            string strOrder = "";
            // A negative top is clamped to 0, and 0 means no TOP clause, so both return all
            // matching rows.
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                strTop = " top " + top.ToString();
            }
            // A null or empty column list falls back to selecting every column.
            if (string.IsNullOrEmpty(col))
            {
                strCol = "*";
            }
            // The where and orderby texts are placed into the SQL as given, after the keywords "
            // where " and " order by ", so callers must pass valid SQL fragments without those
            // keywords.
            if (!string.IsNullOrEmpty(where))
            {
                strWhere = " where " + where;
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                strOrder = " order by " + orderby;
            }
            // Placeholder {3} places TOP right after select. For example, top 5, a null col, where
            // "AMState=1" and orderby "Id desc" give "select  top 5 * from MeDataMain  where
            // AMState=1  order by Id desc".
            string strSql = string.Format(@"select {3} {0} from MeDataMain {1} {2}", strCol, strWhere, strOrder, strTop);
            // Returns the first table of the filled DataSet, which holds this single select's
            // rows.
            return ExecuteDataset(sqlConn, strSql).Tables[0];
        }

        #endregion  基本方法
    }
}
