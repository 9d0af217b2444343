namespace Model.DB
{
    /// <summary>
    /// Explicit values; renumbering changes any integer conversion.
    /// </summary>
    public enum FILE_GET_TYPE
    {
        FILE_INPUT = 0,     //文件输入
        HIS_COMM = 1,       //历史通讯
        REAL_COMM = 2       //实时通讯
    }

    public enum HIS_DB_TYPE
    {
        SAVE = 0,           //保存
        CONFIG = 1          //配置
    }
}
