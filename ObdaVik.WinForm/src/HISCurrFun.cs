/*
 * Static helpers for the WinForms client. They check files and user input, compute a serial-port
 * wait time, write small XML descriptor files, pick unused folder, file and table names, copy
 * template databases into place, and rename a meter folder together with its config records. The
 * name pickers share one pattern: build a candidate from a prefix plus a counter or timestamp, and
 * retry while that candidate already exists, with a fixed cap on the counter except for table
 * names. No method keeps state between calls, and each template copy reads its base directory from
 * a fresh AppPara instance.
 */
using System;
using System.Xml;
using System.IO.Ports;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing.Printing;

using Model.DB;
using BllProjectDB = Bll.ProjectCfg.BllProjectDB;
using BllMeterInfo = Bll.MeterCfg.BllMeterInfo;
using BllPubOperate = Bll.MeterCfg.BllPubOperate;
using Regex = System.Text.RegularExpressions.Regex;
using ModMeDBInfo = Model.DB.MeterCfg.ModMeDBInfo;
using ModMeDataDtl = Model.DB.MeterCfg.ModMeDataDtl;
using System.Threading;
using BasicFile.HDAFile;
using System.IO;
using System.Windows.Forms;

namespace ObdaVik.WinForm
{
   public class HISCurrFun
    {
        #region 判断文件是否被Open("打开时其他程序仍可读,但不可写")

        public static Boolean IsFileInUse(String fileName)
        {
            Boolean inUse = true;
            FileStream fs = null;
            try
            {
                // Opening with FileShare.None fails whenever any other handle is open on the file;
                // any exception, including a missing file or denied access, skips the next line,
                // so the method then reports true.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read,
                    FileShare.None);
                inUse = false;
            }
            catch
            {
            }
            finally
            {
                // The probe handle is released at once so the check itself does not leave the file
                // locked.
                if (fs != null)
                    fs.Close();
            }
            return inUse;//true表示正在使用,false没有使用 
        }
        #endregion

        #region 判断输入的字符串是否只包含数字和英文字母
        /// <summary>
        /// 判断输入的字符串是否只包含数字和英文字母
        /// </summary>
        /// <param name="input"></param>
        /// <returns>true:正确,false:错误</returns>
        public static bool IsNumAndEnCh(string input)
        {
            // Besides ASCII digits and letters, the class also admits characters from U+4E00
            // through U+9FA5, the CJK Unified Ideographs block.
            string pattern = "^[\u4e00-\u9fa50-9A-Za-z]+$";
            // Percent signs and single quotes are rejected before the empty check; a null input
            // throws here.
            if (input.Contains("%") || input.Contains("'"))
                return false;
            // The pattern needs at least one character, so the empty string is accepted by this
            // early return instead.
            if (input == "") return true;
            Regex re = new Regex(pattern);
            return re.IsMatch(input);
        }

        #endregion

        #region 接收数据间隔计算
        /// 
        /// 获取基于字节数的时间间隔
        /// 
        /// 波特率
        /// 字节数
        /// 间隔时间
        public static float GetSendInterval(int BaudRate, int byteNum)
        {
            // Each byte is weighted as 11 bit times, the total is doubled and then converted from
            // seconds to milliseconds; e.g. 10 bytes at 9600 baud gives 220 / 9600 * 1000 ≈ 22.9
            // ms. A zero baud rate yields float infinity rather than an exception.
            float sleepTime = ((float)(11 * byteNum * 2) / (float)BaudRate) * 1000;

            return sleepTime;
        }
        #endregion
        #region 创建XML文件
        public static void CreatXmlFile(string ProName,string ShmKey,string FilePath,string CreatTime,string ModifyTime)
        {
            // One root element holds four children in the order ProName, ShmKey, CreateTime,
            // ModifyTime, with element names taken from SHM_XML_NODE; Save overwrites any existing
            // file at FilePath.
            XmlDocument doc = new XmlDocument();
            XmlElement rootElement = doc.CreateElement(SHM_XML_NODE.CONFIG);
            doc.AppendChild(rootElement);
            XmlElement proNameElement = doc.CreateElement(SHM_XML_NODE.PRO_NAME);
            proNameElement.InnerText = ProName;
            rootElement.AppendChild(proNameElement);
            XmlElement shmKeyElement = doc.CreateElement(SHM_XML_NODE.SHM_KEY);
            shmKeyElement.InnerText = ShmKey;
            rootElement.AppendChild(shmKeyElement);
            XmlElement creatTimeElement = doc.CreateElement(SHM_XML_NODE.CREATE_TIME);
            creatTimeElement.InnerText = CreatTime;
            rootElement.AppendChild(creatTimeElement);
            XmlElement modifyTimeElement = doc.CreateElement(SHM_XML_NODE.MODIFY_TIME);
            modifyTimeElement.InnerText = ModifyTime;
            rootElement.AppendChild(modifyTimeElement);
            doc.Save(FilePath);
        }

