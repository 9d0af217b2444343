/*
 * Adds two targeted updates to MeDataCfgDtl rows on top of the base data access class. Both
 * updates locate a row by its own Id together with its MeDataCfgId, so a detail row is changed
 * only under the expected parent. Both methods bind their values through positional OleDb
 * parameters and report success when at least one row was affected.
 */
using System;
using System.Data.OleDb;
using Dal.Base;

namespace Dal.MeterCfg
{
    /// <summary>
    /// The constructors only forward to the base class, so connection selection is decided there.
    /// </summary>
    public class DalMeDataCfgDtl : Base.MeterCfg.DalMeDataCfgDtl
    {
        public DalMeDataCfgDtl(Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

     
        public DalMeDataCfgDtl()
        {
 
        }

        #region 
        /// <summary>
        /// 20140619
        /// 更新通道的虚拟ID 
        /// </summary>
        /// <param name="sqlcon"></param>
        /// <param name="id"></param>
        /// <param name="meDataId"></param>
        /// <param name="vacID">通道的虚拟ID</param>
        /// <param name="vacpath"></param>
        /// <param name="isShowVac"></param>
        /// <returns></returns>
        public virtual bool UpdateVacId(string sqlcon, int id, int meDataId,int vacID, string vacpath,bool isShowVac)
        {
           // Sets three columns at once: the channel's VacID, the IsShowVAC flag and VacPath. The
           // WHERE clause needs both the Id and the MeDataCfgId to match.
           string strSql = "update MeDataCfgDtl set [VacID]=@VacID,[IsShowVAC]=@IsShowVAC,[VacPath]=@VacPath where  [Id]=@Id and [MeDataCfgId]=@MeDataCfgId";
            // The array order must stay VacID, IsShowVAC, VacPath, Id, MeDataCfgId, because OleDb
            // binds these placeholders by position.
            OleDbParameter[] parms = new OleDbParameter[5];
            parms[0] = new OleDbParameter("@VacID", OleDbType.Integer);
            parms[1] = new OleDbParameter("@IsShowVAC", OleDbType.Boolean);
            parms[2] = new OleDbParameter("@VacPath", OleDbType.VarChar);
            parms[3] = new OleDbParameter("@Id", OleDbType.Integer);
            parms[4] = new OleDbParameter("@MeDataCfgId", OleDbType.Integer);

            parms[0].Value = vacID;
            parms[1].Value = isShowVac;
            parms[2].Value = vacpath;
            parms[3].Value = id;
            parms[4].Value = meDataId;

            // Returns false when the Id does not belong to the given MeDataCfgId, since no row is
            // then affected.
            if (ExecuteNonQuery(sqlcon, strSql, DB.ReadAndWrite, parms) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 20131122 重载一个更新用户自定义文件ID 的方法
        /// <summary>
        /// 更新用户自定义的模型链接
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="id"></param>
        /// <param name="meDataId"></param>
        /// <param name="UserDef"></param>
        /// <returns></returns>
        public virtual bool UpdateFileName(string sqlConn, int id, int meDataId,string UserDef)
        {

            // Only ChlUserInfo is changed. The same Id-plus-parent match as UpdateVacId limits the
            // update to one detail row.
            string strSql = "update MeDataCfgDtl set [ChlUserInfo]=@ChlUserInfo where  [Id]=@Id and [MeDataCfgId]=@MeDataCfgId";
            OleDbParameter[] parms = new OleDbParameter[3];
            parms[0] = new OleDbParameter("@ChlUserInfo", OleDbType.VarChar);
            parms[1] = new OleDbParameter("@Id", OleDbType.Integer);
            parms[2] = new OleDbParameter("@MeDataCfgId", OleDbType.Integer);
            parms[0].Value = UserDef;
            parms[1].Value = id;
            parms[2].Value = meDataId;


            // Returns true only if at least one row matched both keys and was updated.
            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, parms) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
