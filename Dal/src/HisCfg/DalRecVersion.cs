/*
 * Concrete RecVersion data class. Besides the inherited table methods, it looks up a version's
 * VersionId by its name.
 */
using System;
using System.Data.OleDb;

namespace Dal.HisCfg
{
  /// <summary>
  /// 数据访问类:RecVersion
  /// </summary>
  public class DalRecVersion : Dal.Base.HisCfg.DalRecVersion
  {
      public DalRecVersion(Dal.Base.ESqlConnType eSqlConnType)
          : base(eSqlConnType)
      { }
      public DalRecVersion()
        { }

        /// <summary>
        /// 根据VersionName查询VersionId
        /// </summary>
        public int GetRecVersionTypeId(string Constr, string VersionName)
        {

            // Looks up by VersionName. If several rows share a name, the value comes from the
            // first row the scalar call returns.
            string strCmd = "select VersionId from RecVersion where VersionName=@VersionName";
            OleDbParameter[] parameters ={
                                         new OleDbParameter("@VersionName",OleDbType.VarChar)
                                     };
            parameters[0].Value = VersionName;
            // The scalar is narrowed with Convert.ToInt16 and then widened to int. A null result
            // becomes 0, and a value outside the short range throws OverflowException.
            return Convert.ToInt16(ExecuteScalar(Constr, strCmd, Dal.Base.DB.ReadAndWrite,parameters));


        }

    }
}
