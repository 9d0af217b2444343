using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bll.MeterCfg;
using Bll.ProjectCfg;
using Model.DB;
using Model.DB.ProjectCfg;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// History collection: the user checks meters of the group and a time range; each meter's
    /// read settings (ReadHis) and its selected state (ProjectDB) are written, then the collector
    /// is started in history mode on the group.
    /// </summary>
    public class FrmGetHisData : Form
    {
        private readonly ModProjectMain m_Project;
        private readonly AppPara m_App = new AppPara();
        private readonly List<ModReadHis> list;
        private readonly ListView RecList = new ListView();
        private readonly DateTimePicker dtStart = new DateTimePicker();
        private readonly DateTimePicker dtEnd = new DateTimePicker();

        public FrmGetHisData(MainForm main, ModProjectMain project, DataTable recList)
        {
            m_Project = project;
            Text = "历史数据采集";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 330);
            RecList.SetBounds(12, 12, 396, 200);
            RecList.View = View.Details;
            RecList.CheckBoxes = true;
            RecList.FullRowSelect = true;
            RecList.Columns.Add("仪表名称", 160);
            RecList.Columns.Add("通讯方式", 220);
            foreach (DateTimePicker picker in new[] { dtStart, dtEnd })
            {
                picker.Format = DateTimePickerFormat.Custom;
                picker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
                picker.Width = 160;
            }
            dtStart.Location = new Point(90, 222);
            dtEnd.Location = new Point(90, 252);
            dtStart.Value = DateTime.Now.Date.AddDays(-1);
            dtEnd.Value = DateTime.Now;
            Button btnRead = new Button { Text = "启动", Location = new Point(252, 292) };
            Button btnClose = new Button { Text = "取消", Location = new Point(333, 292), DialogResult = DialogResult.Cancel };
            btnRead.Click += btnRead_Click;
            Controls.AddRange(new Control[] { RecList, new Label { Text = "起始时间", Location = new Point(12, 226), AutoSize = true }, dtStart,
                new Label { Text = "结束时间", Location = new Point(12, 256), AutoSize = true }, dtEnd, btnRead, btnClose });
            CancelButton = btnClose;
            list = BllReadHis.Instance().ListReadInfo(HIS_DB.ACCESS_DB_DEFCONN + project.ShmPath, recList);
            InitList(recList);
        }

        /// <summary>Lists the meters whose configuration database exists, with their communication kind.</summary>
        private void InitList(DataTable dt)
        {
            if (dt == null)
            {
                return;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string name = dt.Rows[i]["DBName"].ToString();
                string meterConfig = m_Project.ShmPath + "\\" + name + HIS_DB.METER_CONFIG_PATH;
                if (!File.Exists(meterConfig))
                {
                    continue;
                }
                int comType = BllMeterInfo.Instance().GetMeterComType(HIS_DB.ACCESS_DB_DEFCONN + meterConfig, name);
                ListViewItem item = new ListViewItem(new[] { name, comType == 0 ? "串口" : comType == 1 ? "以太网" : "未设置通讯" });
                // Row of the meter in dt and in list.
                item.Tag = i;
                RecList.Items.Add(item);
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (RecList.CheckedItems.Count < 1)
            {
                MessageBox.Show("请选择仪表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (dtStart.Value >= dtEnd.Value)
            {
                MessageBox.Show("起始时间不能大于结束时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string projectDB = HIS_DB.ACCESS_DB_DEFCONN + m_Project.ShmPath + HIS_DB.PROJECT_CONFIG_PATH;
            if (!File.Exists(m_Project.ShmPath + HIS_DB.PROJECT_CONFIG_PATH))
            {
                MessageBox.Show("仪表组配置数据库不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataTable rec = BllProjectDB.Instance().GetSelectList(projectDB, 0, "", "ProjectMainId=" + m_Project.Id, "");
            foreach (ListViewItem item in RecList.Items)
            {
                ModReadHis readHis = list[(int)item.Tag];
                bool exists = BllReadHis.Instance().IsExsitRecord(projectDB, (int)rec.Rows[(int)item.Tag]["Id"]);
                readHis.RecID = (int)rec.Rows[(int)item.Tag]["Id"];
                if (item.Checked)
                {
                    // Read again from the start: no progress, no channel done yet; a history read
                    // (not real time) of the meter's channels, in windows of the configuration's
                    // ReadCycle minutes.
                    readHis.ReadState = 0;
                    readHis.Percent = 0;
                    readHis.CurrentChl = 0;
                    readHis.ReadRealDataState = 0;
                    readHis.ChNumber = BllMeterInfo.Instance().GetAINum(HIS_DB.ACCESS_DB_DEFCONN + m_Project.ShmPath + "\\" + item.Text + HIS_DB.METER_CONFIG_PATH, item.Text);
                    readHis.ReadCycle = General.XMLConfig.Instance.commPara.readCycle;
                    readHis.StartTime = dtStart.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    readHis.EndTime = dtEnd.Value.ToString("yyyy-MM-dd HH:mm:ss");
                }
                if (exists)
                {
                    BllReadHis.Instance().Update(projectDB, readHis);
                }
                else
                {
                    BllReadHis.Instance().Add(projectDB, readHis);
                }
                BllProjectDB.Instance().updateProDBState(projectDB, item.Text, item.Checked ? 1 : 0);
            }
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    if (p.ProcessName == StartExe.InfoExe || p.ProcessName == StartExe.RTexe)
                    {
                        MessageBox.Show("采集软件已经运行,请稍候再试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
            try
            {
                Close();
                Process.Start(new ProcessStartInfo(Path.Combine(m_App.DirectoryPath, StartExe.InfoExe + ".exe"),
                    "\"" + m_Project.ShmPath + "," + m_App.DirectoryPath + ",HIS," + System.Globalization.CultureInfo.CurrentUICulture.Name + "\""));
            }
            catch (Exception)
            {
                MessageBox.Show("读取程序不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
