/*
 * Adds to the base RecType data class a lookup of a TypeId by its TypeName, reusing the base
 * ExecuteScalar helper.
 */
using System;
using System.Data.OleDb; 


using Dal.Base;
using Dal.Base.HisCfg;

namespace Dal.HisCfg
{
    public class DalRecType : Dal.Base.HisCfg.DalRecType
    {
        public DalRecType(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }
        public DalRecType()
        
        {
        }

        public int GetRecTypeTypeId(string Constr, string TypeName)
        {
            string sql = @"select TypeId  from RecType where TypeName=@TypeName";
            OleDbParameter[] oleParams= {
			new OleDbParameter("@TypeName",OleDbType.VarChar)	};
            oleParams[0].Value = TypeName;

            // ExecuteScalar gives the first matching row's TypeId, and Convert.ToInt16 turns a
            // null result into 0; the short is then widened to the int return.
            return Convert.ToInt16(ExecuteScalar(Constr, sql, DB.ReadAndWrite, oleParams)); 
         }
    }
}
