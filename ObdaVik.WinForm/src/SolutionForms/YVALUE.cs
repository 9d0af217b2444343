/*
 * Holds two double arrays, Y and Yseg, whose setters store the given array reference as is.
 */
namespace ObdaVik.WinForm.SolutionForms
{
    public class YVALUE
    {
        private double[] _Y;

        public double[] Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        private double[] _Yseg;

        public double[] Yseg
        {
            get { return _Yseg; }
            set { _Yseg = value; }
        }
    }
}
