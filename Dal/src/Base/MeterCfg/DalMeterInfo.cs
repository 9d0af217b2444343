/*
 * Stores and loads meter configuration rows of the MeterInfo table through OleDb, converting
 * between table columns and ModMeterInfo objects. Each method builds a SQL string and an array of
 * OleDbParameter. It copies the model's properties into the array in the same order as the
 * placeholders. It then passes the SQL, the parameters and the connection string to the
 * ExecuteScalar, ExecuteNonQuery, ExecuteReader or ExecuteDataset it inherits from MeterCfgBase.
 * The methods shown keep no fields of their own, so the connection string travels with every call.
 * Inserts and loads work on whole rows, updates match rows by MeterName or Id, and GetSelectList
 * returns free-form selections as a DataTable.
 */
namespace Dal.Base.MeterCfg
{
    using Model.DB.MeterCfg;
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Abstract, so instances come from subclasses such as Dal.MeterCfg.DalMeterInfo. Both
    /// constructors only pass through to MeterCfgBase.
    /// </summary>
    public abstract class DalMeterInfo : MeterCfgBase
    {
        public DalMeterInfo()
        {
        }

        public DalMeterInfo(ESqlConnType eSqlConnType) : base(eSqlConnType)
        {
        }

        /// <summary>
        /// Builds a new concrete Dal.MeterCfg.DalMeterInfo on each call with the parameterless
        /// constructor; the same instance is not handed out twice.
        /// </summary>
        public static Dal.MeterCfg.DalMeterInfo Instance()
        {
            return new Dal.MeterCfg.DalMeterInfo();
        }

