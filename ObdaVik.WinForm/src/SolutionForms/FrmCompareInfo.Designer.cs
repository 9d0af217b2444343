namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmCompareInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.MeDataMainView = new System.Windows.Forms.ListView();
            this.dtSchStart = new System.Windows.Forms.DateTimePicker();
            this.lblSchStartTime = new System.Windows.Forms.Label();
            this.GroupChInfo = new System.Windows.Forms.GroupBox();
            this.ChCfgListView = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmbTimeSpan = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblViewSpace = new System.Windows.Forms.Label();
            this.cmbSpanUnit = new System.Windows.Forms.ComboBox();
            this.txtSpaceValue = new System.Windows.Forms.TextBox();
            this.groupBox4.SuspendLayout();
            this.GroupChInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.MeDataMainView);
            this.groupBox4.Location = new System.Drawing.Point(12, 41);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(766, 171);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "对比信息：";
            // 
            // MeDataMainView
            // 
            this.MeDataMainView.FullRowSelect = true;
            this.MeDataMainView.GridLines = true;
            this.MeDataMainView.HideSelection = false;
            this.MeDataMainView.Location = new System.Drawing.Point(13, 17);
            this.MeDataMainView.MultiSelect = false;
            this.MeDataMainView.Name = "MeDataMainView";
            this.MeDataMainView.Size = new System.Drawing.Size(741, 148);
            this.MeDataMainView.TabIndex = 7;
            this.MeDataMainView.UseCompatibleStateImageBehavior = false;
            this.MeDataMainView.View = System.Windows.Forms.View.Details;
            this.MeDataMainView.Click += new System.EventHandler(this.MeDataMainView_Click);
            // 
            // dtSchStart
            // 
            this.dtSchStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtSchStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSchStart.Location = new System.Drawing.Point(574, 13);
            this.dtSchStart.Name = "dtSchStart";
            this.dtSchStart.Size = new System.Drawing.Size(152, 21);
            this.dtSchStart.TabIndex = 6;
            this.dtSchStart.Visible = false;
            this.dtSchStart.ValueChanged += new System.EventHandler(this.dtSchStart_ValueChanged);
            // 
            // lblSchStartTime
            // 
            this.lblSchStartTime.AutoSize = true;
            this.lblSchStartTime.Location = new System.Drawing.Point(689, 16);
            this.lblSchStartTime.Name = "lblSchStartTime";
            this.lblSchStartTime.Size = new System.Drawing.Size(77, 12);
            this.lblSchStartTime.TabIndex = 31;
            this.lblSchStartTime.Text = "浏览启始时间";
            this.lblSchStartTime.Visible = false;
            // 
            // GroupChInfo
            // 
            this.GroupChInfo.Controls.Add(this.ChCfgListView);
            this.GroupChInfo.Location = new System.Drawing.Point(12, 221);
            this.GroupChInfo.Name = "GroupChInfo";
            this.GroupChInfo.Size = new System.Drawing.Size(766, 214);
            this.GroupChInfo.TabIndex = 7;
            this.GroupChInfo.TabStop = false;
            this.GroupChInfo.Text = "通道信息：";
            // 
            // ChCfgListView
            // 
            this.ChCfgListView.FullRowSelect = true;
            this.ChCfgListView.GridLines = true;
            this.ChCfgListView.HideSelection = false;
            this.ChCfgListView.Location = new System.Drawing.Point(13, 19);
            this.ChCfgListView.Name = "ChCfgListView";
            this.ChCfgListView.Size = new System.Drawing.Size(741, 188);
            this.ChCfgListView.TabIndex = 8;
            this.ChCfgListView.UseCompatibleStateImageBehavior = false;
            this.ChCfgListView.View = System.Windows.Forms.View.Details;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 30;
            this.label1.Text = "对比时间跨度";
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(243, 444);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 0;
            this.btnView.Text = "查看";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(459, 444);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(351, 444);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cmbTimeSpan
            // 
            this.cmbTimeSpan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeSpan.FormattingEnabled = true;
            this.cmbTimeSpan.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24"});
            this.cmbTimeSpan.Location = new System.Drawing.Point(97, 13);
            this.cmbTimeSpan.Name = "cmbTimeSpan";
            this.cmbTimeSpan.Size = new System.Drawing.Size(85, 20);
            this.cmbTimeSpan.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(197, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 38;
            this.label3.Text = "小时";
            // 
            // lblViewSpace
            // 
            this.lblViewSpace.AutoSize = true;
            this.lblViewSpace.Location = new System.Drawing.Point(275, 16);
            this.lblViewSpace.Name = "lblViewSpace";
            this.lblViewSpace.Size = new System.Drawing.Size(77, 12);
            this.lblViewSpace.TabIndex = 39;
            this.lblViewSpace.Text = "数据显示间隔";
            // 
            // cmbSpanUnit
            // 
            this.cmbSpanUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpanUnit.FormattingEnabled = true;
            this.cmbSpanUnit.Items.AddRange(new object[] {
            "秒",
            "分钟"});
            this.cmbSpanUnit.Location = new System.Drawing.Point(438, 13);
            this.cmbSpanUnit.Name = "cmbSpanUnit";
            this.cmbSpanUnit.Size = new System.Drawing.Size(59, 20);
            this.cmbSpanUnit.TabIndex = 5;
            // 
            // txtSpaceValue
            // 
            this.txtSpaceValue.Location = new System.Drawing.Point(361, 13);
            this.txtSpaceValue.Name = "txtSpaceValue";
            this.txtSpaceValue.Size = new System.Drawing.Size(61, 21);
            this.txtSpaceValue.TabIndex = 4;
            this.txtSpaceValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpaceValue_KeyPress);
            this.txtSpaceValue.Leave += new System.EventHandler(this.txtSpaceValue_Leave);
            // 
            // FrmCompareInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 479);
            this.Controls.Add(this.dtSchStart);
            this.Controls.Add(this.lblSchStartTime);
            this.Controls.Add(this.txtSpaceValue);
            this.Controls.Add(this.cmbSpanUnit);
            this.Controls.Add(this.GroupChInfo);
            this.Controls.Add(this.lblViewSpace);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbTimeSpan);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCompareInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "对比信息表";
            this.Activated += new System.EventHandler(this.FrmCompareInfo_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCompareInfo_FormClosing);
            this.Load += new System.EventHandler(this.FrmCompareInfo_Load);
            this.groupBox4.ResumeLayout(false);
            this.GroupChInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListView MeDataMainView;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cmbTimeSpan;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox GroupChInfo;
        private System.Windows.Forms.ListView ChCfgListView;
        private System.Windows.Forms.Label lblSchStartTime;
        private System.Windows.Forms.DateTimePicker dtSchStart;
        private System.Windows.Forms.Label lblViewSpace;
        private System.Windows.Forms.ComboBox cmbSpanUnit;
        private System.Windows.Forms.TextBox txtSpaceValue;

    }
}
