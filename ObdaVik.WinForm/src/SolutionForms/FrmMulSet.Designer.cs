namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmMulSet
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
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoDef = new System.Windows.Forms.RadioButton();
            this.rdoDesc = new System.Windows.Forms.RadioButton();
            this.rdoTag = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoOnePage = new System.Windows.Forms.RadioButton();
            this.rdoMulPage = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPageCount = new System.Windows.Forms.TextBox();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdoDef);
            this.groupBox3.Controls.Add(this.rdoDesc);
            this.groupBox3.Controls.Add(this.rdoTag);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(312, 59);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "通道显示名称：";
            // 
            // rdoDef
            // 
            this.rdoDef.AutoSize = true;
            this.rdoDef.Location = new System.Drawing.Point(226, 25);
            this.rdoDef.Name = "rdoDef";
            this.rdoDef.Size = new System.Drawing.Size(59, 16);
            this.rdoDef.TabIndex = 5;
            this.rdoDef.Text = "自定义";
            this.rdoDef.UseVisualStyleBackColor = true;
            // 
            // rdoDesc
            // 
            this.rdoDesc.AutoSize = true;
            this.rdoDesc.Location = new System.Drawing.Point(134, 25);
            this.rdoDesc.Name = "rdoDesc";
            this.rdoDesc.Size = new System.Drawing.Size(47, 16);
            this.rdoDesc.TabIndex = 4;
            this.rdoDesc.Text = "描述";
            this.rdoDesc.UseVisualStyleBackColor = true;
            // 
            // rdoTag
            // 
            this.rdoTag.AutoSize = true;
            this.rdoTag.Checked = true;
            this.rdoTag.Location = new System.Drawing.Point(37, 25);
            this.rdoTag.Name = "rdoTag";
            this.rdoTag.Size = new System.Drawing.Size(47, 16);
            this.rdoTag.TabIndex = 3;
            this.rdoTag.TabStop = true;
            this.rdoTag.Text = "位号";
            this.rdoTag.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(249, 81);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 22);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(160, 81);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 22);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoOnePage);
            this.groupBox2.Controls.Add(this.rdoMulPage);
            this.groupBox2.Location = new System.Drawing.Point(14, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(297, 48);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查看模式：";
            this.groupBox2.Visible = false;
            // 
            // rdoOnePage
            // 
            this.rdoOnePage.AutoSize = true;
            this.rdoOnePage.Location = new System.Drawing.Point(156, 20);
            this.rdoOnePage.Name = "rdoOnePage";
            this.rdoOnePage.Size = new System.Drawing.Size(71, 16);
            this.rdoOnePage.TabIndex = 1;
            this.rdoOnePage.Text = "一屏显示";
            this.rdoOnePage.UseVisualStyleBackColor = true;
            this.rdoOnePage.Visible = false;
            // 
            // rdoMulPage
            // 
            this.rdoMulPage.AutoSize = true;
            this.rdoMulPage.Checked = true;
            this.rdoMulPage.Location = new System.Drawing.Point(38, 21);
            this.rdoMulPage.Name = "rdoMulPage";
            this.rdoMulPage.Size = new System.Drawing.Size(71, 16);
            this.rdoMulPage.TabIndex = 0;
            this.rdoMulPage.TabStop = true;
            this.rdoMulPage.Text = "分页显示";
            this.rdoMulPage.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 50;
            this.label3.Text = "每页记录数";
            // 
            // txtPageCount
            // 
            this.txtPageCount.Location = new System.Drawing.Point(86, 81);
            this.txtPageCount.Name = "txtPageCount";
            this.txtPageCount.Size = new System.Drawing.Size(59, 21);
            this.txtPageCount.TabIndex = 49;
            this.txtPageCount.Text = "3600";
            this.txtPageCount.Leave += new System.EventHandler(this.txtPageCount_Leave);
            // 
            // FrmMulSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 109);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPageCount);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMulSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "显示设置";
            this.Activated += new System.EventHandler(this.FrmMulSet_Activated);
            this.Load += new System.EventHandler(this.FrmMulSet_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdoDef;
        private System.Windows.Forms.RadioButton rdoDesc;
        private System.Windows.Forms.RadioButton rdoTag;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoOnePage;
        private System.Windows.Forms.RadioButton rdoMulPage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPageCount;
    }
}
