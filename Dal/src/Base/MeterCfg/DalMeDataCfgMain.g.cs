using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

using Dal.MeterCfg;
using Model.DB.MeterCfg;



/// <summary>
/// DalMeDataCfgMain类的数据访问层基类
/// </summary>
namespace Dal.Base.MeterCfg
{
    public abstract class DalMeDataCfgMain : MeterCfgBase
    {

        #region Constructors


        public DalMeDataCfgMain() : base()
        {

        }
        /// <summary>
        /// 初始化数据访问层。
        /// </summary>
        public DalMeDataCfgMain(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {

        }

        /// <summary>
        /// 实例化类
        /// </summary>
        public static Dal.MeterCfg.DalMeDataCfgMain Instance()
        {
            return new Dal.MeterCfg.DalMeDataCfgMain();
        }


        #endregion

        #region GetModel, GetList, GetPageList
        #region Add, and return id
        /// <summary>
        /// 增加一条数据，返回ID
        /// </summary>
        public virtual int Add(string sqlConn, ModMeDataCfgMain model)
        {
            string strSql = "insert into MeDataCfgMain ([Desc],[IntervalTime],[IntervalTimeTypeId],[DataFormId],[HisDataLenId],[PrintComPortId],[CodeFormId],[NumAI],[NumAO],[NumDI],[NumDO],[NumContr],[NumMath],[CollectCycle],[RefCycle],[ScreenPro],[CodeForm],[CreateTime],[ModifyTime],[MeterState])values(@Desc,@IntervalTime,@IntervalTimeTypeId,@DataFormId,@HisDataLenId,@PrintComPortId,@CodeFormId,@NumAI,@NumAO,@NumDI,@NumDO,@NumContr,@NumMath,@CollectCycle,@RefCycle,@ScreenPro,@CodeForm,@CreateTime,@ModifyTime,@MeterState);select @@IDENTITY";

            OleDbParameter[] parameters = {
                           new OleDbParameter("@Desc", OleDbType.VarChar,200),
                           new OleDbParameter("@IntervalTime", OleDbType.Integer,4),
                           new OleDbParameter("@IntervalTimeTypeId", OleDbType.Integer,4),
                           new OleDbParameter("@DataFormId", OleDbType.SmallInt,2),
                           new OleDbParameter("@HisDataLenId", OleDbType.SmallInt,2),
                           new OleDbParameter("@PrintComPortId", OleDbType.SmallInt,2),
                           new OleDbParameter("@CodeFormId", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumAI", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumAO", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumDI", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumDO", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumContr", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumMath", OleDbType.SmallInt,2),
                           new OleDbParameter("@CollectCycle", OleDbType.SmallInt,2),
                           new OleDbParameter("@RefCycle", OleDbType.Integer,4),
                           new OleDbParameter("@ScreenPro", OleDbType.SmallInt,2),
                           new OleDbParameter("@CodeForm", OleDbType.SmallInt,2),
                           new OleDbParameter("@CreateTime", OleDbType.Date),
                           new OleDbParameter("@ModifyTime", OleDbType.Date),
                           new OleDbParameter("@MeterState", OleDbType.SmallInt,2)
                           };

            parameters[0].Value = model.Desc;
            parameters[1].Value = model.IntervalTime;
            parameters[2].Value = model.IntervalTimeTypeId;
            parameters[3].Value = model.DataFormId;
            parameters[4].Value = model.HisDataLenId;
            parameters[5].Value = model.PrintComPortId;
            parameters[6].Value = model.CodeFormId;
            parameters[7].Value = model.NumAI;
            parameters[8].Value = model.NumAO;
            parameters[9].Value = model.NumDI;
            parameters[10].Value = model.NumDO;
            parameters[11].Value = model.NumContr;
            parameters[12].Value = model.NumMath;
            parameters[13].Value = model.CollectCycle;
            parameters[14].Value = model.RefCycle;
            parameters[15].Value = model.ScreenPro;
            parameters[16].Value = model.CodeForm;
            parameters[17].Value = model.CreateTime;
            parameters[18].Value = model.ModifyTime;
            parameters[19].Value = model.MeterState;

            object obj = ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(obj.ToString());
            }

        }

