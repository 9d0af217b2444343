namespace ObdaVik.WinForm.SolutionForms
{
    partial class FrmGetRealData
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
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.GroupReadItems = new System.Windows.Forms.GroupBox();
            this.GroupOnOff = new System.Windows.Forms.GroupBox();
            this.btnAdvanceOnOff = new System.Windows.Forms.Button();
            this.chbOnOff = new System.Windows.Forms.CheckBox();
            this.txtAINumber01 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt01DataAddr = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.GroupSin = new System.Windows.Forms.GroupBox();
            this.btnAdvanceSin = new System.Windows.Forms.Button();
            this.lblAddr = new System.Windows.Forms.Label();
            this.chbSin = new System.Windows.Forms.CheckBox();
            this.cmbfloat = new System.Windows.Forms.ComboBox();
            this.txt03DataAddr = new System.Windows.Forms.TextBox();
            this.lblfloat = new System.Windows.Forms.Label();
            this.lbAI = new System.Windows.Forms.Label();
            this.txt03AINum = new System.Windows.Forms.TextBox();
            this.groupPublic = new System.Windows.Forms.GroupBox();
            this.txtInternal = new System.Windows.Forms.TextBox();
            this.tbRecName = new System.Windows.Forms.TextBox();
            this.lbRe = new System.Windows.Forms.Label();
            this.lbRecName = new System.Windows.Forms.Label();
            this.btSet = new System.Windows.Forms.Button();
            this.txtRegisterNum = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.RecList = new System.Windows.Forms.ListView();
            this.tbProName = new System.Windows.Forms.TextBox();
            this.lbProName = new System.Windows.Forms.Label();
            this.tbProPath = new System.Windows.Forms.TextBox();
            this.lbProKey = new System.Windows.Forms.Label();
            this.btnSelALL = new System.Windows.Forms.Button();
            this.GroupReadItems.SuspendLayout();
            this.GroupOnOff.SuspendLayout();
            this.GroupSin.SuspendLayout();
            this.groupPublic.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-132, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 39;
            this.label2.Text = "当前方案标识码";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-132, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 34;
            this.label1.Text = "当前管理方案名称";
            // 
            // GroupReadItems
            // 
            this.GroupReadItems.Controls.Add(this.GroupOnOff);
            this.GroupReadItems.Controls.Add(this.GroupSin);
            this.GroupReadItems.Controls.Add(this.groupPublic);
            this.GroupReadItems.Controls.Add(this.btSet);
            this.GroupReadItems.Location = new System.Drawing.Point(473, 72);
            this.GroupReadItems.Name = "GroupReadItems";
            this.GroupReadItems.Size = new System.Drawing.Size(334, 347);
            this.GroupReadItems.TabIndex = 4;
            this.GroupReadItems.TabStop = false;
            this.GroupReadItems.Text = "读取选项：";
            // 
            // GroupOnOff
            // 
            this.GroupOnOff.Controls.Add(this.btnAdvanceOnOff);
            this.GroupOnOff.Controls.Add(this.chbOnOff);
            this.GroupOnOff.Controls.Add(this.txtAINumber01);
            this.GroupOnOff.Controls.Add(this.label4);
            this.GroupOnOff.Controls.Add(this.txt01DataAddr);
            this.GroupOnOff.Controls.Add(this.label3);
            this.GroupOnOff.Location = new System.Drawing.Point(13, 233);
            this.GroupOnOff.Name = "GroupOnOff";
            this.GroupOnOff.Size = new System.Drawing.Size(318, 80);
            this.GroupOnOff.TabIndex = 34;
            this.GroupOnOff.TabStop = false;
            this.GroupOnOff.Text = "   开关量";
            // 
            // btnAdvanceOnOff
            // 
            this.btnAdvanceOnOff.Location = new System.Drawing.Point(238, 35);
            this.btnAdvanceOnOff.Name = "btnAdvanceOnOff";
            this.btnAdvanceOnOff.Size = new System.Drawing.Size(75, 23);
            this.btnAdvanceOnOff.TabIndex = 16;
            this.btnAdvanceOnOff.Text = "高级";
            this.btnAdvanceOnOff.UseVisualStyleBackColor = true;
            this.btnAdvanceOnOff.Visible = false;
            this.btnAdvanceOnOff.Click += new System.EventHandler(this.btnAdvance_Click);
            // 
            // chbOnOff
            // 
            this.chbOnOff.AutoSize = true;
            this.chbOnOff.Location = new System.Drawing.Point(6, 0);
            this.chbOnOff.Name = "chbOnOff";
            this.chbOnOff.Size = new System.Drawing.Size(15, 14);
            this.chbOnOff.TabIndex = 13;
            this.chbOnOff.UseVisualStyleBackColor = true;
            this.chbOnOff.CheckedChanged += new System.EventHandler(this.chbOnOff_CheckedChanged);
            // 
            // txtAINumber01
            // 
            this.txtAINumber01.Location = new System.Drawing.Point(92, 24);
            this.txtAINumber01.Name = "txtAINumber01";
            this.txtAINumber01.Size = new System.Drawing.Size(140, 21);
            this.txtAINumber01.TabIndex = 14;
            this.txtAINumber01.Text = "8";
            this.txtAINumber01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAINumber01_KeyPress);
            this.txtAINumber01.Leave += new System.EventHandler(this.txtAINumber01_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 31;
            this.label4.Text = "数据个数";
            // 
            // txt01DataAddr
            // 
            this.txt01DataAddr.Location = new System.Drawing.Point(92, 49);
            this.txt01DataAddr.Name = "txt01DataAddr";
            this.txt01DataAddr.Size = new System.Drawing.Size(140, 21);
            this.txt01DataAddr.TabIndex = 15;
            this.txt01DataAddr.Text = "3";
            this.txt01DataAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt01DataAddr_KeyPress);
            this.txt01DataAddr.Leave += new System.EventHandler(this.txt01DataAddr_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 28;
            this.label3.Text = "起始地址";
            // 
            // GroupSin
            // 
            this.GroupSin.Controls.Add(this.btnAdvanceSin);
            this.GroupSin.Controls.Add(this.lblAddr);
            this.GroupSin.Controls.Add(this.chbSin);
            this.GroupSin.Controls.Add(this.cmbfloat);
            this.GroupSin.Controls.Add(this.txt03DataAddr);
            this.GroupSin.Controls.Add(this.lblfloat);
            this.GroupSin.Controls.Add(this.lbAI);
            this.GroupSin.Controls.Add(this.txt03AINum);
            this.GroupSin.Location = new System.Drawing.Point(13, 116);
            this.GroupSin.Name = "GroupSin";
            this.GroupSin.Size = new System.Drawing.Size(318, 111);
            this.GroupSin.TabIndex = 33;
            this.GroupSin.TabStop = false;
            this.GroupSin.Text = "   模拟量";
            this.GroupSin.Enter += new System.EventHandler(this.GroupSin_Enter);
            // 
            // btnAdvanceSin
            // 
            this.btnAdvanceSin.Location = new System.Drawing.Point(238, 44);
            this.btnAdvanceSin.Name = "btnAdvanceSin";
            this.btnAdvanceSin.Size = new System.Drawing.Size(75, 23);
            this.btnAdvanceSin.TabIndex = 12;
            this.btnAdvanceSin.Text = "高级";
            this.btnAdvanceSin.UseVisualStyleBackColor = true;
            this.btnAdvanceSin.Visible = false;
            this.btnAdvanceSin.Click += new System.EventHandler(this.btnAdvanceSin_Click);
            // 
            // lblAddr
            // 
            this.lblAddr.AutoSize = true;
            this.lblAddr.Location = new System.Drawing.Point(8, 49);
            this.lblAddr.Name = "lblAddr";
            this.lblAddr.Size = new System.Drawing.Size(53, 12);
            this.lblAddr.TabIndex = 27;
            this.lblAddr.Text = "起始地址";
            // 
            // chbSin
            // 
            this.chbSin.AutoSize = true;
            this.chbSin.Location = new System.Drawing.Point(5, 0);
            this.chbSin.Name = "chbSin";
            this.chbSin.Size = new System.Drawing.Size(15, 14);
            this.chbSin.TabIndex = 8;
            this.chbSin.UseVisualStyleBackColor = true;
            this.chbSin.CheckedChanged += new System.EventHandler(this.chbSin_CheckedChanged);
            // 
            // cmbfloat
            // 
            this.cmbfloat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbfloat.FormattingEnabled = true;
            this.cmbfloat.ItemHeight = 12;
            this.cmbfloat.Items.AddRange(new object[] {
            "0123",
            "1032",
            "2301",
            "3210"});
            this.cmbfloat.Location = new System.Drawing.Point(97, 73);
            this.cmbfloat.Name = "cmbfloat";
            this.cmbfloat.Size = new System.Drawing.Size(140, 20);
            this.cmbfloat.TabIndex = 32;
            // 
            // txt03DataAddr
            // 
            this.txt03DataAddr.Location = new System.Drawing.Point(97, 46);
            this.txt03DataAddr.Name = "txt03DataAddr";
            this.txt03DataAddr.Size = new System.Drawing.Size(140, 21);
            this.txt03DataAddr.TabIndex = 10;
            this.txt03DataAddr.Text = "3";
            this.txt03DataAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDataAddr_KeyPress);
            this.txt03DataAddr.Leave += new System.EventHandler(this.txtDataAddr_Leave);
            // 
            // lblfloat
            // 
            this.lblfloat.AutoSize = true;
            this.lblfloat.Location = new System.Drawing.Point(8, 75);
            this.lblfloat.Name = "lblfloat";
            this.lblfloat.Size = new System.Drawing.Size(65, 12);
            this.lblfloat.TabIndex = 31;
            this.lblfloat.Text = "浮点数格式";
            // 
            // lbAI
            // 
            this.lbAI.AutoSize = true;
            this.lbAI.Location = new System.Drawing.Point(8, 23);
            this.lbAI.Name = "lbAI";
            this.lbAI.Size = new System.Drawing.Size(53, 12);
            this.lbAI.TabIndex = 22;
            this.lbAI.Text = "数据个数";
            // 
            // txt03AINum
            // 
            this.txt03AINum.Location = new System.Drawing.Point(97, 20);
            this.txt03AINum.Name = "txt03AINum";
            this.txt03AINum.Size = new System.Drawing.Size(140, 21);
            this.txt03AINum.TabIndex = 9;
            this.txt03AINum.Text = "8";
            this.txt03AINum.TextChanged += new System.EventHandler(this.AINum_TextChanged);
            this.txt03AINum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AINum_KeyPress);
            this.txt03AINum.Leave += new System.EventHandler(this.txt03AINum_Leave);
            // 
            // groupPublic
            // 
            this.groupPublic.Controls.Add(this.txtInternal);
            this.groupPublic.Controls.Add(this.tbRecName);
            this.groupPublic.Controls.Add(this.lbRe);
            this.groupPublic.Controls.Add(this.lbRecName);
            this.groupPublic.Location = new System.Drawing.Point(18, 22);
            this.groupPublic.Name = "groupPublic";
            this.groupPublic.Size = new System.Drawing.Size(285, 78);
            this.groupPublic.TabIndex = 5;
            this.groupPublic.TabStop = false;
            this.groupPublic.Text = "通用属性";
            // 
            // txtInternal
            // 
            this.txtInternal.Location = new System.Drawing.Point(97, 44);
            this.txtInternal.Name = "txtInternal";
            this.txtInternal.Size = new System.Drawing.Size(136, 21);
            this.txtInternal.TabIndex = 7;
            this.txtInternal.Text = "1";
            this.txtInternal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbReadInterval_KeyPress);
            this.txtInternal.Leave += new System.EventHandler(this.tbReadInterval_Leave);
            // 
            // tbRecName
            // 
            this.tbRecName.Location = new System.Drawing.Point(97, 17);
            this.tbRecName.Name = "tbRecName";
            this.tbRecName.ReadOnly = true;
            this.tbRecName.Size = new System.Drawing.Size(136, 21);
            this.tbRecName.TabIndex = 6;
            // 
            // lbRe
            // 
            this.lbRe.AutoSize = true;
            this.lbRe.Location = new System.Drawing.Point(14, 47);
            this.lbRe.Name = "lbRe";
            this.lbRe.Size = new System.Drawing.Size(77, 12);
            this.lbRe.TabIndex = 26;
            this.lbRe.Text = "存储间隔(*s)";
            // 
            // lbRecName
            // 
            this.lbRecName.AutoSize = true;
            this.lbRecName.Location = new System.Drawing.Point(14, 21);
            this.lbRecName.Name = "lbRecName";
            this.lbRecName.Size = new System.Drawing.Size(53, 12);
            this.lbRecName.TabIndex = 22;
            this.lbRecName.Text = "仪表名称";
            // 
            // btSet
            // 
            this.btSet.Location = new System.Drawing.Point(251, 318);
            this.btSet.Name = "btSet";
            this.btSet.Size = new System.Drawing.Size(75, 23);
            this.btSet.TabIndex = 30;
            this.btSet.Text = "应用";
            this.btSet.UseVisualStyleBackColor = true;
            this.btSet.Click += new System.EventHandler(this.btSet_Click);
            // 
            // txtRegisterNum
            // 
            this.txtRegisterNum.Location = new System.Drawing.Point(766, 17);
            this.txtRegisterNum.Name = "txtRegisterNum";
            this.txtRegisterNum.Size = new System.Drawing.Size(10, 21);
            this.txtRegisterNum.TabIndex = 30;
            this.txtRegisterNum.Text = "0";
            this.txtRegisterNum.Visible = false;
            this.txtRegisterNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRegisterNum_KeyPress);
            this.txtRegisterNum.Leave += new System.EventHandler(this.txtRegisterNum_Leave);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(711, 434);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(609, 434);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 19;
            this.btnRead.Text = "启动";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // RecList
            // 
            this.RecList.CheckBoxes = true;
            this.RecList.FullRowSelect = true;
            this.RecList.GridLines = true;
            this.RecList.HideSelection = false;
            this.RecList.Location = new System.Drawing.Point(20, 75);
            this.RecList.MultiSelect = false;
            this.RecList.Name = "RecList";
            this.RecList.Size = new System.Drawing.Size(433, 385);
            this.RecList.TabIndex = 3;
            this.RecList.UseCompatibleStateImageBehavior = false;
            this.RecList.View = System.Windows.Forms.View.Details;
            this.RecList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.RecList_ItemChecked);
            this.RecList.Click += new System.EventHandler(this.RecList_Click);
            this.RecList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.RecList_KeyUp);
            this.RecList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RecList_MouseUp);
            // 
            // tbProName
            // 
            this.tbProName.Location = new System.Drawing.Point(99, 13);
            this.tbProName.Name = "tbProName";
            this.tbProName.ReadOnly = true;
            this.tbProName.Size = new System.Drawing.Size(700, 21);
            this.tbProName.TabIndex = 1;
            // 
            // lbProName
            // 
            this.lbProName.AutoSize = true;
            this.lbProName.Location = new System.Drawing.Point(18, 17);
            this.lbProName.Name = "lbProName";
            this.lbProName.Size = new System.Drawing.Size(65, 12);
            this.lbProName.TabIndex = 40;
            this.lbProName.Text = "仪表组名称";
            // 
            // tbProPath
            // 
            this.tbProPath.Location = new System.Drawing.Point(99, 42);
            this.tbProPath.Name = "tbProPath";
            this.tbProPath.ReadOnly = true;
            this.tbProPath.Size = new System.Drawing.Size(700, 21);
            this.tbProPath.TabIndex = 2;
            // 
            // lbProKey
            // 
            this.lbProKey.AutoSize = true;
            this.lbProKey.Location = new System.Drawing.Point(18, 45);
            this.lbProKey.Name = "lbProKey";
            this.lbProKey.Size = new System.Drawing.Size(65, 12);
            this.lbProKey.TabIndex = 45;
            this.lbProKey.Text = "仪表组路径";
            // 
            // btnSelALL
            // 
            this.btnSelALL.Location = new System.Drawing.Point(507, 434);
            this.btnSelALL.Name = "btnSelALL";
            this.btnSelALL.Size = new System.Drawing.Size(75, 23);
            this.btnSelALL.TabIndex = 18;
            this.btnSelALL.Text = "全选";
            this.btnSelALL.UseVisualStyleBackColor = true;
            this.btnSelALL.Click += new System.EventHandler(this.btnSelALL_Click);
            // 
            // FrmGetRealData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 469);
            this.Controls.Add(this.btnSelALL);
            this.Controls.Add(this.GroupReadItems);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.txtRegisterNum);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tbProPath);
            this.Controls.Add(this.lbProKey);
            this.Controls.Add(this.RecList);
            this.Controls.Add(this.tbProName);
            this.Controls.Add(this.lbProName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGetRealData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "实时数据读取设置";
            this.GroupReadItems.ResumeLayout(false);
            this.GroupOnOff.ResumeLayout(false);
            this.GroupOnOff.PerformLayout();
            this.GroupSin.ResumeLayout(false);
            this.GroupSin.PerformLayout();
            this.groupPublic.ResumeLayout(false);
            this.groupPublic.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox GroupReadItems;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.ListView RecList;
        private System.Windows.Forms.TextBox tbProName;
        private System.Windows.Forms.Label lbProName;
        private System.Windows.Forms.TextBox tbProPath;
        private System.Windows.Forms.Label lbProKey;
        private System.Windows.Forms.Button btSet;
        private System.Windows.Forms.TextBox txt03AINum;
        private System.Windows.Forms.Label lbAI;
        private System.Windows.Forms.Button btnSelALL;
        private System.Windows.Forms.GroupBox groupPublic;
        private System.Windows.Forms.TextBox tbRecName;
        private System.Windows.Forms.Label lbRecName;
        private System.Windows.Forms.TextBox txtInternal;
        private System.Windows.Forms.Label lbRe;
        private System.Windows.Forms.TextBox txtRegisterNum;
        private System.Windows.Forms.TextBox txt03DataAddr;
        private System.Windows.Forms.Label lblAddr;
        private System.Windows.Forms.Button btnAdvanceOnOff;
        private System.Windows.Forms.ComboBox cmbfloat;
        private System.Windows.Forms.Label lblfloat;
        private System.Windows.Forms.GroupBox GroupOnOff;
        private System.Windows.Forms.CheckBox chbOnOff;
        private System.Windows.Forms.TextBox txtAINumber01;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt01DataAddr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox GroupSin;
        private System.Windows.Forms.CheckBox chbSin;
        private System.Windows.Forms.Button btnAdvanceSin;
    }
}
