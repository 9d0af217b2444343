/*
 * Looks up the TypeId of a StopBitType row from its StopBitName through the inherited
 * ExecuteScalar. It reuses the two base constructors unchanged.
 */
using System;
using Dal.Base;
using System.Data.OleDb;
namespace Dal.HisCfg
{
    /// <summary>
    ///   Summary description for DalStopBitType.
    /// </summary>
    public class DalStopBitType : Base.HisCfg.DalStopBitType
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="eSqlConnType"></param>
        public DalStopBitType(Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public DalStopBitType()
        {
        }

        /// <summary>
        /// 20120303由校验位获取校验位的ID
        /// </summary>
        /// <param name="Constr"></param>
        /// <param name="StopBitType"></param>
        /// <returns></returns>
        public int GetStopBitTypeTypeId(string Constr, int StopBitType)
        {
            string sql = "select TypeId from StopBitType where StopBitName=@StopBitName";
            OleDbParameter[] parms = new OleDbParameter[1];
            // StopBitName is matched through an Integer parameter, so the caller passes the
            // stop-bit value as a number.
            parms[0] = new OleDbParameter("@StopBitName", OleDbType.Integer);            
            parms[0].Value = StopBitType;


            // The scalar is converted with Convert.ToInt16, so a null result, when no row matches,
            // gives 0. A TypeId beyond the short range throws an OverflowException.
            return System.Convert.ToInt16(ExecuteScalar(Constr, sql, DB.ReadAndWrite, parms));
        }

        
    }
}
