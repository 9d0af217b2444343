using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Model.DB;
using Model.DB.Meter;
using Model.DB.MeterCfg;
using UIManage;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// Saves the compare set under a name as a display group of the group (MeGroupMain with its
    /// files in MeGroupDataMain and their channels in MeGroupDtl), for the Group list to open.
    /// </summary>
    public class SaveGroup : Form
    {
        private readonly List<MulRect> m_ListMulRect;
        private readonly MulInfo m_MulInfo;
        private readonly TextBox txtName = new TextBox();

        public SaveGroup(List<MulRect> listMulRect, MulInfo mulInfo)
        {
            m_ListMulRect = listMulRect;
            m_MulInfo = mulInfo;
            Text = "保存显示组";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 90);
            txtName.SetBounds(70, 15, 245, 21);
            txtName.MaxLength = 50;
            Button ok = new Button { Text = "保存", Location = new Point(159, 52) };
            Button cancel = new Button { Text = "取消", Location = new Point(240, 52), DialogResult = DialogResult.Cancel };
            ok.Click += btnSave_Click;
            Controls.AddRange(new Control[] { new Label { Text = "组名称", Location = new Point(12, 18), AutoSize = true }, txtName, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0 || m_ListMulRect.Count == 0)
            {
                MessageBox.Show(name.Length == 0 ? "组名称不能为空！" : "请添加对比信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string conn = HIS_DB.ACCESS_DB_DEFCONN + m_ListMulRect[0].MeDataMain.ProPath + HIS_DB.PROJECT_CONFIG_PATH;
            if (Dal.MeterCfg.DalMeGroupMain.Instance().IsExist(conn, name))
            {
                MessageBox.Show("该组名称已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ModMeGroupMain group = new ModMeGroupMain { GroupName = name, SpanTime = m_MulInfo.TimeSpan, IntervalMult = m_MulInfo.IntervalTime, ShowYModel = Globle._ShowModel };
            if (!Dal.MeterCfg.DalMeGroupMain.Instance().Add(conn, group))
            {
                MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            group.Id = Dal.MeterCfg.DalMeGroupMain.Instance().GetMaxID(conn);
            foreach (MulRect rect in m_ListMulRect)
            {
                ViewMeDataMain main = rect.MeDataMain;
                ModMeGroupDataMain data = new ModMeGroupDataMain
                {
                    GroupMainId = group.Id, MeDataMainId = main.Id, RecordName = main.RecordName, SchBeginTime = main.SchBeginTime,
                    SchEndTime = main.SchEndTime, MeDataCfgMainId = main.MeDataCfgMainId, ProPath = main.ProPath, RecName = main.RecName,
                    DBAbsPath = string.IsNullOrEmpty(main.DBAbsPath) ? main.RectPath + main.DBDiscPath : main.DBAbsPath,
                    TableName = main.TableName, IntervalTime = m_MulInfo.IntervalTime, IntervalTimeTypeId = m_MulInfo.IntervalTimeTypeId
                };
                Bll.MeterCfg.BllMeGroupDataMain.Instance().Add(conn, data);
                int dataId = Bll.MeterCfg.BllMeGroupDataMain.Instance().GetMaxID(conn);
                foreach (ModMeGroupDtl dtl in rect.RectInfoList)
                {
                    dtl.GroupMainId = group.Id;
                    dtl.MeGroupDataMainID = dataId;
                    Dal.MeterCfg.DalMeGroupDtl.Instance().Add(conn, dtl);
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
