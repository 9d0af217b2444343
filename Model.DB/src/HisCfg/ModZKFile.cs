/*
 * Serializable record holding an Id with a file name and a file path; there is no constructor, so
 * both strings start null until set.
 */
using System;

namespace Model.DB.HisCfg
{
    [Serializable]
    public class ModZKFile
    {
        private int _id;
        private string _ZKFileName;
        private string _ZKFilePath;
        public int Id
        {
            get { return _id; }
            set {_id = value; }
        }
        public string ZKFileName
        {
            get { return _ZKFileName; }
            set {_ZKFileName = value; }
        }
        public string ZKFilePath
        {
            get { return _ZKFilePath; }
            set {_ZKFilePath = value; }
        }
    }
}
