namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmReadInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnSelALL;
        private System.Windows.Forms.GroupBox GroupReadItems;
        private System.Windows.Forms.CheckBox chbCul;
        private System.Windows.Forms.CheckBox chbLog;
        private System.Windows.Forms.CheckBox chbAlarmInfo;
        private System.Windows.Forms.CheckBox chbDropOfff;
        private System.Windows.Forms.CheckBox chbHour;
        private System.Windows.Forms.CheckBox chbDay;
        private System.Windows.Forms.CheckBox chbMon;
        private System.Windows.Forms.CheckBox chbYear;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox tbProPath;
        private System.Windows.Forms.Label lbProKey;
        private System.Windows.Forms.ListView RecList;
        private System.Windows.Forms.TextBox tbProName;
        private System.Windows.Forms.Label lbProName;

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
            this.btnSelALL = new System.Windows.Forms.Button();
            this.GroupReadItems = new System.Windows.Forms.GroupBox();
            this.chbCul = new System.Windows.Forms.CheckBox();
            this.chbLog = new System.Windows.Forms.CheckBox();
            this.chbAlarmInfo = new System.Windows.Forms.CheckBox();
            this.chbDropOfff = new System.Windows.Forms.CheckBox();
            this.chbHour = new System.Windows.Forms.CheckBox();
            this.chbDay = new System.Windows.Forms.CheckBox();
            this.chbMon = new System.Windows.Forms.CheckBox();
            this.chbYear = new System.Windows.Forms.CheckBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tbProPath = new System.Windows.Forms.TextBox();
            this.lbProKey = new System.Windows.Forms.Label();
            this.RecList = new System.Windows.Forms.ListView();
            this.tbProName = new System.Windows.Forms.TextBox();
            this.lbProName = new System.Windows.Forms.Label();
            this.GroupReadItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelALL
            // 
            this.btnSelALL.Location = new System.Drawing.Point(465, 249);
            this.btnSelALL.Name = "btnSelALL";
            this.btnSelALL.Size = new System.Drawing.Size(75, 23);
            this.btnSelALL.TabIndex = 50;
            this.btnSelALL.Text = "全选";
            this.btnSelALL.UseVisualStyleBackColor = true;
            this.btnSelALL.Click += new System.EventHandler(this.btnSelALL_Click);
            // 
            // GroupReadItems
            // 
            this.GroupReadItems.Controls.Add(this.chbCul);
            this.GroupReadItems.Controls.Add(this.chbLog);
            this.GroupReadItems.Controls.Add(this.chbAlarmInfo);
            this.GroupReadItems.Controls.Add(this.chbDropOfff);
            this.GroupReadItems.Controls.Add(this.chbHour);
            this.GroupReadItems.Controls.Add(this.chbDay);
            this.GroupReadItems.Controls.Add(this.chbMon);
            this.GroupReadItems.Controls.Add(this.chbYear);
            this.GroupReadItems.Location = new System.Drawing.Point(465, 71);
            this.GroupReadItems.Name = "GroupReadItems";
            this.GroupReadItems.Size = new System.Drawing.Size(288, 164);
            this.GroupReadItems.TabIndex = 49;
            this.GroupReadItems.TabStop = false;
            this.GroupReadItems.Text = "读取选项：";
            // 
            // chbCul
            // 
            this.chbCul.AutoSize = true;
            this.chbCul.Location = new System.Drawing.Point(121, 117);
            this.chbCul.Name = "chbCul";
            this.chbCul.Size = new System.Drawing.Size(60, 16);
            this.chbCul.TabIndex = 16;
            this.chbCul.Text = "总累积";
            this.chbCul.UseVisualStyleBackColor = true;
            this.chbCul.CheckedChanged += new System.EventHandler(this.rdoCul_CheckedChanged);
            // 
            // chbLog
            // 
            this.chbLog.AutoSize = true;
            this.chbLog.Location = new System.Drawing.Point(121, 88);
            this.chbLog.Name = "chbLog";
            this.chbLog.Size = new System.Drawing.Size(72, 16);
            this.chbLog.TabIndex = 15;
            this.chbLog.Text = "日志信息";
            this.chbLog.UseVisualStyleBackColor = true;
            // 
            // chbAlarmInfo
            // 
            this.chbAlarmInfo.AutoSize = true;
            this.chbAlarmInfo.Location = new System.Drawing.Point(121, 59);
            this.chbAlarmInfo.Name = "chbAlarmInfo";
            this.chbAlarmInfo.Size = new System.Drawing.Size(72, 16);
            this.chbAlarmInfo.TabIndex = 14;
            this.chbAlarmInfo.Text = "报警信息";
            this.chbAlarmInfo.UseVisualStyleBackColor = true;
            // 
            // chbDropOfff
            // 
            this.chbDropOfff.AutoSize = true;
            this.chbDropOfff.Location = new System.Drawing.Point(121, 30);
            this.chbDropOfff.Name = "chbDropOfff";
            this.chbDropOfff.Size = new System.Drawing.Size(72, 16);
            this.chbDropOfff.TabIndex = 13;
            this.chbDropOfff.Text = "掉电列表";
            this.chbDropOfff.UseVisualStyleBackColor = true;
            // 
            // chbHour
            // 
            this.chbHour.AutoSize = true;
            this.chbHour.Location = new System.Drawing.Point(16, 117);
            this.chbHour.Name = "chbHour";
            this.chbHour.Size = new System.Drawing.Size(60, 16);
            this.chbHour.TabIndex = 12;
            this.chbHour.Text = "时报表";
            this.chbHour.UseVisualStyleBackColor = true;
            // 
            // chbDay
            // 
            this.chbDay.AutoSize = true;
            this.chbDay.Location = new System.Drawing.Point(16, 88);
            this.chbDay.Name = "chbDay";
            this.chbDay.Size = new System.Drawing.Size(60, 16);
            this.chbDay.TabIndex = 11;
            this.chbDay.Text = "日报表";
            this.chbDay.UseVisualStyleBackColor = true;
            // 
            // chbMon
            // 
            this.chbMon.AutoSize = true;
            this.chbMon.Location = new System.Drawing.Point(16, 59);
            this.chbMon.Name = "chbMon";
            this.chbMon.Size = new System.Drawing.Size(60, 16);
            this.chbMon.TabIndex = 10;
            this.chbMon.Text = "月报表";
            this.chbMon.UseVisualStyleBackColor = true;
            // 
            // chbYear
            // 
            this.chbYear.AutoSize = true;
            this.chbYear.Location = new System.Drawing.Point(16, 30);
            this.chbYear.Name = "chbYear";
            this.chbYear.Size = new System.Drawing.Size(60, 16);
            this.chbYear.TabIndex = 9;
            this.chbYear.Text = "年报表";
            this.chbYear.UseVisualStyleBackColor = true;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(571, 249);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 51;
            this.btnRead.Text = "启动";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(677, 249);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 52;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tbProPath
            // 
            this.tbProPath.Location = new System.Drawing.Point(91, 41);
            this.tbProPath.Name = "tbProPath";
            this.tbProPath.ReadOnly = true;
            this.tbProPath.Size = new System.Drawing.Size(661, 21);
            this.tbProPath.TabIndex = 47;
            // 
            // lbProKey
            // 
            this.lbProKey.AutoSize = true;
            this.lbProKey.Location = new System.Drawing.Point(10, 44);
            this.lbProKey.Name = "lbProKey";
            this.lbProKey.Size = new System.Drawing.Size(65, 12);
            this.lbProKey.TabIndex = 54;
            this.lbProKey.Text = "仪表组路径";
            // 
            // RecList
            // 
            this.RecList.CheckBoxes = true;
            this.RecList.FullRowSelect = true;
            this.RecList.GridLines = true;
            this.RecList.HideSelection = false;
            this.RecList.Location = new System.Drawing.Point(12, 71);
            this.RecList.MultiSelect = false;
            this.RecList.Name = "RecList";
            this.RecList.Size = new System.Drawing.Size(433, 201);
            this.RecList.TabIndex = 48;
            this.RecList.UseCompatibleStateImageBehavior = false;
            this.RecList.View = System.Windows.Forms.View.Details;
            this.RecList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.RecList_ItemChecked);
            this.RecList.Click += new System.EventHandler(this.RecList_Click);
            // 
            // tbProName
            // 
            this.tbProName.Location = new System.Drawing.Point(91, 12);
            this.tbProName.Name = "tbProName";
            this.tbProName.ReadOnly = true;
            this.tbProName.Size = new System.Drawing.Size(661, 21);
            this.tbProName.TabIndex = 46;
            // 
            // lbProName
            // 
            this.lbProName.AutoSize = true;
            this.lbProName.Location = new System.Drawing.Point(10, 16);
            this.lbProName.Name = "lbProName";
            this.lbProName.Size = new System.Drawing.Size(65, 12);
            this.lbProName.TabIndex = 53;
            this.lbProName.Text = "仪表组名称";
            // 
            // FrmReadInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 286);
            this.Controls.Add(this.btnSelALL);
            this.Controls.Add(this.GroupReadItems);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tbProPath);
            this.Controls.Add(this.lbProKey);
            this.Controls.Add(this.RecList);
            this.Controls.Add(this.tbProName);
            this.Controls.Add(this.lbProName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReadInfo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "读取信息选项";
            this.Load += new System.EventHandler(this.FrmReadInfo_Load);
            this.GroupReadItems.ResumeLayout(false);
            this.GroupReadItems.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