        private static void CheckPro(string FileInfo)
        {
        }
        #region 创建XML文件，没有传入工程名称
        /// <summary>
        /// 创建XML文件，没有传入工程名称
        /// </summary>
        /// <param name="ShmKey"></param>
        /// <param name="FilePath"></param>
        /// <param name="CreatTime"></param>
        /// <param name="ModifyTime"></param>
        public static void CreatXmlFile( string ShmKey, string FilePath, string CreatTime, string ModifyTime)
        {
            // Same layout as the five-argument overload minus the project-name element, so readers
            // of this file must not expect that node.
            XmlDocument doc = new XmlDocument();
            XmlElement rootElement = doc.CreateElement(SHM_XML_NODE.CONFIG);
            doc.AppendChild(rootElement);
            XmlElement shmKeyElement = doc.CreateElement(SHM_XML_NODE.SHM_KEY);
            shmKeyElement.InnerText = ShmKey;
            rootElement.AppendChild(shmKeyElement);
            XmlElement creatTimeElement = doc.CreateElement(SHM_XML_NODE.CREATE_TIME);
            creatTimeElement.InnerText = CreatTime;
            rootElement.AppendChild(creatTimeElement);
            XmlElement modifyTimeElement = doc.CreateElement(SHM_XML_NODE.MODIFY_TIME);
            modifyTimeElement.InnerText = ModifyTime;
            rootElement.AppendChild(modifyTimeElement);
            doc.Save(FilePath);
        }

        #endregion
        #endregion

