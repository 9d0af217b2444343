/*
 * Serializable model for one annotation on a recorded data set. It holds the parent main-record
 * id, the annotation text and time, a show-value flag, and start and end positions within the
 * table. Each value is a private field behind a get/set property.
 */
using System;

namespace Model.DB.MeterCfg
{
    /// <summary>
    /// 表ModMeDataTag的模型
    /// </summary>
    [Serializable]
    public class ModMeDataTag
    {
        //**********Id
        private int _id;

        //********记录数据主表Id
        private int _meDataMainId;

        //***********标注信息
        private string _tagInfo;

        //*********标注时间
        private string _tagTime;

        //******表示在标注取点时是否显示趋势图上的数值(1：是)
        private short _isShowValue;

        //标签在表中的起始位置
        private int _StartCount;

        //标签在表中的起结束末尾
        private int _endCount;


        /// <summary>
        /// StartCount and EndCount are not parameters of the five-argument constructor, so they
        /// stay 0 until they are set through these properties.
        /// </summary>
        public int StartCount
        {
            get { return _StartCount; }
            set { _StartCount = value; }
        }

        /// <summary>
        /// Nothing here requires EndCount to be at least StartCount.
        /// </summary>
        public int EndCount
        {
            get { return _endCount; }
            set { _endCount = value; }
        }

        /// <summary>
        /// The empty constructor leaves the numbers at 0 and the strings null.
        /// </summary>
        public ModMeDataTag()
        { }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="meDataMainId">记录数据主表Id</param>
        /// <param name="tagInfo">标注信息</param>
        /// <param name="tagTime">标注时间</param>
        /// <param name="isShowValue">表示在标注取点时是否显示趋势图上的数值</param>
        public ModMeDataTag(int id, int meDataMainId, string tagInfo, string tagTime, short isShowValue)
        {
            // TagTime is taken as a string, so its format is whatever the caller passes.
            this._id = id;
            this._meDataMainId = meDataMainId;
            this._tagInfo = tagInfo;
            this._tagTime = tagTime;
            this._isShowValue = isShowValue;
        }

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 记录数据主表Id
        /// </summary>
        public int MeDataMainId
        {
            get { return _meDataMainId; }
            set { _meDataMainId = value; }
        }

        /// <summary>
        /// 标注信息
        /// </summary>
        public string TagInfo
        {
            get { return _tagInfo; }
            set { _tagInfo = value; }
        }

        /// <summary>
        /// 标注时间
        /// </summary>
        public string TagTime
        {
            get { return _tagTime; }
            set { _tagTime = value; }
        }

        /// <summary>
        /// 表示在标注取点时是否显示趋势图上的数值
        /// </summary>
        public short IsShowValue
        {
            // A short flag where only 1 has a stated meaning; any other value is stored unchanged.
            get { return _isShowValue; }
            set { _isShowValue = value; }
        }
    }
}
