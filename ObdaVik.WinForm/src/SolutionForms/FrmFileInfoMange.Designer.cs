namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmFileInfoMange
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFileInfoMange));
            this.GroupFile = new System.Windows.Forms.GroupBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.GroupQuery = new System.Windows.Forms.GroupBox();
            this.dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.lbFileStr = new System.Windows.Forms.Label();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbFileEnd = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.lbFileName = new System.Windows.Forms.Label();
            this.btnSerch = new System.Windows.Forms.Button();
            this.groupComPareInfo = new System.Windows.Forms.GroupBox();
            this.CompareListView = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnAdd = new System.Windows.Forms.Button();
            this.GroupChInfo = new System.Windows.Forms.GroupBox();
            this.ChCfgListView = new System.Windows.Forms.ListView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.FileListView = new System.Windows.Forms.ListView();
            this.btnView = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.GroupFileName = new System.Windows.Forms.GroupBox();
            this.txtProLocation = new System.Windows.Forms.TextBox();
            this.lbProPath = new System.Windows.Forms.Label();
            this.txtRectName = new System.Windows.Forms.TextBox();
            this.lbRecName = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSelectALL = new System.Windows.Forms.Button();
            this.btnDisSelectAll = new System.Windows.Forms.Button();
            this.GroupFile.SuspendLayout();
            this.GroupQuery.SuspendLayout();
            this.groupComPareInfo.SuspendLayout();
            this.GroupChInfo.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.GroupFileName.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupFile
            // 
            this.GroupFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupFile.Controls.Add(this.btnDel);
            this.GroupFile.Controls.Add(this.GroupQuery);
            this.GroupFile.Controls.Add(this.groupComPareInfo);
            this.GroupFile.Controls.Add(this.btnAdd);
            this.GroupFile.Controls.Add(this.GroupChInfo);
            this.GroupFile.Controls.Add(this.FileListView);
            this.GroupFile.Location = new System.Drawing.Point(9, 55);
            this.GroupFile.Name = "GroupFile";
            this.GroupFile.Size = new System.Drawing.Size(968, 361);
            this.GroupFile.TabIndex = 3;
            this.GroupFile.TabStop = false;
            this.GroupFile.Text = "文件列表：";
            // 
            // btnDel
            // 
            this.btnDel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDel.Location = new System.Drawing.Point(475, 303);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(30, 28);
            this.btnDel.TabIndex = 12;
            this.btnDel.Text = "<";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // GroupQuery
            // 
            this.GroupQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupQuery.Controls.Add(this.dtEndTime);
            this.GroupQuery.Controls.Add(this.dtStartTime);
            this.GroupQuery.Controls.Add(this.dtEndDate);
            this.GroupQuery.Controls.Add(this.lbFileStr);
            this.GroupQuery.Controls.Add(this.dtStartDate);
            this.GroupQuery.Controls.Add(this.lbFileEnd);
            this.GroupQuery.Controls.Add(this.btnSave);
            this.GroupQuery.Controls.Add(this.txtFile);
            this.GroupQuery.Controls.Add(this.lbFileName);
            this.GroupQuery.Controls.Add(this.btnSerch);
            this.GroupQuery.Location = new System.Drawing.Point(10, 23);
            this.GroupQuery.Name = "GroupQuery";
            this.GroupQuery.Size = new System.Drawing.Size(954, 41);
            this.GroupQuery.TabIndex = 4;
            this.GroupQuery.TabStop = false;
            this.GroupQuery.Text = "查询条件：";
            // 
            // dtEndTime
            // 
            this.dtEndTime.CustomFormat = "HH:mm:ss";
            this.dtEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndTime.Location = new System.Drawing.Point(831, 10);
            this.dtEndTime.Name = "dtEndTime";
            this.dtEndTime.ShowUpDown = true;
            this.dtEndTime.Size = new System.Drawing.Size(78, 21);
            this.dtEndTime.TabIndex = 49;
            this.dtEndTime.Visible = false;
            // 
            // dtStartTime
            // 
            this.dtStartTime.CustomFormat = "HH:mm:ss";
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new System.Drawing.Point(685, 13);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(78, 21);
            this.dtStartTime.TabIndex = 48;
            this.dtStartTime.Visible = false;
            // 
            // dtEndDate
            // 
            this.dtEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDate.Location = new System.Drawing.Point(711, 14);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(98, 21);
            this.dtEndDate.TabIndex = 47;
            this.dtEndDate.Visible = false;
            // 
            // lbFileStr
            // 
            this.lbFileStr.AutoSize = true;
            this.lbFileStr.Location = new System.Drawing.Point(34, 18);
            this.lbFileStr.Name = "lbFileStr";
            this.lbFileStr.Size = new System.Drawing.Size(53, 12);
            this.lbFileStr.TabIndex = 45;
            this.lbFileStr.Text = "开始时间";
            this.lbFileStr.Visible = false;
            // 
            // dtStartDate
            // 
            this.dtStartDate.CustomFormat = "yyyy-MM-dd";
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(664, 14);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(99, 21);
            this.dtStartDate.TabIndex = 44;
            this.dtStartDate.Visible = false;
            // 
            // lbFileEnd
            // 
            this.lbFileEnd.AutoSize = true;
            this.lbFileEnd.Location = new System.Drawing.Point(626, 19);
            this.lbFileEnd.Name = "lbFileEnd";
            this.lbFileEnd.Size = new System.Drawing.Size(53, 12);
            this.lbFileEnd.TabIndex = 46;
            this.lbFileEnd.Text = "结束时间";
            this.lbFileEnd.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(449, 14);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(116, 14);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(203, 21);
            this.txtFile.TabIndex = 5;
            this.txtFile.Leave += new System.EventHandler(this.txtFile_Leave);
            // 
            // lbFileName
            // 
            this.lbFileName.AutoSize = true;
            this.lbFileName.Location = new System.Drawing.Point(34, 20);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(53, 12);
            this.lbFileName.TabIndex = 37;
            this.lbFileName.Text = "文件名称";
            // 
            // btnSerch
            // 
            this.btnSerch.Location = new System.Drawing.Point(346, 14);
            this.btnSerch.Name = "btnSerch";
            this.btnSerch.Size = new System.Drawing.Size(75, 23);
            this.btnSerch.TabIndex = 6;
            this.btnSerch.Text = "搜索";
            this.btnSerch.UseVisualStyleBackColor = true;
            this.btnSerch.Click += new System.EventHandler(this.btnSerch_Click);
            // 
            // groupComPareInfo
            // 
            this.groupComPareInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupComPareInfo.Controls.Add(this.CompareListView);
            this.groupComPareInfo.Location = new System.Drawing.Point(511, 228);
            this.groupComPareInfo.Name = "groupComPareInfo";
            this.groupComPareInfo.Size = new System.Drawing.Size(452, 129);
            this.groupComPareInfo.TabIndex = 13;
            this.groupComPareInfo.TabStop = false;
            this.groupComPareInfo.Text = "对比信息：";
            // 
            // CompareListView
            // 
            this.CompareListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CompareListView.FullRowSelect = true;
            this.CompareListView.GridLines = true;
            this.CompareListView.HideSelection = false;
            this.CompareListView.LargeImageList = this.imageList1;
            this.CompareListView.Location = new System.Drawing.Point(3, 17);
            this.CompareListView.MultiSelect = false;
            this.CompareListView.Name = "CompareListView";
            this.CompareListView.Size = new System.Drawing.Size(446, 109);
            this.CompareListView.SmallImageList = this.imageList1;
            this.CompareListView.TabIndex = 14;
            this.CompareListView.UseCompatibleStateImageBehavior = false;
            this.CompareListView.View = System.Windows.Forms.View.Details;
            this.CompareListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CompareListView_MouseUp);
            // 
            // imageList1
            // 
            BlankImages.Load(this.imageList1, resources.GetObject("imageList1.ImageStream"), 1);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "page.png");
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAdd.Location = new System.Drawing.Point(475, 260);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(30, 28);
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Text = ">";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // GroupChInfo
            // 
            this.GroupChInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupChInfo.Controls.Add(this.ChCfgListView);
            this.GroupChInfo.Location = new System.Drawing.Point(10, 229);
            this.GroupChInfo.Name = "GroupChInfo";
            this.GroupChInfo.Size = new System.Drawing.Size(459, 129);
            this.GroupChInfo.TabIndex = 9;
            this.GroupChInfo.TabStop = false;
            this.GroupChInfo.Text = "通道信息：";
            // 
            // ChCfgListView
            // 
            this.ChCfgListView.CheckBoxes = true;
            this.ChCfgListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChCfgListView.FullRowSelect = true;
            this.ChCfgListView.GridLines = true;
            this.ChCfgListView.LargeImageList = this.imageList2;
            this.ChCfgListView.Location = new System.Drawing.Point(3, 17);
            this.ChCfgListView.MultiSelect = false;
            this.ChCfgListView.Name = "ChCfgListView";
            this.ChCfgListView.Size = new System.Drawing.Size(453, 109);
            this.ChCfgListView.SmallImageList = this.imageList2;
            this.ChCfgListView.TabIndex = 10;
            this.ChCfgListView.UseCompatibleStateImageBehavior = false;
            this.ChCfgListView.View = System.Windows.Forms.View.Details;
            this.ChCfgListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ChCfgListView_ItemChecked);
            this.ChCfgListView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.ChCfgListView_ItemMouseHover);
            // 
            // imageList2
            // 
            BlankImages.Load(this.imageList2, resources.GetObject("imageList2.ImageStream"), 1);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "database.png");
            // 
            // FileListView
            // 
            this.FileListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FileListView.FullRowSelect = true;
            this.FileListView.GridLines = true;
            this.FileListView.HideSelection = false;
            this.FileListView.Location = new System.Drawing.Point(10, 72);
            this.FileListView.MultiSelect = false;
            this.FileListView.Name = "FileListView";
            this.FileListView.Size = new System.Drawing.Size(956, 152);
            this.FileListView.TabIndex = 8;
            this.FileListView.UseCompatibleStateImageBehavior = false;
            this.FileListView.View = System.Windows.Forms.View.Details;
            this.FileListView.Click += new System.EventHandler(this.FileListView_Click);
            this.FileListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FileListView_KeyUp);
            this.FileListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FileListView_MouseUp);
            // 
            // btnView
            // 
            this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnView.Location = new System.Drawing.Point(584, 434);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 17;
            this.btnView.Text = "查看";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("删除ToolStripMenuItem.Image")));
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDel});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(101, 26);
            // 
            // toolStripMenuItemDel
            // 
            this.toolStripMenuItemDel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDel.Image")));
            this.toolStripMenuItemDel.Name = "toolStripMenuItemDel";
            this.toolStripMenuItemDel.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItemDel.Text = "删除";
            this.toolStripMenuItemDel.Visible = false;
            this.toolStripMenuItemDel.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // GroupFileName
            // 
            this.GroupFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupFileName.Controls.Add(this.txtProLocation);
            this.GroupFileName.Controls.Add(this.lbProPath);
            this.GroupFileName.Controls.Add(this.txtRectName);
            this.GroupFileName.Controls.Add(this.lbRecName);
            this.GroupFileName.Location = new System.Drawing.Point(9, 5);
            this.GroupFileName.Name = "GroupFileName";
            this.GroupFileName.Size = new System.Drawing.Size(968, 44);
            this.GroupFileName.TabIndex = 0;
            this.GroupFileName.TabStop = false;
            this.GroupFileName.Text = "文件位置信息：";
            // 
            // txtProLocation
            // 
            this.txtProLocation.Location = new System.Drawing.Point(126, 16);
            this.txtProLocation.Name = "txtProLocation";
            this.txtProLocation.ReadOnly = true;
            this.txtProLocation.Size = new System.Drawing.Size(203, 21);
            this.txtProLocation.TabIndex = 1;
            // 
            // lbProPath
            // 
            this.lbProPath.AutoSize = true;
            this.lbProPath.Location = new System.Drawing.Point(34, 20);
            this.lbProPath.Name = "lbProPath";
            this.lbProPath.Size = new System.Drawing.Size(65, 12);
            this.lbProPath.TabIndex = 4;
            this.lbProPath.Text = "仪表组名称";
            // 
            // txtRectName
            // 
            this.txtRectName.Location = new System.Drawing.Point(429, 16);
            this.txtRectName.Name = "txtRectName";
            this.txtRectName.ReadOnly = true;
            this.txtRectName.Size = new System.Drawing.Size(534, 21);
            this.txtRectName.TabIndex = 2;
            // 
            // lbRecName
            // 
            this.lbRecName.AutoSize = true;
            this.lbRecName.Location = new System.Drawing.Point(354, 20);
            this.lbRecName.Name = "lbRecName";
            this.lbRecName.Size = new System.Drawing.Size(53, 12);
            this.lbRecName.TabIndex = 1;
            this.lbRecName.Text = "仪表名称";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point(722, 434);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 18;
            this.btnClear.Text = "清空";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSelectALL
            // 
            this.btnSelectALL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectALL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectALL.Location = new System.Drawing.Point(43, 434);
            this.btnSelectALL.Name = "btnSelectALL";
            this.btnSelectALL.Size = new System.Drawing.Size(75, 23);
            this.btnSelectALL.TabIndex = 15;
            this.btnSelectALL.Text = "全选";
            this.btnSelectALL.UseVisualStyleBackColor = true;
            this.btnSelectALL.Click += new System.EventHandler(this.btnSelectALL_Click);
            // 
            // btnDisSelectAll
            // 
            this.btnDisSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDisSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDisSelectAll.Location = new System.Drawing.Point(164, 434);
            this.btnDisSelectAll.Name = "btnDisSelectAll";
            this.btnDisSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnDisSelectAll.TabIndex = 16;
            this.btnDisSelectAll.Text = "反选";
            this.btnDisSelectAll.UseVisualStyleBackColor = true;
            this.btnDisSelectAll.Click += new System.EventHandler(this.btnDisSelectAll_Click);
            // 
            // FrmFileInfoMange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(986, 479);
            this.Controls.Add(this.GroupFileName);
            this.Controls.Add(this.GroupFile);
            this.Controls.Add(this.btnDisSelectAll);
            this.Controls.Add(this.btnSelectALL);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnClear);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFileInfoMange";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TabText = "文件信息--[对比模式]";
            this.Text = "文件信息--[对比模式]";
            this.GroupFile.ResumeLayout(false);
            this.GroupQuery.ResumeLayout(false);
            this.GroupQuery.PerformLayout();
            this.groupComPareInfo.ResumeLayout(false);
            this.GroupChInfo.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.GroupFileName.ResumeLayout(false);
            this.GroupFileName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox GroupFile;
        private System.Windows.Forms.ListView FileListView;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox GroupChInfo;
        private System.Windows.Forms.Button btnAdd;
        public System.Windows.Forms.ListView ChCfgListView;
        private System.Windows.Forms.ListView CompareListView;
        private System.Windows.Forms.GroupBox groupComPareInfo;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDel;
        private System.Windows.Forms.GroupBox GroupQuery;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Label lbFileName;
        private System.Windows.Forms.Button btnSerch;
        private System.Windows.Forms.GroupBox GroupFileName;
        private System.Windows.Forms.TextBox txtProLocation;
        private System.Windows.Forms.Label lbProPath;
        private System.Windows.Forms.TextBox txtRectName;
        private System.Windows.Forms.Label lbRecName;
        private System.Windows.Forms.DateTimePicker dtEndTime;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.Label lbFileStr;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Label lbFileEnd;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnSelectALL;
        private System.Windows.Forms.Button btnDisSelectAll;
    }
}