        /// <summary>
        /// Inserts one row from the model and returns the int parsed from the scalar the batch
        /// yields, or 0 when that scalar is null.
        /// </summary>
        public virtual int Add(string sqlConn, ModMeterInfo model)
        {
            // The trailing select @@IDENTITY makes the statement return a value through
            // ExecuteScalar, which Add parses as its result.
            string insertString = "insert into MeterInfo ([MeterName],[RecInfoId],[CommRednyId],[RecAddress],[CommPortNoId],[BaudRateId],[ParityId],[DataBitsId],[StopBitId],[IPAddress],[FenreTroPort],[ModbusPort],[DelayTime],[RealDataDelay],[DefSample],[ReSendTime],[CreateTime],[ModifyTime],[MeterState],[CommTypeId],[ChNumber],[OnOffChNumber])values(@MeterName,@RecInfoId,@CommRednyId,@RecAddress,@CommPortNoId,@BaudRateId,@ParityId,@DataBitsId,@StopBitId,@IPAddress,@FenreTroPort,@ModbusPort,@DelayTime,@RealDataDelay,@DefSample,@ReSendTime,@CreateTime,@ModifyTime,@MeterState,@CommTypeId,@ChNumber,@OnOffChNumber);select @@IDENTITY";
            // OleDb binds these by position, so the array order must match the placeholder order
            // in the values list exactly. Inserting a column means adding its parameter at the
            // same index and shifting every index assignment below. The size argument has no
            // effect on fixed-length integer types; only the VarChar lengths of 100 and 50
            // describe string values.
            OleDbParameter[] oleDbParameters = new OleDbParameter[] { new OleDbParameter("@MeterName", OleDbType.VarChar, 100), new OleDbParameter("@RecInfoId", OleDbType.Integer, 2), new OleDbParameter("@CommRednyId", OleDbType.Integer, 2), new OleDbParameter("@RecAddress", OleDbType.Integer, 2), new OleDbParameter("@CommPortNoId", OleDbType.Integer, 4), new OleDbParameter("@BaudRateId", OleDbType.Integer, 2), new OleDbParameter("@ParityId", OleDbType.Integer, 2), new OleDbParameter("@DataBitsId", OleDbType.Integer, 2), new OleDbParameter("@StopBitId", OleDbType.Integer, 2), new OleDbParameter("@IPAddress", OleDbType.VarChar, 50), new OleDbParameter("@FenreTroPort", OleDbType.VarChar, 100), new OleDbParameter("@ModbusPort", OleDbType.Integer, 4), new OleDbParameter("@DelayTime", OleDbType.Integer, 2), new OleDbParameter("@RealDataDelay", OleDbType.Integer, 2), new OleDbParameter("@DefSample", OleDbType.Integer, 4), new OleDbParameter("@ReSendTime", OleDbType.Integer, 2), new OleDbParameter("@CreateTime", OleDbType.Date), new OleDbParameter("@ModifyTime", OleDbType.Date), new OleDbParameter("@MeterState", OleDbType.Integer, 2), new OleDbParameter("@CommTypeId", OleDbType.Integer, 2), new OleDbParameter("@ChNumber", OleDbType.Integer, 2), new OleDbParameter("@OnOffChNumber", OleDbType.Integer) };
            oleDbParameters[0].Value = model.MeterName;
            oleDbParameters[1].Value = model.RecInfoId;
            oleDbParameters[2].Value = model.CommRednyId;
            oleDbParameters[3].Value = model.RecAddress;
            oleDbParameters[4].Value = model.CommPortNoId;
            oleDbParameters[5].Value = model.BaudRateId;
            oleDbParameters[6].Value = model.ParityId;
            oleDbParameters[7].Value = model.DataBitsId;
            oleDbParameters[8].Value = model.StopBitId;
            oleDbParameters[9].Value = model.IPAddress;
            oleDbParameters[10].Value = model.FenreTroPort;
            oleDbParameters[11].Value = model.ModbusPort;
            oleDbParameters[12].Value = model.DelayTime;
            oleDbParameters[13].Value = model.RealDataDelay;
            oleDbParameters[14].Value = model.DefSample;
            oleDbParameters[15].Value = model.ReSendTime;
            // GetModel stores dates as the reader's text, and that text is bound back here to a
            // Date parameter. The provider must therefore be able to convert the string to a date,
            // or execution fails.
            oleDbParameters[16].Value = model.CreateTime;
            oleDbParameters[17].Value = model.ModifyTime;
            oleDbParameters[18].Value = model.MeterState;
            oleDbParameters[19].Value = model.CommTypeId;
            oleDbParameters[20].Value = model.ChNumber;
            oleDbParameters[21].Value = model.OnOffChNumber;

            // A null scalar gives 0. Any other value goes through ToString and int.Parse, so a
            // non-numeric result throws instead of returning 0.
            object single = this.ExecuteScalar(sqlConn, insertString, DB.ReadAndWrite, oleDbParameters);
            if (single == null)
            {
                return 0;
            }
            return int.Parse(single.ToString());
        }

