/*
 * Starts the application. If a marker file exists under local application data, it first writes
 * OEM meter names into the history database and then deletes the marker. A named mutex decides
 * whether another instance is already running. A second instance forwards its single command-line
 * argument to the running main window through WM_COPYDATA, or otherwise shows a notice. The first
 * instance removes its temporary project records and folder, joins its arguments into MainForm's
 * file path and runs MainForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProManager;
using System.IO;
using System.Threading;
using Bll;
using Model.DB;
using ObdaVik.WinForm.SolutionForms;
using Model.DB.HisCfg;
using Bll.HisCfg;
using Model.DB.Structure;

namespace ObdaVik.WinForm
{
    static class Program
    {
        #region 定义结构体和Windows API
        /// <summary>
        /// The fields keep the order and types of the Win32 COPYDATASTRUCT so the marshaller lays
        /// them out as SendMessage expects: a numeric tag, a byte count, then a pointer to the
        /// data, marshalled here as an ANSI string.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
            public string lpData;
        }

        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd,int Msg,int wParam,ref COPYDATASTRUCT lParam);

        /// <summary>
        /// Returns the handle of the top-level window whose title matches exactly, or 0 when there
        /// is none; a null class name matches any window class.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern int FindWindow(string lpClassName, string lpWindowName);
        #endregion

        #region 变量

        #endregion

        #region 函数
        /// <summary>
        /// Copies each OEM model name from the XML configuration into the history database. The
        /// dictionary key is the model identifier and the value is the configured name, and every
        /// update uses the same language id.
        /// </summary>
        public static void UpdateOemInfo()
        {
            int langid = 48;
            Dictionary<string, string> updateMtItems = new Dictionary<string, string>();

            updateMtItems.Add("mR3000", General.XMLConfig.newInstance.OEM.mR3000);
            updateMtItems.Add("mR4000", General.XMLConfig.newInstance.OEM.mR4000);
            updateMtItems.Add("mR5000", General.XMLConfig.newInstance.OEM.mR5000);
            updateMtItems.Add("mR3300", General.XMLConfig.newInstance.OEM.mR3300);
            updateMtItems.Add("mR4300", General.XMLConfig.newInstance.OEM.mR4300);
            updateMtItems.Add("mR3600", General.XMLConfig.newInstance.OEM.mR3600);
            updateMtItems.Add("mR4600", General.XMLConfig.newInstance.OEM.mR4600);
            updateMtItems.Add("mR1500", General.XMLConfig.newInstance.OEM.mR1500);
            updateMtItems.Add("mC1500", General.XMLConfig.newInstance.OEM.mC1500);
            updateMtItems.Add("mF1500", General.XMLConfig.newInstance.OEM.mF1500);
            updateMtItems.Add("mL1500", General.XMLConfig.newInstance.OEM.mL1500);
            
            foreach (var item in updateMtItems)
            {
                BllRecInfo.Instance().upDateMeterSerial(HIS_DB.GetHisSqlConn(), item.Value, item.Key, langid);
            }
        }

        /// <summary>
        /// Sets the isFirstRun element under Config/AppConfig to false and saves the file in place.
        /// The node must exist, because SelectSingleNode returns null otherwise and the assignment
        /// would throw.
        /// </summary>
        public static void ModifyAttribute(string xmlPath)
        {
            #region 修改配置文件参数信息
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(xmlPath);
            System.Xml.XmlNode firstRunNode = doc.SelectSingleNode("Config/AppConfig/isFirstRun");
            firstRunNode.InnerText = "false";
            doc.Save(xmlPath);
            #endregion
        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(true);

            string firstRunPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            firstRunPath += @"\历史数据管理软件\Oem";
            WaitForm fm_wait = new WaitForm();

            // The marker is deleted only after UpdateOemInfo returns, so if the update throws, the
            // marker stays and the update runs again at the next start.
            if (File.Exists(firstRunPath+@"\ini.first"))
            {
                fm_wait.Show("软件首次启动，正在为您的计算机更新配置...");
                UpdateOemInfo();
                File.Delete(firstRunPath + @"\ini.first");
                fm_wait.Hide();
            }

            bool bRet = true;
            //添加应用程序主目录
            AppPara apppara = new AppPara();

            Model.DB.HisCfg.ModAppPath path = new Model.DB.HisCfg.ModAppPath();
            path.AppPath = apppara.DirectoryPath;
            path.AppState = Assistant.STATE.ENABLE;
            path.LanguageId = 0;
            //程序只允许一个实例运行
            System.Threading.Mutex mtx = new Mutex(true, "mHIS", out bRet);

            // bRet is false when a mutex named mHIS already exists, which means another instance
            // still holds it open.
            if (!bRet)
            {
                string[] CmdArg = System.Environment.GetCommandLineArgs();
                // GetCommandLineArgs includes the executable path, so a length of 2 means exactly
                // one argument was given; that argument is forwarded to the running window.
                if (CmdArg.Length == 2)
                {
                    int FParam = FindWindow(null, "Velmeto mHIS 7.0");//查找相应进程，注意此名称就为应用程序主窗体的Text
                    // A result of 0 means no window carries that title, so nothing is sent and
                    // this instance simply ends.
                    if (FParam != 0)
                    {
                        COPYDATASTRUCT COPYDATA;//创建结构体
                        COPYDATA.dwData = new IntPtr(100);//创建结构体成员，传递的消息编码
                        COPYDATA.lpData = CmdArg[1];//传递的字符串
                        COPYDATA.cbData = CmdArg[1].Length * 2;//获取字符串的长度
                        SendMessage(FParam, 0x4A, 0, ref COPYDATA);//向窗体发消息（每次只能是一条消息，必须是WM_COPYDATA，使用不同的消息会出现不同的现象）
                        //0x4A复制WM_USER=0X40,WM_COPYDATA=0X4A以供系统进程传递数据给相应的进程。传递的数据必须是结构体格式，这里结构体进行了封装，当其他的进程收到WM_COPYDATA时，结构体中的dwData, cdData, lpData的值会随之传递，这样就实现了进程间通讯。
                    }
                }
                else
                {
                    MessageBox.Show("历史管理软件已经运行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // Ownership is released at once, but the named mutex exists as long as mtx is
                // alive, so later instances still see it. The GC.KeepAlive after Application.Run
                // keeps mtx from being collected while the main form runs.
                mtx.ReleaseMutex();
                //删除临时工程数据库
                ((Bll.Base.ProjectCfg.BllProjectMain)Bll.ProjectCfg.BllProjectMain.Instance()).DeleteTempro(HIS_DB.GetHisSqlConn(), Assistant.STATE.TEMP_PR0);
                // The temporary project folder is deleted recursively, after its records have been
                // removed from the database.
                if (Directory.Exists(apppara.DirectoryPath + HIS_DB.DEF_PROJECT_TEMP_PATH))
                {
                    Directory.Delete(apppara.DirectoryPath + HIS_DB.DEF_PROJECT_TEMP_PATH, true);
                }

                // Joining the arguments with single spaces rebuilds a path the shell split at
                // spaces. For example, args "C:\My" and "a.xcf" give " C:\My a.xcf", and Trim
                // turns that into "C:\My a.xcf".
                if (args != null && args.Length > 0)
                {
                    string param = "";

                    for (int i = 0; i < args.Length; i++)
                    {
                        param += " " + args[i];
                    }

                    MainForm.XcfFilePath = param.Trim();
                }

                Application.Run(new MainForm());
                GC.KeepAlive(mtx);
            }
        }
        #endregion
    }
}
