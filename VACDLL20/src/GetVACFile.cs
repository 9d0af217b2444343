using System;
using System.Data;
using System.IO;

namespace VACDLL2._0
{
    public    static class GetVACFile
    {
        /// <summary>
        /// Lists files in vacPath with Ids from 0 in enumeration order, names without their last
        /// extension.
        /// </summary>
        public static DataTable GetVacFiles(string vacPath)
        {

            DataTable dt = new DataTable();
            dt.Columns.Add("Id", typeof(int));
            dt.Columns.Add("ZKFilePath", typeof(string));

            DirectoryInfo dir = new DirectoryInfo(vacPath);
            int xuhao = 0;
            foreach (FileInfo file in dir.GetFiles())
            {

                DataRow dr=dt.NewRow();
                dr["Id"]=xuhao;
                // A file name without a dot makes LastIndexOf return -1 and Substring throw. The
                // name is taken as .NET's ToString gives it (Mono's gives the full path).
                dr["ZKFilePath"]= file.Name.Substring(0,file.Name.LastIndexOf(".")); ;

                xuhao++;
                dt.Rows.Add(dr);
            }
            return dt;

        }
    }
}
