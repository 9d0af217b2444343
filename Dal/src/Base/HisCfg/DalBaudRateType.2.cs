/*
 * Reads and deletes rows of the BaudRateType table through inherited query helpers, mapping each
 * row to a ModBaudRateType. Each method takes its connection string per call, so an instance keeps
 * no query state beyond the connection type it passes to the base constructor.
 */
namespace Dal.Base.HisCfg
{
    using Model.DB.HisCfg;
    using System;
    using System.Collections.Generic;
    using System.Data.OleDb;

    public abstract class DalBaudRateType : DalHisCfgType
    {
        public DalBaudRateType()
        {
        }

        public DalBaudRateType(ESqlConnType eSqlConnType) : base(eSqlConnType)
        {
        }

        /// <summary>
        /// OleDb binds parameters by position, not by name, so the array order must match the
        /// placeholder order in the statement. Returns true when at least one row matched, and it
        /// removes every row with that TypeId and LanguageId pair.
        /// </summary>
        public virtual bool Delete(string sqlConn, int TypeId, int LanguageId)
        {
            string query = "delete from BaudRateType where [TypeId] = @TypeId and [LanguageId] = @LanguageId";
            OleDbParameter[] oleDbParameters = new OleDbParameter[] { new OleDbParameter("@TypeId", OleDbType.Integer), new OleDbParameter("@LanguageId", OleDbType.Integer) };
            oleDbParameters[0].Value = TypeId;
            oleDbParameters[1].Value = LanguageId;
            return (this.ExecuteNonQuery(sqlConn, query, DB.ReadAndWrite, oleDbParameters) > 0);
        }

        /// <summary>
        /// Passes this table and its TypeId column to the inherited existence check.
        /// </summary>
        public bool EValueExist(string sqlConn, int TypeId)
        {
            return base.EValueExist(sqlConn, "BaudRateType", "TypeId", TypeId);
        }

        public virtual List<ModBaudRateType> GetList(string sqlConn)
        {
            List<ModBaudRateType> modBaudRateTypes = new List<ModBaudRateType>();
            string query = "select * from BaudRateType";
            OleDbDataReader oleDbDataReader = this.ExecuteReader(sqlConn, query, null);
            using (oleDbDataReader)
            {
                // The Add sits in the increment clause, so it runs only after the body has filled
                // a new model, and the initial null is never added.
                for (ModBaudRateType model = null; (oleDbDataReader.Read() ? true : false); modBaudRateTypes.Add(model))
                {
                    model = new ModBaudRateType();
                    // Null integer columns are skipped and keep the model's defaults. Non-null
                    // values are parsed from their string form.
                    if (oleDbDataReader["Id"] != DBNull.Value)
                    {
                        model.Id = int.Parse(oleDbDataReader["Id"].ToString());
                    }
                    if (oleDbDataReader["LanguageId"] != DBNull.Value)
                    {
                        model.LanguageId = int.Parse(oleDbDataReader["LanguageId"].ToString());
                    }
                    if (oleDbDataReader["TypeId"] != DBNull.Value)
                    {
                        model.TypeId = int.Parse(oleDbDataReader["TypeId"].ToString());
                    }
                    model.BaudRateName = oleDbDataReader["BaudRateName"].ToString();
                }
                oleDbDataReader.Close();
            }
            return modBaudRateTypes;
        }
    }
}
