/*
 * Extends the abstract CommPortNoType data-access base with queries keyed on the port name: the
 * TypeId for a name, whether a name exists, and the largest TypeId. It also defines
 * DalCodeFormType, which only forwards its constructors.
 */
using System.Data.OleDb;
using Dal.Base;

namespace Dal.HisCfg
{
    public class DalCommPortNoType : Dal.Base.HisCfg.DalCommPortNoType
        {
        public DalCommPortNoType(Dal.Base.ESqlConnType eSqlConnType) : base(eSqlConnType) { }
        public DalCommPortNoType() { }

        #region 读取通讯端口名对应类型值
        /// <summary>
        /// 读取通讯端口名对应类型值
        /// </summary>
        public int GetCommPortNoTypeId(string Constr,string BaudRateName)
        {
            string strSql = "select TypeId from CommPortNoType where CommPortNoName=@CommPortNoName";
            OleDbParameter[] parameter ={
										  new OleDbParameter("@CommPortNoName", OleDbType.VarChar)
									  };
            parameter[0].Value = BaudRateName;
            // The scalar is cast directly to int, so the TypeId value must come back as an Int32.
            // If several rows share the name, the first row's TypeId is returned.
            return (int)ExecuteScalar(Constr, strSql, DB.ReadAndWrite, parameter);

        }
        #endregion

        #region 检查是否存在该串口
        
        /// <summary>
        /// Counts rows whose CommPortNoName equals the given name and reports whether there is at
        /// least one.
        /// </summary>
        public bool isExistCom(string Constr,string BaudRateName)
        {
            string strSql = "select count(*) from CommPortNoType where CommPortNoName=@CommPortNoName";
            OleDbParameter[] parameter ={
										  new OleDbParameter("@CommPortNoName", OleDbType.VarChar)
									  };
            parameter[0].Value = BaudRateName;
            if ((int)ExecuteScalar(Constr, strSql, DB.ReadAndWrite, parameter) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 获取最大TypeId
        public int GetMaxComTypeId(string Constr)
        {
            string strSql = "select Max(TypeId) from CommPortNoType";
            // Takes Max(TypeId) over the whole table and casts the scalar directly to int; no
            // parameters are needed.
            return (int)base.ExecuteScalar(Constr, strSql, DB.ReadAndWrite, null);
        }
        #endregion

    }

    /// <summary>
    /// Adds no members of its own; both constructors pass straight through to the base class.
    /// </summary>
    public class DalCodeFormType : Dal.Base.HisCfg.DalCodeFormType
    {
        public DalCodeFormType(Dal.Base.ESqlConnType eSqlConnType) : base(eSqlConnType) { }
        public DalCodeFormType() { }
    }
}
