namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmExcel
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lbTimeRange = new System.Windows.Forms.Label();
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
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lbRecordTime = new System.Windows.Forms.Label();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblPrintCount = new System.Windows.Forms.Label();
            this.txtPrintCount = new System.Windows.Forms.TextBox();
            this.lblPrint = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblcount = new System.Windows.Forms.Label();
            this.GroupRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStartTime)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTimeRange
            // 
            this.lbTimeRange.AutoSize = true;
            this.lbTimeRange.Location = new System.Drawing.Point(9, 13);
            this.lbTimeRange.Name = "lbTimeRange";
            this.lbTimeRange.Size = new System.Drawing.Size(53, 12);
            this.lbTimeRange.TabIndex = 0;
            this.lbTimeRange.Text = "有效时间";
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
            this.GroupRange.Location = new System.Drawing.Point(8, 38);
            this.GroupRange.Name = "GroupRange";
            this.GroupRange.Size = new System.Drawing.Size(337, 187);
            this.GroupRange.TabIndex = 0;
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
            this.trackBarStartTime.Scroll += new System.EventHandler(this.trackBarStartTime_Scroll);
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
            this.progressBar1.Location = new System.Drawing.Point(8, 266);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(337, 23);
            this.progressBar1.TabIndex = 8;
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(160, 304);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(75, 23);
            this.btnExcel.TabIndex = 9;
            this.btnExcel.Text = "导出";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(270, 304);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lbRecordTime
            // 
            this.lbRecordTime.AutoSize = true;
            this.lbRecordTime.Location = new System.Drawing.Point(87, 13);
            this.lbRecordTime.Name = "lbRecordTime";
            this.lbRecordTime.Size = new System.Drawing.Size(59, 12);
            this.lbRecordTime.TabIndex = 10;
            this.lbRecordTime.Text = "2012-3-14";
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new System.Drawing.Point(298, 254);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(0, 12);
            this.lblTip.TabIndex = 11;
            // 
            // lblPrintCount
            // 
            this.lblPrintCount.AutoSize = true;
            this.lblPrintCount.Location = new System.Drawing.Point(141, 239);
            this.lblPrintCount.Name = "lblPrintCount";
            this.lblPrintCount.Size = new System.Drawing.Size(41, 12);
            this.lblPrintCount.TabIndex = 14;
            this.lblPrintCount.Text = "个间隔";
            // 
            // txtPrintCount
            // 
            this.txtPrintCount.Location = new System.Drawing.Point(74, 234);
            this.txtPrintCount.Name = "txtPrintCount";
            this.txtPrintCount.Size = new System.Drawing.Size(61, 21);
            this.txtPrintCount.TabIndex = 7;
            this.txtPrintCount.Text = "1";
            this.txtPrintCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrintCount_KeyPress);
            this.txtPrintCount.Leave += new System.EventHandler(this.txtPrintCount_Leave);
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Location = new System.Drawing.Point(9, 239);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(53, 12);
            this.lblPrint.TabIndex = 12;
            this.lblPrint.Text = "导出间隔";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(200, 239);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "总记录数：";
            this.label1.Visible = false;
            // 
            // lblcount
            // 
            this.lblcount.AutoSize = true;
            this.lblcount.Location = new System.Drawing.Point(270, 239);
            this.lblcount.Name = "lblcount";
            this.lblcount.Size = new System.Drawing.Size(11, 12);
            this.lblcount.TabIndex = 16;
            this.lblcount.Text = "0";
            this.lblcount.Visible = false;
            // 
            // FrmExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 334);
            this.Controls.Add(this.lblcount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblPrintCount);
            this.Controls.Add(this.txtPrintCount);
            this.Controls.Add(this.lblPrint);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.lbRecordTime);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.GroupRange);
            this.Controls.Add(this.lbTimeRange);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExcel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出列表";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExcel_FormClosing);
            this.GroupRange.ResumeLayout(false);
            this.GroupRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStartTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbTimeRange;
        private System.Windows.Forms.GroupBox GroupRange;
        private System.Windows.Forms.Label lbEndTime;
        private System.Windows.Forms.Label lbStartTime;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lbRecordTime;
        private System.Windows.Forms.DateTimePicker dtEndTime;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblPrintCount;
        private System.Windows.Forms.TextBox txtPrintCount;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.TrackBar trackBarStartTime;
        private System.Windows.Forms.TrackBar trackBarEndTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblcount;
    }
}
