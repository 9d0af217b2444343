namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmLableManage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLableManage));
            this.listLabel = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnDel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupLabel = new System.Windows.Forms.GroupBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.groupLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // listLabel
            // 
            this.listLabel.CheckBoxes = true;
            this.listLabel.FullRowSelect = true;
            this.listLabel.GridLines = true;
            this.listLabel.HideSelection = false;
            this.listLabel.Location = new System.Drawing.Point(6, 20);
            this.listLabel.Name = "listLabel";
            this.listLabel.Size = new System.Drawing.Size(548, 281);
            this.listLabel.SmallImageList = this.imageList1;
            this.listLabel.TabIndex = 1;
            this.listLabel.UseCompatibleStateImageBehavior = false;
            this.listLabel.View = System.Windows.Forms.View.Details;
            this.listLabel.ItemActivate += new System.EventHandler(this.listLabel_ItemActivate);
            this.listLabel.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listLabel_ItemSelectionChanged);
            // 
            // imageList1
            // 
            BlankImages.Load(this.imageList1, resources.GetObject("imageList1.ImageStream"), 1);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "标签.png");
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(243, 330);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 3;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(348, 330);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupLabel
            // 
            this.groupLabel.Controls.Add(this.listLabel);
            this.groupLabel.Location = new System.Drawing.Point(7, 12);
            this.groupLabel.Name = "groupLabel";
            this.groupLabel.Size = new System.Drawing.Size(560, 307);
            this.groupLabel.TabIndex = 0;
            this.groupLabel.TabStop = false;
            this.groupLabel.Text = "标签列表：";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(127, 330);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAll.TabIndex = 2;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // FrmLableManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 358);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.groupLabel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLableManage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "标签管理";
            this.groupLabel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listLabel;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupLabel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnSelectAll;
    }
}