        #endregion

        #region Add, but not return id
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public virtual bool AddNoReturn(string sqlConn, ModMeDataCfgMain model)
        {
            string strSql = "insert into MeDataCfgMain ([Desc],[IntervalTime],[IntervalTimeTypeId],[DataFormId],[HisDataLenId],[PrintComPortId],[CodeFormId],[NumAI],[NumAO],[NumDI],[NumDO],[NumContr],[NumMath],[CollectCycle],[RefCycle],[ScreenPro],[CodeForm],[CreateTime],[ModifyTime],[MeterState])values(@Desc,@IntervalTime,@IntervalTimeTypeId,@DataFormId,@HisDataLenId,@PrintComPortId,@CodeFormId,@NumAI,@NumAO,@NumDI,@NumDO,@NumContr,@NumMath,@CollectCycle,@RefCycle,@ScreenPro,@CodeForm,@CreateTime,@ModifyTime,@MeterState)";

            OleDbParameter[] parameters = {
                           new OleDbParameter("@Desc", OleDbType.VarChar,200),
                           new OleDbParameter("@IntervalTime", OleDbType.Integer,4),
                           new OleDbParameter("@IntervalTimeTypeId", OleDbType.Integer,4),
                           new OleDbParameter("@DataFormId", OleDbType.SmallInt,2),
                           new OleDbParameter("@HisDataLenId", OleDbType.SmallInt,2),
                           new OleDbParameter("@PrintComPortId", OleDbType.SmallInt,2),
                           new OleDbParameter("@CodeFormId", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumAI", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumAO", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumDI", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumDO", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumContr", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumMath", OleDbType.SmallInt,2),
                           new OleDbParameter("@CollectCycle", OleDbType.SmallInt,2),
                           new OleDbParameter("@RefCycle", OleDbType.Integer,4),
                           new OleDbParameter("@ScreenPro", OleDbType.SmallInt,2),
                           new OleDbParameter("@CodeForm", OleDbType.SmallInt,2),
                           new OleDbParameter("@CreateTime", OleDbType.Date),
                           new OleDbParameter("@ModifyTime", OleDbType.Date),
                           new OleDbParameter("@MeterState", OleDbType.SmallInt,2)
                           };

            parameters[0].Value = model.Desc;
            parameters[1].Value = model.IntervalTime;
            parameters[2].Value = model.IntervalTimeTypeId;
            parameters[3].Value = model.DataFormId;
            parameters[4].Value = model.HisDataLenId;
            parameters[5].Value = model.PrintComPortId;
            parameters[6].Value = model.CodeFormId;
            parameters[7].Value = model.NumAI;
            parameters[8].Value = model.NumAO;
            parameters[9].Value = model.NumDI;
            parameters[10].Value = model.NumDO;
            parameters[11].Value = model.NumContr;
            parameters[12].Value = model.NumMath;
            parameters[13].Value = model.CollectCycle;
            parameters[14].Value = model.RefCycle;
            parameters[15].Value = model.ScreenPro;
            parameters[16].Value = model.CodeForm;
            parameters[17].Value = model.CreateTime;
            parameters[18].Value = model.ModifyTime;
            parameters[19].Value = model.MeterState;

            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion


        #region Update, and return record number
        /// <summary>
        /// 更新一条数据(不包含自动增量字段)
        /// </summary>
        public virtual bool Update(string sqlConn, ModMeDataCfgMain model)
        {
            string strSql = "update MeDataCfgMain set [Desc] = @Desc ,[IntervalTime] = @IntervalTime ,[IntervalTimeTypeId] = @IntervalTimeTypeId ,[DataFormId] = @DataFormId ,[HisDataLenId] = @HisDataLenId ,[PrintComPortId] = @PrintComPortId ,[CodeFormId] = @CodeFormId ,[NumAI] = @NumAI ,[NumAO] = @NumAO ,[NumDI] = @NumDI ,[NumDO] = @NumDO ,[NumContr] = @NumContr ,[NumMath] = @NumMath ,[CollectCycle] = @CollectCycle ,[RefCycle] = @RefCycle ,[ScreenPro] = @ScreenPro ,[CodeForm] = @CodeForm ,[CreateTime] = @CreateTime ,[ModifyTime] = @ModifyTime ,[MeterState] = @MeterState  where [Id]=@Id";

            OleDbParameter[] parameters = {
                           new OleDbParameter("@Desc", OleDbType.VarChar,200),
                           new OleDbParameter("@IntervalTime", OleDbType.Integer,4),
                           new OleDbParameter("@IntervalTimeTypeId", OleDbType.Integer,4),
                           new OleDbParameter("@DataFormId", OleDbType.SmallInt,2),
                           new OleDbParameter("@HisDataLenId", OleDbType.SmallInt,2),
                           new OleDbParameter("@PrintComPortId", OleDbType.SmallInt,2),
                           new OleDbParameter("@CodeFormId", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumAI", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumAO", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumDI", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumDO", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumContr", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumMath", OleDbType.SmallInt,2),
                           new OleDbParameter("@CollectCycle", OleDbType.SmallInt,2),
                           new OleDbParameter("@RefCycle", OleDbType.Integer,4),
                           new OleDbParameter("@ScreenPro", OleDbType.SmallInt,2),
                           new OleDbParameter("@CodeForm", OleDbType.SmallInt,2),
                           new OleDbParameter("@CreateTime", OleDbType.Date),
                           new OleDbParameter("@ModifyTime", OleDbType.Date),
                           new OleDbParameter("@MeterState", OleDbType.SmallInt,2),
                           new OleDbParameter("@Id", OleDbType.SmallInt,2)
                           };

            parameters[0].Value = model.Desc;
            parameters[1].Value = model.IntervalTime;
            parameters[2].Value = model.IntervalTimeTypeId;
            parameters[3].Value = model.DataFormId;
            parameters[4].Value = model.HisDataLenId;
            parameters[5].Value = model.PrintComPortId;
            parameters[6].Value = model.CodeFormId;
            parameters[7].Value = model.NumAI;
            parameters[8].Value = model.NumAO;
            parameters[9].Value = model.NumDI;
            parameters[10].Value = model.NumDO;
            parameters[11].Value = model.NumContr;
            parameters[12].Value = model.NumMath;
            parameters[13].Value = model.CollectCycle;
            parameters[14].Value = model.RefCycle;
            parameters[15].Value = model.ScreenPro;
            parameters[16].Value = model.CodeForm;
            parameters[17].Value = model.CreateTime;
            parameters[18].Value = model.ModifyTime;
            parameters[19].Value = model.MeterState;
            parameters[20].Value = model.Id;

            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        #endregion

        #region Update, and return record number
        /// <summary>
        /// 更新一条数据(不包含自动增量字段和主键)
        /// </summary>
        public virtual bool UpdateByDesc(string sqlConn, ModMeDataCfgMain model)
        {
            string strSql = "update MeDataCfgMain set [Desc] = @Desc ,[IntervalTime] = @IntervalTime ,[IntervalTimeTypeId] = @IntervalTimeTypeId ,[DataFormId] = @DataFormId ,[HisDataLenId] = @HisDataLenId ,[PrintComPortId] = @PrintComPortId ,[CodeFormId] = @CodeFormId ,[NumAI] = @NumAI ,[NumAO] = @NumAO ,[NumDI] = @NumDI ,[NumDO] = @NumDO ,[NumContr] = @NumContr ,[NumMath] = @NumMath ,[CollectCycle] = @CollectCycle ,[RefCycle] = @RefCycle ,[ScreenPro] = @ScreenPro ,[CodeForm] = @CodeForm ,[CreateTime] = @CreateTime ,[ModifyTime] = @ModifyTime ,[MeterState] = @MeterState  where [Desc]=@WhereDesc";

            OleDbParameter[] parameters = {
                           new OleDbParameter("@Desc", OleDbType.VarChar,200),
                           new OleDbParameter("@IntervalTime", OleDbType.Integer,4),
                           new OleDbParameter("@IntervalTimeTypeId", OleDbType.Integer,4),
                           new OleDbParameter("@DataFormId", OleDbType.SmallInt,2),
                           new OleDbParameter("@HisDataLenId", OleDbType.SmallInt,2),
                           new OleDbParameter("@PrintComPortId", OleDbType.SmallInt,2),
                           new OleDbParameter("@CodeFormId", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumAI", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumAO", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumDI", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumDO", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumContr", OleDbType.SmallInt,2),
                           new OleDbParameter("@NumMath", OleDbType.SmallInt,2),
                           new OleDbParameter("@CollectCycle", OleDbType.SmallInt,2),
                           new OleDbParameter("@RefCycle", OleDbType.Integer,4),
                           new OleDbParameter("@ScreenPro", OleDbType.SmallInt,2),
                           new OleDbParameter("@CodeForm", OleDbType.SmallInt,2),
                           new OleDbParameter("@CreateTime", OleDbType.Date),
                           new OleDbParameter("@ModifyTime", OleDbType.Date),
                           new OleDbParameter("@MeterState", OleDbType.SmallInt,2),
                           new OleDbParameter("@WhereDesc", OleDbType.VarChar,200)
                           };

            parameters[0].Value = model.Desc;
            parameters[1].Value = model.IntervalTime;
            parameters[2].Value = model.IntervalTimeTypeId;
            parameters[3].Value = model.DataFormId;
            parameters[4].Value = model.HisDataLenId;
            parameters[5].Value = model.PrintComPortId;
            parameters[6].Value = model.CodeFormId;
            parameters[7].Value = model.NumAI;
            parameters[8].Value = model.NumAO;
            parameters[9].Value = model.NumDI;
            parameters[10].Value = model.NumDO;
            parameters[11].Value = model.NumContr;
            parameters[12].Value = model.NumMath;
            parameters[13].Value = model.CollectCycle;
            parameters[14].Value = model.RefCycle;
            parameters[15].Value = model.ScreenPro;
            parameters[16].Value = model.CodeForm;
            parameters[17].Value = model.CreateTime;
            parameters[18].Value = model.ModifyTime;
            parameters[19].Value = model.MeterState;
            parameters[20].Value = model.Desc ?? string.Empty;

            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        #endregion
        #region Update bit field
        public bool UpdateBitField(string sqlConn, string fieldName, bool setValue, int id)
        {
            var sql = string.Format(@"update MeDataCfgMain set {0} = @SetValue where [Id]=@Id", fieldName);

            OleDbParameter[] parameters = {
                new OleDbParameter("@SetValue", OleDbType.Integer,1),
                new OleDbParameter("@Id", OleDbType.Integer,4)
                };

            parameters[0].Value = setValue;
            parameters[1].Value = id;

            if (ExecuteNonQuery(sqlConn, sql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Delete, and return record number
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public virtual bool Delete(string sqlConn, int id)
        {

            string strSql = "delete from MeDataCfgMain where [Id]=@Id";

            OleDbParameter[] parameters = { new OleDbParameter("@Id", OleDbType.Integer) };
            parameters[0].Value = id;

            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region GetModel，Same as DataRowToModel
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public virtual ModMeDataCfgMain GetModel(string sqlConn, int id)
        {

            string strSql = "select * from MeDataCfgMain where [Id]=@Id";

            OleDbParameter[] parameters = { new OleDbParameter("@Id", OleDbType.Integer) };
            parameters[0].Value = id;


            using (OleDbDataReader dr = ExecuteReader(sqlConn, strSql, parameters))
            {
                ModMeDataCfgMain model = null;
                if (dr.Read())
                {
                    model = new ModMeDataCfgMain();



                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = short.Parse(dr["Id"].ToString());
                    }



                    model.Desc = dr["Desc"].ToString();


                    if (dr["IntervalTime"] != DBNull.Value)
                    {
                        model.IntervalTime = int.Parse(dr["IntervalTime"].ToString());
                    }


                    if (dr["IntervalTimeTypeId"] != DBNull.Value)
                    {
                        model.IntervalTimeTypeId = int.Parse(dr["IntervalTimeTypeId"].ToString());
                    }


                    if (dr["DataFormId"] != DBNull.Value)
                    {
                        model.DataFormId = short.Parse(dr["DataFormId"].ToString());
                    }


                    if (dr["HisDataLenId"] != DBNull.Value)
                    {
                        model.HisDataLenId = short.Parse(dr["HisDataLenId"].ToString());
                    }


                    if (dr["PrintComPortId"] != DBNull.Value)
                    {
                        model.PrintComPortId = short.Parse(dr["PrintComPortId"].ToString());
                    }


                    if (dr["CodeFormId"] != DBNull.Value)
                    {
                        model.CodeFormId = short.Parse(dr["CodeFormId"].ToString());
                    }


                    if (dr["NumAI"] != DBNull.Value)
                    {
                        model.NumAI = short.Parse(dr["NumAI"].ToString());
                    }


                    if (dr["NumAO"] != DBNull.Value)
                    {
                        model.NumAO = short.Parse(dr["NumAO"].ToString());
                    }


                    if (dr["NumDI"] != DBNull.Value)
                    {
                        model.NumDI = short.Parse(dr["NumDI"].ToString());
                    }


                    if (dr["NumDO"] != DBNull.Value)
                    {
                        model.NumDO = short.Parse(dr["NumDO"].ToString());
                    }


                    if (dr["NumContr"] != DBNull.Value)
                    {
                        model.NumContr = short.Parse(dr["NumContr"].ToString());
                    }


                    if (dr["NumMath"] != DBNull.Value)
                    {
                        model.NumMath = short.Parse(dr["NumMath"].ToString());
                    }


                    if (dr["CollectCycle"] != DBNull.Value)
                    {
                        model.CollectCycle = short.Parse(dr["CollectCycle"].ToString());
                    }


                    if (dr["RefCycle"] != DBNull.Value)
                    {
                        model.RefCycle = int.Parse(dr["RefCycle"].ToString());
                    }


                    if (dr["ScreenPro"] != DBNull.Value)
                    {
                        model.ScreenPro = short.Parse(dr["ScreenPro"].ToString());
                    }


                    if (dr["CodeForm"] != DBNull.Value)
                    {
                        model.CodeForm = short.Parse(dr["CodeForm"].ToString());
                    }


                    if (dr["CreateTime"] != DBNull.Value)
                    {
                        model.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                    }


                    if (dr["ModifyTime"] != DBNull.Value)
                    {
                        model.ModifyTime = DateTime.Parse(dr["ModifyTime"].ToString());
                    }


                    if (dr["MeterState"] != DBNull.Value)
                    {
                        model.MeterState = short.Parse(dr["MeterState"].ToString());
                    }



                }
                dr.Close();
                return model;

            }
        }


        #endregion




        #region GetList
        /// <summary>
        /// 获取查询结果列表
        /// </summary>
        /// <param name="top">获取多少行，小于1时全部获取</param>
        /// <param name="col">获取的列，为空时获取所有的列</param>
        /// <param name="where">获取的条件，可以为空或null</param>
        /// <param name="orderby">排序方式</param>
        /// <returns>数据表</returns>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            string toprow = "";
            if (top < 0)
            {
                top = 0;
            }

            if (top > 0)
            {
                toprow = " top " + top.ToString();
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

            var sql = string.Format("select {3} {0} from MeDataCfgMain {1} {2}", col, where, orderby, toprow);

            DataTable dt = ExecuteDataset(sqlConn, sql).Tables[0];

            return dt;
        }
        #endregion
        #region GetList
        /// <summary>
        /// 按描述获取记录的ID
        /// </summary>
        /// <returns>记录ID</returns>
        public int GetID(string sqlConn, ModMeDataCfgMain model)
        {
            string strSql = "select ID from MeDataCfgMain where [Desc]=@Desc";

            OleDbParameter[] parameters = { new OleDbParameter("@Desc", OleDbType.VarChar, 200) };
            parameters[0].Value = model.Desc ?? string.Empty;

            var obj = ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, parameters);
            if (obj == null || obj == DBNull.Value)
            {
                return 0;
            }

            return int.Parse(obj.ToString());
        }
        #endregion


        #endregion

    }
}
