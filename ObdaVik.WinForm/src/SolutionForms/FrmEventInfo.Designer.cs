namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmEventInfo
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnQ = new System.Windows.Forms.Button();
            this.GroupEventType = new System.Windows.Forms.GroupBox();
            this.rdoAlarm = new System.Windows.Forms.RadioButton();
            this.rdolog = new System.Windows.Forms.RadioButton();
            this.rdoDrop = new System.Windows.Forms.RadioButton();
            this.GroupRange = new System.Windows.Forms.GroupBox();
            this.trackBarEndTime = new System.Windows.Forms.TrackBar();
            this.trackBarStartTime = new System.Windows.Forms.TrackBar();
            this.dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndTime = new System.Windows.Forms.Label();
            this.lbStartTime = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.GroupEventType.SuspendLayout();
            this.GroupRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStartTime)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(210, 306);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnQ
            // 
            this.btnQ.Location = new System.Drawing.Point(81, 306);
            this.btnQ.Name = "btnQ";
            this.btnQ.Size = new System.Drawing.Size(75, 23);
            this.btnQ.TabIndex = 8;
            this.btnQ.Text = "查询";
            this.btnQ.UseVisualStyleBackColor = true;
            this.btnQ.Click += new System.EventHandler(this.btnQ_Click);
            // 
            // GroupEventType
            // 
            this.GroupEventType.Controls.Add(this.rdoAlarm);
            this.GroupEventType.Controls.Add(this.rdolog);
            this.GroupEventType.Controls.Add(this.rdoDrop);
            this.GroupEventType.Location = new System.Drawing.Point(9, 217);
            this.GroupEventType.Name = "GroupEventType";
            this.GroupEventType.Size = new System.Drawing.Size(337, 55);
            this.GroupEventType.TabIndex = 7;
            this.GroupEventType.TabStop = false;
            this.GroupEventType.Text = "事件类型：";
            // 
            // rdoAlarm
            // 
            this.rdoAlarm.AutoSize = true;
            this.rdoAlarm.Location = new System.Drawing.Point(112, 28);
            this.rdoAlarm.Name = "rdoAlarm";
            this.rdoAlarm.Size = new System.Drawing.Size(71, 16);
            this.rdoAlarm.TabIndex = 4;
            this.rdoAlarm.Text = "报警信息";
            this.rdoAlarm.UseVisualStyleBackColor = true;
            this.rdoAlarm.CheckedChanged += new System.EventHandler(this.rdoAlarm_CheckedChanged);
            // 
            // rdolog
            // 
            this.rdolog.AutoSize = true;
            this.rdolog.Location = new System.Drawing.Point(195, 28);
            this.rdolog.Name = "rdolog";
            this.rdolog.Size = new System.Drawing.Size(71, 16);
            this.rdolog.TabIndex = 3;
            this.rdolog.Text = "日志记录";
            this.rdolog.UseVisualStyleBackColor = true;
            this.rdolog.CheckedChanged += new System.EventHandler(this.rdolog_CheckedChanged);
            // 
            // rdoDrop
            // 
            this.rdoDrop.AutoSize = true;
            this.rdoDrop.Checked = true;
            this.rdoDrop.Location = new System.Drawing.Point(29, 28);
            this.rdoDrop.Name = "rdoDrop";
            this.rdoDrop.Size = new System.Drawing.Size(71, 16);
            this.rdoDrop.TabIndex = 2;
            this.rdoDrop.TabStop = true;
            this.rdoDrop.Text = "掉电信息";
            this.rdoDrop.UseVisualStyleBackColor = true;
            this.rdoDrop.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // GroupRange
            // 
            this.GroupRange.Controls.Add(this.trackBarEndTime);
            this.GroupRange.Controls.Add(this.trackBarStartTime);
            this.GroupRange.Controls.Add(this.dtEndTime);
            this.GroupRange.Controls.Add(this.dtStartTime);
            this.GroupRange.Controls.Add(this.dtEndDate);
            this.GroupRange.Controls.Add(this.dtStartDate);
            this.GroupRange.Controls.Add(this.lbEndTime);
            this.GroupRange.Controls.Add(this.lbStartTime);
            this.GroupRange.Location = new System.Drawing.Point(9, 9);
            this.GroupRange.Name = "GroupRange";
            this.GroupRange.Size = new System.Drawing.Size(337, 195);
            this.GroupRange.TabIndex = 6;
            this.GroupRange.TabStop = false;
            this.GroupRange.Text = "范围设定：";
            // 
            // trackBarEndTime
            // 
            this.trackBarEndTime.Location = new System.Drawing.Point(87, 139);
            this.trackBarEndTime.Name = "trackBarEndTime";
            this.trackBarEndTime.Size = new System.Drawing.Size(203, 45);
            this.trackBarEndTime.TabIndex = 6;
            this.trackBarEndTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarEndTime.ValueChanged += new System.EventHandler(this.trackBarEndTime_ValueChanged);
            // 
            // trackBarStartTime
            // 
            this.trackBarStartTime.Location = new System.Drawing.Point(87, 59);
            this.trackBarStartTime.Name = "trackBarStartTime";
            this.trackBarStartTime.Size = new System.Drawing.Size(203, 45);
            this.trackBarStartTime.TabIndex = 3;
            this.trackBarStartTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarStartTime.ValueChanged += new System.EventHandler(this.trackBarStartTime_ValueChanged);
            // 
            // dtEndTime
            // 
            this.dtEndTime.CustomFormat = "HH:mm:ss";
            this.dtEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndTime.Location = new System.Drawing.Point(201, 105);
            this.dtEndTime.Name = "dtEndTime";
            this.dtEndTime.ShowUpDown = true;
            this.dtEndTime.Size = new System.Drawing.Size(80, 21);
            this.dtEndTime.TabIndex = 5;
            this.dtEndTime.ValueChanged += new System.EventHandler(this.dtEndTime_ValueChanged);
            // 
            // dtStartTime
            // 
            this.dtStartTime.CustomFormat = "HH:mm:ss";
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new System.Drawing.Point(201, 25);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(80, 21);
            this.dtStartTime.TabIndex = 2;
            this.dtStartTime.ValueChanged += new System.EventHandler(this.dtStartTime_ValueChanged);
            // 
            // dtEndDate
            // 
            this.dtEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtEndDate.Enabled = false;
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDate.Location = new System.Drawing.Point(96, 105);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(99, 21);
            this.dtEndDate.TabIndex = 4;
            this.dtEndDate.ValueChanged += new System.EventHandler(this.dtEndDate_ValueChanged);
            // 
            // dtStartDate
            // 
            this.dtStartDate.CustomFormat = "yyyy-MM-dd";
            this.dtStartDate.Enabled = false;
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(96, 25);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(99, 21);
            this.dtStartDate.TabIndex = 1;
            this.dtStartDate.ValueChanged += new System.EventHandler(this.dtStartDate_ValueChanged);
            // 
            // lbEndTime
            // 
            this.lbEndTime.AutoSize = true;
            this.lbEndTime.Location = new System.Drawing.Point(27, 109);
            this.lbEndTime.Name = "lbEndTime";
            this.lbEndTime.Size = new System.Drawing.Size(53, 12);
            this.lbEndTime.TabIndex = 1;
            this.lbEndTime.Text = "结束时间";
            // 
            // lbStartTime
            // 
            this.lbStartTime.AutoSize = true;
            this.lbStartTime.Location = new System.Drawing.Point(27, 31);
            this.lbStartTime.Name = "lbStartTime";
            this.lbStartTime.Size = new System.Drawing.Size(53, 12);
            this.lbStartTime.TabIndex = 0;
            this.lbStartTime.Text = "起始时间";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(9, 277);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(337, 23);
            this.progressBar1.TabIndex = 10;
            // 
            // FrmEventInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 341);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnQ);
            this.Controls.Add(this.GroupEventType);
            this.Controls.Add(this.GroupRange);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEventInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "事件选项";
            this.Load += new System.EventHandler(this.FrmEventInfo_Load);
            this.GroupEventType.ResumeLayout(false);
            this.GroupEventType.PerformLayout();
            this.GroupRange.ResumeLayout(false);
            this.GroupRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStartTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnQ;
        private System.Windows.Forms.GroupBox GroupEventType;
        private System.Windows.Forms.RadioButton rdoAlarm;
        private System.Windows.Forms.RadioButton rdolog;
        private System.Windows.Forms.RadioButton rdoDrop;
        private System.Windows.Forms.GroupBox GroupRange;
        private System.Windows.Forms.TrackBar trackBarEndTime;
        private System.Windows.Forms.TrackBar trackBarStartTime;
        private System.Windows.Forms.DateTimePicker dtEndTime;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Label lbEndTime;
        private System.Windows.Forms.Label lbStartTime;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