        /// <summary>
        /// Runs the same insert as Add without the identity select, and reports only whether at
        /// least one row was written.
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, ModMeterInfo model)
        {
            string insertString = "insert into MeterInfo ([MeterName],[RecInfoId],[CommRednyId],[RecAddress],[CommPortNoId],[BaudRateId],[ParityId],[DataBitsId],[StopBitId],[IPAddress],[FenreTroPort],[ModbusPort],[DelayTime],[RealDataDelay],[DefSample],[ReSendTime],[CreateTime],[ModifyTime],[MeterState],[CommTypeId],[ChNumber],[OnOffChNumber])values(@MeterName,@RecInfoId,@CommRednyId,@RecAddress,@CommPortNoId,@BaudRateId,@ParityId,@DataBitsId,@StopBitId,@IPAddress,@FenreTroPort,@ModbusPort,@DelayTime,@RealDataDelay,@DefSample,@ReSendTime,@CreateTime,@ModifyTime,@MeterState,@CommTypeId,@ChNumber,@OnOffChNumber)";
            OleDbParameter[] oleDbParameters = new OleDbParameter[] { new OleDbParameter("@MeterName", OleDbType.VarChar, 100), new OleDbParameter("@RecInfoId", OleDbType.Integer, 2), new OleDbParameter("@CommRednyId", OleDbType.Integer, 2), new OleDbParameter("@RecAddress", OleDbType.Integer, 2), new OleDbParameter("@CommPortNoId", OleDbType.Integer, 4), new OleDbParameter("@BaudRateId", OleDbType.Integer, 2), new OleDbParameter("@ParityId", OleDbType.Integer, 2), new OleDbParameter("@DataBitsId", OleDbType.Integer, 2), new OleDbParameter("@StopBitId", OleDbType.Integer, 2), new OleDbParameter("@IPAddress", OleDbType.VarChar, 50), new OleDbParameter("@FenreTroPort", OleDbType.VarChar, 100), new OleDbParameter("@ModbusPort", OleDbType.Integer, 4), new OleDbParameter("@DelayTime", OleDbType.Integer, 2), new OleDbParameter("@RealDataDelay", OleDbType.Integer, 2), new OleDbParameter("@DefSample", OleDbType.Integer, 4), new OleDbParameter("@ReSendTime", OleDbType.Integer, 2), new OleDbParameter("@CreateTime", OleDbType.Date), new OleDbParameter("@ModifyTime", OleDbType.Date), new OleDbParameter("@MeterState", OleDbType.Integer, 2), new OleDbParameter("@CommTypeId", OleDbType.Integer, 2), new OleDbParameter("@ChNumber", OleDbType.Integer, 2), new OleDbParameter("@OnOffChNumber", OleDbType.Integer) };
            oleDbParameters[0].Value = model.MeterName;
            oleDbParameters[1].Value = model.RecInfoId;
            oleDbParameters[2].Value = model.CommRednyId;
            oleDbParameters[3].Value = model.RecAddress;
            oleDbParameters[4].Value = model.CommPortNoId;
            oleDbParameters[5].Value = model.BaudRateId;
            oleDbParameters[6].Value = model.ParityId;
            oleDbParameters[7].Value = model.DataBitsId;
            oleDbParameters[8].Value = model.StopBitId;
            oleDbParameters[9].Value = model.IPAddress;
            oleDbParameters[10].Value = model.FenreTroPort;
            oleDbParameters[11].Value = model.ModbusPort;
            oleDbParameters[12].Value = model.DelayTime;
            oleDbParameters[13].Value = model.RealDataDelay;
            oleDbParameters[14].Value = model.DefSample;
            oleDbParameters[15].Value = model.ReSendTime;
            oleDbParameters[16].Value = model.CreateTime;
            oleDbParameters[17].Value = model.ModifyTime;
            oleDbParameters[18].Value = model.MeterState;
            oleDbParameters[19].Value = model.CommTypeId;
            oleDbParameters[20].Value = model.ChNumber;
            oleDbParameters[21].Value = model.OnOffChNumber;


            // ExecuteNonQuery returns the affected-row count. Zero or a negative value both map to
            // false.
            if (this.ExecuteNonQuery(sqlConn, insertString, DB.ReadAndWrite, oleDbParameters) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes the row whose Id matches. An Id that matches no row gives false rather than an
        /// error.
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            string deleteString = "delete from MeterInfo where [Id]=@Id";
            OleDbParameter[] oleDbParameters = new OleDbParameter[] { new OleDbParameter("@Id", OleDbType.Integer) };
            oleDbParameters[0].Value = id;

            if (this.ExecuteNonQuery(sqlConn, deleteString, DB.ReadAndWrite, oleDbParameters) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Despite its name, Dbname is compared against the MeterName column. Only the first
        /// matching row is read, and null is returned when no row matches.
        /// </summary>
        public virtual ModMeterInfo GetModel(string sqlConn, string Dbname)
        {
            string selectString = "select * from MeterInfo where [MeterName]=@MeterName";
            OleDbParameter[] oleDbParameters = new OleDbParameter[] { new OleDbParameter("@MeterName", OleDbType.VarChar) };
            oleDbParameters[0].Value = Dbname;

            OleDbDataReader dataReader = this.ExecuteReader(sqlConn, selectString, oleDbParameters);

            // The using block disposes the reader even when one of the parses below throws.
            using (dataReader)
            {
                ModMeterInfo model = null;
                if ((dataReader.Read() ? true : false))
                {
                    model = new ModMeterInfo();
                    // A DBNull column leaves that model property at whatever value a new
                    // ModMeterInfo starts with.
                    if (dataReader["Id"] != DBNull.Value)
                    {
                        // Parsed through short, so a stored Id must lie in -32768..32767 or
                        // short.Parse throws; the same holds for every other short.Parse column
                        // below.
                        model.Id = (int)short.Parse(dataReader["Id"].ToString());
                    }
                    // No DBNull check is needed here because DBNull.Value.ToString() returns an
                    // empty string, so a null name becomes "". IPAddress below works the same way.
                    model.MeterName = dataReader["MeterName"].ToString();
                    if (dataReader["RecInfoId"] != DBNull.Value)
                    {
                        model.RecInfoId = (int)short.Parse(dataReader["RecInfoId"].ToString());
                    }
                    if (dataReader["CommRednyId"] != DBNull.Value)
                    {
                        model.CommRednyId = short.Parse(dataReader["CommRednyId"].ToString());
                    }
                    if (dataReader["RecAddress"] != DBNull.Value)
                    {
                        model.RecAddress = short.Parse(dataReader["RecAddress"].ToString());
                    }
                    if (dataReader["CommPortNoId"] != DBNull.Value)
                    {
                        model.CommPortNoId = int.Parse(dataReader["CommPortNoId"].ToString());
                    }
                    if (dataReader["BaudRateId"] != DBNull.Value)
                    {
                        model.BaudRateId = short.Parse(dataReader["BaudRateId"].ToString());
                    }
                    if (dataReader["ParityId"] != DBNull.Value)
                    {
                        model.ParityId = short.Parse(dataReader["ParityId"].ToString());
                    }
                    if (dataReader["DataBitsId"] != DBNull.Value)
                    {
                        model.DataBitsId = short.Parse(dataReader["DataBitsId"].ToString());
                    }
                    if (dataReader["StopBitId"] != DBNull.Value)
                    {
                        model.StopBitId = (int)short.Parse(dataReader["StopBitId"].ToString());
                    }
                    model.IPAddress = dataReader["IPAddress"].ToString();
                    if (dataReader["FenreTroPort"] != DBNull.Value)
                    {
                        model.FenreTroPort = dataReader["FenreTroPort"].ToString();
                    }
                    if (dataReader["ModbusPort"] != DBNull.Value)
                    {
                        model.ModbusPort = int.Parse(dataReader["ModbusPort"].ToString());
                    }
                    if (dataReader["DelayTime"] != DBNull.Value)
                    {
                        model.DelayTime = short.Parse(dataReader["DelayTime"].ToString());
                    }
                    if (dataReader["RealDataDelay"] != DBNull.Value)
                    {
                        model.RealDataDelay = short.Parse(dataReader["RealDataDelay"].ToString());
                    }
                    if (dataReader["DefSample"] != DBNull.Value)
                    {
                        model.DefSample = int.Parse(dataReader["DefSample"].ToString());
                    }
                    if (dataReader["ReSendTime"] != DBNull.Value)
                    {
                        model.ReSendTime = short.Parse(dataReader["ReSendTime"].ToString());
                    }
                    // Both timestamps are kept as the reader's text form of the value rather than
                    // as DateTime.
                    if (dataReader["CreateTime"] != DBNull.Value)
                    {
                        model.CreateTime = dataReader["CreateTime"].ToString();
                    }
                    if (dataReader["ModifyTime"] != DBNull.Value)
                    {
                        model.ModifyTime = dataReader["ModifyTime"].ToString();
                    }
                    if (dataReader["MeterState"] != DBNull.Value)
                    {
                        model.MeterState = short.Parse(dataReader["MeterState"].ToString());
                    }
                    if (dataReader["CommTypeId"] != DBNull.Value)
                    {
                        model.CommTypeId = int.Parse(dataReader["CommTypeId"].ToString());
                    }
                    if (dataReader["ChNumber"] != DBNull.Value)
                    {
                        model.ChNumber = int.Parse(dataReader["ChNumber"].ToString());
                    }
                    if (dataReader["OnOffChNumber"] != DBNull.Value)
                    {
                        model.OnOffChNumber = int.Parse(dataReader["OnOffChNumber"].ToString());
                    }

                }
                // Close is called explicitly before returning, and the using block disposes the
                // reader again afterwards.
                dataReader.Close();
                return model;
            }
        }

        /// <summary>
        /// Overwrites every column of the rows whose MeterName equals model.MeterName. The same
        /// value feeds both the set and the where clause, so a meter cannot be renamed through this
        /// method.
        /// </summary>
        public virtual bool Update(string sqlConn, ModMeterInfo model)
        {
            // The embedded \r\n breaks only add whitespace to the SQL text and do not change the
            // statement.
            string updateString = "update MeterInfo set [MeterName] = @MeterName ,\r\n[RecInfoId] = @RecInfoId ,[CommRednyId] = @CommRednyId ,[RecAddress] = @RecAddress ,\r\n[CommPortNoId] = @CommPortNoId ,[BaudRateId] = @BaudRateId ,[ParityId] = @ParityId ,\r\n[DataBitsId] = @DataBitsId ,[StopBitId] = @StopBitId ,[IPAddress] = @IPAddress ,[FenreTroPort] = @FenreTroPort ,\r\n[ModbusPort] = @ModbusPort ,[DelayTime] = @DelayTime ,[RealDataDelay] = @RealDataDelay ,[DefSample] = @DefSample ,\r\n[ReSendTime] = @ReSendTime ,[CreateTime] = @CreateTime ,[ModifyTime] = @ModifyTime ,\r\n[MeterState] = @MeterState ,[CommTypeId]=@CommTypeId ,[ChNumber]=@ChNumber,[OnOffChNumber]=@OnOffChNumber where  [MeterName] = @MeterName";
            // Holds 23 entries: 22 for the set list in column order, then a second MeterName for
            // the where clause. Removing or reordering one shifts every later binding.
            OleDbParameter[] oleDbParameters = new OleDbParameter[] { new OleDbParameter("@MeterName", OleDbType.VarChar, 100), new OleDbParameter("@RecInfoId", OleDbType.Integer, 2), new OleDbParameter("@CommRednyId", OleDbType.Integer, 2), new OleDbParameter("@RecAddress", OleDbType.Integer, 2), new OleDbParameter("@CommPortNoId", OleDbType.Integer, 4), new OleDbParameter("@BaudRateId", OleDbType.Integer, 2), new OleDbParameter("@ParityId", OleDbType.Integer, 2), new OleDbParameter("@DataBitsId", OleDbType.Integer, 2), new OleDbParameter("@StopBitId", OleDbType.Integer, 2), new OleDbParameter("@IPAddress", OleDbType.VarChar, 50), new OleDbParameter("@FenreTroPort", OleDbType.VarChar), new OleDbParameter("@ModbusPort", OleDbType.Integer), new OleDbParameter("@DelayTime", OleDbType.Integer, 2), new OleDbParameter("@RealDataDelay", OleDbType.Integer, 2), new OleDbParameter("@DefSample", OleDbType.Integer, 4), new OleDbParameter("@ReSendTime", OleDbType.Integer, 2), new OleDbParameter("@CreateTime", OleDbType.Date), new OleDbParameter("@ModifyTime", OleDbType.Date), new OleDbParameter("@MeterState", OleDbType.Integer, 2), new OleDbParameter("@CommTypeId", OleDbType.Integer, 2), new OleDbParameter("@ChNumber", OleDbType.Integer, 2), new OleDbParameter("@OnOffChNumber", OleDbType.Integer, 2), new OleDbParameter("@MeterName", OleDbType.VarChar, 100) };
            oleDbParameters[0].Value = model.MeterName;
            oleDbParameters[1].Value = model.RecInfoId;
            oleDbParameters[2].Value = model.CommRednyId;
            oleDbParameters[3].Value = model.RecAddress;
            oleDbParameters[4].Value = model.CommPortNoId;
            oleDbParameters[5].Value = model.BaudRateId;
            oleDbParameters[6].Value = model.ParityId;
            oleDbParameters[7].Value = model.DataBitsId;
            oleDbParameters[8].Value = model.StopBitId;
            oleDbParameters[9].Value = model.IPAddress;
            oleDbParameters[10].Value = model.FenreTroPort;
            oleDbParameters[11].Value = model.ModbusPort;
            oleDbParameters[12].Value = model.DelayTime;
            oleDbParameters[13].Value = model.RealDataDelay;
            oleDbParameters[14].Value = model.DefSample;
            oleDbParameters[15].Value = model.ReSendTime;
            oleDbParameters[16].Value = model.CreateTime;
            oleDbParameters[17].Value = model.ModifyTime;
            oleDbParameters[18].Value = model.MeterState;
            oleDbParameters[19].Value = model.CommTypeId;
            oleDbParameters[20].Value = model.ChNumber;
            oleDbParameters[21].Value = model.OnOffChNumber;
            // Jet binds by position: the MeterName of the where clause is a parameter of its own.
            oleDbParameters[22].Value = model.MeterName;

            // Returns false when no row carries that MeterName, since the update then affects zero
            // rows.
            if (this.ExecuteNonQuery(sqlConn, updateString, DB.ReadAndWrite, oleDbParameters) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one boolean value into a named column of the row with the given Id. It returns
        /// false without touching the database when the name fails validation.
        /// </summary>
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
        {
            // The name must look like a plain identifier, with optional square brackets. For
            // example, "MeterState" and "[MeterState]" pass, while "MeterState=1" or "a b" return
            // false. Null or empty names also return false.
            if (string.IsNullOrEmpty(fieldName) || !Regex.IsMatch(fieldName, @"^\[?[A-Za-z_][A-Za-z0-9_]*\]?$"))
            {
                return false;
            }
            // Column names cannot be parameters, so the validated name is spliced into the SQL
            // text; only the value and the Id are bound.
            string updateBitString = string.Format("update MeterInfo set {0} = @SetValue where [Id]=@Id", fieldName);
            OleDbParameter[] oleDbParameters = new OleDbParameter[] { new OleDbParameter("@SetValue", OleDbType.Integer, 1), new OleDbParameter("@Id", OleDbType.Integer, 4) };
            // The bool is given to a parameter declared as OleDbType.Integer, leaving the
            // conversion to the provider.
            oleDbParameters[0].Value = setValue;
            oleDbParameters[1].Value = id;

            if (this.ExecuteNonQuery(sqlConn, updateBitString, DB.ReadAndWrite, oleDbParameters) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a select on MeterInfo from optional pieces and returns the first table of the
        /// resulting dataset.
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            string strTop = "";
            // A negative top is clamped to 0, and 0 means no top clause at all, so every matching
            // row is returned.
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                strTop = " top " + top.ToString();
            }
            // A null or empty column list selects all columns.
            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }
            // The where and orderby texts are inserted as given; only the keywords are prepended
            // when they are non-empty.
            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }

            // Placeholder {3} is listed last but placed first, so top comes before the columns.
            // For example, top 5, col null, where "MeterState=1" and orderby "Id desc" give
            // "select  top 5 * from MeterInfo  where MeterState=1  order by Id desc".
            string selectString = string.Format("select {3} {0} from MeterInfo {1} {2}", new object[] { col, where, orderby, strTop });
            // Tables[0] is the table the single select fills in the returned dataset.
            DataTable dataTable = this.ExecuteDataset(sqlConn, selectString).Tables[0];
            return dataTable;
        }
    }
}
