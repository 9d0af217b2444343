/*
 * Adds ProjectDB operations to the ProjectCfg accessor. These are a name-existence check, an
 * update of name and paths by Id, an update of DBState by name, an update of ProjectMainId across
 * the whole table, and a delete by DBKey. Each method builds one parameterized statement and runs
 * it through ExecuteScalar or ExecuteNonQuery with DB.ReadAndWrite. Each reports success as a bool
 * that is true only when the count or the number of affected rows is above zero.
 */
using Dal.Base;
using Dal.Base.ProjectCfg;
using System.Data.OleDb;
using Model.DB;
using Model.DB.ProjectCfg;
 
namespace Dal.ProjectCfg
{
	/// <summary>
	/// 数据访问类:DalProjectDB
	/// </summary>
	public class DalProjectDB:Dal.Base.ProjectCfg.DalProjectDB 
	{
		public DalProjectDB(Dal.Base.ESqlConnType eSqlConnType):base(eSqlConnType)
        {
        }
		public DalProjectDB()
        {
        }
        /// <summary>
        /// 判断库名是否已经存在
        /// </summary>
        /// <param name="Conn"></param>
        /// <param name="RecName"></param>
        /// <returns></returns>
        public virtual bool GetRecName(string Conn, string RecName)
        {
            // Counts the rows whose DBName equals RecName, so the result is true when at least one
            // row already uses the name. The count is cast directly to int.
            string sqlStr = "select count([Id])  from ProjectDB where [DBName]=@DBName ";
            OleDbParameter[] parameters = 
            {
					    new OleDbParameter("@DBName", OleDbType.VarChar)
			 };
            parameters[0].Value = RecName;
            if ((int)ExecuteScalar(Conn, sqlStr, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 用于修改数据文件的名字
        /// </summary>
        /// <param name="Con"></param>
        /// <param name="MeterName"></param>
        /// <param name="DBDiscPath"></param>
        /// <param name="DBAbsPath"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public virtual bool updateProDBDBName(string Con, string MeterName, string DBDiscPath, string DBAbsPath, int Id)
        {
            // MeterName becomes the new DBName. The name and both paths are replaced together on
            // the single row with this Id, and the parameter order matches the placeholders, with
            // Id last.
            string sqlStr = "update  ProjectDB  set [DBName]=@DBName,[DBDiscPath]=@DBDiscPath,[DBAbsPath]=@DBAbsPath where [Id]=@Id";
            OleDbParameter[] parameters = 
            {
					    new OleDbParameter("@DBName", OleDbType.VarChar),
                        new OleDbParameter("@DBDiscPath", OleDbType.VarChar),
                        new OleDbParameter("@DBAbsPath", OleDbType.VarChar),
                        new OleDbParameter("@Id",OleDbType.Integer)
			 };
            parameters[0].Value = MeterName;
            parameters[1].Value = DBDiscPath;
            parameters[2].Value = DBAbsPath;
            parameters[3].Value = Id;
            // Returns false when no row has this Id.
            if (ExecuteNonQuery(Con, sqlStr, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 用来修改是否为当前数据
        /// </summary>
        /// <param name="Con"></param>
        /// <param name="DBName"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual bool updateProDBState(string Con, string DBName, int state)
        {
            // Sets DBState on every row named DBName, so rows sharing a name all change together.
            // The result is false when the name is not found.
            string sqlStr = "update  ProjectDB  set [DBState]=@state where [DBName]=@DBName";
            OleDbParameter[] parameters = 
                {
					new OleDbParameter("@state", OleDbType.Integer),
                    new OleDbParameter("@DBName",OleDbType.VarChar)

			    };
            parameters[0].Value = state;
            parameters[1].Value = DBName;
            if (ExecuteNonQuery(Con, sqlStr, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 添加到数据库
        /// </summary>
        /// <param name="Conn"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public virtual bool updateProDBID(string Conn, int ID)
        {
            // There is no filter, so every row in ProjectDB receives this ProjectMainId. The
            // result is true whenever the table has at least one row.
            string sqlStr = "update  ProjectDB  set [ProjectMainId]=@ID";
            OleDbParameter[] parameters = 
                {
					    new OleDbParameter("@ID", OleDbType.Integer)
			 };
            parameters[0].Value = ID;
            if (ExecuteNonQuery(Conn, sqlStr, DB.ReadAndWrite, parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 根据DBKey删除记录
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="dBKey"></param>
        /// <returns></returns>
        public virtual bool DeleteByDBKey(string sqlConn, string dBKey)
        {
            string sqlStr = @"delete from ProjectDB where [DBKey]=@DBKey";
            // DBKey is sent as VarWChar, a Unicode string, whereas the other string parameters in
            // this class use VarChar.
            OleDbParameter[] parameters = { new OleDbParameter("@DBKey", OleDbType.VarWChar) };
            parameters[0].Value = dBKey;
            int rows = ExecuteNonQuery(sqlConn, sqlStr, DB.ReadAndWrite, parameters);
            if (rows > 0)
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
