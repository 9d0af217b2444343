/*
 * Starts the real-time curve viewer by rebuilding one comma-separated argument string and reading
 * the project path, startup path, read mode and UI culture from it. It then loads meters from the
 * database and builds routes from them. Communication is initialised and started only when meters
 * load and routing succeeds, and then the RealDataCurve form runs with the meter list. An empty
 * meter list or a failed route build stops with a localized message. Any exception, including one
 * raised by too few comma fields, is shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Threading;
using Manager;
using Bll;
using Bll.ProjectCfg;
using Model.DB;
using General;

namespace AlroRex
{
    static class Program
    {
        public static string ProPath = "";
        public static string StartUp = "";
        public static string Language = "";
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            try
            {
                //传入多语言文件路径
                string argString = "";
                System.Resources.ResourceManager rm = null;
                int value = 0;
                // Arguments are joined with single spaces so a path the shell split at spaces is
                // whole again, then fields are taken by comma: args "C:\My" and
                // "Dir,D:\S,RT,en-US" give ProPath "C:\My Dir", StartUp "D:\S", ReadType 1 and
                // Language "en-US".
                if (args.Length > 0)
                {
                    for (int i = 0; i < args.Length; i++)
                    {
                        argString += args[i].ToString();
                        if (i < args.Length - 1)
                        {
                            argString += " ";
                        }
                    }
                    ProPath = argString.Split(',')[0];//启动路径
                    StartUp = argString.Split(',')[1];//路径
                    // A third field other than RT or HIS leaves HIS_DB.ReadType unchanged.
                    if (argString.Split(',')[2] == "RT")
                    {
                        HIS_DB.ReadType = 1;
                    }
                    else if (argString.Split(',')[2] == "HIS")
                    {
                        HIS_DB.ReadType = 0;
                    }
                    
                    Language = argString.Split(',')[3];//语言
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(Language);

                    rm = new ResourceManager(typeof(RealDataCurve));
                }

                string hisPathString = StartUp + HIS_DB.DB_TP_PATH + HIS_DB.HIS_CONFIG_PATH;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                if (ProPath != "")
                {
                   
                    MeterManager.Instance.MeterList.Clear();

                    if (XMLConfig.Instance.controlerPara.RTCommEnable != 0)
                    {
                        XMLConfig.Instance.sendInterval = BllReadRealTask.Instance().GetReadRealInter(HIS_DB.GetSqlConn(ProPath) + HIS_DB.PROJECT_CONFIG_PATH);
                    }

                    MeterManager.Instance.ReadAllMetersFromDB(StartUp, hisPathString, ProPath);

                    if (MeterManager.Instance.MeterList.Count == 0)
                    {
                        MessageBox.Show(rm.GetString("MsgSelect"), rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // value starts at 0; the route build sets 1 or 2 for the two stop messages
                    // below, and any other value continues.
                    RouteManager.Instance.CreateRouteList(MeterManager.Instance.MeterList, ref value);

                    if (value == 1)
                    {
                        MessageBox.Show(rm.GetString("MsgConf"), rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (value == 2)
                    {
                        MessageBox.Show(rm.GetString("MsgAddr"), rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    DeviceService.CommProcManager.Instance.Init(RouteManager.Instance.RouteList);

                    // Each meter overwrites sendInterval while HISCommEnable is nonzero, so the
                    // last meter's DefSample replaces the interval read earlier; meters sampling
                    // 5, 10 and 30 leave it at 30.
                    for (int i = 0; i < MeterManager.Instance.MeterList.Count; i++)
                    {
                        if (XMLConfig.Instance.controlerPara.HISCommEnable != 0)
                        {
                            XMLConfig.Instance.sendInterval = ((CommDevice)MeterManager.Instance.MeterList[i]).viewModMeterInfo.DefSample;
                        }
                    }

                    // The message box is modal, so communication starts only after it is closed,
                    // with Init already given the route list.
                    MessageBox.Show(rm.GetString("MsgSleep"), rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    DeviceService.CommProcManager.Instance.StartComm();
                    // Application.Run blocks until the form closes.
                    Application.Run(new RealDataCurve(MeterManager.Instance.MeterList, Language));
                    
                }
                else
                {
                    // With no arguments rm is still null, so a resource manager is made here under
                    // the unchanged UI culture.
                    MessageBox.Show((rm ?? new ResourceManager(typeof(RealDataCurve))).GetString("String1"));
                }

            }
            catch (Exception error)
            {
                MessageBox.Show(error.ToString());
            }

        }

    }
}
