namespace Bll.ProjectCfg
{
   using Bll.Base.ProjectCfg;
 
   /// <summary>
   /// Project-database service; Instance() lazily caches one shared object without locking.
   /// </summary>
   public class BllProjectDB : Bll.Base.ProjectCfg.BllProjectDB
   {
       private static BllProjectDB bllProjectDB = null;
       public BllProjectDB() { }
       public static BllProjectDB Instance()
       {
           if (bllProjectDB == null)
           {
               bllProjectDB = new BllProjectDB();
           }
           return bllProjectDB;
       }
        /// <summary>
        /// 修改名字
        /// </summary>
        /// <param name="Con"></param>
        /// <param name="MeterName"></param>
        /// <param name="DBDiscPath"></param>
        /// <param name="DBAbsPath"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public virtual bool updateProDBDBName(string Con,string  MeterName, string  DBDiscPath, string  DBAbsPath, int Id)
        {
            return dal.updateProDBDBName(Con, MeterName, DBDiscPath, DBAbsPath, Id);
        } 

        /// <summary>
        /// 根据数据库键删除
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="dBKey"></param>
        /// <returns></returns>
        public virtual bool DeleteByDBKey(string sqlConn, string dBKey)
        {
            return dal.DeleteByDBKey(sqlConn, dBKey);
        }

        /// <summary>
        /// 更新状态
        /// </summary>
        /// <param name="Con"></param>
        /// <param name="DBName"></param>
        /// <param name="sate"></param>
        /// <returns></returns>
        public virtual bool updateProDBState(string Con, string DBName, int sate)
        {
            return dal.updateProDBState(Con, DBName, sate);
        }

        /// <summary>
        /// 更新id
        /// </summary>
        /// <param name="Conn"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public virtual bool updateProDBID(string Conn,int ID)
        {
            return dal.updateProDBID(Conn, ID);
        }

        /// <summary>
        /// 通过表名查找表
        /// </summary>
        /// <param name="Conn"></param>
        /// <param name="RecName"></param>
        /// <returns></returns>
        public virtual bool GetRecName(string Conn, string RecName)
        {
            return dal.GetRecName(Conn, RecName);
        }
   }
}
