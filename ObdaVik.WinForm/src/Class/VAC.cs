/*
 * Turns a signal reading into a VAC value rendered as scientific-notation text. CalTableVAC
 * dispatches on a VACMod: table mods go to VacTable, which interpolates between stored points, and
 * the rest go to FormVAC, which evaluates the first matching formula; both take a 0–1 fraction.
 * CalOldVac and CalVac instead index a plain array with a value clamped to 0–250, the first by
 * truncation and the second by interpolating between neighbouring entries. No method keeps state.
 */
using System;
using System.Windows.Forms;
using VACDLL2._0;

namespace ObdaVik.WinForm.Class
{
    //定义计算单位VAC的类
    public class VAC
    {
        //计算公式VAC
        public static string FormVAC(double singnalPercent, VACMod mod)
        {
            // Stays empty when no formula's threshold reaches the fraction, or when the matching
            // formula's type is none of the three cases.
            string _str = string.Empty;
            if (singnalPercent < 0)
            {
                singnalPercent = 0;
            }
            if (singnalPercent > 1)
            {
                singnalPercent = 1;
            }
            // Maps the clamped fraction linearly onto the limit range: with low 4 and high 20, a
            // fraction of 0.25 gives 4 + 0.25 × 16 = 8.
            double singnal = singnalPercent * (mod.SingalHighLimit - mod.SingalLowLimit) +
                                 mod.SingalLowLimit;
            // Formulas are tried in list order and the first whose SingalValue is at least the
            // fraction wins, so thresholds must rise along the list; the test uses the fraction
            // while the formulas use the mapped signal.
            foreach (Formula formula in mod.FormulaList)
            {
               
                if (singnalPercent <= formula.SingalValue)
                {
                    switch (formula.FormulaType)
                    {
                        case FormulaType.FormulaType1:
                            // Exponential form D × 10^(A × (signal + B) + C); E1 keeps one decimal
                            // in scientific notation.
                            _str =
                                (formula.CoefficientD * Math.Pow(10, (formula.CoefficientA * (singnal + formula.CoefficientB) + formula.CoefficientC))).ToString
                                    ("E1");
                            break;
                        case FormulaType.FormulaType2:
                            _str = (formula.CoefficientA * (singnal + formula.CoefficientB) + formula.CoefficientC).ToString("E1");
                            break;
                        case FormulaType.FormulaType3:
                            _str = ((formula.CoefficientA + formula.CoefficientB * (singnal + formula.CoefficientC)) * formula.CoefficientD).ToString("E1");
                            break;
                    }
                    return _str;
                }
            }
            return _str;
        }

        /// <summary>
        /// 描述：表格 VAC
        /// </summary>
        /// <param name="singnalPercent">信号百分比</param>
        /// <param name="mod">Mod 公式对象</param>
        /// <returns></returns>
        public static string VacTable(double singnalPercent, VACMod mod)
        {
            string VacValue=string.Empty;
            // At or beyond either end of the 0–1 range the first or last stored value is returned
            // without interpolation.
            if (singnalPercent <= 0) { VacValue = mod.ArrayValue[0].ToString("E1"); return VacValue; }
            if (singnalPercent >= 1) { VacValue = mod.ArrayValue[mod.ArrayValue.Length-1].ToString("E1"); return VacValue; }
            // ArraySingal is read with the same index, so it must be at least as long as
            // ArrayValue and rise with it. The first point at or above the fraction closes the
            // segment: points (0, 0) and (0.5, 10) give 5 for 0.25.
            for (int i = 1; i < mod.ArrayValue.Length; i++)
            {
                float sValue = mod.ArraySingal[i];
                if (singnalPercent <= sValue)
                { VacValue = ((((mod.ArrayValue[i] - mod.ArrayValue[i - 1])) * (singnalPercent - mod.ArraySingal[i - 1]) / (mod.ArraySingal[i] - mod.ArraySingal[i - 1])) + mod.ArrayValue[i - 1]).ToString("E1"); 
                    return VacValue;
                }
            }
            return "--";
        }

        /// <summary>
        /// 描述：查找介质为表的类型;计算表的里的VAC
        /// </summary>
        /// <param name="singnalPercent">表里信号百分之</param>
        /// <param name="mod">Mod 公式对象</param>
        /// <returns></returns>
        public static string CalTableVAC(double singnalPercent, VACMod mod)
        {
            // A null mod yields an empty string rather than an exception.
            if (mod == null) { return "";}
            if (mod.IsTabel) { return VacTable(singnalPercent, mod); }
            return FormVAC(singnalPercent, mod);
        }


        /// <summary>
        /// 计算节流件的VAC
        /// </summary>
        /// <param name="sngPercentValue">0-250之间的数据</param>
        /// <param name="VACArray">plugVac值</param>
        /// <returns>VAC</returns>
        public static string CalOldVac(double sngPercentValue,double[] VACArray)
        {
            // The cast truncates toward zero, so 12.9 reads entry 12; after clamping, index 250 is
            // the highest read, so the array needs 251 entries.
            long VACIndex = (long)sngPercentValue;
            if (VACIndex > 250) { VACIndex = 250; }
            if (VACIndex < 0) { VACIndex = 0; }
            return VACArray[VACIndex].ToString("E2");
        }

        /// <summary>
        /// 计算单位的VAC
        /// </summary>
        /// <param name="sngPercentValue">信号百分比</param>
        /// <returns>VAC</returns>
        public static string CalVac(double sngPercentValue,double[] VACArray)
        {
            if (sngPercentValue > 250.0f) { sngPercentValue = 250.0f; }
            if (sngPercentValue < 0) { sngPercentValue = 0; }
            // A fractional part blends two neighbours: 12.25 gives entry12 + (entry13 − entry12) ×
            // 0.25, since the divisor is always 1. Exactly 250 takes the else branch, so index 251
            // is never read.
            if (sngPercentValue - (int)sngPercentValue > 0)
            {
                int intvalIndex = (int)sngPercentValue;
                int intvaIndex = (int)sngPercentValue + 1;
                double f_upper = VACArray[intvalIndex];
                double f_lower = VACArray[intvaIndex];
                return ((((f_lower - f_upper)) / (intvaIndex - intvalIndex) * (sngPercentValue - intvalIndex) + f_upper).ToString("E1"));
            }
            else
            {
                return VACArray[(int)sngPercentValue].ToString("E1");
            }
        }

    }
}
