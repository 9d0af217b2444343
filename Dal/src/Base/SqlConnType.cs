/*
 * Defines the access mode passed to the query helpers and the three configuration database kinds
 * that data-access constructors take.
 */
using System.Data.OleDb;


namespace Dal.Base
{
    /// <summary>
    /// 操作数据库的类型
    /// </summary>
    public enum DB
    {
        Read = 0,
        ReadAndWrite = 1
    }

    public enum ESqlConnType
    {
        HisCfg,
        MeterCfg,
        ProjectCfg
    }
}
