/*
 * Plain settings holder for a chart's grid and background: five int values, each reached through a
 * get/set property. Unlike the models beside it, the class has no [Serializable] attribute and
 * declares no constructor, so a new instance has every value at 0.
 */
using System.Xml.XPath;
using System.Xml.Serialization;

namespace Model.DB.HisCfg
{
    public class ModMulYConfig  
    {
        //******GridColor
        private int _GridColor;

        /// <summary>
        /// This property is declared before its backing field _ShowGrid. C# resolves members
        /// regardless of order, so moving them changes nothing.
        /// </summary>
        public int ShowGrid
        {
            get { return _ShowGrid; }
            set { _ShowGrid = value; }
        }

        /// <summary>
        /// The colour is held as an int; nothing here converts or checks it.
        /// </summary>
        public int BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }
        
        //********GridColor
        public int GridColor
        {
            get { return _GridColor; }
            set { _GridColor = value; }
        }
        //***********是否显示XGrid
        private int _XGrid;

        //************是否显示YGrid
        private int _YGrid;

        //********是否显示网格
        private int _ShowGrid;

        //***********背景色
        private int _BackColor;

        public int XGrid
        {
            get { return _XGrid; }
            set { _XGrid = value; }
        }

        public int YGrid
        {
            get { return _YGrid; }
            set { _YGrid = value; }
        }

    }
}
