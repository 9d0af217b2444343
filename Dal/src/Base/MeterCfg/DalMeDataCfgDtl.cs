/*
 * Maps ModMeDataCfgDtl objects to and from rows of the MeDataCfgDtl table over OLE DB, using the
 * query helpers inherited from MeterCfgBase. Callers pass a connection string to each method
 * except GetCfgNumber, which builds one from HIS_DB constants and the view's ProPath. Inserts and
 * updates fill positional parameter arrays from the model, execute with DB.ReadAndWrite and turn
 * the affected-row count into a bool. Add follows its insert with a Max(Id) query to report the
 * new key. Reads either rebuild one model from a data reader or return a DataTable from a select
 * whose clauses the caller supplies.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using Model.DB;
using Model.DB.MeterCfg;

namespace Dal.Base.MeterCfg
{
    /// <summary>
    /// Abstract, so it cannot be created directly; the static Instance method returns an object of
    /// the Dal.MeterCfg.DalMeDataCfgDtl type instead.
    /// </summary>
    public abstract class DalMeDataCfgDtl : MeterCfgBase
    {
        public DalMeDataCfgDtl() { }

        /// <summary>
        /// Passes the connection type on to MeterCfgBase; the parameterless constructor relies on
        /// the base class's own parameterless constructor.
        /// </summary>
        public DalMeDataCfgDtl(ESqlConnType eSqlConnType) : base(eSqlConnType)
        {
        }

        /// <summary>
        /// Creates a new Dal.MeterCfg.DalMeDataCfgDtl with its parameterless constructor on every
        /// call; nothing is cached between calls.
        /// </summary>
        public static Dal.MeterCfg.DalMeDataCfgDtl Instance()
        {
            return new Dal.MeterCfg.DalMeDataCfgDtl();
        }

        /// <summary>
        /// Inserts one channel row and returns its Id, taken from a separate Max(Id) query run
        /// after the insert. The result is 0 when the insert affected no rows and -1 when the
        /// follow-up query returns no rows.
        /// </summary>
        public virtual int Add(string sqlConn, ModMeDataCfgDtl model)
        {
            string cmdText = "insert into MeDataCfgDtl ([MeDataCfgId],[HisChlNum],[RlyChlName],[Tag],[Decimals],[AISample],[Unit],[ChlRangeL],[ChlRangeH],[ChlDesc],[ChlUserInfo],[ChlColor],[ChlDescNO],[ChlDescOFF],[ChlType],[Check])values(@MeDataCfgId,@HisChlNum,@RlyChlName,@Tag,@Decimals,@AISample,@Unit,@ChlRangeL,@ChlRangeH,@ChlDesc,@ChlUserInfo,@ChlColor,@ChlDescNO,@ChlDescOFF,@ChlType,@Check)";
            // OLE DB matches these parameters to the placeholders by position, so the array order
            // must follow the column list of the insert text exactly. The sizes (2 for SmallInt,
            // 50 or 100 for text) set the declared parameter lengths.
            OleDbParameter[] oleDbParameters = new OleDbParameter[] {
					new OleDbParameter("@MeDataCfgId", OleDbType.Integer),
					new OleDbParameter("@HisChlNum", OleDbType.SmallInt, 2),
					new OleDbParameter("@RlyChlName", OleDbType.VarChar, 50),
					new OleDbParameter("@Tag", OleDbType.VarChar, 100),
					new OleDbParameter("@Decimals", OleDbType.SmallInt, 2),
					new OleDbParameter("@AISample", OleDbType.Integer, 4),
					new OleDbParameter("@Unit", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlRangeL", OleDbType.Double),
					new OleDbParameter("@ChlRangeH", OleDbType.Double),
					new OleDbParameter("@ChlDesc", OleDbType.VarChar, 100),
					new OleDbParameter("@ChlUserInfo", OleDbType.VarChar, 100),
					new OleDbParameter("@ChlColor", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlDescNO", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlDescOFF", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlType", OleDbType.Integer, 4),
					new OleDbParameter("@Check", OleDbType.SmallInt, 2)};
            oleDbParameters[0].Value = model.MeDataCfgId;
            oleDbParameters[1].Value = model.HisChlNum;
            oleDbParameters[2].Value = model.RlyChlName;
            oleDbParameters[3].Value = model.Tag;
            oleDbParameters[4].Value = model.Decimals;
            oleDbParameters[5].Value = model.AISample;
            oleDbParameters[6].Value = model.Unit;
            oleDbParameters[7].Value = model.ChlRangeL;
            oleDbParameters[8].Value = model.ChlRangeH;
            oleDbParameters[9].Value = model.ChlDesc;
            oleDbParameters[10].Value = model.ChlUserInfo;
            oleDbParameters[11].Value = model.ChlColor;
            oleDbParameters[12].Value = model.ChlDescNO;
            oleDbParameters[13].Value = model.ChlDescOFF;
            oleDbParameters[14].Value = model.ChlType;
            oleDbParameters[15].Value = model.Check;
            // The Max(Id) lookup runs only after a successful insert; when the insert changes
            // nothing the method skips it and returns 0.
            if (this.ExecuteNonQuery(sqlConn, cmdText, DB.ReadAndWrite, oleDbParameters) > 0)
            {
                // The largest Id in the whole table is read back as a string and parsed, so the
                // value returned is the highest key present when this query runs.
                DataTable dataTable = this.ExecuteDataset(sqlConn, "select Max(Id) from MeDataCfgDtl").Tables[0];
                if (dataTable.Rows.Count > 0)
                {
                    return int.Parse(dataTable.Rows[0][0].ToString());
                }
                else
                {
                    // -1 separates "the row was inserted but no Id was read back" from the 0
                    // returned for a failed insert.
                    return -1;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Runs the same insert as Add without the Max(Id) query and returns only whether at least
        /// one row was affected.
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, ModMeDataCfgDtl model)
        {
            string cmdText = "insert into MeDataCfgDtl ([MeDataCfgId],[HisChlNum],[RlyChlName],[Tag],[Decimals],[AISample],[Unit],[ChlRangeL],[ChlRangeH],[ChlDesc],[ChlUserInfo],[ChlColor],[ChlDescNO],[ChlDescOFF],[ChlType],[Check])values(@MeDataCfgId,@HisChlNum,@RlyChlName,@Tag,@Decimals,@AISample,@Unit,@ChlRangeL,@ChlRangeH,@ChlDesc,@ChlUserInfo,@ChlColor,@ChlDescNO,@ChlDescOFF,@ChlType,@Check)";
            OleDbParameter[] oleDbParameters = new OleDbParameter[] {
					new OleDbParameter("@MeDataCfgId", OleDbType.Integer),
					new OleDbParameter("@HisChlNum", OleDbType.SmallInt, 2),
					new OleDbParameter("@RlyChlName", OleDbType.VarChar, 50),
					new OleDbParameter("@Tag", OleDbType.VarChar, 100),
					new OleDbParameter("@Decimals", OleDbType.SmallInt, 2),
					new OleDbParameter("@AISample", OleDbType.Integer, 4),
					new OleDbParameter("@Unit", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlRangeL", OleDbType.Double),
					new OleDbParameter("@ChlRangeH", OleDbType.Double),
					new OleDbParameter("@ChlDesc", OleDbType.VarChar, 100),
					new OleDbParameter("@ChlUserInfo", OleDbType.VarChar, 100),
					new OleDbParameter("@ChlColor", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlDescNO", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlDescOFF", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlType", OleDbType.Integer, 4),
					new OleDbParameter("@Check", OleDbType.SmallInt, 2)};
            oleDbParameters[0].Value = model.MeDataCfgId;
            oleDbParameters[1].Value = model.HisChlNum;
            oleDbParameters[2].Value = model.RlyChlName;
            oleDbParameters[3].Value = model.Tag;
            oleDbParameters[4].Value = model.Decimals;
            oleDbParameters[5].Value = model.AISample;
            oleDbParameters[6].Value = model.Unit;
            oleDbParameters[7].Value = model.ChlRangeL;
            oleDbParameters[8].Value = model.ChlRangeH;
            oleDbParameters[9].Value = model.ChlDesc;
            oleDbParameters[10].Value = model.ChlUserInfo;
            oleDbParameters[11].Value = model.ChlColor;
            oleDbParameters[12].Value = model.ChlDescNO;
            oleDbParameters[13].Value = model.ChlDescOFF;
            oleDbParameters[14].Value = model.ChlType;
            oleDbParameters[15].Value = model.Check;
            if (this.ExecuteNonQuery(sqlConn, cmdText, DB.ReadAndWrite, oleDbParameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Overwrites every editable column of the row matching both Id and MeDataCfgId; when
        /// either key does not match, nothing changes and false is returned.
        /// </summary>
        public virtual bool Update(string sqlConn, ModMeDataCfgDtl model)
        {
            string cmdText = "update MeDataCfgDtl set [HisChlNum] = @HisChlNum ,[RlyChlName] = @RlyChlName ,[Tag] = @Tag ,[Decimals] = @Decimals, [AISample] = @AISample ,[Unit] = @Unit ,[ChlRangeL] = @ChlRangeL ,[ChlRangeH] = @ChlRangeH ,[ChlDesc] = @ChlDesc ,[ChlUserInfo] = @ChlUserInfo ,[ChlColor] = @ChlColor ,[ChlDescNO] = @ChlDescNO, [ChlDescOFF] = @ChlDescOFF, [ChlType] = @ChlType, [Check] = @Check  where [Id]=@Id and [MeDataCfgId]=@MeDataCfgId";
            // Positional binding means the 15 SET values come first, then Id, then MeDataCfgId,
            // matching the order of the placeholders in the update text.
            OleDbParameter[] oleDbParameters = new OleDbParameter[] {
					new OleDbParameter("@HisChlNum", OleDbType.SmallInt, 2),
					new OleDbParameter("@RlyChlName", OleDbType.VarChar, 50),
					new OleDbParameter("@Tag", OleDbType.VarChar, 100),
					new OleDbParameter("@Decimals", OleDbType.SmallInt, 2),
					new OleDbParameter("@AISample", OleDbType.Integer, 4),
					new OleDbParameter("@Unit", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlRangeL", OleDbType.Double),
					new OleDbParameter("@ChlRangeH", OleDbType.Double),
					new OleDbParameter("@ChlDesc", OleDbType.VarChar, 100),
					new OleDbParameter("@ChlUserInfo", OleDbType.VarChar, 100),
					new OleDbParameter("@ChlColor", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlDescNO", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlDescOFF", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlType", OleDbType.Integer, 4),
					new OleDbParameter("@Check", OleDbType.SmallInt, 2),
					new OleDbParameter("@Id", OleDbType.Integer, 4),
					new OleDbParameter("@MeDataCfgId", OleDbType.Integer, 4)};
            oleDbParameters[0].Value = model.HisChlNum;
            oleDbParameters[1].Value = model.RlyChlName;
            oleDbParameters[2].Value = model.Tag;
            oleDbParameters[3].Value = model.Decimals;
            oleDbParameters[4].Value = model.AISample;
            oleDbParameters[5].Value = model.Unit;
            oleDbParameters[6].Value = model.ChlRangeL;
            oleDbParameters[7].Value = model.ChlRangeH;
            oleDbParameters[8].Value = model.ChlDesc;
            oleDbParameters[9].Value = model.ChlUserInfo;
            oleDbParameters[10].Value = model.ChlColor;
            oleDbParameters[11].Value = model.ChlDescNO;
            oleDbParameters[12].Value = model.ChlDescOFF;
            oleDbParameters[13].Value = model.ChlType;
            oleDbParameters[14].Value = model.Check;
            oleDbParameters[15].Value = model.Id;
            oleDbParameters[16].Value = model.MeDataCfgId;
            if (this.ExecuteNonQuery(sqlConn, cmdText, DB.ReadAndWrite, oleDbParameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Counts the detail rows that belong to the view's MeDataCfgMainId. The connection string
        /// is built by joining HIS_DB.ACCESS_DB_DEFCONN, the view's ProPath and
        /// HIS_DB.METER_CONFIG_PATH, so each project path points at its own meter configuration
        /// database.
        /// </summary>
        public virtual int GetCfgNumber(ViewMeDataMain viewMod)
        {
            string cmText = "select count(id) from MeDataCfgDtl where MeDataCfgId=@MeDataCfgId";
            OleDbParameter[] parames = new OleDbParameter[] {
                new OleDbParameter("@MeDataCfgId",OleDbType.Integer,4)};
            parames[0].Value = viewMod.MeDataCfgMainId;
            // The scalar result is unboxed directly as int, so the provider must return an Int32
            // for count(id).
            return (int)this.ExecuteScalar(HIS_DB.ACCESS_DB_DEFCONN + viewMod.ProPath + HIS_DB.METER_CONFIG_PATH, cmText, DB.ReadAndWrite, parames);
        }

        public virtual bool UpdateByHisChl(string sqlConn, ModMeDataCfgDtl model)
        {
            // Rows are chosen by the model's HisChlNum value appended to the SQL text rather than
            // by Id, so every row with that channel number is updated, whatever its MeDataCfgId.
            string cmdText = "update MeDataCfgDtl set [HisChlNum] = @HisChlNum ,[RlyChlName] = @RlyChlName ,[Tag] = @Tag ,[Decimals] = @Decimals, [AISample] = @AISample ,[Unit] = @Unit ,[ChlRangeL] = @ChlRangeL ,[ChlRangeH] = @ChlRangeH ,[ChlDesc] = @ChlDesc ,[ChlUserInfo] = @ChlUserInfo ,[ChlColor] = @ChlColor ,[ChlDescNO] = @ChlDescNO, [ChlDescOFF] = @ChlDescOFF, [ChlType] = @ChlType, [Check] = @Check  where [HisChlNum]=" + model.HisChlNum;
            OleDbParameter[] oleDbParameters = new OleDbParameter[] {
					new OleDbParameter("@HisChlNum", OleDbType.SmallInt, 2),
					new OleDbParameter("@RlyChlName", OleDbType.VarChar, 50),
					new OleDbParameter("@Tag", OleDbType.VarChar, 100),
					new OleDbParameter("@Decimals", OleDbType.SmallInt, 2),
					new OleDbParameter("@AISample", OleDbType.Integer, 4),
					new OleDbParameter("@Unit", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlRangeL", OleDbType.Double),
					new OleDbParameter("@ChlRangeH", OleDbType.Double),
					new OleDbParameter("@ChlDesc", OleDbType.VarChar, 100),
					new OleDbParameter("@ChlUserInfo", OleDbType.VarChar, 100),
					new OleDbParameter("@ChlColor", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlDescNO", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlDescOFF", OleDbType.VarChar, 50),
					new OleDbParameter("@ChlType", OleDbType.Integer, 4),
					new OleDbParameter("@Check", OleDbType.SmallInt, 2),
					new OleDbParameter("@Id", OleDbType.Integer, 4),
					new OleDbParameter("@MeDataCfgId", OleDbType.Integer, 4)};
            oleDbParameters[0].Value = model.HisChlNum;
            oleDbParameters[1].Value = model.RlyChlName;
            oleDbParameters[2].Value = model.Tag;
            oleDbParameters[3].Value = model.Decimals;
            oleDbParameters[4].Value = model.AISample;
            oleDbParameters[5].Value = model.Unit;
            oleDbParameters[6].Value = model.ChlRangeL;
            oleDbParameters[7].Value = model.ChlRangeH;
            oleDbParameters[8].Value = model.ChlDesc;
            oleDbParameters[9].Value = model.ChlUserInfo;
            oleDbParameters[10].Value = model.ChlColor;
            oleDbParameters[11].Value = model.ChlDescNO;
            oleDbParameters[12].Value = model.ChlDescOFF;
            oleDbParameters[13].Value = model.ChlType;
            oleDbParameters[14].Value = model.Check;
            oleDbParameters[15].Value = model.Id;
            oleDbParameters[16].Value = model.MeDataCfgId;
            if (this.ExecuteNonQuery(sqlConn, cmdText, DB.ReadAndWrite, oleDbParameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // 修改One Bit列（[Check]，[ShowImmeVal],[Printed],[Configed],[Backuped],[Checked],[Preset]）
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
        {
            // The column name is inserted into the SQL text, so it is accepted only when it is one
            // word of letters, digits or underscores, with optional square brackets, e.g.
            // "[Check]" or "Printed". Anything else returns false before the database is touched.
            if (string.IsNullOrEmpty(fieldName) || !Regex.IsMatch(fieldName, @"^\[?\w+\]?$"))
            {
                return false;
            }
            // Only the value and the Id are parameters; the column name comes from the checked
            // fieldName string.
            string cmText = string.Format("update MeDataCfgDtl set {0} = @SetValue where [Id]=@Id", fieldName);
            OleDbParameter[] parames = new OleDbParameter[] {
                new OleDbParameter("@SetValue",OleDbType.Integer,1),
                new OleDbParameter("@Id",OleDbType.Integer,4)};
            // The bool is passed as the value of a parameter declared as Integer, and the provider
            // converts it to that type.
            parames[0].Value = setValue;
            parames[1].Value = id;
            if (this.ExecuteNonQuery(sqlConn, cmText, DB.ReadAndWrite, parames) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The supplied id is compared with MeDataCfgId, not with the row's own Id, so one call
        /// removes every detail row of that configuration. It returns false when none matched.
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            string cmdText = "delete from MeDataCfgDtl where [MeDataCfgId]=@Id";
            OleDbParameter[] oleDbParameters = new OleDbParameter[] {
					new OleDbParameter("@Id", OleDbType.Integer)};
            oleDbParameters[0].Value = id;
            if (this.ExecuteNonQuery(sqlConn, cmdText, DB.ReadAndWrite, oleDbParameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when no row has the given Id; otherwise it builds a model from the first
        /// row read.
        /// </summary>
        public virtual ModMeDataCfgDtl GetModel(string sqlConn, int id)
        {
            string cmdText = "select * from MeDataCfgDtl where [Id]=@Id";
            OleDbParameter[] oleDbParameters = new OleDbParameter[] {
					new OleDbParameter("@Id", OleDbType.Integer)};
            oleDbParameters[0].Value = id;
            using (OleDbDataReader oleDbDataReader = this.ExecuteReader(sqlConn, cmdText, oleDbParameters))
            {
                // Stays null unless Read() finds a row, which is how a missing Id is reported to
                // the caller.
                ModMeDataCfgDtl modMeDataCfgDtl = null;
                if (oleDbDataReader.Read())
                {
                    modMeDataCfgDtl = new ModMeDataCfgDtl();
                    // Numeric columns are set only when the value is not DBNull, so a null column
                    // leaves the model's default value in place instead of causing a parse error.
                    if (oleDbDataReader["Id"] != DBNull.Value)
                    {
                        modMeDataCfgDtl.Id = int.Parse(oleDbDataReader["Id"].ToString());
                    }
                    if (oleDbDataReader["HisChlNum"] != DBNull.Value)
                    {
                        // The column is read as text, parsed as a short and then widened to int,
                        // so a stored value outside the short range would fail to parse.
                        modMeDataCfgDtl.HisChlNum = (int)short.Parse(oleDbDataReader["HisChlNum"].ToString());
                    }
                    // Text columns are copied through ToString without a DBNull check;
                    // DBNull.ToString yields an empty string, so nulls become "" rather than null.
                    modMeDataCfgDtl.RlyChlName = oleDbDataReader["RlyChlName"].ToString();
                    modMeDataCfgDtl.Tag = oleDbDataReader["Tag"].ToString();
                    if (oleDbDataReader["Decimals"] != DBNull.Value)
                    {
                        modMeDataCfgDtl.Decimals = (int)short.Parse(oleDbDataReader["Decimals"].ToString());
                    }
                    if (oleDbDataReader["AISample"] != DBNull.Value)
                    {
                        modMeDataCfgDtl.AISample = int.Parse(oleDbDataReader["AISample"].ToString());
                    }
                    modMeDataCfgDtl.Unit = oleDbDataReader["Unit"].ToString();
                    if (oleDbDataReader["ChlRangeL"] != DBNull.Value)
                    {
                        modMeDataCfgDtl.ChlRangeL = double.Parse(oleDbDataReader["ChlRangeL"].ToString());
                    }
                    if (oleDbDataReader["ChlRangeH"] != DBNull.Value)
                    {
                        modMeDataCfgDtl.ChlRangeH = double.Parse(oleDbDataReader["ChlRangeH"].ToString());
                    }
                    modMeDataCfgDtl.ChlDesc = oleDbDataReader["ChlDesc"].ToString();
                    modMeDataCfgDtl.ChlUserInfo = oleDbDataReader["ChlUserInfo"].ToString();
                    modMeDataCfgDtl.ChlColor = oleDbDataReader["ChlColor"].ToString();
                    modMeDataCfgDtl.ChlDescNO = oleDbDataReader["ChlDescNO"].ToString();
                    modMeDataCfgDtl.ChlDescOFF = oleDbDataReader["ChlDescOFF"].ToString();
                    if (oleDbDataReader["ChlType"] != DBNull.Value)
                    {
                        modMeDataCfgDtl.ChlType = int.Parse(oleDbDataReader["ChlType"].ToString());
                    }
                    if (oleDbDataReader["Check"] != DBNull.Value)
                    {
                        modMeDataCfgDtl.Check = (int)short.Parse(oleDbDataReader["Check"].ToString());
                    }
                }
                // Closes the reader before the model is returned; the using block still disposes
                // it afterwards.
                oleDbDataReader.Close();
                return modMeDataCfgDtl;
            }
        }

        /// <summary>
        /// Builds a select over MeDataCfgDtl from the caller's column list, filter and ordering
        /// text and returns the first table of the resulting DataSet.
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            string ext = "";
            // A negative top is raised to 0, and 0 adds no TOP clause, so every matching row is
            // returned.
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                ext = " top " + top.ToString();
            }
            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }
            if (!string.IsNullOrEmpty(where))
            {
                where = " where " + where;
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby;
            }
            // The format puts the TOP text ({3}) before the columns. With top 10, col empty, where
            // "MeDataCfgId=2" and orderby "HisChlNum", this gives "select  top 10 * from
            // MeDataCfgDtl  where MeDataCfgId=2  order by HisChlNum".
            string cmdText = string.Format("select {3} {0} from MeDataCfgDtl {1} {2}", new object[]
			{
				col,
				where,
				orderby,
				ext
			});
            DataTable result = this.ExecuteDataset(sqlConn, cmdText).Tables[0];
            return result;
        }
    }
}
