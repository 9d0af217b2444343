namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmRecoverFile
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
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnSelectALL = new System.Windows.Forms.Button();
            this.btnSelectALLOpp = new System.Windows.Forms.Button();
            this.GrouPro = new System.Windows.Forms.GroupBox();
            this.tbProLocation = new System.Windows.Forms.TextBox();
            this.lbProPath = new System.Windows.Forms.Label();
            this.tbProName = new System.Windows.Forms.TextBox();
            this.lbProName = new System.Windows.Forms.Label();
            this.ListFile = new System.Windows.Forms.ListView();
            this.GrouPro.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(433, 347);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(338, 347);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 7;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(243, 347);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 6;
            this.btnImport.Text = "恢复";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnSelectALL
            // 
            this.btnSelectALL.Location = new System.Drawing.Point(53, 347);
            this.btnSelectALL.Name = "btnSelectALL";
            this.btnSelectALL.Size = new System.Drawing.Size(75, 23);
            this.btnSelectALL.TabIndex = 4;
            this.btnSelectALL.Text = "全选";
            this.btnSelectALL.UseVisualStyleBackColor = true;
            this.btnSelectALL.Click += new System.EventHandler(this.btnSelectALL_Click);
            // 
            // btnSelectALLOpp
            // 
            this.btnSelectALLOpp.Location = new System.Drawing.Point(148, 347);
            this.btnSelectALLOpp.Name = "btnSelectALLOpp";
            this.btnSelectALLOpp.Size = new System.Drawing.Size(75, 23);
            this.btnSelectALLOpp.TabIndex = 5;
            this.btnSelectALLOpp.Text = "反选";
            this.btnSelectALLOpp.UseVisualStyleBackColor = true;
            this.btnSelectALLOpp.Click += new System.EventHandler(this.btnSelectALLOpp_Click);
            // 
            // GrouPro
            // 
            this.GrouPro.Controls.Add(this.tbProLocation);
            this.GrouPro.Controls.Add(this.lbProPath);
            this.GrouPro.Controls.Add(this.tbProName);
            this.GrouPro.Controls.Add(this.lbProName);
            this.GrouPro.Location = new System.Drawing.Point(9, 10);
            this.GrouPro.Name = "GrouPro";
            this.GrouPro.Size = new System.Drawing.Size(536, 80);
            this.GrouPro.TabIndex = 0;
            this.GrouPro.TabStop = false;
            this.GrouPro.Text = "仪表组信息：";
            // 
            // tbProLocation
            // 
            this.tbProLocation.Location = new System.Drawing.Point(122, 47);
            this.tbProLocation.Name = "tbProLocation";
            this.tbProLocation.ReadOnly = true;
            this.tbProLocation.Size = new System.Drawing.Size(385, 21);
            this.tbProLocation.TabIndex = 2;
            // 
            // lbProPath
            // 
            this.lbProPath.AutoSize = true;
            this.lbProPath.Location = new System.Drawing.Point(31, 51);
            this.lbProPath.Name = "lbProPath";
            this.lbProPath.Size = new System.Drawing.Size(65, 12);
            this.lbProPath.TabIndex = 4;
            this.lbProPath.Text = "仪表组路径";
            // 
            // tbProName
            // 
            this.tbProName.Location = new System.Drawing.Point(122, 19);
            this.tbProName.Name = "tbProName";
            this.tbProName.ReadOnly = true;
            this.tbProName.Size = new System.Drawing.Size(385, 21);
            this.tbProName.TabIndex = 1;
            // 
            // lbProName
            // 
            this.lbProName.AutoSize = true;
            this.lbProName.Location = new System.Drawing.Point(31, 25);
            this.lbProName.Name = "lbProName";
            this.lbProName.Size = new System.Drawing.Size(65, 12);
            this.lbProName.TabIndex = 0;
            this.lbProName.Text = "仪表组名称";
            // 
            // ListFile
            // 
            this.ListFile.CheckBoxes = true;
            this.ListFile.FullRowSelect = true;
            this.ListFile.GridLines = true;
            this.ListFile.Location = new System.Drawing.Point(9, 102);
            this.ListFile.MultiSelect = false;
            this.ListFile.Name = "ListFile";
            this.ListFile.Size = new System.Drawing.Size(536, 234);
            this.ListFile.TabIndex = 3;
            this.ListFile.UseCompatibleStateImageBehavior = false;
            this.ListFile.View = System.Windows.Forms.View.Details;
            // 
            // FrmRecoverFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 384);
            this.Controls.Add(this.ListFile);
            this.Controls.Add(this.GrouPro);
            this.Controls.Add(this.btnSelectALLOpp);
            this.Controls.Add(this.btnSelectALL);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnImport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRecoverFile";
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "异常文件";
            this.GrouPro.ResumeLayout(false);
            this.GrouPro.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnSelectALL;
        private System.Windows.Forms.Button btnSelectALLOpp;
        private System.Windows.Forms.GroupBox GrouPro;
        private System.Windows.Forms.TextBox tbProLocation;
        private System.Windows.Forms.Label lbProPath;
        private System.Windows.Forms.TextBox tbProName;
        private System.Windows.Forms.Label lbProName;
        private System.Windows.Forms.ListView ListFile;
    }
}
