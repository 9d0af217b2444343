/*
 * Concrete AppPath data class. It inherits all behaviour from the base class and only exposes its
 * two constructors.
 */
using System.Data.OleDb;

namespace Dal.HisCfg
{
  /// <summary>
  /// 数据访问类:AppPath
  /// </summary>
  public class DalAppPath : Dal.Base.HisCfg.DalAppPath
  {
      /// <summary>
      /// Passes eSqlConnType straight to the base constructor.
      /// </summary>
      public DalAppPath(Dal.Base.ESqlConnType eSqlConnType)
          : base(eSqlConnType)
      { }
      public DalAppPath()
        { }
    }
}
