/*
 * Reads and updates rows of the RecInfo table through parameterized OleDb SQL, for the methods in
 * this class. Each method builds its own OleDbParameter array and passes it to the inherited
 * ExecuteNonQuery or ExecuteScalar with the connection string and DB.ReadAndWrite. No state is
 * shared between calls, so the methods can be called in any order. Scalar results are converted to
 * string or short, with a null result turned into an empty string or zero.
 */
using System;
using Dal.Base;
using System.Data.OleDb;

namespace Dal.HisCfg
{
    /// <summary>
    ///   Summary description for DalRecInfo.
    /// </summary>
    public class DalRecInfo : Base.HisCfg.DalRecInfo
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="eSqlConnType"></param>
        public DalRecInfo(Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public DalRecInfo()
        {
        }

        #region 2008.03.25 临时增加接口
        /// <summary>
        /// 更新产品厂家
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="MeterName">产品的名称</param>
        /// <param name="OemName">产品的编码厂家</param>
        /// <param name="id">classify的Id</param>
        /// <returns></returns>
        public virtual bool upDateMeterSerial(string sqlConn,string OemName,string MeterName, int id)
        {
            string strSql = "update RecInfo set OemName=@OemName where ClassId=@Id and [Name]=@MeterName";
            // OleDb binds parameters by position rather than by name, so the array order must
            // match the placeholder order in strSql: OemName first, then Id, then MeterName.
            OleDbParameter[] parms = new OleDbParameter[3];
            parms[0] = new OleDbParameter("@OemName", OleDbType.VarChar);
            parms[1] = new OleDbParameter("@Id", OleDbType.VarChar);
            parms[2] = new OleDbParameter("@MeterName", OleDbType.VarChar);
            parms[0].Value = OemName;
            parms[1].Value = id;
            parms[2].Value = MeterName;

            // The affected row count decides the result: 2 rows updated gives true, while no row
            // matching both ClassId and Name gives false.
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

        /// <summary>
        /// 获取指定分类和厂家代码对应的设备类型名称
        /// </summary>
        /// <param name="Constr"></param>
        /// <param name="ClassId">上级分类Id</param>
        /// <param name="OemName">厂家代码</param>
        /// <returns></returns>
        public string GetRecInfoTypeName(string Constr,int ClassId,string OemName)
        {

            // The lookup uses ClassId and OemName together, and ExecuteScalar keeps only the first
            // column of the first row if several rows match.
            string sql = "select Name from RecInfo where ClassId=@ClassId and OemName=@OemName ";
                        
            OleDbParameter[] parms = new OleDbParameter[2];
            parms[0] = new OleDbParameter("@ClassId", OleDbType.Integer);
            parms[1] = new OleDbParameter("@OemName", OleDbType.VarChar);            
            parms[0].Value = ClassId;
            parms[1].Value =OemName;

            // Convert.ToString turns a null result into an empty string, so callers get "" rather
            // than null when nothing matches.
            return Convert.ToString(ExecuteScalar(Constr,sql,DB.ReadAndWrite,parms));
        }

        /// <summary>
        /// 获取设备类型的Id
        /// </summary>
        /// <param name="Constr"></param>
        /// <param name="ClassId">上级分类Id</param>
        /// <param name="VersionName">规格name</param>
        /// <returns></returns>
        public int GetRecInfoTypeId(string Constr, int ClassId, string VersionName)
        {

            // The array below lists ClassId before VersionName, matching the placeholder order in
            // this statement, as positional binding requires.
            string sql = "select Id from RecInfo where ClassId=@ClassId and Name=@VersionName ";

            OleDbParameter[] parms = new OleDbParameter[2];
            parms[0] = new OleDbParameter("@ClassId", OleDbType.Integer);
            parms[1] = new OleDbParameter("@VersionName", OleDbType.VarChar);
            parms[0].Value = ClassId;
            parms[1].Value = VersionName;

            // Convert.ToInt16 gives 0 for a null result, and an Id above 32767, such as 40000,
            // throws OverflowException.
            return System.Convert.ToInt16(ExecuteScalar(Constr, sql, DB.ReadAndWrite, parms));
        }

        /// <summary>
        /// 获取指定设备型号的设备图片名称。
        /// </summary>
        /// <param name="constr">连接字符串</param>
        /// <param name="ClassID">物理归档的父节点ID</param>
        /// <param name="id">设备型号ID</param>
        /// <returns></returns>
        public string GetDevImgName(string constr, int ClassID, int id)
        {
            // Both ClassId and Id must match, so a valid Id under a different ClassID returns no
            // image name.
            string sql = "select DevImage from RecInfo where ClassId=@ClassID and Id=@id ";

            OleDbParameter[] parms = new OleDbParameter[2];
            parms[0] = new OleDbParameter("@ClassID",OleDbType.Integer);
            parms[1] = new OleDbParameter("@id", OleDbType.Integer);
            parms[0].Value = ClassID;
            parms[1].Value = id;
            // A missing row or a null DevImage column comes back as an empty string.
            return Convert.ToString( ExecuteScalar(constr, sql, DB.ReadAndWrite, parms));
        }

        /// <summary>
        /// 20120303 添加设备类型对应的id
        /// </summary>
        /// <param name="Constr"></param>
        /// <param name="TypeId"></param>
        /// <param name="VersionId"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public int GetRecInfoTypeId(string Constr, int TypeId, int VersionId,string Name)
        {
            string sql = "select Id from RecInfo where Name=@Name ";

            OleDbParameter[] parms = new OleDbParameter[3];
            parms[0] = new OleDbParameter("@Name", OleDbType.VarChar);
            parms[1] = new OleDbParameter("@TypeId", OleDbType.Integer);
            parms[2] = new OleDbParameter("@VersionId", OleDbType.Integer);            
            // A null Name is sent as an empty string, so the parameter always carries a value.
            parms[0].Value = Name ?? "";
            parms[1].Value = TypeId;
            parms[2].Value = VersionId;

            // The result becomes a short in the same way as the other GetRecInfoTypeId overload,
            // with 0 for a null result.
            return System.Convert.ToInt16(ExecuteScalar(Constr, sql, DB.ReadAndWrite, parms));
        }
    }
}
