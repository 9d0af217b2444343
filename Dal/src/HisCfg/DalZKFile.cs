/*
 * Concrete ZKFile data-access class. It adds a check for whether a file path is already stored by
 * counting ZKFile rows whose ZKFilePath equals the given path.
 */
using System.Data.OleDb;
using Model.DB.HisCfg;
namespace Dal.HisCfg
{
	/// <summary>
	/// 数据访问类:DalZKFile
	/// </summary>
	public class DalZKFile:Dal.Base.HisCfg.DalZKFile
	{
        public DalZKFile(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }

        public DalZKFile():base()
        { }



        public bool isCheckZKFileExist(string sqlcon,string Filepath)
        {
            string sqlCode = "select count(*) from ZKFile where [ZKFilePath]=@ZKFilePath";
            OleDbParameter[] prams = 
					{
                  new OleDbParameter("@ZKFilePath",OleDbType.VarChar)	
              };
            prams[0].Value = Filepath;



             // The count comes back as a scalar and is parsed from its text. One or more matching
             // rows give true, and zero gives false.
             if (int.Parse(ExecuteScalar(sqlcon, sqlCode, Dal.Base.DB.ReadAndWrite, prams).ToString()) > 0)
             {
                 return true;
             }
             else
             {
                 return false;
             }
           

        }
	}
}