        #region 创建临时通讯工程路径
        public static bool GetTempProjectPath(String mainTempProPath, ref String tempProPath)
        {

            int loopNum = 0;
            do
            {
                // The candidate is the timestamp to the second; from the second attempt on, the
                // attempt count is appended (stamp, then stamp followed by "1"), and the stamp
                // itself may advance between tries.
                tempProPath = mainTempProPath + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + (loopNum > 0 ? loopNum.ToString() : "");
                loopNum++;
                // The 50 ms pause gives the clock time to move so a later candidate can get a
                // fresh timestamp.
                Thread.Sleep(50);
            } while (System.IO.Directory.Exists(tempProPath) && loopNum < 100);
            // At most 100 candidates are tried. Only the path is computed and no directory is
            // created, so the caller must create it before another call can see the name as taken.
            if (loopNum >= 100)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 创建工程下表档数据库的路径
        public static bool GetProjectDBPath(String mainProPath, ref string meterPath, ref string meterDiscPath)
        {
            int loopNum = 1;
            do
            {
                // Folder names are METER_CODE plus a three-digit counter starting at 001, e.g. a
                // counter of 7 gives 007; meterDiscPath keeps its leading backslash so it can be
                // appended to the project path.
                meterDiscPath = "\\" + HIS_DB.METER_CODE + loopNum.ToString().PadLeft(3, '0');
                meterPath = mainProPath + meterDiscPath;
                loopNum++;
            } while (System.IO.Directory.Exists(meterPath) && loopNum < 1000);
            // The counter stops at 1000, so only 001 to 999 are considered.
            if (loopNum >= 1000)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 复制工程配置模版数据库
        public static void CopyProConfigDBToFile(string TargetFile, bool isOverWrite)
        {
            Model.DB.AppPara para = new Model.DB.AppPara();
            // The source is the application directory followed by the template folder and file
            // constants. File.Copy throws IOException when TargetFile exists and isOverWrite is
            // false, and nothing here catches it.
            string SrcFile = para.DirectoryPath + HIS_DB.DB_TP_PATH + HIS_DB.PROJECT_CONFIG_PATH;
            System.IO.File.Copy(SrcFile, TargetFile, isOverWrite);
        }


        #endregion

        #region 复制表底配置模版数据库
        public static void CopyMeterConfigToFile(string TargetFile, bool isOverWrite)
        {
            Model.DB.AppPara para = new Model.DB.AppPara();
            // Same source layout as the project template copy, with the meter config template as
            // the source file.
            string SrcFile = para.DirectoryPath + HIS_DB.DB_TP_PATH + HIS_DB.METER_CONFIG_PATH;
            System.IO.File.Copy(SrcFile, TargetFile, isOverWrite);
        }
        #endregion

        #region 复制数据库模版数据库
        public static void CopyMeterDBToFile(string TargetFile, bool isOverWrite)
        {
            Model.DB.AppPara para = new Model.DB.AppPara();
            // Same source layout again, with the meter database template as the source file.
            string SrcFile = para.DirectoryPath + HIS_DB.DB_TP_PATH + HIS_DB.METER_DB_PATH;
            System.IO.File.Copy(SrcFile, TargetFile, isOverWrite);
        }
        #endregion

        #region 创建工程表底数据库
        /// <summary>
        /// 创建工程表底数据库
        /// </summary>
        /// <param name="mainMeterPath"></param>
        /// <param name="meterDBPath"></param>
        /// <param name="meterDBDiscPath"></param>
        /// <param name="meterDBName"></param>
        public static bool GetMeterDBPath(String mainMeterPath, ref string meterDBPath, ref string meterDBDiscPath,ref string meterDBName)
        {
            int loopNum = 1;
            do
            {
                // Names use a four-digit counter, e.g. 12 becomes METER_DB_CODE followed by
                // "0012", and FILE_BACK.MDB is appended for the file; unlike the folder search,
                // this one tests File.Exists.
                meterDBName = HIS_DB.METER_DB_CODE + loopNum.ToString().PadLeft(4, '0');
                meterDBDiscPath = "\\" + meterDBName+ FILE_BACK.MDB;
                meterDBPath = mainMeterPath + meterDBDiscPath;
                loopNum++;
            } while (System.IO.File.Exists(meterDBPath) && loopNum < 10000);
            // The counter stops at 10000, so up to 9999 candidates are tried.
            if (loopNum >= 10000)
            {
                return false;
            }
            return true;
        }
        #endregion


        #region 创建Shj文件
        public static void CreatShjXmlFile(string shmKey, string ShjName,string ShjKey, string FilePath)
        {
            // Element names here are literals rather than SHM_XML_NODE constants, and the file
            // records its own save path in the FilePath node.
            XmlDocument doc = new XmlDocument();
            XmlElement rootElement = doc.CreateElement("Config");
            doc.AppendChild(rootElement);
            XmlElement shmKeyElement = doc.CreateElement("ShmKey");
            shmKeyElement.InnerText = shmKey;
            rootElement.AppendChild(shmKeyElement);
            XmlElement pathElement = doc.CreateElement("FilePath");
            pathElement.InnerText = FilePath;
            rootElement.AppendChild(pathElement);
            XmlElement shjNameElement = doc.CreateElement("ShjName");
            shjNameElement.InnerText = ShjName;
            rootElement.AppendChild(shjNameElement);
            XmlElement shjKeyElement = doc.CreateElement("ShjKey");
            shjKeyElement.InnerText = ShjKey;
            rootElement.AppendChild(shjKeyElement);
            doc.Save(FilePath);
        }
        #endregion

        #region 正则判断字符串
        /// <summary>
        /// 判断工程名称是否是符合正则
        /// </summary>
        /// <param name="input">要判断的字符串</param>
        public static bool Test(string input)
        {
            // The name must start with a letter or underscore and continue with letters, digits,
            // underscores or hyphens; e.g. "a-1" passes, while "1a" and the empty string fail.
            return System.Text.RegularExpressions.Regex.IsMatch(input, "^[a-zA-Z_][A-Za-z0-9_-]*$");
        }
        /// <summary>
        /// 判断输入的字符串是否有特殊字符，例如：“*/？”
        /// </summary>
        /// <param name=Input>需判断的字符串</param>
        /// <returns></returns>
        public static bool CheckProName(string Input)
        {
            // The character class mixes ASCII punctuation with full-width forms and includes the
            // space and the period; one match anywhere is enough.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("[~!@#$%^&*()=+[\\]{}''\";:/?.,><` |！·￥…—（）\\-、；：。，》《]");
            // The sense is the reverse of Test: true here means the name is rejected.
            return r.IsMatch(Input);//只要包含特殊字符，就返回true
        }

        /// <summary>
        /// 判断输入的有效数字
        /// </summary>
        /// <param name=Input>需判断的字符串</param>
        /// <returns></returns>
        public static bool CheckIsNumber(string Input)
        {
            // Accepts a plain zero or any digit string containing a nonzero digit, so "007" passes
            // while "00", "", "-1" and "1.5" fail.
            Regex r = new Regex("^(0|[0-9]*[1-9][0-9]*)$");
            if (r.IsMatch(Input))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 输入数字检查方法
        /// <summary>
        /// 检查输入数字
        /// </summary>
        /// <param name="sender">事件本身</param>
        /// <param name="e">KeyPress事件</param>
        public static void CheckNumber(object sender, KeyPressEventArgs e)
        {
            // Control characters (code 31 and below, such as backspace and Enter) always pass. The
            // sender must be a TextBox, or the casts below throw.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar <= 31)
            {
                if (e.KeyChar <= 31)
                {
                    e.Handled = false;
                }
                else
                {
                    if (((TextBox)sender).Text.Trim().IndexOf('.') > -1)
                    {
                        // A digit is blocked once four characters follow the existing decimal
                        // point, e.g. "12.345" still takes one more digit but "12.3456" refuses
                        // the next; the caret position is not considered.
                        if (((TextBox)sender).Text.Trim().Substring(((TextBox)sender).Text.Trim().IndexOf('.') + 1).Length >= 4)
                            e.Handled = true;
                    }
                }
            }
            else
            {
                if (e.KeyChar == '.')
                {
                    // A second decimal point is blocked; the first one is allowed even as the
                    // leading character.
                    if (((TextBox)sender).Text.Trim().IndexOf('.') > -1) e.Handled = true;

                }
                else
                {
                    // Every other key, including letters and the minus sign, is swallowed.
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region 只能输入数字
        /// <summary>
        /// 只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // char.IsNumber also accepts non-ASCII numeric characters such as full-width digits.
            // Among control keys, only backspace (8) and Enter (13) pass.
            if (char.IsNumber(e.KeyChar) || e.KeyChar == 13 || e.KeyChar == 8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 只能输入负数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void TextBox_KeyPress2(object sender, KeyPressEventArgs e)
        {
            // ASCII digits, backspace, Enter, minus and the period are let through with no check
            // on their count or position, so input such as "1-.-" can be typed.
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8 || e.KeyChar == 13 || e.KeyChar == '-' || e.KeyChar == '.')
            {
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion


        #region 创建数据文件
        public static bool InsertHDAData(HDA theHDA, ModMeDBInfo modMeDBInfo, ModMeDataDtl meDataDtl,ref float fSavePlan)
        {

            return true;
        }
        #endregion

        #region 更改表名
        public static bool ReNameMeterName(int proDBid, string srcDirectory, string desDirectory, string srcFileName, string desFileName)
        {
            try
            {
                //---------重命名表档数据库文件夹--------------
                if (!Directory.Exists(srcDirectory))
                {
                    // Returns false without touching anything when the source folder is missing.
                    return false;
                }
                // The folder is moved first, so the .shj lookup below uses the new folder path
                // with the old file name.
                Directory.Move(srcDirectory, desDirectory);

                //---------重命名表档数据库---------
                if (!File.Exists(desDirectory + "\\" + srcFileName + ".shj"))
                {
                    // Reaching this return leaves the folder already renamed.
                    return false;
                }
                // After this rename, the meter config in desDirectory gets the new name. The
                // project config in the parent folder, found by cutting desDirectory at its last
                // backslash (X\Proj\MeterB gives X\Proj), then has its record for proDBid updated.
                File.Move(desDirectory + "\\" + srcFileName + ".shj", desDirectory + "\\" + desFileName + ".shj");

                //----------更新表档关系配置---------------
                BllMeterInfo.Instance().UpDateMeterName(HIS_DB.ACCESS_DB_DEFCONN+ desDirectory + HIS_DB.METER_CONFIG_PATH, desFileName);
                
                //----------更新工程表底路径关系配置
                BllProjectDB.Instance().updateProDBDBName(HIS_DB.ACCESS_DB_DEFCONN+ desDirectory.Substring(0, desDirectory.LastIndexOf("\\")) + HIS_DB.PROJECT_CONFIG_PATH,
                                                          desFileName,
                                                          "\\" + desFileName + HIS_DB.METER_CONFIG_PATH,
                                                          desDirectory + HIS_DB.METER_CONFIG_PATH,
                                                          proDBid);
                return true;
            }
            catch
            {
                // Any exception from the moves or the database updates ends in false, with earlier
                // steps left as done; a desDirectory without a backslash also ends up here.
                return false;
            }
        }
        #endregion

        #region 获取表底数据表名
        public static string GetDBTblName(string meterDBAbsPath)
        {
            string tblName = string.Empty;
            int num = 0;
            do
            {
                // Table names are TABLE_HEAD_CODE plus a timestamp to the second, with a counter
                // from 1 appended on retries.
                tblName = HIS_DB.TABLE_HEAD_CODE + DateTime.Now.ToString("yyyyMMddHHmmss") + (num == 0 ? "" : num.ToString());
                num++;
            } while (BllPubOperate.Instance().CheckTblIsExist(HIS_DB.GetSqlConn(meterDBAbsPath), tblName));
            // The loop has no attempt limit and no pause. It runs until CheckTblIsExist reports
            // the name free in the database at meterDBAbsPath.
            return tblName;
        }
        #endregion
    
    }
}
