using System;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Manager;
using Model.DB;

namespace ObdaVik
{
    static class Program
    {
        /// <summary>
        /// Arguments as the real-time program takes them: "proPath,appDir,HIS|Info,culture". HIS
        /// reads history (ReadType 0), Info reads the device information (ReadType 2).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                string[] arg = string.Join(" ", args).Split(',');
                string proPath = arg[0];
                string startUp = arg[1];
                HIS_DB.ReadType = arg[2] == "Info" ? 2 : 0;
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(arg[3]);
                ResourceManager rm = new ResourceManager(typeof(ReadHisData));
                int value = 0;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                MeterManager.Instance.MeterList.Clear();
                MeterManager.Instance.ReadAllMetersFromDB(startUp, startUp + HIS_DB.DB_TP_PATH + HIS_DB.HIS_CONFIG_PATH, proPath);
                if (MeterManager.Instance.MeterList.Count == 0)
                {
                    MessageBox.Show(rm.GetString("MsgSelect"), rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (!RouteManager.Instance.CreateRouteList(MeterManager.Instance.MeterList, ref value))
                {
                    MessageBox.Show(rm.GetString(value == 1 ? "MsgConf" : "MsgAddr"), rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                DeviceService.CommProcManager.Instance.Init(RouteManager.Instance.RouteList);
                DeviceService.CommProcManager.Instance.StartComm();
                Application.Run(new ReadHisData(RouteManager.Instance.RouteList));
            }
            catch (Exception error)
            {
                MessageBox.Show(error.ToString());
            }
        }
    }
}
