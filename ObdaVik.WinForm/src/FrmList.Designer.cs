namespace ObdaVik.WinForm
{
    partial class FrmList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmList));
            this.GroupSerchList = new System.Windows.Forms.GroupBox();
            this.TreeViewSerch = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.GroupPro = new System.Windows.Forms.GroupBox();
            this.btnNewPro = new System.Windows.Forms.Button();
            this.TreeViewSolution = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.GroupSerchList.SuspendLayout();
            this.GroupPro.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupSerchList
            // 
            this.GroupSerchList.Controls.Add(this.TreeViewSerch);
            this.GroupSerchList.Controls.Add(this.btnImport);
            this.GroupSerchList.Location = new System.Drawing.Point(246, 10);
            this.GroupSerchList.Name = "GroupSerchList";
            this.GroupSerchList.Size = new System.Drawing.Size(220, 329);
            this.GroupSerchList.TabIndex = 4;
            this.GroupSerchList.TabStop = false;
            this.GroupSerchList.Text = "搜索结果：";
            // 
            // TreeViewSerch
            // 
            this.TreeViewSerch.CheckBoxes = true;
            this.TreeViewSerch.HideSelection = false;
            this.TreeViewSerch.ImageIndex = 0;
            this.TreeViewSerch.ImageList = this.imageList2;
            this.TreeViewSerch.Location = new System.Drawing.Point(6, 20);
            this.TreeViewSerch.Name = "TreeViewSerch";
            this.TreeViewSerch.SelectedImageIndex = 0;
            this.TreeViewSerch.Size = new System.Drawing.Size(208, 264);
            this.TreeViewSerch.TabIndex = 5;
            // 
            // imageList2
            // 
            BlankImages.Load(this.imageList2, resources.GetObject("imageList2.ImageStream"), 1);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "仪表小.png");
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(116, 293);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(98, 23);
            this.btnImport.TabIndex = 6;
            this.btnImport.Text = "加入仪表组";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(362, 349);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // GroupPro
            // 
            this.GroupPro.Controls.Add(this.btnNewPro);
            this.GroupPro.Controls.Add(this.TreeViewSolution);
            this.GroupPro.Location = new System.Drawing.Point(7, 10);
            this.GroupPro.Name = "GroupPro";
            this.GroupPro.Size = new System.Drawing.Size(223, 329);
            this.GroupPro.TabIndex = 1;
            this.GroupPro.TabStop = false;
            this.GroupPro.Text = "仪表组：";
            // 
            // btnNewPro
            // 
            this.btnNewPro.ForeColor = System.Drawing.Color.Black;
            this.btnNewPro.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewPro.Location = new System.Drawing.Point(117, 293);
            this.btnNewPro.Name = "btnNewPro";
            this.btnNewPro.Size = new System.Drawing.Size(98, 23);
            this.btnNewPro.TabIndex = 3;
            this.btnNewPro.Text = "新建";
            this.btnNewPro.UseVisualStyleBackColor = true;
            this.btnNewPro.Click += new System.EventHandler(this.btnNewPro_Click);
            // 
            // TreeViewSolution
            // 
            this.TreeViewSolution.HideSelection = false;
            this.TreeViewSolution.ImageIndex = 0;
            this.TreeViewSolution.ImageList = this.imageList1;
            this.TreeViewSolution.Location = new System.Drawing.Point(6, 20);
            this.TreeViewSolution.Name = "TreeViewSolution";
            this.TreeViewSolution.SelectedImageIndex = 0;
            this.TreeViewSolution.ShowNodeToolTips = true;
            this.TreeViewSolution.Size = new System.Drawing.Size(209, 264);
            this.TreeViewSolution.TabIndex = 2;
            this.TreeViewSolution.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TreeViewSolution_DrawNode);
            this.TreeViewSolution.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewSolution_AfterSelect);
            // 
            // imageList1
            // 
            BlankImages.Load(this.imageList1, resources.GetObject("imageList1.ImageStream"), 2);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "application.png");
            this.imageList1.Images.SetKeyName(1, "MR3600彩色宽屏无纸记录仪 右边小图 蓝色.png");
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(230, 349);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(98, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "上一步";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(476, 384);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.GroupPro);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.GroupSerchList);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "加入仪表组";
            this.GroupSerchList.ResumeLayout(false);
            this.GroupPro.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GroupSerchList;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TreeView TreeViewSerch;
        private System.Windows.Forms.GroupBox GroupPro;
        private System.Windows.Forms.TreeView TreeViewSolution;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnNewPro;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button button1;
    }
}
