/*
 * Names the formula kinds; GetLineVAC casts the sheet's integer codes to these values.
 */
namespace VACDLL2._0
{
    /// <summary>
    /// 公式类型
    /// </summary>
    public enum FormulaType
    {
        FormulaType1 = 1,
        FormulaType2 = 2,
        FormulaType3 = 3,
    }
}
