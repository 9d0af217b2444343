/*
 * Plain holder of a unit string, a Y maximum and minimum, and an integer index, exposed through
 * get/set properties that do no validation.
 */
using System;

namespace ObdaVik.WinForm.SolutionForms
{
    public class UnitAndRange
    {
        private string _Unit;

        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
        private double _YMax;
        public double YMax
        {
            get { return _YMax; }
            set { _YMax = value; }
        }

        private double _YMin;
        public double YMin
        {
            get { return _YMin; }
            set { _YMin = value; }
        }

        private int _index;

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        } 
    }
}
