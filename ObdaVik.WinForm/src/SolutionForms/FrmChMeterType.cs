using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Model.DB;
using Model.DB.Structure;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// The meters of the 1000 series answer the model query alike: the user picks the found
    /// meter's model among the 1000 models of the model table (RecInfo of HisConfig.mdb).
    /// </summary>
    public class FrmChMeterType : Form
    {
        private readonly ComboBox cmbType = new ComboBox();

        public FrmChMeterType(string type, List<SearchMeter> searchMeterList, int index)
        {
            Text = "仪表型号";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(280, 90);
            cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbType.SetBounds(80, 15, 185, 21);
            DataTable models = Bll.HisCfg.BllRecInfo.Instance().GetSelectList(HIS_DB.GetHisSqlConn(), 0, "Name", "", "Id");
            foreach (DataRow dr in models.Rows)
            {
                string name = dr["Name"].ToString();
                if (name.Contains("1000") && !cmbType.Items.Contains(name))
                {
                    cmbType.Items.Add(name);
                }
            }
            if (!cmbType.Items.Contains(type))
            {
                cmbType.Items.Insert(0, type);
            }
            cmbType.SelectedItem = type;
            Button ok = new Button { Text = "确定", Location = new Point(109, 52), DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "取消", Location = new Point(190, 52), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => searchMeterList[index].MeterType = cmbType.SelectedItem.ToString();
            Controls.AddRange(new Control[] { new Label { Text = "仪表型号", Location = new Point(12, 18), AutoSize = true }, cmbType, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
