/*
 * Concrete PrintComPortType data class. It adds nothing of its own and is the type the base
 * Instance returns.
 */
using System.Data.OleDb;

namespace Dal.HisCfg
{
  /// <summary>
  /// 数据访问类:PrintComPortType
  /// </summary>
  public class DalPrintComPortType : Dal.Base.HisCfg.DalPrintComPortType
  {
      public DalPrintComPortType(Dal.Base.ESqlConnType eSqlConnType)
          : base(eSqlConnType)
      { }
      public DalPrintComPortType()
        { }
    }
}
