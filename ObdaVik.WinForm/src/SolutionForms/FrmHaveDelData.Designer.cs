using System;

namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmHaveDelData
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHaveDelData));
            this.GroupPro = new System.Windows.Forms.GroupBox();
            this.tbProLocation = new System.Windows.Forms.TextBox();
            this.lbProPath = new System.Windows.Forms.Label();
            this.tbProName = new System.Windows.Forms.TextBox();
            this.lbProName = new System.Windows.Forms.Label();
            this.DelListView = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.恢复删除文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.GroupPro.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupPro
            // 
            this.GroupPro.Controls.Add(this.tbProLocation);
            this.GroupPro.Controls.Add(this.lbProPath);
            this.GroupPro.Controls.Add(this.tbProName);
            this.GroupPro.Controls.Add(this.lbProName);
            this.GroupPro.Location = new System.Drawing.Point(12, 12);
            this.GroupPro.Name = "GroupPro";
            this.GroupPro.Size = new System.Drawing.Size(517, 79);
            this.GroupPro.TabIndex = 0;
            this.GroupPro.TabStop = false;
            this.GroupPro.Text = "仪表组信息：";
            // 
            // tbProLocation
            // 
            this.tbProLocation.Location = new System.Drawing.Point(113, 51);
            this.tbProLocation.Name = "tbProLocation";
            this.tbProLocation.ReadOnly = true;
            this.tbProLocation.Size = new System.Drawing.Size(380, 21);
            this.tbProLocation.TabIndex = 2;
            // 
            // lbProPath
            // 
            this.lbProPath.AutoSize = true;
            this.lbProPath.Location = new System.Drawing.Point(30, 54);
            this.lbProPath.Name = "lbProPath";
            this.lbProPath.Size = new System.Drawing.Size(65, 12);
            this.lbProPath.TabIndex = 4;
            this.lbProPath.Text = "仪表组路径";
            // 
            // tbProName
            // 
            this.tbProName.Location = new System.Drawing.Point(113, 23);
            this.tbProName.Name = "tbProName";
            this.tbProName.ReadOnly = true;
            this.tbProName.Size = new System.Drawing.Size(380, 21);
            this.tbProName.TabIndex = 1;
            // 
            // lbProName
            // 
            this.lbProName.AutoSize = true;
            this.lbProName.Location = new System.Drawing.Point(30, 28);
            this.lbProName.Name = "lbProName";
            this.lbProName.Size = new System.Drawing.Size(65, 12);
            this.lbProName.TabIndex = 0;
            this.lbProName.Text = "仪表组名称";
            // 
            // DelListView
            // 
            this.DelListView.FullRowSelect = true;
            this.DelListView.GridLines = true;
            this.DelListView.Location = new System.Drawing.Point(12, 102);
            this.DelListView.MultiSelect = false;
            this.DelListView.Name = "DelListView";
            this.DelListView.Size = new System.Drawing.Size(517, 238);
            this.DelListView.SmallImageList = this.imageList1;
            this.DelListView.TabIndex = 3;
            this.DelListView.UseCompatibleStateImageBehavior = false;
            this.DelListView.View = System.Windows.Forms.View.Details;
            this.DelListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DelListView_MouseUp);
            // 
            // imageList1
            // 
            BlankImages.Load(this.imageList1, resources.GetObject("imageList1.ImageStream"), 1);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "coins_delete.png");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.恢复删除文件ToolStripMenuItem,
            this.删除文件ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 48);
            // 
            // 恢复删除文件ToolStripMenuItem
            // 
            this.恢复删除文件ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("恢复删除文件ToolStripMenuItem.Image")));
            this.恢复删除文件ToolStripMenuItem.Name = "恢复删除文件ToolStripMenuItem";
            this.恢复删除文件ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.恢复删除文件ToolStripMenuItem.Text = "恢复删除文件";
            this.恢复删除文件ToolStripMenuItem.Click += new System.EventHandler(this.恢复删除文件ToolStripMenuItem_Click);
            // 
            // 删除文件ToolStripMenuItem
            // 
            this.删除文件ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("删除文件ToolStripMenuItem.Image")));
            this.删除文件ToolStripMenuItem.Name = "删除文件ToolStripMenuItem";
            this.删除文件ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.删除文件ToolStripMenuItem.Text = "删除文件";
            this.删除文件ToolStripMenuItem.Click += new System.EventHandler(this.删除文件ToolStripMenuItem_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(351, 346);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(230, 346);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 5;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(109, 346);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 4;
            this.btnOpen.Text = "恢复";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // FrmHaveDelData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 379);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.GroupPro);
            this.Controls.Add(this.DelListView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHaveDelData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "已删除文件";
            this.GroupPro.ResumeLayout(false);
            this.GroupPro.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox GroupPro;
        private System.Windows.Forms.TextBox tbProLocation;
        private System.Windows.Forms.Label lbProPath;
        private System.Windows.Forms.TextBox tbProName;
        private System.Windows.Forms.Label lbProName;

        private System.Resources.ResourceManager m_R = null;
        private System.Windows.Forms.ListView DelListView;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 恢复删除文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除文件ToolStripMenuItem;
    }
}
