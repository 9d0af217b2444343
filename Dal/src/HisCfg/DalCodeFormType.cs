/*
 * Concrete CodeFormType data class. It adds nothing beyond the base class's constructors and
 * methods, and the base Instance returns this type.
 */
using System.Data.OleDb;

namespace Dal.HisCfg
{
  /// <summary>
  /// 数据访问类:CodeFormType
  /// </summary>
  public class DalCodeFormType : Dal.Base.HisCfg.DalCodeFormType
  {
      public DalCodeFormType(Dal.Base.ESqlConnType eSqlConnType)
          : base(eSqlConnType)
      { }
      public DalCodeFormType()
        { }
    }
}
