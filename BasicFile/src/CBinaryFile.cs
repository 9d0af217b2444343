/*
 * Loads a whole binary file into memory in two calls. fnOpenFile checks that the file exists and
 * opens a read-only FileStream into _fs. fnReadFileToBuf then reads the full stream into _ReadByte
 * and closes the stream. Errors return false and leave a message in _Clew instead of throwing, and
 * each read needs a fresh open.
 */
using System;
using System.IO;

namespace BasicFile
{
    // 二进制文件处理类
    public class CBinaryFile : CBasicFile
    {
        // 二进制文件流类
        public FileStream _fs = null;

        // 从文件里读到的二进制数据流
        public byte[] _ReadByte;

        #region   // 类方法实现

        // 打开二进制文件
        public override bool fnOpenFile(string FilePath)
        {
            try
            {
                // A missing file is reported through _Clew and a false return rather than as an
                // exception from the FileStream constructor.
                if (!File.Exists(FilePath))
                {
                    this._Clew = "当前文件：" + FilePath + "不存在！";
                    return false;
                }

                _fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
            }
            catch (Exception ex)
            {
                this._Clew = "打开当前文件:" + FilePath + "出现异常！异常情况为：" + ex.Message;
                return false;
            }
            return true;
        }

        // 将数据读取到缓存区
        public override bool fnReadFileToBuf()
        {
            byte[] buffer = null;
            try
            {
                // The buffer is sized to the full stream length, so a 1024-byte file gives a
                // 1024-byte buffer; if _fs is null because open failed, this throws and the catch
                // below handles it.
                buffer = new byte[this._fs.Length];
                BinaryReader br = new BinaryReader(_fs);
                int count =  br.Read(buffer, 0, buffer.Length);
                this._ReadByte = buffer;
            }
            catch (System.Exception ex)
            {
                this._Clew = "读取当前文件:" + FilePath + "的数据流出现异常！异常情况为：" + ex.Message;
                // On failure _ReadByte is set to an empty array, not null, so callers can still
                // read its Length.
                buffer = new byte[0];
                this._ReadByte = buffer;
                return false;
            }
            finally
            {
                // The finally block closes the stream whether the read succeeded or not; the null
                // check covers a failed or skipped open.
                if (this._fs != null)
                {
                    this._fs.Close();
                }
            }
            return true;
        }
        #endregion
    }

}
