/*
 * Holds one segment of a formula-based conversion: a normalized signal breakpoint, the type of
 * formula to apply from that point, and four coefficients A to D. GetLineVAC creates one instance
 * for each breakpoint row of a sheet and collects them in VACMod.FormulaList.
 */
namespace VACDLL2._0
{
  public   class Formula
    {

        /// <summary>
        /// GetLineVAC sets this to the row's signal scaled between the signal limits, so it runs
        /// from 0 at the low limit to 1 at the high limit; for limits 4 and 20, a signal of 12
        /// gives 0.5.
        /// </summary>
        private float _singalValue;

      /// <summary>
      /// 信号值
      /// </summary>
        public float SingalValue
        {
            get { return _singalValue; }
            set { _singalValue = value; }
        }

      /// <summary>
      /// This value is cast from an integer cell, so an integer other than 1 to 3 is still stored,
      /// as an unnamed enum value.
      /// </summary>
      private FormulaType _FormulaType;

      /// <summary>
      /// 公式类型
      /// </summary>
      public FormulaType FormulaType
      {
          get { return _FormulaType; }
          set { _FormulaType = value; }
      }

      private float _A;
      /// <summary>
      /// A
      /// </summary>
      public float CoefficientA
      {
            get { return _A; }
            set { _A = value; }
        }
      private float _B;
      /// <summary>
      /// B
      /// </summary>
      public float CoefficientB
      {
            get { return _B; }
            set { _B = value; }
        }
      private float _C;
      /// <summary>
      /// C
      /// </summary>
      public float CoefficientC
      {
            get { return _C; }
            set { _C = value; }
        }
      private float _D;
      /// <summary>
      /// D
      /// </summary>
      public float CoefficientD
      {
            get { return _D; }
            set { _D = value; }
        }

    }
}
