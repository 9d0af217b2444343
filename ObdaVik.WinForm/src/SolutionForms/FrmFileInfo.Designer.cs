namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmFileInfo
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
            this.colorDlgBackColor = new System.Windows.Forms.ColorDialog();
            this.GroupCurveSet = new System.Windows.Forms.GroupBox();
            this.btnDefault = new System.Windows.Forms.Button();
            this.GridYsingleColor = new System.Windows.Forms.PictureBox();
            this.lbGridColor = new System.Windows.Forms.Label();
            this.GraphYsingleBackColor = new System.Windows.Forms.PictureBox();
            this.chbYsingleShowGrid = new System.Windows.Forms.CheckBox();
            this.GroupYShowMode = new System.Windows.Forms.GroupBox();
            this.txtYMax = new System.Windows.Forms.TextBox();
            this.txtYMin = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbYGridNO = new System.Windows.Forms.Label();
            this.txtYSingleRecord = new System.Windows.Forms.TextBox();
            this.lbCurveBackColor = new System.Windows.Forms.Label();
            this.GroupXGrid = new System.Windows.Forms.GroupBox();
            this.txtXSingleRecord = new System.Windows.Forms.TextBox();
            this.lbspan = new System.Windows.Forms.Label();
            this.GroupFileInfo = new System.Windows.Forms.GroupBox();
            this.lbRecordTime = new System.Windows.Forms.Label();
            this.lbRtime = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lbFileName = new System.Windows.Forms.Label();
            this.txtRectPath = new System.Windows.Forms.TextBox();
            this.lbSample = new System.Windows.Forms.Label();
            this.lbRecPath = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupCHName = new System.Windows.Forms.GroupBox();
            this.cmbChlInfo = new System.Windows.Forms.ComboBox();
            this.cmbUnit = new System.Windows.Forms.TextBox();
            this.txtLrange = new System.Windows.Forms.TextBox();
            this.lbLow = new System.Windows.Forms.Label();
            this.txtHrange = new System.Windows.Forms.TextBox();
            this.lbHigh = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.txtUserDef = new System.Windows.Forms.TextBox();
            this.lbUserDef = new System.Windows.Forms.Label();
            this.lbChDesc = new System.Windows.Forms.Label();
            this.txtDecimal = new System.Windows.Forms.TextBox();
            this.lbDecimal = new System.Windows.Forms.Label();
            this.txtTag = new System.Windows.Forms.TextBox();
            this.lbChTag = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.lbUnit = new System.Windows.Forms.Label();
            this.txtChNo = new System.Windows.Forms.TextBox();
            this.lbChNO = new System.Windows.Forms.Label();
            this.picColorChanel = new System.Windows.Forms.PictureBox();
            this.lbColor = new System.Windows.Forms.Label();
            this.txtChName = new System.Windows.Forms.TextBox();
            this.lbChName = new System.Windows.Forms.Label();
            this.txtAISample = new System.Windows.Forms.TextBox();
            this.GroupCurveSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridYsingleColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GraphYsingleBackColor)).BeginInit();
            this.GroupYShowMode.SuspendLayout();
            this.GroupXGrid.SuspendLayout();
            this.GroupFileInfo.SuspendLayout();
            this.groupCHName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColorChanel)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupCurveSet
            // 
            this.GroupCurveSet.Controls.Add(this.btnDefault);
            this.GroupCurveSet.Controls.Add(this.GridYsingleColor);
            this.GroupCurveSet.Controls.Add(this.lbGridColor);
            this.GroupCurveSet.Controls.Add(this.GraphYsingleBackColor);
            this.GroupCurveSet.Controls.Add(this.chbYsingleShowGrid);
            this.GroupCurveSet.Controls.Add(this.GroupYShowMode);
            this.GroupCurveSet.Controls.Add(this.lbCurveBackColor);
            this.GroupCurveSet.Location = new System.Drawing.Point(6, 12);
            this.GroupCurveSet.Name = "GroupCurveSet";
            this.GroupCurveSet.Size = new System.Drawing.Size(171, 261);
            this.GroupCurveSet.TabIndex = 17;
            this.GroupCurveSet.TabStop = false;
            this.GroupCurveSet.Text = "曲线设置：";
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(88, 221);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 18;
            this.btnDefault.Text = "恢复默认";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // GridYsingleColor
            // 
            this.GridYsingleColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.GridYsingleColor.Location = new System.Drawing.Point(99, 54);
            this.GridYsingleColor.Name = "GridYsingleColor";
            this.GridYsingleColor.Size = new System.Drawing.Size(61, 19);
            this.GridYsingleColor.TabIndex = 9;
            this.GridYsingleColor.TabStop = false;
            this.GridYsingleColor.Click += new System.EventHandler(this.GridYsingleColor_Click);
            // 
            // lbGridColor
            // 
            this.lbGridColor.AutoSize = true;
            this.lbGridColor.Location = new System.Drawing.Point(26, 58);
            this.lbGridColor.Name = "lbGridColor";
            this.lbGridColor.Size = new System.Drawing.Size(41, 12);
            this.lbGridColor.TabIndex = 8;
            this.lbGridColor.Text = "栅格色";
            // 
            // GraphYsingleBackColor
            // 
            this.GraphYsingleBackColor.BackColor = System.Drawing.Color.Black;
            this.GraphYsingleBackColor.Location = new System.Drawing.Point(99, 23);
            this.GraphYsingleBackColor.Name = "GraphYsingleBackColor";
            this.GraphYsingleBackColor.Size = new System.Drawing.Size(61, 19);
            this.GraphYsingleBackColor.TabIndex = 7;
            this.GraphYsingleBackColor.TabStop = false;
            this.GraphYsingleBackColor.Click += new System.EventHandler(this.GraphYsingleBackColor_Click);
            // 
            // chbYsingleShowGrid
            // 
            this.chbYsingleShowGrid.AutoSize = true;
            this.chbYsingleShowGrid.Location = new System.Drawing.Point(26, 86);
            this.chbYsingleShowGrid.Name = "chbYsingleShowGrid";
            this.chbYsingleShowGrid.Size = new System.Drawing.Size(72, 16);
            this.chbYsingleShowGrid.TabIndex = 10;
            this.chbYsingleShowGrid.Text = "显示栅格";
            this.chbYsingleShowGrid.UseVisualStyleBackColor = true;
            // 
            // GroupYShowMode
            // 
            this.GroupYShowMode.Controls.Add(this.txtYMax);
            this.GroupYShowMode.Controls.Add(this.txtYMin);
            this.GroupYShowMode.Controls.Add(this.label1);
            this.GroupYShowMode.Controls.Add(this.lbYGridNO);
            this.GroupYShowMode.Controls.Add(this.txtYSingleRecord);
            this.GroupYShowMode.Location = new System.Drawing.Point(10, 117);
            this.GroupYShowMode.Name = "GroupYShowMode";
            this.GroupYShowMode.Size = new System.Drawing.Size(152, 86);
            this.GroupYShowMode.TabIndex = 10;
            this.GroupYShowMode.TabStop = false;
            this.GroupYShowMode.Text = "Y轴显示方式：";
            // 
            // txtYMax
            // 
            this.txtYMax.Location = new System.Drawing.Point(106, 19);
            this.txtYMax.Name = "txtYMax";
            this.txtYMax.Size = new System.Drawing.Size(40, 21);
            this.txtYMax.TabIndex = 2;
            this.txtYMax.Text = "100";
            this.txtYMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax_KeyPress);
            this.txtYMax.Leave += new System.EventHandler(this.txtYMax_Leave);
            // 
            // txtYMin
            // 
            this.txtYMin.Location = new System.Drawing.Point(58, 19);
            this.txtYMin.Name = "txtYMin";
            this.txtYMin.Size = new System.Drawing.Size(41, 21);
            this.txtYMin.TabIndex = 1;
            this.txtYMin.Text = "1";
            this.txtYMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMin_KeyPress);
            this.txtYMin.Leave += new System.EventHandler(this.txtYMin_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "范围";
            // 
            // lbYGridNO
            // 
            this.lbYGridNO.AutoSize = true;
            this.lbYGridNO.Location = new System.Drawing.Point(6, 53);
            this.lbYGridNO.Name = "lbYGridNO";
            this.lbYGridNO.Size = new System.Drawing.Size(41, 12);
            this.lbYGridNO.TabIndex = 7;
            this.lbYGridNO.Text = "分度值";
            // 
            // txtYSingleRecord
            // 
            this.txtYSingleRecord.Location = new System.Drawing.Point(58, 48);
            this.txtYSingleRecord.Name = "txtYSingleRecord";
            this.txtYSingleRecord.Size = new System.Drawing.Size(68, 21);
            this.txtYSingleRecord.TabIndex = 3;
            this.txtYSingleRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYSingleRecord_KeyPress);
            this.txtYSingleRecord.Leave += new System.EventHandler(this.txtYSingleRecord_Leave);
            // 
            // lbCurveBackColor
            // 
            this.lbCurveBackColor.AutoSize = true;
            this.lbCurveBackColor.Location = new System.Drawing.Point(26, 26);
            this.lbCurveBackColor.Name = "lbCurveBackColor";
            this.lbCurveBackColor.Size = new System.Drawing.Size(65, 12);
            this.lbCurveBackColor.TabIndex = 6;
            this.lbCurveBackColor.Text = "曲线背景色";
            // 
            // GroupXGrid
            // 
            this.GroupXGrid.Controls.Add(this.txtXSingleRecord);
            this.GroupXGrid.Controls.Add(this.lbspan);
            this.GroupXGrid.Location = new System.Drawing.Point(28, 190);
            this.GroupXGrid.Name = "GroupXGrid";
            this.GroupXGrid.Size = new System.Drawing.Size(163, 54);
            this.GroupXGrid.TabIndex = 16;
            this.GroupXGrid.TabStop = false;
            this.GroupXGrid.Text = "X轴时间栅格：";
            this.GroupXGrid.Visible = false;
            // 
            // txtXSingleRecord
            // 
            this.txtXSingleRecord.Location = new System.Drawing.Point(13, 23);
            this.txtXSingleRecord.Name = "txtXSingleRecord";
            this.txtXSingleRecord.Size = new System.Drawing.Size(54, 21);
            this.txtXSingleRecord.TabIndex = 4;
            this.txtXSingleRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtXSingleRecord_KeyPress);
            // 
            // lbspan
            // 
            this.lbspan.AutoSize = true;
            this.lbspan.Location = new System.Drawing.Point(73, 27);
            this.lbspan.Name = "lbspan";
            this.lbspan.Size = new System.Drawing.Size(53, 12);
            this.lbspan.TabIndex = 0;
            this.lbspan.Text = "记录间隔";
            // 
            // GroupFileInfo
            // 
            this.GroupFileInfo.Controls.Add(this.lbRecordTime);
            this.GroupFileInfo.Controls.Add(this.lbRtime);
            this.GroupFileInfo.Controls.Add(this.txtFileName);
            this.GroupFileInfo.Controls.Add(this.lbFileName);
            this.GroupFileInfo.Controls.Add(this.txtRectPath);
            this.GroupFileInfo.Controls.Add(this.lbSample);
            this.GroupFileInfo.Controls.Add(this.lbRecPath);
            this.GroupFileInfo.Location = new System.Drawing.Point(5, 288);
            this.GroupFileInfo.Name = "GroupFileInfo";
            this.GroupFileInfo.Size = new System.Drawing.Size(31, 10);
            this.GroupFileInfo.TabIndex = 15;
            this.GroupFileInfo.TabStop = false;
            this.GroupFileInfo.Text = "文件信息：";
            this.GroupFileInfo.Visible = false;
            // 
            // lbRecordTime
            // 
            this.lbRecordTime.AutoSize = true;
            this.lbRecordTime.Location = new System.Drawing.Point(94, 74);
            this.lbRecordTime.Name = "lbRecordTime";
            this.lbRecordTime.Size = new System.Drawing.Size(59, 12);
            this.lbRecordTime.TabIndex = 5;
            this.lbRecordTime.Text = "2012-3-14";
            // 
            // lbRtime
            // 
            this.lbRtime.AutoSize = true;
            this.lbRtime.Location = new System.Drawing.Point(29, 74);
            this.lbRtime.Name = "lbRtime";
            this.lbRtime.Size = new System.Drawing.Size(53, 12);
            this.lbRtime.TabIndex = 4;
            this.lbRtime.Text = "记录时间";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(94, 44);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(460, 21);
            this.txtFileName.TabIndex = 3;
            // 
            // lbFileName
            // 
            this.lbFileName.AutoSize = true;
            this.lbFileName.Location = new System.Drawing.Point(29, 48);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(53, 12);
            this.lbFileName.TabIndex = 2;
            this.lbFileName.Text = "文件名称";
            // 
            // txtRectPath
            // 
            this.txtRectPath.Location = new System.Drawing.Point(94, 17);
            this.txtRectPath.Name = "txtRectPath";
            this.txtRectPath.ReadOnly = true;
            this.txtRectPath.Size = new System.Drawing.Size(460, 21);
            this.txtRectPath.TabIndex = 1;
            // 
            // lbSample
            // 
            this.lbSample.AutoSize = true;
            this.lbSample.Location = new System.Drawing.Point(-1, -4);
            this.lbSample.Name = "lbSample";
            this.lbSample.Size = new System.Drawing.Size(53, 12);
            this.lbSample.TabIndex = 24;
            this.lbSample.Text = "采样周期";
            this.lbSample.Visible = false;
            // 
            // lbRecPath
            // 
            this.lbRecPath.AutoSize = true;
            this.lbRecPath.Location = new System.Drawing.Point(29, 23);
            this.lbRecPath.Name = "lbRecPath";
            this.lbRecPath.Size = new System.Drawing.Size(53, 12);
            this.lbRecPath.TabIndex = 0;
            this.lbRecPath.Text = "仪表路径";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(484, 279);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(392, 279);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupCHName
            // 
            this.groupCHName.BackColor = System.Drawing.SystemColors.Control;
            this.groupCHName.Controls.Add(this.cmbChlInfo);
            this.groupCHName.Controls.Add(this.cmbUnit);
            this.groupCHName.Controls.Add(this.GroupXGrid);
            this.groupCHName.Controls.Add(this.txtLrange);
            this.groupCHName.Controls.Add(this.lbLow);
            this.groupCHName.Controls.Add(this.txtHrange);
            this.groupCHName.Controls.Add(this.lbHigh);
            this.groupCHName.Controls.Add(this.txtDesc);
            this.groupCHName.Controls.Add(this.txtUserDef);
            this.groupCHName.Controls.Add(this.lbUserDef);
            this.groupCHName.Controls.Add(this.lbChDesc);
            this.groupCHName.Controls.Add(this.txtDecimal);
            this.groupCHName.Controls.Add(this.lbDecimal);
            this.groupCHName.Controls.Add(this.txtTag);
            this.groupCHName.Controls.Add(this.lbChTag);
            this.groupCHName.Controls.Add(this.btnNext);
            this.groupCHName.Controls.Add(this.btnLast);
            this.groupCHName.Controls.Add(this.lbUnit);
            this.groupCHName.Controls.Add(this.txtChNo);
            this.groupCHName.Controls.Add(this.lbChNO);
            this.groupCHName.Controls.Add(this.picColorChanel);
            this.groupCHName.Controls.Add(this.lbColor);
            this.groupCHName.Location = new System.Drawing.Point(183, 12);
            this.groupCHName.Name = "groupCHName";
            this.groupCHName.Size = new System.Drawing.Size(395, 261);
            this.groupCHName.TabIndex = 11;
            this.groupCHName.TabStop = false;
            this.groupCHName.Text = "通道信息：";
            // 
            // cmbChlInfo
            // 
            this.cmbChlInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChlInfo.FormattingEnabled = true;
            this.cmbChlInfo.Location = new System.Drawing.Point(82, 20);
            this.cmbChlInfo.Name = "cmbChlInfo";
            this.cmbChlInfo.Size = new System.Drawing.Size(97, 20);
            this.cmbChlInfo.TabIndex = 4;
            this.cmbChlInfo.SelectedIndexChanged += new System.EventHandler(this.cmbChlInfo_SelectedIndexChanged);
            // 
            // cmbUnit
            // 
            this.cmbUnit.Location = new System.Drawing.Point(82, 147);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.ReadOnly = true;
            this.cmbUnit.Size = new System.Drawing.Size(98, 21);
            this.cmbUnit.TabIndex = 11;
            // 
            // txtLrange
            // 
            this.txtLrange.Location = new System.Drawing.Point(280, 147);
            this.txtLrange.Name = "txtLrange";
            this.txtLrange.Size = new System.Drawing.Size(98, 21);
            this.txtLrange.TabIndex = 12;
            this.txtLrange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLrange_KeyPress);
            this.txtLrange.Leave += new System.EventHandler(this.txtLrange_Leave);
            // 
            // lbLow
            // 
            this.lbLow.AutoSize = true;
            this.lbLow.Location = new System.Drawing.Point(209, 154);
            this.lbLow.Name = "lbLow";
            this.lbLow.Size = new System.Drawing.Size(53, 12);
            this.lbLow.TabIndex = 32;
            this.lbLow.Text = "量程下限";
            // 
            // txtHrange
            // 
            this.txtHrange.Location = new System.Drawing.Point(280, 115);
            this.txtHrange.Name = "txtHrange";
            this.txtHrange.Size = new System.Drawing.Size(98, 21);
            this.txtHrange.TabIndex = 10;
            this.txtHrange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHrange_KeyPress);
            this.txtHrange.Leave += new System.EventHandler(this.txtHrange_Leave);
            // 
            // lbHigh
            // 
            this.lbHigh.AutoSize = true;
            this.lbHigh.Location = new System.Drawing.Point(209, 122);
            this.lbHigh.Name = "lbHigh";
            this.lbHigh.Size = new System.Drawing.Size(53, 12);
            this.lbHigh.TabIndex = 30;
            this.lbHigh.Text = "量程上限";
            // 
            // txtDesc
            // 
            this.txtDesc.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtDesc.Location = new System.Drawing.Point(82, 115);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ReadOnly = true;
            this.txtDesc.Size = new System.Drawing.Size(98, 21);
            this.txtDesc.TabIndex = 9;
            // 
            // txtUserDef
            // 
            this.txtUserDef.Location = new System.Drawing.Point(82, 83);
            this.txtUserDef.MaxLength = 65535;
            this.txtUserDef.Name = "txtUserDef";
            this.txtUserDef.Size = new System.Drawing.Size(296, 21);
            this.txtUserDef.TabIndex = 8;
            this.txtUserDef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserDef_KeyPress);
            this.txtUserDef.Leave += new System.EventHandler(this.txtUserDef_Leave);
            // 
            // lbUserDef
            // 
            this.lbUserDef.AutoSize = true;
            this.lbUserDef.Location = new System.Drawing.Point(28, 92);
            this.lbUserDef.Name = "lbUserDef";
            this.lbUserDef.Size = new System.Drawing.Size(41, 12);
            this.lbUserDef.TabIndex = 27;
            this.lbUserDef.Text = "自定义";
            // 
            // lbChDesc
            // 
            this.lbChDesc.AutoSize = true;
            this.lbChDesc.Location = new System.Drawing.Point(28, 122);
            this.lbChDesc.Name = "lbChDesc";
            this.lbChDesc.Size = new System.Drawing.Size(29, 12);
            this.lbChDesc.TabIndex = 26;
            this.lbChDesc.Text = "描述";
            // 
            // txtDecimal
            // 
            this.txtDecimal.Location = new System.Drawing.Point(82, 51);
            this.txtDecimal.Name = "txtDecimal";
            this.txtDecimal.Size = new System.Drawing.Size(98, 21);
            this.txtDecimal.TabIndex = 6;
            this.txtDecimal.Leave += new System.EventHandler(this.txtDecimal_Leave);
            // 
            // lbDecimal
            // 
            this.lbDecimal.AutoSize = true;
            this.lbDecimal.Location = new System.Drawing.Point(26, 61);
            this.lbDecimal.Name = "lbDecimal";
            this.lbDecimal.Size = new System.Drawing.Size(53, 12);
            this.lbDecimal.TabIndex = 22;
            this.lbDecimal.Text = "小数位数";
            // 
            // txtTag
            // 
            this.txtTag.Location = new System.Drawing.Point(280, 52);
            this.txtTag.Name = "txtTag";
            this.txtTag.ReadOnly = true;
            this.txtTag.Size = new System.Drawing.Size(98, 21);
            this.txtTag.TabIndex = 7;
            // 
            // lbChTag
            // 
            this.lbChTag.AutoSize = true;
            this.lbChTag.Location = new System.Drawing.Point(209, 57);
            this.lbChTag.Name = "lbChTag";
            this.lbChTag.Size = new System.Drawing.Size(29, 12);
            this.lbChTag.TabIndex = 20;
            this.lbChTag.Text = "位号";
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(301, 221);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 13;
            this.btnNext.Text = "下一通道";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.Location = new System.Drawing.Point(209, 221);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(75, 23);
            this.btnLast.TabIndex = 12;
            this.btnLast.Text = "上一通道";
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // lbUnit
            // 
            this.lbUnit.AutoSize = true;
            this.lbUnit.Location = new System.Drawing.Point(28, 154);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new System.Drawing.Size(29, 12);
            this.lbUnit.TabIndex = 14;
            this.lbUnit.Text = "单位";
            // 
            // txtChNo
            // 
            this.txtChNo.Location = new System.Drawing.Point(81, 20);
            this.txtChNo.Name = "txtChNo";
            this.txtChNo.ReadOnly = true;
            this.txtChNo.Size = new System.Drawing.Size(98, 21);
            this.txtChNo.TabIndex = 13;
            // 
            // lbChNO
            // 
            this.lbChNO.AutoSize = true;
            this.lbChNO.Location = new System.Drawing.Point(28, 26);
            this.lbChNO.Name = "lbChNO";
            this.lbChNO.Size = new System.Drawing.Size(41, 12);
            this.lbChNO.TabIndex = 12;
            this.lbChNO.Text = "通道号";
            // 
            // picColorChanel
            // 
            this.picColorChanel.BackColor = System.Drawing.Color.Black;
            this.picColorChanel.Location = new System.Drawing.Point(280, 19);
            this.picColorChanel.Name = "picColorChanel";
            this.picColorChanel.Size = new System.Drawing.Size(98, 21);
            this.picColorChanel.TabIndex = 8;
            this.picColorChanel.TabStop = false;
            this.picColorChanel.Click += new System.EventHandler(this.ColorChanel_Click);
            // 
            // lbColor
            // 
            this.lbColor.AutoSize = true;
            this.lbColor.Location = new System.Drawing.Point(209, 26);
            this.lbColor.Name = "lbColor";
            this.lbColor.Size = new System.Drawing.Size(29, 12);
            this.lbColor.TabIndex = 0;
            this.lbColor.Text = "颜色";
            // 
            // txtChName
            // 
            this.txtChName.Location = new System.Drawing.Point(79, 281);
            this.txtChName.Name = "txtChName";
            this.txtChName.ReadOnly = true;
            this.txtChName.Size = new System.Drawing.Size(98, 21);
            this.txtChName.TabIndex = 5;
            this.txtChName.Visible = false;
            // 
            // lbChName
            // 
            this.lbChName.AutoSize = true;
            this.lbChName.Location = new System.Drawing.Point(42, 287);
            this.lbChName.Name = "lbChName";
            this.lbChName.Size = new System.Drawing.Size(41, 12);
            this.lbChName.TabIndex = 18;
            this.lbChName.Text = "通道名";
            this.lbChName.Visible = false;
            // 
            // txtAISample
            // 
            this.txtAISample.Location = new System.Drawing.Point(239, 284);
            this.txtAISample.Name = "txtAISample";
            this.txtAISample.ReadOnly = true;
            this.txtAISample.Size = new System.Drawing.Size(98, 21);
            this.txtAISample.TabIndex = 6;
            this.txtAISample.Visible = false;
            // 
            // FrmFileInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 309);
            this.Controls.Add(this.GroupCurveSet);
            this.Controls.Add(this.GroupFileInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupCHName);
            this.Controls.Add(this.txtAISample);
            this.Controls.Add(this.lbChName);
            this.Controls.Add(this.txtChName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFileInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文件信息";
            this.GroupCurveSet.ResumeLayout(false);
            this.GroupCurveSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridYsingleColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GraphYsingleBackColor)).EndInit();
            this.GroupYShowMode.ResumeLayout(false);
            this.GroupYShowMode.PerformLayout();
            this.GroupXGrid.ResumeLayout(false);
            this.GroupXGrid.PerformLayout();
            this.GroupFileInfo.ResumeLayout(false);
            this.GroupFileInfo.PerformLayout();
            this.groupCHName.ResumeLayout(false);
            this.groupCHName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColorChanel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ColorDialog colorDlgBackColor;
        private System.Windows.Forms.GroupBox GroupCurveSet;
        private System.Windows.Forms.CheckBox chbYsingleShowGrid;
        private System.Windows.Forms.PictureBox GridYsingleColor;
        private System.Windows.Forms.Label lbGridColor;
        private System.Windows.Forms.PictureBox GraphYsingleBackColor;
        private System.Windows.Forms.Label lbCurveBackColor;
        private System.Windows.Forms.GroupBox GroupXGrid;
        private System.Windows.Forms.TextBox txtXSingleRecord;
        private System.Windows.Forms.Label lbspan;
        private System.Windows.Forms.GroupBox GroupFileInfo;
        private System.Windows.Forms.Label lbRecordTime;
        private System.Windows.Forms.Label lbRtime;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label lbFileName;
        private System.Windows.Forms.TextBox txtRectPath;
        private System.Windows.Forms.Label lbRecPath;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupCHName;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.TextBox txtUserDef;
        private System.Windows.Forms.Label lbUserDef;
        private System.Windows.Forms.Label lbChDesc;
        private System.Windows.Forms.TextBox txtAISample;
        private System.Windows.Forms.Label lbSample;
        private System.Windows.Forms.TextBox txtDecimal;
        private System.Windows.Forms.Label lbDecimal;
        private System.Windows.Forms.TextBox txtTag;
        private System.Windows.Forms.Label lbChTag;
        private System.Windows.Forms.TextBox txtChName;
        private System.Windows.Forms.Label lbChName;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Label lbUnit;
        private System.Windows.Forms.TextBox txtChNo;
        private System.Windows.Forms.Label lbChNO;
        private System.Windows.Forms.PictureBox picColorChanel;
        private System.Windows.Forms.Label lbColor;
        private System.Windows.Forms.GroupBox GroupYShowMode;
        private System.Windows.Forms.Label lbYGridNO;
        private System.Windows.Forms.TextBox txtYSingleRecord;
        private System.Windows.Forms.TextBox txtLrange;
        private System.Windows.Forms.Label lbLow;
        private System.Windows.Forms.TextBox txtHrange;
        private System.Windows.Forms.Label lbHigh;
        private System.Windows.Forms.TextBox cmbUnit;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.ComboBox cmbChlInfo;
        private System.Windows.Forms.TextBox txtYMax;
        private System.Windows.Forms.TextBox txtYMin;
        private System.Windows.Forms.Label label1;
    }
}
