namespace ObdaVik.WinForm.SolutionForms
{
    partial class SchMeterFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchMeterFrm));
            this.ListMeter = new System.Windows.Forms.ListView();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSer = new System.Windows.Forms.Button();
            this.progSearch = new System.Windows.Forms.ProgressBar();
            this.btStop = new System.Windows.Forms.Button();
            this.schPercent = new System.Windows.Forms.Label();
            this.btnLast = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // ListMeter
            // 
            this.ListMeter.FullRowSelect = true;
            this.ListMeter.GridLines = true;
            resources.ApplyResources(this.ListMeter, "ListMeter");
            this.ListMeter.Name = "ListMeter";
            this.ListMeter.UseCompatibleStateImageBehavior = false;
            this.ListMeter.View = System.Windows.Forms.View.Details;
            this.ListMeter.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListMeter_MouseDoubleClick);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSer
            // 
            resources.ApplyResources(this.btnSer, "btnSer");
            this.btnSer.Name = "btnSer";
            this.btnSer.UseVisualStyleBackColor = true;
            this.btnSer.Click += new System.EventHandler(this.btnSer_Click);
            // 
            // progSearch
            // 
            resources.ApplyResources(this.progSearch, "progSearch");
            this.progSearch.Name = "progSearch";
            this.progSearch.Step = 1;
            // 
            // btStop
            // 
            resources.ApplyResources(this.btStop, "btStop");
            this.btStop.Name = "btStop";
            this.btStop.UseVisualStyleBackColor = true;
            this.btStop.Click += new System.EventHandler(this.btStop_Click);
            // 
            // schPercent
            // 
            resources.ApplyResources(this.schPercent, "schPercent");
            this.schPercent.Name = "schPercent";
            // 
            // btnLast
            // 
            resources.ApplyResources(this.btnLast, "btnLast");
            this.btnLast.Name = "btnLast";
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // imageList
            // 
            BlankImages.Load(this.imageList, resources.GetObject("imageList.ImageStream"), 1);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "R1000.png");
            // 
            // SchMeterFrm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnLast);
            this.Controls.Add(this.schPercent);
            this.Controls.Add(this.btStop);
            this.Controls.Add(this.progSearch);
            this.Controls.Add(this.btnSer);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.ListMeter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SchMeterFrm";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SchMeterFrm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView ListMeter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSer;
        private System.Windows.Forms.ProgressBar progSearch;
        private System.Windows.Forms.Button btStop;
        private System.Windows.Forms.Label schPercent;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.ImageList imageList;
        public System.Windows.Forms.Button btnNext;
    }
}
