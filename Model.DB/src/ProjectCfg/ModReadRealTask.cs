/*
 * Holds one task entry as two ints, a row Id and ReadRealVal, both 0 until set, with no
 * constructor or checks.
 */
namespace Model.DB.ProjectCfg
{
    public class ModReadRealTask
    {
        private int _id;
        private int _ReadRealVal;
        /// <summary>
        /// Auto Generate
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int ReadRealVal
        {
            get { return _ReadRealVal; }
            set { _ReadRealVal = value; }
        }
    }
}
