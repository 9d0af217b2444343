/*
 * Extends the baud-rate data access with a per-language list and a lookup from a name value to its
 * TypeId. The list query filters and sorts in the database, and both queries pass their values as
 * OleDb parameters through the inherited reader and scalar helpers.
 */
namespace Dal.HisCfg
{
    using Dal.Base;
    using Dal.Base.HisCfg;
    using Model.DB.HisCfg;
    using System;
    using System.Collections.Generic;
    using System.Data.OleDb;

    public class DalBaudRateType : Dal.Base.HisCfg.DalBaudRateType
    {
        public DalBaudRateType()
        {
        }

        public DalBaudRateType(ESqlConnType eSqlConnType) : base(eSqlConnType)
        {
        }

        /// <summary>
        /// Returns only rows whose LanguageId equals LanguageType, sorted by TypeId. For example,
        /// LanguageType 2 yields just the language-2 rows in ascending TypeId order, or an empty
        /// list if there are none.
        /// </summary>
        public virtual List<ModBaudRateType> GetListByLanguage(string sqlConn, int LanguageType)
        {
            List<ModBaudRateType> modBaudRateTypes = new List<ModBaudRateType>();
            string selectString = "select * from BaudRateType where [LanguageId]=@LanguageId order by TypeId";
            OleDbParameter[] oleDbParameters = new OleDbParameter[] { new OleDbParameter("@LanguageId", OleDbType.Integer) };
            oleDbParameters[0].Value = LanguageType;

            OleDbDataReader dataReader = this.ExecuteReader(sqlConn, selectString, oleDbParameters);

            using (dataReader)
            {
                ModBaudRateType model = null;
                // Row mapping matches the base GetList: null integer columns keep their defaults,
                // and each row is added only after it is filled.
                while (dataReader.Read())
                {
                    model = new ModBaudRateType();
                    if (dataReader["Id"] != DBNull.Value)
                    {
                        model.Id = int.Parse(dataReader["Id"].ToString());
                    }
                    if (dataReader["LanguageId"] != DBNull.Value)
                    {
                        model.LanguageId = int.Parse(dataReader["LanguageId"].ToString());
                    }
                    if (dataReader["TypeId"] != DBNull.Value)
                    {
                        model.TypeId = int.Parse(dataReader["TypeId"].ToString());
                    }
                    model.BaudRateName = dataReader["BaudRateName"].ToString();
                    modBaudRateTypes.Add(model);
                }
                dataReader.Close();
            }
            return modBaudRateTypes;
        }

        public int GetBaudRateTypeTypeId(string Constr, int ComString)
        {
            string strCount = "select TypeId from BaudRateType where BaudRateName=@BaudRateName";
            OleDbParameter[] oleDbParameter = new OleDbParameter[] { new OleDbParameter("@BaudRateName", OleDbType.Integer) };
            oleDbParameter[0].Value = ComString;
            // The first column of the first row is narrowed with Convert.ToInt16 and then widened
            // back to int, so a TypeId outside -32768 to 32767, such as 40000, throws
            // OverflowException.
            return Convert.ToInt16(base.ExecuteScalar(Constr, strCount, DB.ReadAndWrite, oleDbParameter));
        }
    }
}
