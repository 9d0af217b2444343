/*
 * Sets out a three-step file contract (open, read into a buffer, parse) and an abstract base class
 * that holds the path, the name, a FileInfo and an error message in _Clew. Each step returns true
 * by default, so a subclass overrides only the steps it needs and reports failure by returning
 * false and filling _Clew. Disposal comes from the Disposable base.
 */
using System;
using System.IO;

namespace BasicFile
{
    // 定义文件接口
    public interface IBasicFile
    {
        // 打开文件
        bool fnOpenFile(string FilePath);

        // 读取文件数据到缓存内
        bool fnReadFileToBuf();

        // 解析文件数据
        bool fnParseFileContent();
    }

    // 基础文件抽象类
    [Serializable]
    public abstract class CBasicFile : Disposable, IBasicFile
    {
        // 文件路径名，包括文件路径名（不包含文件名称）
        public string _FilePath;

        // 文件名（不包括文件路径名）
        public string _FileName;

        // 文件管理类
        public FileInfo _fInfo;

        // 告诉作用 记录文件操作时遇到的错误信息
        public string _Clew;

        #region   // 类方法实现

        /// <summary>
        /// 打开文件
        /// </summary>
        public virtual bool fnOpenFile(string FilePath)
        { return true; }

        /// <summary>
        /// 读取文件数据到缓存
        /// </summary>
        public virtual bool fnReadFileToBuf()
        { return true; }

        /// <summary>
        ///  解析文件数据
        /// </summary>
        public virtual bool fnParseFileContent()
        { return true; }
        #endregion

        #region   // 类属性方法

        // 属性 文件的路径名
        public string FilePath
        {
            // Reads the public _FilePath field directly, so the property and the field are always
            // the same value.
            get { return _FilePath; }
            // Stores the value with no checks, so null or an empty path is kept as given.
            set { _FilePath = value; }
        }

        // 属性 文件名称
        public string FileName
        {
            // Backed by the public _FileName field, which callers may also set directly.
            get { return _FileName; }
            set { _FileName = value; }
        }
        #endregion
    }
}
