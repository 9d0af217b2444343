/*
 * Adds a named, time-stamped tag to the meter data drawn on the main form's curve. The
 * constructors fill the date and time pickers from the channel-info time label, the curve's X axis
 * minimum, or a given time. The Leave handlers keep the combined date and time within the first
 * record's AllBeginTime to AllEndTime range and reset out-of-range values to the X axis maximum.
 * OK builds a ModMeDataTag from the pickers, the name and the curve's start and end counts, and
 * inserts it into the meter configuration database under the record's RectPath. It then reloads
 * the tags inside the schedule window and redraws them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZedGraph;
using Bll.MeterCfg;
using Model.DB.MeterCfg;
using UIManage;
using Model.DB;


namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// 标签设定
    /// </summary>
    public class FrmAddLable : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lbLableTime;
        private System.Windows.Forms.Label lbLabel;
        private System.Windows.Forms.DateTimePicker dtLabelDate;
        private System.Windows.Forms.TextBox txtLabelName;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;

        private System.Resources.ResourceManager m_Rm = null;	//资源文件管理变量

        private System.Windows.Forms.DateTimePicker dtLabelTime;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.ComponentModel.IContainer components = null;
        private MainForm mainform = null;
        private AppPara m_AppPara = null;
        /// <summary>
        /// Supplies the record list, main data ids and tag query; ListRect[0] and GetMainID()[0]
        /// are used throughout, so at least one record must be loaded.
        /// </summary>
        private SingleRectManage m_rManage = null;
        /// <summary>
        /// Read once in the constructor; its RectPath locates the meter configuration database for
        /// both the insert and the reload.
        /// </summary>
        private ModMeDataMain MainMod = null;
        #region 释放资源

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbLableTime = new System.Windows.Forms.Label();
            this.lbLabel = new System.Windows.Forms.Label();
            this.dtLabelDate = new System.Windows.Forms.DateTimePicker();
            this.txtLabelName = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dtLabelTime = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbLableTime
            // 
            this.lbLableTime.AutoSize = true;
            this.lbLableTime.Location = new System.Drawing.Point(30, 25);
            this.lbLableTime.Name = "lbLableTime";
            this.lbLableTime.Size = new System.Drawing.Size(53, 12);
            this.lbLableTime.TabIndex = 0;
            this.lbLableTime.Text = "标签时间";
            // 
            // lbLabel
            // 
            this.lbLabel.AutoSize = true;
            this.lbLabel.Location = new System.Drawing.Point(30, 57);
            this.lbLabel.Name = "lbLabel";
            this.lbLabel.Size = new System.Drawing.Size(53, 12);
            this.lbLabel.TabIndex = 1;
            this.lbLabel.Text = "标签名称";
            // 
            // dtLabelDate
            // 
            this.dtLabelDate.CustomFormat = "yyyy-MM-dd";
            this.dtLabelDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtLabelDate.Location = new System.Drawing.Point(96, 22);
            this.dtLabelDate.Name = "dtLabelDate";
            this.dtLabelDate.Size = new System.Drawing.Size(105, 21);
            this.dtLabelDate.TabIndex = 1;
            this.dtLabelDate.ValueChanged += new System.EventHandler(this.dtLabelDate_ValueChanged);
            this.dtLabelDate.Leave += new System.EventHandler(this.dtLabelDate_Leave);
            // 
            // txtLabelName
            // 
            this.txtLabelName.Location = new System.Drawing.Point(96, 51);
            this.txtLabelName.MaxLength = 20;
            this.txtLabelName.Name = "txtLabelName";
            this.txtLabelName.Size = new System.Drawing.Size(216, 21);
            this.txtLabelName.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(126, 78);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(237, 78);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dtLabelTime
            // 
            this.dtLabelTime.CustomFormat = "HH:mm:ss";
            this.dtLabelTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtLabelTime.Location = new System.Drawing.Point(207, 22);
            this.dtLabelTime.Name = "dtLabelTime";
            this.dtLabelTime.ShowUpDown = true;
            this.dtLabelTime.Size = new System.Drawing.Size(105, 21);
            this.dtLabelTime.TabIndex = 2;
            this.dtLabelTime.Leave += new System.EventHandler(this.dtLabelTime_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbLableTime);
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.dtLabelTime);
            this.groupBox1.Controls.Add(this.btnOk);
            this.groupBox1.Controls.Add(this.dtLabelDate);
            this.groupBox1.Controls.Add(this.txtLabelName);
            this.groupBox1.Controls.Add(this.lbLabel);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 112);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "标签设定：";
            // 
            // FrmAddLable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 136);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddLable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加标签";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public FrmAddLable(MainForm mainform, SingleRectManage reMange)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            this.mainform = mainform;
            m_rManage = reMange;
            //装载资源管理器
            m_Rm = new System.Resources.ResourceManager(typeof(FrmAddLable));
            m_AppPara = mainform.g_AppPara;
            MainMod = m_rManage.GetfileConfig();
            // A non-empty time label is parsed as a date; otherwise the start of the curve's X
            // axis is used.
            if (mainform._Curve.frmChinfo.lbTime.Text != "")
            {
                // Formatting to yyyy-MM-dd HH:mm:ss and parsing back drops fractions of a second;
                // both pickers get the full value, and each shows only its date or time part.
                dtLabelDate.Value = Convert.ToDateTime(Convert.ToDateTime(mainform._Curve.frmChinfo.lbTime.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                dtLabelTime.Value = Convert.ToDateTime(Convert.ToDateTime(mainform._Curve.frmChinfo.lbTime.Text).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                // Scale.Min is read as an OLE Automation date, so FromOADate turns it into a
                // DateTime.
                dtLabelDate.Value = Convert.ToDateTime(DateTime.FromOADate(mainform._Curve.myPane.XAxis.Scale.Min).ToString("yyyy-MM-dd HH:mm:ss"));
                dtLabelTime.Value = Convert.ToDateTime(DateTime.FromOADate(mainform._Curve.myPane.XAxis.Scale.Min).ToString("yyyy-MM-dd HH:mm:ss"));//实时曲线Min 与Max不一样
            } LoadResource();

        }
      
        public FrmAddLable(MainForm mainform, SingleRectManage reMange,DateTime dt)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            this.mainform = mainform;
            m_rManage = reMange;
            //装载资源管理器
            m_Rm = new System.Resources.ResourceManager(typeof(FrmAddLable));
            m_AppPara = mainform.g_AppPara;
            MainMod = m_rManage.GetfileConfig();
            // The given time is used unchecked; the range check runs only when a picker loses
            // focus.
            dtLabelDate.Value = dt;
            dtLabelTime.Value = dt;
            LoadResource();
        }
        /// <summary>
        /// 加载表单资源
        /// </summary>
        public void LoadResource()
        {
            lbLableTime.Text = m_Rm.GetString("lbLableTime");
            lbLabel.Text = m_Rm.GetString("lbLabel");
            this.Text = m_Rm.GetString("AddLable");
            btnOk.Text = m_Rm.GetString("btnOk");
            btnClose.Text = m_Rm.GetString("btnClose");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {

                // Takes the day from the date picker and the clock time from the time picker, so
                // each picker contributes only its own part.
                DateTime dt = DateTime.Parse(dtLabelDate.Value.ToString("yyyy-MM-dd") + " " + dtLabelTime.Value.ToString("HH:mm:ss"));
                ModMeDataTag obj = new ModMeDataTag();
                if (txtLabelName.Text == "")
                {
                    MessageBox.Show(m_Rm.GetString("MsgInfo"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Start and end counts are copied from the curve as they stand when OK is pressed.
                obj.StartCount = mainform._Curve.StartCount;
                obj.EndCount = mainform._Curve.endCount;
                obj.TagTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
                obj.TagInfo = txtLabelName.Text;
                obj.MeDataMainId = m_rManage.GetMainID()[0];
                // If Add returns zero or less, no message appears and the dialog stays open.
                if (BllMeDataTag.Instance().Add(HIS_DB.ACCESS_DB_DEFCONN + MainMod.RectPath + HIS_DB.METER_CONFIG_PATH, obj) > 0)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAdd"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Reloads only tags whose TagTime lies within the first record's SchBeginTime
                    // to SchEndTime, inclusive, using Access CDate to compare the stored text as
                    // dates.
                    string sqlstr = "CDate([TagTime])>=CDate('" + m_rManage.ListRect[0].meDataMain.SchBeginTime.ToString("yyyy-MM-dd HH:mm:ss") + "')";
                    sqlstr += "  and CDate([TagTime])<=CDate('" + m_rManage.ListRect[0].meDataMain.SchEndTime.ToString("yyyy-MM-dd HH:mm:ss") + "')";
                    m_rManage.Label = m_rManage.GetDataTag(HIS_DB.ACCESS_DB_DEFCONN + MainMod.RectPath + HIS_DB.METER_CONFIG_PATH, m_rManage.GetMainID()[0], sqlstr);//新增加标签后在再次获取标签数据
                    mainform._Curve.InitTag();
                    // DialogResult is set before Dispose so that a ShowDialog caller sees OK.
                    this.DialogResult = DialogResult.OK;
                    this.Dispose();
                   
                }
                
            }
            catch
            {
                // Any exception, whether from parsing, the insert or the reload, ends in this one
                // message and leaves the form open.
                MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void dtLabelDate_Leave(object sender, EventArgs e)
        {
            DateTime dt = Convert.ToDateTime(dtLabelDate.Value.ToString("yyyy-MM-dd") + " " + dtLabelTime.Value.ToString("HH:mm:ss"));
            // Both ends of the range are inclusive; an out-of-range value resets both pickers to
            // the X axis maximum and returns focus to the date picker.
            if (!(dt >= m_rManage.ListRect[0].meDataMain.AllBeginTime && dt <= m_rManage.ListRect[0].meDataMain.AllEndTime))
            {
                MessageBox.Show(m_Rm.GetString("MsgDate1"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                dtLabelDate.Value = Convert.ToDateTime(DateTime.FromOADate(mainform._Curve.myPane.XAxis.Scale.Max).ToString("yyyy-MM-dd HH:mm:ss"));
                dtLabelTime.Value = Convert.ToDateTime(DateTime.FromOADate(mainform._Curve.myPane.XAxis.Scale.Max).ToString("yyyy-MM-dd HH:mm:ss"));
                dtLabelDate.Focus();
            }
        }

        private void dtLabelTime_Leave(object sender, EventArgs e)
        {
            DateTime dt = Convert.ToDateTime(dtLabelDate.Value.ToString("yyyy-MM-dd") + " " + dtLabelTime.Value.ToString("HH:mm:ss"));
            // Same check as dtLabelDate_Leave, but focus returns to the time picker.
            if (!(dt >= m_rManage.ListRect[0].meDataMain.AllBeginTime && dt <= m_rManage.ListRect[0].meDataMain.AllEndTime))
            {
                MessageBox.Show(m_Rm.GetString("MsgDate1"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                dtLabelDate.Value = Convert.ToDateTime(DateTime.FromOADate(mainform._Curve.myPane.XAxis.Scale.Max).ToString("yyyy-MM-dd HH:mm:ss"));
                dtLabelTime.Value = Convert.ToDateTime(DateTime.FromOADate(mainform._Curve.myPane.XAxis.Scale.Max).ToString("yyyy-MM-dd HH:mm:ss"));
                dtLabelTime.Focus();
            }
        }

        private void dtLabelDate_ValueChanged(object sender, EventArgs e)
        {
           
        }
    }
}
