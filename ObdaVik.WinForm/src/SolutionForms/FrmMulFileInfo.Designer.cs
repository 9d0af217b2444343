namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmMulFileInfo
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.GroupCurveSetting = new System.Windows.Forms.GroupBox();
            this.isYsingleShowGrid = new System.Windows.Forms.CheckBox();
            this.GridYsingleColor = new System.Windows.Forms.PictureBox();
            this.lbGridColor = new System.Windows.Forms.Label();
            this.GraphYsingleBackColor = new System.Windows.Forms.PictureBox();
            this.lbCurveBackColor = new System.Windows.Forms.Label();
            this.GroupYsetting = new System.Windows.Forms.GroupBox();
            this.lbYGridNumber = new System.Windows.Forms.Label();
            this.tbYSingleRecord = new System.Windows.Forms.TextBox();
            this.colorDlgBackColor = new System.Windows.Forms.ColorDialog();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.GroupCurveSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridYsingleColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GraphYsingleBackColor)).BeginInit();
            this.GroupYsetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupCurveSetting
            // 
            this.GroupCurveSetting.Controls.Add(this.isYsingleShowGrid);
            this.GroupCurveSetting.Controls.Add(this.GridYsingleColor);
            this.GroupCurveSetting.Controls.Add(this.lbGridColor);
            this.GroupCurveSetting.Controls.Add(this.GraphYsingleBackColor);
            this.GroupCurveSetting.Controls.Add(this.lbCurveBackColor);
            this.GroupCurveSetting.Location = new System.Drawing.Point(18, 74);
            this.GroupCurveSetting.Name = "GroupCurveSetting";
            this.GroupCurveSetting.Size = new System.Drawing.Size(337, 78);
            this.GroupCurveSetting.TabIndex = 2;
            this.GroupCurveSetting.TabStop = false;
            this.GroupCurveSetting.Text = "曲线设置：";
            // 
            // isYsingleShowGrid
            // 
            this.isYsingleShowGrid.AutoSize = true;
            this.isYsingleShowGrid.Location = new System.Drawing.Point(34, 55);
            this.isYsingleShowGrid.Name = "isYsingleShowGrid";
            this.isYsingleShowGrid.Size = new System.Drawing.Size(72, 16);
            this.isYsingleShowGrid.TabIndex = 3;
            this.isYsingleShowGrid.Text = "显示栅格";
            this.isYsingleShowGrid.UseVisualStyleBackColor = true;
            this.isYsingleShowGrid.CheckedChanged += new System.EventHandler(this.isYsingleShowGrid_CheckedChanged);
            // 
            // GridYsingleColor
            // 
            this.GridYsingleColor.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.GridYsingleColor.Location = new System.Drawing.Point(256, 24);
            this.GridYsingleColor.Name = "GridYsingleColor";
            this.GridYsingleColor.Size = new System.Drawing.Size(61, 19);
            this.GridYsingleColor.TabIndex = 9;
            this.GridYsingleColor.TabStop = false;
            this.GridYsingleColor.Click += new System.EventHandler(this.GridYsingleColor_Click);
            // 
            // lbGridColor
            // 
            this.lbGridColor.AutoSize = true;
            this.lbGridColor.Location = new System.Drawing.Point(198, 29);
            this.lbGridColor.Name = "lbGridColor";
            this.lbGridColor.Size = new System.Drawing.Size(41, 12);
            this.lbGridColor.TabIndex = 8;
            this.lbGridColor.Text = "栅格色";
            // 
            // GraphYsingleBackColor
            // 
            this.GraphYsingleBackColor.BackColor = System.Drawing.Color.Black;
            this.GraphYsingleBackColor.Location = new System.Drawing.Point(111, 24);
            this.GraphYsingleBackColor.Name = "GraphYsingleBackColor";
            this.GraphYsingleBackColor.Size = new System.Drawing.Size(61, 19);
            this.GraphYsingleBackColor.TabIndex = 7;
            this.GraphYsingleBackColor.TabStop = false;
            this.GraphYsingleBackColor.Click += new System.EventHandler(this.GraphYsingleBackColor_Click);
            // 
            // lbCurveBackColor
            // 
            this.lbCurveBackColor.AutoSize = true;
            this.lbCurveBackColor.Location = new System.Drawing.Point(32, 29);
            this.lbCurveBackColor.Name = "lbCurveBackColor";
            this.lbCurveBackColor.Size = new System.Drawing.Size(65, 12);
            this.lbCurveBackColor.TabIndex = 6;
            this.lbCurveBackColor.Text = "曲线背景色";
            // 
            // GroupYsetting
            // 
            this.GroupYsetting.Controls.Add(this.lbYGridNumber);
            this.GroupYsetting.Controls.Add(this.tbYSingleRecord);
            this.GroupYsetting.Location = new System.Drawing.Point(18, 12);
            this.GroupYsetting.Name = "GroupYsetting";
            this.GroupYsetting.Size = new System.Drawing.Size(336, 56);
            this.GroupYsetting.TabIndex = 0;
            this.GroupYsetting.TabStop = false;
            this.GroupYsetting.Text = "Y轴显示方式：";
            // 
            // lbYGridNumber
            // 
            this.lbYGridNumber.AutoSize = true;
            this.lbYGridNumber.Location = new System.Drawing.Point(32, 25);
            this.lbYGridNumber.Name = "lbYGridNumber";
            this.lbYGridNumber.Size = new System.Drawing.Size(59, 12);
            this.lbYGridNumber.TabIndex = 7;
            this.lbYGridNumber.Text = "Y轴分度值";
            // 
            // tbYSingleRecord
            // 
            this.tbYSingleRecord.Location = new System.Drawing.Point(111, 20);
            this.tbYSingleRecord.Name = "tbYSingleRecord";
            this.tbYSingleRecord.Size = new System.Drawing.Size(68, 21);
            this.tbYSingleRecord.TabIndex = 1;
            this.tbYSingleRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYSingleRecord_KeyPress);
            this.tbYSingleRecord.Leave += new System.EventHandler(this.tbYSingleRecord_Leave);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(279, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(148, 170);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(17, 170);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 4;
            this.btnDefault.Text = "恢复默认";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // FrmMulFileInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 210);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.GroupCurveSetting);
            this.Controls.Add(this.GroupYsetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMulFileInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "信息设置";
            this.GroupCurveSetting.ResumeLayout(false);
            this.GroupCurveSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridYsingleColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GraphYsingleBackColor)).EndInit();
            this.GroupYsetting.ResumeLayout(false);
            this.GroupYsetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GroupCurveSetting;
        private System.Windows.Forms.CheckBox isYsingleShowGrid;
        private System.Windows.Forms.PictureBox GridYsingleColor;
        private System.Windows.Forms.Label lbGridColor;
        private System.Windows.Forms.PictureBox GraphYsingleBackColor;
        private System.Windows.Forms.Label lbCurveBackColor;
        private System.Windows.Forms.GroupBox GroupYsetting;
        private System.Windows.Forms.Label lbYGridNumber;
        private System.Windows.Forms.TextBox tbYSingleRecord;
        private System.Windows.Forms.ColorDialog colorDlgBackColor;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnDefault;
    }
}
