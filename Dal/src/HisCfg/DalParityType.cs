/*
 * Reads parity-type rows through the base class's ExecuteScalar and ExecuteReader helpers, with
 * every value passed as an OleDb parameter. One method maps all rows for a language into
 * ModParityType objects ordered by TypeId. The other two return a single TypeId for a parity name:
 * one searches every language, the other only the given language. The constructors forward either
 * a connection kind or nothing to the base.
 */
using System;
using System.Collections.Generic;

using System.Data.OleDb;

using Model.DB.HisCfg;
using Dal.Base;


namespace Dal.HisCfg
{
    public class DalParityType : Dal.Base.HisCfg.DalParityType
    {
        #region 构造函数

        public DalParityType(Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }
        public DalParityType()
            : base()
        { }

        #endregion
        /// <summary>
        /// Matches on name only, across all languages, and takes the first row's TypeId. A null
        /// scalar becomes 0 through Convert.ToInt16, and the short is then widened to int.
        /// </summary>
        public int GetParityTypeTypeId(string Constr, string ParityName)
        {
            string strSql = "select TypeId from ParityType where ParityName=@ParityName";
            OleDbParameter[] parameter = 
			{
				new OleDbParameter("@ParityName",OleDbType.Char)
			};
            parameter[0].Value = ParityName;
            return Convert.ToInt16(ExecuteScalar(Constr, strSql, DB.ReadAndWrite, parameter));
        }
        /// <summary>
        /// An empty result gives an empty list. Each numeric column is parsed from its string form
        /// only when it is not DBNull, so a null Id, LanguageId or TypeId keeps the model's
        /// default. A DBNull ParityName becomes an empty string through ToString.
        /// </summary>
        public virtual List<ModParityType> GetListByLanguage(string sqlConn, int LanguageType)
        {
            List<ModParityType> itemlist = new List<ModParityType>();
            string strSql = "select * from ParityType where [LanguageId]=@LanguageId order by TypeId";
            OleDbParameter[] osp = 
            {
                new OleDbParameter("@LanguageId", OleDbType.Integer)
            };
            osp[0].Value = LanguageType;
            using (OleDbDataReader dataReader = ExecuteReader(sqlConn, strSql, osp))
            {
                ModParityType item = null;
                while (dataReader.Read())
                {
                    item = new ModParityType();
                    if (dataReader["Id"] != System.DBNull.Value)
                    {
                        item.Id = int.Parse(dataReader["Id"].ToString());
                    }
                    if (dataReader["LanguageId"] != System.DBNull.Value)
                    {
                        item.LanguageId = short.Parse(dataReader["LanguageId"].ToString());
                    }
                    if (dataReader["TypeId"] != System.DBNull.Value)
                    {
                        item.TypeId = short.Parse(dataReader["TypeId"].ToString());
                    }
                    item.ParityName = dataReader["ParityName"].ToString();


                    itemlist.Add(item);
                }
                dataReader.Close();
                return itemlist;
            }
        }
        /// <summary>
        /// 根据 校验类型 获取校验方式 类型
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="LanguageType"></param>
        /// <returns></returns>
        public virtual int GetTypeIdByParityName(string sqlConn, int LanguageType, string parityName)
        {
            string strSql = "select TypeId from ParityType where [LanguageId]=@LanguageId and [ParityName]=@ParityName";
            // OleDb binds parameters by position, not by name, so this array must list LanguageId
            // before ParityName, matching their order in the SQL text.
            OleDbParameter[] osp = {
				new OleDbParameter("@LanguageId",OleDbType.Integer),
				new OleDbParameter("@ParityName",OleDbType.VarChar)
			};
            osp[0].Value = LanguageType;
            osp[1].Value = parityName;

            object obj = ExecuteScalar(sqlConn, strSql, Dal.Base.DB.ReadAndWrite, osp);
            // No matching row gives a null scalar, which is returned as 0.
            if (obj == null)
            {
                return 0;
            }
            return int.Parse(obj.ToString());
        }
    }
}
