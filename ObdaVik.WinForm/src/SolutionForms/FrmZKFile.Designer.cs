namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmZKFile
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

        private void InitializeComponent()
        {
            this.btnBrowse = new System.Windows.Forms.Button();
            this.tbRectPath = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.listZK = new System.Windows.Forms.ListView();
            this.gbxZKFileList = new System.Windows.Forms.GroupBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbxZKFileList.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(458, 19);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // tbRectPath
            // 
            this.tbRectPath.Location = new System.Drawing.Point(105, 19);
            this.tbRectPath.Name = "tbRectPath";
            this.tbRectPath.ReadOnly = true;
            this.tbRectPath.Size = new System.Drawing.Size(333, 21);
            this.tbRectPath.TabIndex = 1;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(16, 22);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(65, 12);
            this.lblFileName.TabIndex = 2;
            this.lblFileName.Text = "真空度文件";
            // 
            // listZK
            // 
            this.listZK.CheckBoxes = true;
            this.listZK.Cursor = System.Windows.Forms.Cursors.Default;
            this.listZK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listZK.FullRowSelect = true;
            this.listZK.GridLines = true;
            this.listZK.HoverSelection = true;
            this.listZK.Location = new System.Drawing.Point(3, 17);
            this.listZK.MultiSelect = false;
            this.listZK.Name = "listZK";
            this.listZK.Size = new System.Drawing.Size(417, 192);
            this.listZK.TabIndex = 3;
            this.listZK.UseCompatibleStateImageBehavior = false;
            this.listZK.View = System.Windows.Forms.View.Details;
            // 
            // gbxZKFileList
            // 
            this.gbxZKFileList.Controls.Add(this.listZK);
            this.gbxZKFileList.Location = new System.Drawing.Point(15, 54);
            this.gbxZKFileList.Name = "gbxZKFileList";
            this.gbxZKFileList.Size = new System.Drawing.Size(423, 212);
            this.gbxZKFileList.TabIndex = 4;
            this.gbxZKFileList.TabStop = false;
            this.gbxZKFileList.Text = "真空度文件列表：";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(458, 143);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(458, 189);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 5;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(458, 235);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmZKFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 281);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.gbxZKFileList);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.tbRectPath);
            this.Controls.Add(this.btnBrowse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmZKFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "真空度文件列表";
            this.gbxZKFileList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox tbRectPath;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.ListView listZK;
        private System.Windows.Forms.GroupBox gbxZKFileList;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnClose;
    }
}
