/*
 * Provides the abstract data-access base for MeGroupDtl rows, which these methods address by
 * GroupMainId, either alone for deletion or together with FileId and MeDataCfgId for updates.
 * GetSelectList reads rows using caller-supplied SQL fragments. Delete clears every row of one
 * group, UpdateCfg rewrites the rows that match the three keys, and Add inserts a row and returns
 * its identity. Every command goes through the Execute* helpers of MeterCfgBase, with the
 * connection string passed on each call.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Assistant;
using Model.DB;

namespace Dal.Base.MeterCfg
{
    /// <summary>
    /// 数据class:MeGroupDtl 的Dal的基类
    /// <para>说明：数据class:MeGroupDtl的数据库访问层的基类</para>
    /// </summary>
    public abstract class DalMeGroupDtl : MeterCfgBase
    {
        public DalMeGroupDtl()
            : base()
        {
        }

        /// <summary>
        /// Forwards eSqlConnType unchanged to MeterCfgBase.
        /// </summary>
        public DalMeGroupDtl(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        /// <summary>
        /// Creates a new Dal.MeterCfg.DalMeGroupDtl through its parameterless constructor, since
        /// this type is abstract.
        /// </summary>
        public static Dal.MeterCfg.DalMeGroupDtl Instance()
        {
            return new Dal.MeterCfg.DalMeGroupDtl();
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // A top of 0 or below drops the TOP clause, and an empty col selects all columns.
            // where and orderby get their keywords prefixed and are otherwise inserted verbatim.
            string strTop = "";
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                strTop = " top " + top.ToString();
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

            // Example: top 0, col "HisChlNum,Unit", where "GroupMainId=3" and null orderby give
            // "select  HisChlNum,Unit from  MeGroupDtl  where GroupMainId=3 ", because
            // string.Format renders null as empty.
            string sql = string.Format("select {3} {0} from  MeGroupDtl {1} {2}",
                col, where, orderby, strTop);
            DataTable dt = ExecuteDataset(sqlConn, sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {
            // id is matched against GroupMainId, not against a row Id, so every detail row of that
            // group is deleted in one statement. The result is true when at least one row was
            // removed, and false for a group with no rows.
            string sql = "delete from MeGroupDtl where [GroupMainId]=@Id";
            OleDbParameter[] paras = { 
                new OleDbParameter("@Id",OleDbType.Integer)};

            paras[0].Value = id;

            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, paras) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        public virtual bool UpdateCfg(string sqlConn, Model.DB.MeterCfg.ModMeGroupDtl model)
        {
            // The SET list also writes GroupMainId, FileId and MeDataCfgId, but with the same
            // values the WHERE clause matches on, so those keys keep their values. Every other
            // listed column is overwritten from the model, and MeGroupDataId is left untouched.
            string sql = "update  MeGroupDtl set "
                + "[HisChlNum]=@HisChlNum,"
                + "[RlyChlName]=@RlyChlName,"
                + "[Tag]=@Tag,"
                + "[Decimals]=@Decimal,"
                + "[AISample]=@AISample,"
                + "[Unit]=@Unit,"
                + "[ChlRangeL]=@ChlRangeL,"
                + "[ChlRangeH]=@ChlRangeH,"
                + "[ChlDesc]=@ChlDesc,"
                + "[ChlUserInfo]=@ChlUserInfo,"
                + "[ChlColor]=@ChlColor,"
                + "[Check]=@Check,"
                + "[RecPath]=@RecPath,"
                + "[TimeSpan]=@TimeSpan,"
                + "[StrDate]=@StrDate,"
                + "[FileName]=@FileName,"
                + "[RecName]=@RecName,"
                + "[FileId]=@FileId,"
                + "[MeDataCfgId]=@MeDataCfgId,"
                + "[GroupMainId]=@GroupMainId where GroupMainId=@GroupMainId and  [FileId]=@FileId and [MeDataCfgId]=@MeDataCfgId";

            // The parameter order follows the SET list, then GroupMainId, FileId and MeDataCfgId
            // again for the WHERE placeholders, because OleDb binds by position.
            OleDbParameter[] paras = { 
                new OleDbParameter("@HisChlNum",OleDbType.Integer),
                new OleDbParameter("@RlyChlName",OleDbType.VarChar,200),
                new OleDbParameter("@Tag",OleDbType.VarChar),
                new OleDbParameter("@Decimal",OleDbType.Integer),
                new OleDbParameter("@AISample",OleDbType.Integer,100),
                new OleDbParameter("@Unit",OleDbType.VarChar,200),
                new OleDbParameter("@ChlRangeL",OleDbType.Integer),
                new OleDbParameter("@ChlRangeH",OleDbType.Integer),
                new OleDbParameter("@ChlDesc",OleDbType.VarChar,200),
                new OleDbParameter("@ChlUserInfo",OleDbType.VarChar,200),
                new OleDbParameter("@ChlColor",OleDbType.VarChar),
                new OleDbParameter("@Check",OleDbType.Integer),
                new OleDbParameter("@RecPath",OleDbType.VarChar),
                new OleDbParameter("@TimeSpan",OleDbType.Integer),
                new OleDbParameter("@StrDate",OleDbType.Date),
                new OleDbParameter("@FileName",OleDbType.VarChar),
                new OleDbParameter("@RecName",OleDbType.VarChar),
                new OleDbParameter("@FileId",OleDbType.Integer),
                new OleDbParameter("@MeDataCfgId",OleDbType.Integer),
                new OleDbParameter("@GroupMainId",OleDbType.Integer),
                new OleDbParameter("@GroupMainId",OleDbType.Integer),
                new OleDbParameter("@FileId",OleDbType.Integer),
                new OleDbParameter("@MeDataCfgId",OleDbType.Integer)
            };
            // Several model properties map to differently named columns: RectPath fills RecPath,
            // StartTime fills StrDate, FileID fills FileId, and Decimals is bound at the @Decimal
            // placeholder.
            paras[0].Value = model.HisChlNum;
            paras[1].Value = model.RlyChlName;
            paras[2].Value = model.Tag;
            paras[3].Value = model.Decimals;
            paras[4].Value = model.AISample;
            paras[5].Value = model.Unit;
            paras[6].Value = model.ChlRangeL;
            paras[7].Value = model.ChlRangeH;
            paras[8].Value = model.ChlDesc;
            paras[9].Value = model.ChlUserInfo;
            paras[10].Value = model.ChlColor;
            paras[11].Value = model.Check;
            paras[12].Value = model.RectPath;
            paras[13].Value = model.TimeSpan;
            paras[14].Value = model.StartTime;
            paras[15].Value = model.FileName;
            paras[16].Value = model.RecName;
            paras[17].Value = model.FileID;
            paras[18].Value = model.MeDataCfgId;
            // paras[19] closes the SET list, and paras[20] to paras[22] fill the WHERE clause in
            // its own order. If a key changes, its SET and WHERE entries must change together.
            paras[19].Value = model.GroupMainId;
            paras[20].Value = model.GroupMainId;
            paras[21].Value = model.FileID;
            paras[22].Value = model.MeDataCfgId;

            // True when any row matched all three keys. If several rows share the same keys, all
            // of them receive the same values.
            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, paras) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 增加一条记录
        /// </summary>
        public virtual int Add(string sqlConn, Model.DB.MeterCfg.ModMeGroupDtl model)
        {
            // MeGroupDataId is written only here, never by UpdateCfg. The row Id is not listed
            // because the database generates it.
            string sql = "insert into MeGroupDtl ([HisChlNum],[RlyChlName],[Tag],[Decimals],[AISample],"
                + "[Unit],[ChlRangeL],[ChlRangeH],[ChlDesc],[ChlUserInfo],[ChlColor],[Check],[RecPath],"
                + "[TimeSpan],[StrDate],[FileName],[RecName],[FileId],[MeDataCfgId],[GroupMainId],[MeGroupDataId])";
            // The batch ends with select @@IDENTITY, so the scalar result is the identity value
            // the insert produced on this connection.
            sql += " values(@HisChlNum,@RlyChlName,@Tag,@Decimal,@AISample,"
                + "@Unit,@ChlRangeL,@ChlRangeH,@ChlDesc,@ChlUserInfo,@ChlColor,@Check,@RecPath,"
                + "@TimeSpan,@StrDate,@FileName,@RecName,@FileId,@MeDataCfgId,@GroupMainId,@MeGroupDataId);select @@IDENTITY";

            // The 21 parameters must match the 21 columns above one to one, because binding is
            // positional. Here the Decimals parameter name differs from its @Decimal placeholder,
            // but only its position counts.
            OleDbParameter[] paras = { 
               new OleDbParameter("@HisChlNum",OleDbType.Integer),
                new OleDbParameter("@RlyChlName",OleDbType.VarChar,200),
                new OleDbParameter("@Tag",OleDbType.VarChar),
                new OleDbParameter("@Decimals",OleDbType.Integer),
                new OleDbParameter("@AISample",OleDbType.Integer,100),
                new OleDbParameter("@Unit",OleDbType.VarChar,200),
                new OleDbParameter("@ChlRangeL",OleDbType.Integer),
                new OleDbParameter("@ChlRangeH",OleDbType.Integer),
                new OleDbParameter("@ChlDesc",OleDbType.VarChar,200),
                new OleDbParameter("@ChlUserInfo",OleDbType.VarChar,200),
                new OleDbParameter("@ChlColor",OleDbType.VarChar),
                new OleDbParameter("@Check",OleDbType.Integer),
                new OleDbParameter("@RecPath",OleDbType.VarChar),
                new OleDbParameter("@TimeSpan",OleDbType.Integer),
                new OleDbParameter("@StrDate",OleDbType.Date),
                new OleDbParameter("@FileName",OleDbType.VarChar),
                new OleDbParameter("@RecName",OleDbType.VarChar),
                new OleDbParameter("@FileId",OleDbType.Integer),
                new OleDbParameter("@MeDataCfgId",OleDbType.Integer),
                new OleDbParameter("@GroupMainId",OleDbType.Integer),
                new OleDbParameter("@MeGroupDataId",OleDbType.Integer)
            };
            paras[0].Value = model.HisChlNum;
            paras[1].Value = model.RlyChlName;
            paras[2].Value = model.Tag;
            paras[3].Value = model.Decimals;
            paras[4].Value = model.AISample;
            paras[5].Value = model.Unit;
            paras[6].Value = model.ChlRangeL;
            paras[7].Value = model.ChlRangeH;
            paras[8].Value = model.ChlDesc;
            paras[9].Value = model.ChlUserInfo;
            paras[10].Value = model.ChlColor;
            paras[11].Value = model.Check;
            paras[12].Value = model.RectPath;
            paras[13].Value = model.TimeSpan;
            paras[14].Value = model.StartTime;
            paras[15].Value = model.FileName;
            paras[16].Value = model.RecName;
            paras[17].Value = model.FileID;
            paras[18].Value = model.MeDataCfgId;
            paras[19].Value = model.GroupMainId;
            // MeGroupDataMainID supplies the MeGroupDataId column, which is the last value in the
            // list.
            paras[20].Value = model.MeGroupDataMainID;

            // The new row's Id (@@IDENTITY); null becomes 0.
            object o = ExecuteScalar(sqlConn, sql, DB.ReadAndWrite, paras);

            if (o == null)
            {
                return 0;
            }
            else
            {
                // A non-null identity is parsed from its string form, so 15 returns 15.
                return int.Parse(o.ToString());
            }
        }
    }
}
