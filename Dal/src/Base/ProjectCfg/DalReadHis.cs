/*
 * Reads and writes rows of the ReadHis table, which holds per-RecID values: times, a state, a
 * percentage, channel counters, Boolean read flags and register settings. GetModel, Add and Update
 * map every column to and from a ModReadHis, using positional OleDbParameter arrays and the
 * connection-string-based Execute helpers of ProjectCfgBase. GetSelectList builds an ad hoc select
 * from caller-supplied fragments. UpdateOnConn instead runs a smaller update on an OleDbCommand
 * the caller already owns, so it uses whatever connection and transaction that command carries.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Dal.Base;
using Model.DB.ProjectCfg;

namespace Dal.Base.ProjectCfg
{
    public class DalReadHis : Dal.Base.ProjectCfg.ProjectCfgBase
    {
        public DalReadHis() { }
        public DalReadHis(ESqlConnType eSqlConnType) : base(eSqlConnType) { }

        /// <summary>
        /// Builds the concrete Dal.ProjectCfg.DalReadHis through its parameterless constructor;
        /// each call returns a new object.
        /// </summary>
        public static Dal.ProjectCfg.DalReadHis Instance()
        {
            return new Dal.ProjectCfg.DalReadHis();
        }

        public virtual ModReadHis GetModel(string sqlConn, int id)
        {

            string strSql = @"select * from ReadHis where [RecId]=@Id";

            OleDbParameter[] cmdParms = new OleDbParameter[]{					
					new OleDbParameter("@Id",OleDbType.Integer)};
            cmdParms[0].Value = id;
            using (OleDbDataReader reader = ExecuteReader(sqlConn, strSql, cmdParms))
            {
                ModReadHis model = null;
                // Any exception while reading or parsing is caught and also yields null, so a null
                // result does not distinguish a missing row from a value that failed to parse.
                try
                {
                    if (reader.Read())
                    {
                        model = new ModReadHis();

                        if (reader["Id"] != DBNull.Value)
                        {
                            model.Id = int.Parse(reader["Id"].ToString());
                        }
                        if (reader["RecID"] != DBNull.Value)
                        {
                            model.RecID = int.Parse(reader["RecID"].ToString());
                        }
                        if (reader["StartTime"] != DBNull.Value)
                        {
                            // StartTime and EndTime are kept as the text form of whatever the
                            // column holds.
                            model.StartTime = reader["StartTime"].ToString();
                        }
                        if (reader["EndTime"] != DBNull.Value)
                        {
                            model.EndTime = reader["EndTime"].ToString();
                        }
                        if (reader["ReadState"] != DBNull.Value)
                        {
                            model.ReadState = int.Parse(reader["ReadState"].ToString());
                        }
                        if (reader["ChNumber"] != DBNull.Value)
                        {
                            model.ChNumber = int.Parse(reader["ChNumber"].ToString());
                        }
                        if (reader["CurrentChl"] != DBNull.Value)
                        {
                            model.CurrentChl = int.Parse(reader["CurrentChl"].ToString());
                        }
                        if (reader["Percent"] != DBNull.Value)
                        {
                            model.Percent = double.Parse(reader["Percent"].ToString());
                        }

                        if (reader["ReadRealDataState"] != DBNull.Value)
                        {
                            model.ReadRealDataState = int.Parse(reader["ReadRealDataState"].ToString());
                        }
                        // bool.Parse accepts only the text True or False, ignoring case and
                        // surrounding whitespace. That is how a Boolean column's value prints.
                        // Text such as 1 throws, and the method then returns null through the
                        // catch.
                        if (reader["ReadYear"] != DBNull.Value)
                        {
                            model.ReadYear = bool.Parse(reader["ReadYear"].ToString());
                        }
                        if (reader["ReadMonth"] != DBNull.Value)
                        {
                            model.ReadMonth = bool.Parse(reader["ReadMonth"].ToString());
                        }
                        if (reader["ReadDay"] != DBNull.Value)
                        {
                            model.ReadDay = bool.Parse(reader["ReadDay"].ToString());
                        }
                        if (reader["ReadHour"] != DBNull.Value)
                        {
                            model.ReadHour = bool.Parse(reader["ReadHour"].ToString());
                        }
                        // The ReadPower column fills the ReadPowerOff property; Add and Update
                        // write that property back to ReadPower.
                        if (reader["ReadPower"] != DBNull.Value)
                        {
                            model.ReadPowerOff = bool.Parse(reader["ReadPower"].ToString());
                        }
                        if (reader["ReadLog"] != DBNull.Value)
                        {
                            model.ReadLog = bool.Parse(reader["ReadLog"].ToString());
                        }
                        if (reader["ReadAlarm"] != DBNull.Value)
                        {
                            model.ReadAlarm = bool.Parse(reader["ReadAlarm"].ToString());
                        }
                        if (reader["ReadCul"] != DBNull.Value)
                        {
                            model.ReadCul = bool.Parse(reader["ReadCul"].ToString());
                        }
                        // ReadCycle, ReadAddr and RegisterNum are parsed as integers, while
                        // FloatStyle below stays text.
                        if (reader["ReadCycle"] != DBNull.Value)
                        {
                            model.ReadCycle = int.Parse(reader["ReadCycle"].ToString());
                        }
                        if (reader["ReadAddr"] != DBNull.Value)
                        {
                            model.ReadAddr = int.Parse(reader["ReadAddr"].ToString());
                        }
                        if (reader["RegisterNum"] != DBNull.Value)
                        {
                            model.RegisterNum = int.Parse(reader["RegisterNum"].ToString());
                        }
                        if (reader["FloatStyle"] != DBNull.Value)
                        {
                            model.FloatStyle = reader["FloatStyle"].ToString();
                        }
                        if (reader["ReadOnOff"] != DBNull.Value)
                        {
                            model.ReadOnOff = bool.Parse(reader["ReadOnOff"].ToString());
                        }
                        if (reader["ReadSin"] != DBNull.Value)
                        {
                            model.ReadSin = bool.Parse(reader["ReadSin"].ToString());
                        }
                        if (reader["Read01Num"] != DBNull.Value)
                        {
                            model.Read01Num = int.Parse(reader["Read01Num"].ToString());
                        }
                        if (reader["Read01Addr"] != DBNull.Value)
                        {
                            model.Read01Addr = int.Parse(reader["Read01Addr"].ToString());
                        }
                    }
                    reader.Close();
                    return model;
                }
                catch (Exception)
                {
                    return null;
                }

            }
        }

        /// <summary>
        /// Inserts one ReadHis row from the model, covering every column listed below. Id is absent
        /// from that list and is not returned. Returns true when the affected-row count is above 0.
        /// </summary>
        public virtual bool Add(string sqlConn, ModReadHis model)
        {

            string strSql = "insert into ReadHis ([RecID],[StartTime],[EndTime],[ReadState],[ChNumber],[CurrentChl],";
            strSql = strSql + " [Percent],[ReadRealDataState],[ReadYear],[ReadMonth],[ReadDay],[ReadHour],[ReadPower],[ReadLog],[ReadAlarm],[ReadCul],[ReadCycle],[ReadAddr],[RegisterNum],";
            strSql = strSql + " [FloatStyle],[ReadOnOff],[ReadSin],[Read01Num],[Read01Addr])";
            strSql = strSql + "values(@RecID,@StartTime,@EndTime,@ReadState,@ChNumber,@CurrentChl,@Percent,@ReadRealDataState,@ReadYear,@ReadMonth,@ReadDay";
            // The placeholder here is @ReadNum while the parameter at index 18 is named
            // @RegisterNum. OLE DB matches by position, so the RegisterNum value still lands in
            // the RegisterNum column.
            strSql = strSql + ",@ReadHour,@ReadPower,@ReadLog,@ReadAlarm,@ReadCul,@ReadCycle,@ReadAddr,@ReadNum,@FloatStyle,@ReadOnOff,@ReadSin,@Read01Num,@Read01Addr)";


            // The array must track both the column list and the values list: 24 entries, with
            // index 0 for RecID through index 23 for Read01Addr. StartTime, EndTime and FloatStyle
            // are VarChar without a size, so the provider sizes them from the assigned value.
            OleDbParameter[] cmdParms ={
      new OleDbParameter("@RecID",OleDbType.Integer,4) ,
			new OleDbParameter("@StartTime",OleDbType.VarChar),
			new OleDbParameter("@EndTime",OleDbType.VarChar),
			new OleDbParameter("@ReadState",OleDbType.Integer),
			new OleDbParameter("@ChNumber",OleDbType.Integer),
			new OleDbParameter("@CurrentChl",OleDbType.Integer),
			new OleDbParameter("@Percent",OleDbType.Double),
			new OleDbParameter("@ReadRealDataState",OleDbType.Integer),
			new OleDbParameter("@ReadYear",OleDbType.Boolean),
			new OleDbParameter("@ReadMonth",OleDbType.Boolean),
			new OleDbParameter("@ReadDay",OleDbType.Boolean),
			new OleDbParameter("@ReadHour",OleDbType.Boolean),
			new OleDbParameter("@ReadPower",OleDbType.Boolean),
			new OleDbParameter("@ReadLog",OleDbType.Boolean),	
			new OleDbParameter("@ReadAlarm",OleDbType.Boolean),
			new OleDbParameter("@ReadCul",OleDbType.Boolean),
			new OleDbParameter("@ReadCycle",OleDbType.Integer),
			new OleDbParameter("@ReadAddr",OleDbType.Integer),
			new OleDbParameter("@RegisterNum",OleDbType.Integer),
			new OleDbParameter("@FloatStyle",OleDbType.VarChar),
			new OleDbParameter("@ReadOnOff",OleDbType.Boolean),
			new OleDbParameter("@ReadSin",OleDbType.Boolean),
			new OleDbParameter("@Read01Num",OleDbType.Integer),	
			new OleDbParameter("@Read01Addr",OleDbType.Integer)
            };

            cmdParms[0].Value = model.RecID;
            cmdParms[1].Value = model.StartTime;
            cmdParms[2].Value = model.EndTime;
            cmdParms[3].Value = model.ReadState;
            cmdParms[4].Value = model.ChNumber;
            cmdParms[5].Value = model.CurrentChl;
            cmdParms[6].Value = model.Percent;
            cmdParms[7].Value = model.ReadRealDataState;
            cmdParms[8].Value = model.ReadYear;
            cmdParms[9].Value = model.ReadMonth;
            cmdParms[10].Value = model.ReadDay;
            cmdParms[11].Value = model.ReadHour;
            // The ReadPowerOff property is written to the ReadPower column, matching what GetModel
            // reads back.
            cmdParms[12].Value = model.ReadPowerOff;
            cmdParms[13].Value = model.ReadLog;
            cmdParms[14].Value = model.ReadAlarm;
            cmdParms[15].Value = model.ReadCul;
            cmdParms[16].Value = model.ReadCycle;
            cmdParms[17].Value = model.ReadAddr;
            cmdParms[18].Value = model.RegisterNum;
            cmdParms[19].Value = model.FloatStyle;
            cmdParms[20].Value = model.ReadOnOff;
            cmdParms[21].Value = model.ReadSin;
            cmdParms[22].Value = model.Read01Num;
            cmdParms[23].Value = model.Read01Addr;
            int num = ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite,cmdParms);
            if (num > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites every column except RecID and Id for the row whose RecId equals model.RecID;
        /// model.Id is not used. Returns false when no row has that RecID.
        /// </summary>
        public virtual bool Update(string sqlConn, ModReadHis model)
        {

            // The placeholder @RecState receives model.ReadState. The placeholder order here, with
            // StartTime first and Id last, is the order the parameter array below must follow,
            // since OLE DB binds by position.
            string strSql = @"update ReadHis set [StartTime] = @StartTime ,[EndTime] = @EndTime,
[Percent] = @Percent ,[ReadState] = @RecState,[ReadRealDataState]=@ReadRealDataState,[ChNumber] = @ChNumber,[CurrentChl] = @CurrentChl,
[ReadYear]=@ReadYear,[ReadMonth]=@ReadMonth,[ReadDay]=@ReadDay,[ReadHour]=@ReadHour,[ReadPower]=@ReadPower,[ReadLog]=@ReadLog,[ReadAlarm]=@ReadAlarm,
[ReadCul]=@ReadCul,[ReadCycle]=@ReadCycle,[ReadAddr]=@ReadAddr,[RegisterNum]=@RegisterNum,[FloatStyle]=@FloatStyle
,[ReadOnOff]=@ReadOnOff,[ReadSin]=@ReadSin,[Read01Num]=@Read01Num,[Read01Addr]=@Read01Addr where [RecId]=@Id";

            OleDbParameter[] cmdParms ={
		new OleDbParameter("@StartTime",OleDbType.VarChar,100),
			new OleDbParameter("@EndTime",OleDbType.VarChar,100),
			new OleDbParameter("@Percent",OleDbType.Double),
			new OleDbParameter("@RecState",OleDbType.Integer,4),
			new OleDbParameter("@ReadRealDataState",OleDbType.Integer,4),
			new OleDbParameter("@ChNumber",OleDbType.Integer,4),
			new OleDbParameter("@CurrentChl",OleDbType.Integer,4),
			new OleDbParameter("@ReadYear",OleDbType.Boolean),
			new OleDbParameter("@ReadMonth",OleDbType.Boolean),
			new OleDbParameter("@ReadDay",OleDbType.Boolean),
			new OleDbParameter("@ReadHour",OleDbType.Boolean),
			new OleDbParameter("@ReadPower",OleDbType.Boolean),
			new OleDbParameter("@ReadLog",OleDbType.Boolean),
			new OleDbParameter("@ReadAlarm",OleDbType.Boolean),
			new OleDbParameter("@ReadCul",OleDbType.Integer),
			new OleDbParameter("@ReadCycle",OleDbType.Integer),
			new OleDbParameter("@ReadAddr",OleDbType.Integer),
			new OleDbParameter("@RegisterNum",OleDbType.Integer),
			new OleDbParameter("@FloatStyle",OleDbType.VarChar),
			new OleDbParameter("@ReadOnOff",OleDbType.Boolean),
			new OleDbParameter("@ReadSin",OleDbType.Boolean),
			new OleDbParameter("@Read01Num",OleDbType.Integer),	
			new OleDbParameter("@Read01Addr",OleDbType.Integer),	
			new OleDbParameter("@Id",OleDbType.Integer,2)			};

            // Each assignment index must stay aligned with the placeholder order in strSql;
            // inserting a column means shifting every later index.
            cmdParms[0].Value = model.StartTime;
            cmdParms[1].Value = model.EndTime;
            cmdParms[2].Value = model.Percent;
            cmdParms[3].Value = model.ReadState;
            cmdParms[4].Value = model.ReadRealDataState;
            cmdParms[5].Value = model.ChNumber;
            cmdParms[6].Value = model.CurrentChl;
            cmdParms[7].Value = model.ReadYear;
            cmdParms[8].Value = model.ReadMonth;
            cmdParms[9].Value = model.ReadDay;
            cmdParms[10].Value = model.ReadHour;
            cmdParms[11].Value = model.ReadPowerOff;
            cmdParms[12].Value = model.ReadLog;
            cmdParms[13].Value = model.ReadAlarm;
            cmdParms[14].Value = model.ReadCul;
            cmdParms[15].Value = model.ReadCycle;
            cmdParms[16].Value = model.ReadAddr;
            cmdParms[17].Value = model.RegisterNum;
            cmdParms[18].Value = model.FloatStyle;
            cmdParms[19].Value = model.ReadOnOff;
            cmdParms[20].Value = model.ReadSin;
            cmdParms[21].Value = model.Read01Num;
            cmdParms[22].Value = model.Read01Addr;
            // The last parameter, named @Id, carries model.RecID for the where clause.
            cmdParms[23].Value = model.RecID;
            int num = ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite,cmdParms);
            if (num > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same builder as the CommPortNoType version, but on ReadHis. col, where and
        /// orderby are raw fragments, a negative top is clamped to 0, and 0 means no TOP. For
        /// example, top 10 with col "RecID,Percent" and no where or orderby gives text beginning
        /// "select  top 10 RecID,Percent from ReadHis", followed by blank where and order parts.
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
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
            sql = string.Format("select {3} {0} from ReadHis {1} {2}", colText, whereText, orderbyText, topText);

            // Only the first table of the returned DataSet is handed back.
            DataTable dt = ExecuteDataset(sqlConn, sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// Updates only ChNumber, StartTime, Percent, ReadState and ReadRealDataState for
        /// model.RecID, using a command supplied by the caller. The statement therefore runs on
        /// that command's connection and any transaction set on it. A null command returns false
        /// without touching the database.
        /// </summary>
        public virtual bool UpdateOnConn(OleDbCommand MyCom, ModReadHis model)
        {
            string strSql = "update ReadHis set [ChNumber] = @ChNumber, [StartTime] = @StartTime, [Percent] = @Percent" +
                " ,[ReadState] = @ReadState,[ReadRealDataState]=@ReadRealDataState where [RecId]=@RecId";
            if (MyCom != null)
            {
                // CommandText and Parameters are replaced on every call, so the same command can
                // be reused across calls, and anything the caller left on it is discarded.
                MyCom.CommandText = strSql;
                MyCom.Parameters.Clear();
                // AddWithValue lets the provider infer each type from the value. The add order
                // must follow the placeholder order in strSql, because OLE DB binds by position.
                MyCom.Parameters.AddWithValue("@ChNumber", model.ChNumber);
                // A null StartTime is sent as an empty string.
                MyCom.Parameters.AddWithValue("@StartTime", model.StartTime ?? "");
                MyCom.Parameters.AddWithValue("@Percent", model.Percent);
                MyCom.Parameters.AddWithValue("@ReadState", model.ReadState);
                MyCom.Parameters.AddWithValue("@ReadRealDataState", model.ReadRealDataState);
                MyCom.Parameters.AddWithValue("@RecId", model.RecID);
                try
                {
                    // If the command's connection is not open, ExecuteNonQuery throws and the
                    // catch path below handles it.
                    if (MyCom.ExecuteNonQuery() > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    // On any failure the command's connection is closed before returning false, so
                    // it must be reopened before that command is used again. Setting MyCom to null
                    // only clears this method's local copy of the reference.
                    MyCom.Connection.Close();
                    MyCom = null;
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

    }

}
