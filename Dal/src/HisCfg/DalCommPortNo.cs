/*
 * Adds a lookup to the CommPortNo data access that returns the TypeId whose CommPortNoName equals
 * a given integer.
 */
using System;

namespace Dal.HisCfg
{
    public class DalCommPortNo : Base.HisCfg.DalCommPortNo
    {
        public DalCommPortNo(Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        public DalCommPortNo()
            : base()
        {
        }

        public int GetCommPortNoTypeId(string Constr, int ComString)
        {
            string strCount = "select TypeId from CommPortNo where CommPortNoName=@CommPortNoName ";
            System.Data.OleDb.OleDbParameter[] parNames ={
                                               new System.Data.OleDb.OleDbParameter("@CommPortNoName",System.Data.OleDb.OleDbType.Integer)};
            parNames[0].Value = ComString;
            // The scalar result goes through Convert.ToInt16, so only a TypeId within the 16-bit
            // signed range converts without an OverflowException.
            return Convert.ToInt16(ExecuteScalar(Constr, strCount, Base.DB.ReadAndWrite, parNames));
        }


    }
}
