namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmSingleFileInfoMange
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSingleFileInfoMange));
            this.GroupFileList = new System.Windows.Forms.GroupBox();
            this.groupSelect = new System.Windows.Forms.GroupBox();
            this.dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.lbFile = new System.Windows.Forms.Label();
            this.btnSerch = new System.Windows.Forms.Button();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.lbFileStr = new System.Windows.Forms.Label();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbFileEnd = new System.Windows.Forms.Label();
            this.ChCfgListView = new System.Windows.Forms.ListView();
            this.FileListView = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSelectOpposte = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.GroupFileName = new System.Windows.Forms.GroupBox();
            this.txtProLocation = new System.Windows.Forms.TextBox();
            this.lbProPath = new System.Windows.Forms.Label();
            this.txtRectName = new System.Windows.Forms.TextBox();
            this.txtProName = new System.Windows.Forms.TextBox();
            this.lbRecName = new System.Windows.Forms.Label();
            this.lbProName = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文件名称重命名ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ReUserDefToolMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.GroupFileList.SuspendLayout();
            this.groupSelect.SuspendLayout();
            this.GroupFileName.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupFileList
            // 
            this.GroupFileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupFileList.Controls.Add(this.groupSelect);
            this.GroupFileList.Controls.Add(this.ChCfgListView);
            this.GroupFileList.Controls.Add(this.FileListView);
            this.GroupFileList.Location = new System.Drawing.Point(8, 57);
            this.GroupFileList.Name = "GroupFileList";
            this.GroupFileList.Size = new System.Drawing.Size(935, 432);
            this.GroupFileList.TabIndex = 3;
            this.GroupFileList.TabStop = false;
            this.GroupFileList.Text = "文件列表：";
            // 
            // groupSelect
            // 
            this.groupSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupSelect.Controls.Add(this.dtEndTime);
            this.groupSelect.Controls.Add(this.dtStartTime);
            this.groupSelect.Controls.Add(this.btnSave);
            this.groupSelect.Controls.Add(this.txtFile);
            this.groupSelect.Controls.Add(this.lbFile);
            this.groupSelect.Controls.Add(this.btnSerch);
            this.groupSelect.Controls.Add(this.dtEndDate);
            this.groupSelect.Controls.Add(this.lbFileStr);
            this.groupSelect.Controls.Add(this.dtStartDate);
            this.groupSelect.Controls.Add(this.lbFileEnd);
            this.groupSelect.Location = new System.Drawing.Point(11, 23);
            this.groupSelect.Name = "groupSelect";
            this.groupSelect.Size = new System.Drawing.Size(914, 51);
            this.groupSelect.TabIndex = 4;
            this.groupSelect.TabStop = false;
            this.groupSelect.Text = "搜索条件：";
            // 
            // dtEndTime
            // 
            this.dtEndTime.CustomFormat = "HH:mm:ss";
            this.dtEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndTime.Location = new System.Drawing.Point(729, 20);
            this.dtEndTime.Name = "dtEndTime";
            this.dtEndTime.ShowUpDown = true;
            this.dtEndTime.Size = new System.Drawing.Size(78, 21);
            this.dtEndTime.TabIndex = 43;
            this.dtEndTime.Visible = false;
            // 
            // dtStartTime
            // 
            this.dtStartTime.CustomFormat = "HH:mm:ss";
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new System.Drawing.Point(729, 20);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(78, 21);
            this.dtStartTime.TabIndex = 42;
            this.dtStartTime.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(426, 17);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(114, 19);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(203, 21);
            this.txtFile.TabIndex = 5;
            this.txtFile.Leave += new System.EventHandler(this.txtFile_Leave);
            // 
            // lbFile
            // 
            this.lbFile.AutoSize = true;
            this.lbFile.Location = new System.Drawing.Point(34, 24);
            this.lbFile.Name = "lbFile";
            this.lbFile.Size = new System.Drawing.Size(53, 12);
            this.lbFile.TabIndex = 39;
            this.lbFile.Text = "文件名称";
            // 
            // btnSerch
            // 
            this.btnSerch.Location = new System.Drawing.Point(337, 17);
            this.btnSerch.Name = "btnSerch";
            this.btnSerch.Size = new System.Drawing.Size(75, 23);
            this.btnSerch.TabIndex = 6;
            this.btnSerch.Text = "搜索";
            this.btnSerch.UseVisualStyleBackColor = true;
            this.btnSerch.Click += new System.EventHandler(this.btnSerch_Click);
            // 
            // dtEndDate
            // 
            this.dtEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDate.Location = new System.Drawing.Point(709, 22);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(98, 21);
            this.dtEndDate.TabIndex = 37;
            this.dtEndDate.Visible = false;
            // 
            // lbFileStr
            // 
            this.lbFileStr.AutoSize = true;
            this.lbFileStr.Location = new System.Drawing.Point(34, 24);
            this.lbFileStr.Name = "lbFileStr";
            this.lbFileStr.Size = new System.Drawing.Size(53, 12);
            this.lbFileStr.TabIndex = 35;
            this.lbFileStr.Text = "起始时间";
            this.lbFileStr.Visible = false;
            // 
            // dtStartDate
            // 
            this.dtStartDate.CustomFormat = "yyyy-MM-dd";
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(709, 20);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(99, 21);
            this.dtStartDate.TabIndex = 34;
            this.dtStartDate.Visible = false;
            // 
            // lbFileEnd
            // 
            this.lbFileEnd.AutoSize = true;
            this.lbFileEnd.Location = new System.Drawing.Point(727, 24);
            this.lbFileEnd.Name = "lbFileEnd";
            this.lbFileEnd.Size = new System.Drawing.Size(53, 12);
            this.lbFileEnd.TabIndex = 36;
            this.lbFileEnd.Text = "结束时间";
            this.lbFileEnd.Visible = false;
            // 
            // ChCfgListView
            // 
            this.ChCfgListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChCfgListView.CheckBoxes = true;
            this.ChCfgListView.FullRowSelect = true;
            this.ChCfgListView.GridLines = true;
            this.ChCfgListView.HideSelection = false;
            this.ChCfgListView.Location = new System.Drawing.Point(11, 254);
            this.ChCfgListView.MultiSelect = false;
            this.ChCfgListView.Name = "ChCfgListView";
            this.ChCfgListView.Size = new System.Drawing.Size(912, 172);
            this.ChCfgListView.TabIndex = 9;
            this.ChCfgListView.UseCompatibleStateImageBehavior = false;
            this.ChCfgListView.View = System.Windows.Forms.View.Details;
            this.ChCfgListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ChCfgListView_MouseUp);
            // 
            // FileListView
            // 
            this.FileListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FileListView.FullRowSelect = true;
            this.FileListView.GridLines = true;
            this.FileListView.HideSelection = false;
            this.FileListView.Location = new System.Drawing.Point(11, 80);
            this.FileListView.MultiSelect = false;
            this.FileListView.Name = "FileListView";
            this.FileListView.Size = new System.Drawing.Size(914, 168);
            this.FileListView.TabIndex = 8;
            this.FileListView.UseCompatibleStateImageBehavior = false;
            this.FileListView.View = System.Windows.Forms.View.Details;
            this.FileListView.Click += new System.EventHandler(this.FileListView_Click);
            this.FileListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FileListView_KeyUp);
            this.FileListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FileListView_MouseUp);
            // 
            // imageList1
            // 
            BlankImages.Load(this.imageList1, resources.GetObject("imageList1.ImageStream"), 1);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "page_gear.png");
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAll.Location = new System.Drawing.Point(25, 495);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAll.TabIndex = 10;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(379, 495);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSelectOpposte
            // 
            this.btnSelectOpposte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectOpposte.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectOpposte.Location = new System.Drawing.Point(143, 495);
            this.btnSelectOpposte.Name = "btnSelectOpposte";
            this.btnSelectOpposte.Size = new System.Drawing.Size(75, 23);
            this.btnSelectOpposte.TabIndex = 11;
            this.btnSelectOpposte.Text = "反选";
            this.btnSelectOpposte.UseVisualStyleBackColor = true;
            this.btnSelectOpposte.Click += new System.EventHandler(this.btnSelectOpposte_Click);
            // 
            // btnView
            // 
            this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnView.Location = new System.Drawing.Point(261, 495);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 12;
            this.btnView.Text = "查看";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // GroupFileName
            // 
            this.GroupFileName.Controls.Add(this.txtProLocation);
            this.GroupFileName.Controls.Add(this.lbProPath);
            this.GroupFileName.Controls.Add(this.txtRectName);
            this.GroupFileName.Controls.Add(this.txtProName);
            this.GroupFileName.Controls.Add(this.lbRecName);
            this.GroupFileName.Controls.Add(this.lbProName);
            this.GroupFileName.Location = new System.Drawing.Point(8, 2);
            this.GroupFileName.Name = "GroupFileName";
            this.GroupFileName.Size = new System.Drawing.Size(934, 51);
            this.GroupFileName.TabIndex = 0;
            this.GroupFileName.TabStop = false;
            this.GroupFileName.Text = "文件位置信息：";
            // 
            // txtProLocation
            // 
            this.txtProLocation.Location = new System.Drawing.Point(481, 19);
            this.txtProLocation.Name = "txtProLocation";
            this.txtProLocation.ReadOnly = true;
            this.txtProLocation.Size = new System.Drawing.Size(203, 21);
            this.txtProLocation.TabIndex = 5;
            this.txtProLocation.Visible = false;
            // 
            // lbProPath
            // 
            this.lbProPath.AutoSize = true;
            this.lbProPath.Location = new System.Drawing.Point(365, 24);
            this.lbProPath.Name = "lbProPath";
            this.lbProPath.Size = new System.Drawing.Size(77, 12);
            this.lbProPath.TabIndex = 4;
            this.lbProPath.Text = "管理方案路径";
            this.lbProPath.Visible = false;
            // 
            // txtRectName
            // 
            this.txtRectName.Location = new System.Drawing.Point(434, 19);
            this.txtRectName.Name = "txtRectName";
            this.txtRectName.ReadOnly = true;
            this.txtRectName.Size = new System.Drawing.Size(488, 21);
            this.txtRectName.TabIndex = 2;
            // 
            // txtProName
            // 
            this.txtProName.Location = new System.Drawing.Point(125, 19);
            this.txtProName.Name = "txtProName";
            this.txtProName.ReadOnly = true;
            this.txtProName.Size = new System.Drawing.Size(203, 21);
            this.txtProName.TabIndex = 1;
            // 
            // lbRecName
            // 
            this.lbRecName.AutoSize = true;
            this.lbRecName.Location = new System.Drawing.Point(354, 24);
            this.lbRecName.Name = "lbRecName";
            this.lbRecName.Size = new System.Drawing.Size(53, 12);
            this.lbRecName.TabIndex = 1;
            this.lbRecName.Text = "仪表名称";
            // 
            // lbProName
            // 
            this.lbProName.AutoSize = true;
            this.lbProName.Location = new System.Drawing.Point(34, 22);
            this.lbProName.Name = "lbProName";
            this.lbProName.Size = new System.Drawing.Size(77, 12);
            this.lbProName.TabIndex = 0;
            this.lbProName.Text = "管理方案名称";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem,
            this.文件名称重命名ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(155, 48);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("删除ToolStripMenuItem.Image")));
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 文件名称重命名ToolStripMenuItem
            // 
            this.文件名称重命名ToolStripMenuItem.Name = "文件名称重命名ToolStripMenuItem";
            this.文件名称重命名ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.文件名称重命名ToolStripMenuItem.Text = "文件名称重命名";
            this.文件名称重命名ToolStripMenuItem.Click += new System.EventHandler(this.ReFileNameToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReUserDefToolMenu});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(155, 26);
            // 
            // ReUserDefToolMenu
            // 
            this.ReUserDefToolMenu.Name = "ReUserDefToolMenu";
            this.ReUserDefToolMenu.Size = new System.Drawing.Size(154, 22);
            this.ReUserDefToolMenu.Text = "修改自定义信息";
            this.ReUserDefToolMenu.Click += new System.EventHandler(this.ReUserDefToolMenu_Click);
            // 
            // FrmSingleFileInfoMange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(980, 530);
            this.Controls.Add(this.GroupFileName);
            this.Controls.Add(this.GroupFileList);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnSelectOpposte);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSingleFileInfoMange";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TabText = "文件信息--[单文件模式]";
            this.Text = "文件信息--[单文件模式]";
            this.Activated += new System.EventHandler(this.FrmSingleFileInfoMange_Activated);
            this.Load += new System.EventHandler(this.FileInfoMange_Load);
            this.GroupFileList.ResumeLayout(false);
            this.groupSelect.ResumeLayout(false);
            this.groupSelect.PerformLayout();
            this.GroupFileName.ResumeLayout(false);
            this.GroupFileName.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GroupFileList;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.GroupBox GroupFileName;
        private System.Windows.Forms.TextBox txtProLocation;
        private System.Windows.Forms.Label lbProPath;
        private System.Windows.Forms.Label lbRecName;
        private System.Windows.Forms.Label lbProName;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupSelect;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lbFile;
        private System.Windows.Forms.Button btnSerch;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.Label lbFileStr;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Label lbFileEnd;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnSelectOpposte;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.DateTimePicker dtEndTime;
        private System.Windows.Forms.ToolStripMenuItem 文件名称重命名ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem ReUserDefToolMenu;
        public System.Windows.Forms.ListView FileListView;
        public System.Windows.Forms.ListView ChCfgListView;
        public System.Windows.Forms.TextBox txtRectName;
        public System.Windows.Forms.TextBox txtProName;
        public System.Windows.Forms.TextBox txtFile;
    }
}
