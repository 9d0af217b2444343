using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Bll.ProjectCfg;
using Model.DB;
using Model.DB.ProjectCfg;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// Channel settings of a Modbus meter's real-time read (OemCfgInfo of ProjectConfig.mdb):
    /// tag, unit, description, range and decimals of each of its analog (type 0) or on/off
    /// (type 1) channels.
    /// </summary>
    public class FrmOemCfg : Form
    {
        private readonly FrmGetRealData m_Form;
        private readonly int m_RecId;
        private readonly int m_Count;
        private readonly int m_Type;
        private readonly string m_Conn;
        private readonly DataGridView grid = new DataGridView();

        public FrmOemCfg(FrmGetRealData form, int recId, int count, string recName, string proPath, int type)
        {
            m_Form = form;
            m_RecId = recId;
            m_Count = count;
            m_Type = type;
            m_Conn = HIS_DB.ACCESS_DB_DEFCONN + proPath + HIS_DB.PROJECT_CONFIG_PATH;
            Text = recName + (type == 0 ? " 模拟量通道设置" : " 开关量通道设置");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 360);
            grid.SetBounds(12, 12, 536, 300);
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string column in new[] { "通道", "位号", "单位", "描述", "量程下限", "量程上限", "小数位数" })
            {
                grid.Columns.Add(column, column);
            }
            grid.Columns[0].ReadOnly = true;
            Dictionary<int, ModOemCfgInfo> saved = BlloemCfgDll.Instance().GetList(m_Conn, recId, type);
            for (int i = 1; i <= count; i++)
            {
                ModOemCfgInfo info;
                if (saved.TryGetValue(i, out info))
                {
                    grid.Rows.Add(i, info.Tag, info.Unit, info.Desc, info.RangeL, info.RangeH, info.Decimals);
                }
                else
                {
                    grid.Rows.Add(i, "Tag" + i, "Unit" + i, "Desc" + i, 0, type == 0 ? 100 : 1, 0);
                }
            }
            Button ok = new Button { Text = "确定", Location = new Point(392, 324) };
            Button cancel = new Button { Text = "取消", Location = new Point(473, 324), DialogResult = DialogResult.Cancel };
            ok.Click += btnOK_Click;
            Controls.AddRange(new Control[] { grid, ok, cancel });
            CancelButton = cancel;
        }

        /// <summary>Saves every row; a range or decimals that is not a number keeps the dialog open.</summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Dictionary<int, ModOemCfgInfo> list = new Dictionary<int, ModOemCfgInfo>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                float low, high;
                int decimals;
                if (!float.TryParse(Convert.ToString(row.Cells[4].Value), out low) || !float.TryParse(Convert.ToString(row.Cells[5].Value), out high)
                    || !int.TryParse(Convert.ToString(row.Cells[6].Value), out decimals))
                {
                    MessageBox.Show("通道" + row.Cells[0].Value + "的量程或小数位数有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                int channel = (int)row.Cells[0].Value;
                list[channel] = new ModOemCfgInfo
                {
                    RecId = m_RecId, Type = m_Type, ChanelNumber = channel, Tag = Convert.ToString(row.Cells[1].Value),
                    Unit = Convert.ToString(row.Cells[2].Value), Desc = Convert.ToString(row.Cells[3].Value),
                    RangeL = low, RangeH = high, Decimals = decimals
                };
            }
            if (BlloemCfgDll.Instance().AddOemCfg(m_Conn, list, m_RecId, m_Count, m_Type))
            {
                m_Form.modlist = list;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("设置失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
