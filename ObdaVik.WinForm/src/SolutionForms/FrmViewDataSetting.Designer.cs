namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmViewDataSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupTime = new System.Windows.Forms.GroupBox();
            this.trackBarEndTime = new System.Windows.Forms.TrackBar();
            this.trackBarStartTime = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.txtRecordSpan = new System.Windows.Forms.TextBox();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbendStart = new System.Windows.Forms.Label();
            this.lbstart = new System.Windows.Forms.Label();
            this.GroupShowMode = new System.Windows.Forms.GroupBox();
            this.rdoOnePage = new System.Windows.Forms.RadioButton();
            this.rdoMulPage = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupShowStyle = new System.Windows.Forms.GroupBox();
            this.rdoDef = new System.Windows.Forms.RadioButton();
            this.rdoDesc = new System.Windows.Forms.RadioButton();
            this.rdoTag = new System.Windows.Forms.RadioButton();
            this.rdoUnit = new System.Windows.Forms.RadioButton();
            this.chbTime = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblFileTime = new System.Windows.Forms.Label();
            this.txtPageCount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStartTime)).BeginInit();
            this.GroupShowMode.SuspendLayout();
            this.groupShowStyle.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupTime
            // 
            this.groupTime.Controls.Add(this.label3);
            this.groupTime.Controls.Add(this.txtPageCount);
            this.groupTime.Controls.Add(this.trackBarEndTime);
            this.groupTime.Controls.Add(this.trackBarStartTime);
            this.groupTime.Controls.Add(this.label2);
            this.groupTime.Controls.Add(this.dtEndTime);
            this.groupTime.Controls.Add(this.dtStartTime);
            this.groupTime.Controls.Add(this.txtRecordSpan);
            this.groupTime.Controls.Add(this.dtEndDate);
            this.groupTime.Controls.Add(this.label1);
            this.groupTime.Controls.Add(this.dtStartDate);
            this.groupTime.Controls.Add(this.lbendStart);
            this.groupTime.Controls.Add(this.lbstart);
            this.groupTime.Location = new System.Drawing.Point(8, 87);
            this.groupTime.Name = "groupTime";
            this.groupTime.Size = new System.Drawing.Size(329, 260);
            this.groupTime.TabIndex = 100;
            this.groupTime.TabStop = false;
            this.groupTime.Text = "浏览时间";
            // 
            // trackBarEndTime
            // 
            this.trackBarEndTime.Location = new System.Drawing.Point(88, 118);
            this.trackBarEndTime.Name = "trackBarEndTime";
            this.trackBarEndTime.Size = new System.Drawing.Size(203, 45);
            this.trackBarEndTime.TabIndex = 9;
            this.trackBarEndTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarEndTime.ValueChanged += new System.EventHandler(this.trackBarEndTime_ValueChanged);
            // 
            // trackBarStartTime
            // 
            this.trackBarStartTime.Location = new System.Drawing.Point(88, 44);
            this.trackBarStartTime.Name = "trackBarStartTime";
            this.trackBarStartTime.Size = new System.Drawing.Size(203, 45);
            this.trackBarStartTime.TabIndex = 6;
            this.trackBarStartTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarStartTime.ValueChanged += new System.EventHandler(this.trackBarStartTime_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(172, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 45;
            this.label2.Text = "个记录间隔";
            // 
            // dtEndTime
            // 
            this.dtEndTime.CustomFormat = "HH:mm:ss";
            this.dtEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndTime.Location = new System.Drawing.Point(202, 90);
            this.dtEndTime.Name = "dtEndTime";
            this.dtEndTime.ShowUpDown = true;
            this.dtEndTime.Size = new System.Drawing.Size(80, 21);
            this.dtEndTime.TabIndex = 8;
            this.dtEndTime.ValueChanged += new System.EventHandler(this.dtEndTime_ValueChanged);
            // 
            // dtStartTime
            // 
            this.dtStartTime.CustomFormat = "HH:mm:ss";
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new System.Drawing.Point(202, 18);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(80, 21);
            this.dtStartTime.TabIndex = 5;
            this.dtStartTime.ValueChanged += new System.EventHandler(this.dtStartTime_ValueChanged);
            // 
            // txtRecordSpan
            // 
            this.txtRecordSpan.Location = new System.Drawing.Point(97, 167);
            this.txtRecordSpan.Name = "txtRecordSpan";
            this.txtRecordSpan.Size = new System.Drawing.Size(59, 21);
            this.txtRecordSpan.TabIndex = 10;
            this.txtRecordSpan.Text = "1";
            this.txtRecordSpan.Leave += new System.EventHandler(this.txtRecordSpan_Leave);
            // 
            // dtEndDate
            // 
            this.dtEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtEndDate.Enabled = false;
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDate.Location = new System.Drawing.Point(97, 90);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(99, 21);
            this.dtEndDate.TabIndex = 7;
            this.dtEndDate.ValueChanged += new System.EventHandler(this.dtEndDate_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 170);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 43;
            this.label1.Text = "显示间隔";
            // 
            // dtStartDate
            // 
            this.dtStartDate.AllowDrop = true;
            this.dtStartDate.CustomFormat = "yyyy-MM-dd";
            this.dtStartDate.Enabled = false;
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(97, 17);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(99, 21);
            this.dtStartDate.TabIndex = 4;
            this.dtStartDate.ValueChanged += new System.EventHandler(this.dtStartDate_ValueChanged);
            // 
            // lbendStart
            // 
            this.lbendStart.AutoSize = true;
            this.lbendStart.Location = new System.Drawing.Point(22, 94);
            this.lbendStart.Name = "lbendStart";
            this.lbendStart.Size = new System.Drawing.Size(53, 12);
            this.lbendStart.TabIndex = 1;
            this.lbendStart.Text = "结束时间";
            // 
            // lbstart
            // 
            this.lbstart.AutoSize = true;
            this.lbstart.Location = new System.Drawing.Point(22, 23);
            this.lbstart.Name = "lbstart";
            this.lbstart.Size = new System.Drawing.Size(53, 12);
            this.lbstart.TabIndex = 0;
            this.lbstart.Text = "起始时间";
            // 
            // GroupShowMode
            // 
            this.GroupShowMode.Controls.Add(this.rdoOnePage);
            this.GroupShowMode.Controls.Add(this.rdoMulPage);
            this.GroupShowMode.Location = new System.Drawing.Point(12, 409);
            this.GroupShowMode.Name = "GroupShowMode";
            this.GroupShowMode.Size = new System.Drawing.Size(10, 10);
            this.GroupShowMode.TabIndex = 1;
            this.GroupShowMode.TabStop = false;
            this.GroupShowMode.Text = "查看模式：";
            this.GroupShowMode.Visible = false;
            // 
            // rdoOnePage
            // 
            this.rdoOnePage.AutoSize = true;
            this.rdoOnePage.Location = new System.Drawing.Point(193, 21);
            this.rdoOnePage.Name = "rdoOnePage";
            this.rdoOnePage.Size = new System.Drawing.Size(71, 16);
            this.rdoOnePage.TabIndex = 1;
            this.rdoOnePage.Text = "一屏显示";
            this.rdoOnePage.UseVisualStyleBackColor = true;
            this.rdoOnePage.Visible = false;
            // 
            // rdoMulPage
            // 
            this.rdoMulPage.AutoSize = true;
            this.rdoMulPage.Checked = true;
            this.rdoMulPage.Location = new System.Drawing.Point(41, 21);
            this.rdoMulPage.Name = "rdoMulPage";
            this.rdoMulPage.Size = new System.Drawing.Size(71, 16);
            this.rdoMulPage.TabIndex = 0;
            this.rdoMulPage.TabStop = true;
            this.rdoMulPage.Text = "分页显示";
            this.rdoMulPage.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(170, 409);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(259, 407);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupShowStyle
            // 
            this.groupShowStyle.Controls.Add(this.rdoDef);
            this.groupShowStyle.Controls.Add(this.rdoDesc);
            this.groupShowStyle.Controls.Add(this.rdoTag);
            this.groupShowStyle.Location = new System.Drawing.Point(8, 353);
            this.groupShowStyle.Name = "groupShowStyle";
            this.groupShowStyle.Size = new System.Drawing.Size(329, 44);
            this.groupShowStyle.TabIndex = 11;
            this.groupShowStyle.TabStop = false;
            this.groupShowStyle.Text = "通道显示名称：";
            // 
            // rdoDef
            // 
            this.rdoDef.AutoSize = true;
            this.rdoDef.Location = new System.Drawing.Point(222, 20);
            this.rdoDef.Name = "rdoDef";
            this.rdoDef.Size = new System.Drawing.Size(83, 16);
            this.rdoDef.TabIndex = 14;
            this.rdoDef.Text = "用户自定义";
            this.rdoDef.UseVisualStyleBackColor = true;
            // 
            // rdoDesc
            // 
            this.rdoDesc.AutoSize = true;
            this.rdoDesc.Location = new System.Drawing.Point(121, 20);
            this.rdoDesc.Name = "rdoDesc";
            this.rdoDesc.Size = new System.Drawing.Size(47, 16);
            this.rdoDesc.TabIndex = 13;
            this.rdoDesc.Text = "描述";
            this.rdoDesc.UseVisualStyleBackColor = true;
            // 
            // rdoTag
            // 
            this.rdoTag.AutoSize = true;
            this.rdoTag.Checked = true;
            this.rdoTag.Location = new System.Drawing.Point(24, 20);
            this.rdoTag.Name = "rdoTag";
            this.rdoTag.Size = new System.Drawing.Size(47, 16);
            this.rdoTag.TabIndex = 12;
            this.rdoTag.TabStop = true;
            this.rdoTag.Text = "位号";
            this.rdoTag.UseVisualStyleBackColor = true;
            // 
            // rdoUnit
            // 
            this.rdoUnit.AutoSize = true;
            this.rdoUnit.Location = new System.Drawing.Point(12, 425);
            this.rdoUnit.Name = "rdoUnit";
            this.rdoUnit.Size = new System.Drawing.Size(47, 16);
            this.rdoUnit.TabIndex = 200;
            this.rdoUnit.Text = "单位";
            this.rdoUnit.UseVisualStyleBackColor = true;
            this.rdoUnit.Visible = false;
            // 
            // chbTime
            // 
            this.chbTime.AutoSize = true;
            this.chbTime.Location = new System.Drawing.Point(12, 70);
            this.chbTime.Name = "chbTime";
            this.chbTime.Size = new System.Drawing.Size(72, 16);
            this.chbTime.TabIndex = 2;
            this.chbTime.Text = "浏览设置";
            this.chbTime.UseVisualStyleBackColor = true;
            this.chbTime.Visible = false;
            this.chbTime.CheckedChanged += new System.EventHandler(this.chbTime_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblFileTime);
            this.groupBox1.Location = new System.Drawing.Point(8, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(329, 49);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "文件有效时间：";
            // 
            // lblFileTime
            // 
            this.lblFileTime.AutoSize = true;
            this.lblFileTime.Location = new System.Drawing.Point(22, 23);
            this.lblFileTime.Name = "lblFileTime";
            this.lblFileTime.Size = new System.Drawing.Size(41, 12);
            this.lblFileTime.TabIndex = 1;
            this.lblFileTime.Text = "label1";
            // 
            // txtPageCount
            // 
            this.txtPageCount.Location = new System.Drawing.Point(97, 211);
            this.txtPageCount.Name = "txtPageCount";
            this.txtPageCount.Size = new System.Drawing.Size(59, 21);
            this.txtPageCount.TabIndex = 47;
            this.txtPageCount.Text = "3600";
            this.txtPageCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageCount_KeyPress);
            this.txtPageCount.Leave += new System.EventHandler(this.txtPageCount_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 216);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 48;
            this.label3.Text = "每页记录数";
            // 
            // FrmViewDataSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 442);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rdoUnit);
            this.Controls.Add(this.chbTime);
            this.Controls.Add(this.groupShowStyle);
            this.Controls.Add(this.GroupShowMode);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmViewDataSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "浏览选项";
            this.Activated += new System.EventHandler(this.FrmViewDataSetting_Activated);
            this.Load += new System.EventHandler(this.FrmViewDataSetting_Load);
            this.groupTime.ResumeLayout(false);
            this.groupTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStartTime)).EndInit();
            this.GroupShowMode.ResumeLayout(false);
            this.GroupShowMode.PerformLayout();
            this.groupShowStyle.ResumeLayout(false);
            this.groupShowStyle.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Model.DB.MeterCfg.ViewMeDataMain m_mod = null;
        private FrmSingleFileInfoMange m_single = null;
        private FrmCurve m_curve = null;
        public bool boolchbTime = false; //判断是否进行浏览时间筛选
        private System.TimeSpan tsInterval; //AllBeginTime - AllBeginTime.Date
        private System.DateTime date; //记录开始时间
        private System.DateTime endDate;//记录结束时间
        private System.Resources.ResourceManager m_Rm = null;//资源管理
        private System.Windows.Forms.GroupBox groupTime;
        private System.Windows.Forms.Label lbendStart;
        private System.Windows.Forms.Label lbstart;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.GroupBox GroupShowMode;
        private System.Windows.Forms.RadioButton rdoMulPage;
        private System.Windows.Forms.RadioButton rdoOnePage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupShowStyle;
        private System.Windows.Forms.RadioButton rdoDef;
        private System.Windows.Forms.RadioButton rdoUnit;
        private System.Windows.Forms.RadioButton rdoDesc;
        private System.Windows.Forms.RadioButton rdoTag;
        public readonly WaitForm _waitform = new WaitForm();
        private System.Windows.Forms.CheckBox chbTime;
        private System.Windows.Forms.DateTimePicker dtEndTime;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblFileTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRecordSpan;
        private System.Windows.Forms.Label label2;
        private bool ret = false;

        private bool trackRetDate = false;
        private bool trackRetTime = false;


        private int MinCount = 2;//view中最小值
        private System.Windows.Forms.TrackBar trackBarEndTime;
        private System.Windows.Forms.TrackBar trackBarStartTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPageCount;
    }
}
