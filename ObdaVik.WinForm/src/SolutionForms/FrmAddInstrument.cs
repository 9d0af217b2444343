/*
 * Collects a name for a new instrument under a project folder, checks it, and creates the
 * instrument's folder, database record and files. btnNewRec_Click rejects the name if it fails
 * HISCurrFun.Test, is empty, already exists in the project configuration database, or is over 30
 * characters. It then creates the folder, fills the shared _ProjectDb record, hides this form and
 * shows FrmRectInfo modally, passing it this form, the record and the folder path. CreatRec stores
 * that record, copies the MeterConfig.mdb template into the folder, writes a .shj file and
 * refreshes whichever caller it holds, the tree view or the drop form.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using Bll.ProjectCfg;
using Model.DB.ProjectCfg;
using UIManage;


namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// 仪表信息
    /// </summary>
    public class FrmAddInstrument : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox GroupRecInfo;
        public System.Windows.Forms.TextBox txtDbName;
        private System.Windows.Forms.Label lblRecName;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblProPath;
        public System.Windows.Forms.TextBox txtshmPath;
       
        /// <summary>
        /// Added to the tick count and used as the shift in GenerateCheckCode, so two keys made in
        /// the same tick get different seeds; it grows by one on every call.
        /// </summary>
        public int rep = 0;
        public FrmDropForms2 Drop2 = null;
        ////////////
        public FrmList _List = null;
        public FrmInstrumentTreeView ins = null;
        public string RectPath = string.Empty;
        /// <summary>
        /// One record object for the form's lifetime: each Next click overwrites its fields and
        /// hands this same instance to FrmRectInfo, and CreatRec receives a record to store.
        /// </summary>
        ModProjectDB _ProjectDb = new ModProjectDB();
        private System.Resources.ResourceManager m_R = null;
        /// <summary>
        /// Stays an empty model under the batch constructor; it is only passed to the tree view,
        /// which that constructor leaves null.
        /// </summary>
        public Model.DB.ProjectCfg.ModProjectMain _pro = new Model.DB.ProjectCfg.ModProjectMain();
        public string m_ProId = string.Empty;
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TextBox tbShmKey;
        public FrmRectInfo _RectInfo = null;
        private bool IsOverLapName = false;//判断是否新增重名报表
        #region 自己写的代码

        /// <summary>
        /// 在批量添加中使用 方法用的
        /// </summary>
        /// <param name="ProId"></param>
        /// <param name="ShmKey"></param>
        /// <param name="Constr"></param>
        public FrmAddInstrument(string ProId, string ShmKey, string Constr, FrmDropForms2 drop)
        {
            InitializeComponent();
            m_R = new System.Resources.ResourceManager(typeof(FrmAddInstrument));
            this.LoadResource();
            // ProId must parse as an integer, because btnNewRec_Click converts it with int.Parse;
            // this constructor sets Drop2 and leaves ins null, so CreatRec refreshes only the drop
            // form.
            m_ProId = ProId;
            txtshmPath.Text = Constr;
            tbShmKey.Text = ShmKey;
            this.Drop2 = drop;
        }
      
         public FrmAddInstrument(Model.DB.ProjectCfg.ModProjectMain pro,FrmInstrumentTreeView ins)
        {
            InitializeComponent();
            m_R = new System.Resources.ResourceManager(typeof(FrmAddInstrument));
            this.LoadResource();
            _pro = pro;
            // Project id, folder and key come from the model; this constructor sets ins and leaves
            // Drop2 null.
            m_ProId = pro.Id.ToString();
            txtshmPath.Text = pro.ShmPath;
            tbShmKey.Text = pro.ShmKey;
            this.ins = ins;
        }

         private void btnNewRec_Click(object sender, EventArgs e)
         {
             if (HISCurrFun.Test(txtDbName.Text) == false)
             {
                 MessageBox.Show(this, m_R.GetString("MsgCheck"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                 return;
             }
             // This check runs after HISCurrFun.Test, so an empty name reaches it only if Test
             // accepts the empty string.
             if (txtDbName.Text == "")
             {
                 MessageBox.Show(this, m_R.GetString("MsgInfo1"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                 return;
             }
             // A missing project configuration file clears IsOverLapName, so Cancel leaves the
             // folder named by the path and name boxes in place.
             if(!File.Exists(txtshmPath.Text +  Model.DB.HIS_DB.PROJECT_CONFIG_PATH ))
             {
                 MessageBox.Show(txtshmPath.Text + Model.DB.HIS_DB.PROJECT_CONFIG_PATH  + m_R.GetString("MsgNoExist"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                 IsOverLapName = false;
                 return;
             }
             // The lookup uses ACCESS_DB_DEFCONN plus the project folder and PROJECT_CONFIG_PATH
             // as its connection string; CreatRec rebuilds the same string for the insert and for
             // Drop2.
             if (Bll.ProjectCfg.BllProjectDB.Instance().GetRecName(Model.DB.HIS_DB.ACCESS_DB_DEFCONN + txtshmPath.Text + Model.DB.HIS_DB.PROJECT_CONFIG_PATH, txtDbName.Text) == true)
             {
                 MessageBox.Show(this, m_R.GetString("MsgInfo2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                 txtDbName.Focus();
                 return;
             }
             // Only names over 30 characters are rejected; exactly 30 passes.
             if (txtDbName.Text.Length > 30)
             {
                 MessageBox.Show(this, m_R.GetString("Msglong"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                 txtDbName.Focus();
                 return;
             }
             // The folder is created before FrmRectInfo is shown, and an existing folder is reused
             // rather than reported.
             RectPath = txtshmPath.Text + "\\" + txtDbName.Text;
             if (!Directory.Exists(RectPath))
             {
                 Directory.CreateDirectory(RectPath);
             }
             _ProjectDb.ProjectMainId = int.Parse(m_ProId);
             _ProjectDb.DBName = txtDbName.Text;
             // A 50-character key from GenerateCheckCode, 59 characters long once its hyphens are
             // added.
             _ProjectDb.DBKey = GenerateCheckCode(50);
             _ProjectDb.DBType = 0;
             _ProjectDb.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
             _ProjectDb.DBCreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
             _ProjectDb.ModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
             _ProjectDb.DBState = 0;
             // DBDiscPath is relative to the project folder and DBAbsPath prefixes that folder, so
             // DBAbsPath equals RectPath plus METER_CONFIG_PATH, the file CreatRec copies the
             // template to.
             _ProjectDb.DBDiscPath = "\\" + txtDbName.Text + Model.DB.HIS_DB.METER_CONFIG_PATH;
             _ProjectDb.DBAbsPath = txtshmPath.Text + _ProjectDb.DBDiscPath;
             this.Hide();
             // A FrmRectInfo from an earlier click is reused unless it has been disposed; its name
             // and path boxes are reset each time because the name may have changed.
             if (_RectInfo == null || _RectInfo.IsDisposed == true)
             {
                 _RectInfo = new FrmRectInfo(this, _ProjectDb, RectPath);
             }
             _RectInfo.tbrectName.Text = txtDbName.Text;
             _RectInfo.tbpath.Text = RectPath;
             _RectInfo.TopMost = true;
             _RectInfo.ShowDialog();
             // Closed unless FrmRectInfo's back or cancel button showed it again: under Mono a
             // modal form left hidden keeps its owner disabled.
             if (!this.Visible)
             {
                 this.Close();
             }
         }

         public void CreatRec(ModProjectDB _ProjectDb)
         {
             BllProjectDB.Instance().Add(Model.DB.HIS_DB.ACCESS_DB_DEFCONN + txtshmPath.Text + Model.DB.HIS_DB.PROJECT_CONFIG_PATH, _ProjectDb);
             CopyToFile(RectPath +  Model.DB.HIS_DB.METER_CONFIG_PATH , true);
             HISCurrFun.CreatShjXmlFile(tbShmKey.Text, txtDbName.Text, _ProjectDb.DBKey, RectPath + "\\"+txtDbName.Text+".shj");//创建Shj文件
             if (ins != null)
             {
                 ins.InitTreeViewList(_pro);
                 if (Globle._ShowModel == 0)
                 {
                     // Picks a child of the first root node counted from the end: third from last
                     // when _ShowModel is 0, otherwise second from last; with fewer children than
                     // that the index is negative and the lookup throws.
                     ins.treeViewGuid.SelectedNode = ins.treeViewGuid.Nodes[0].Nodes[ins.treeViewGuid.Nodes[0].Nodes.Count - 3];//选择实时报表模板树
                     ins.FileClick();
                 }
                 else
                 {
                     ins.treeViewGuid.SelectedNode = ins.treeViewGuid.Nodes[0].Nodes[ins.treeViewGuid.Nodes[0].Nodes.Count - 2];
                     ins.FileClick();
                 }
             }//在目录树中添加报表库
             if (Drop2 != null)
             {
                 // The last argument is the text after the project path's final backslash, so a
                 // path ending in \Demo gives Demo; with no backslash LastIndexOf returns -1 and
                 // the whole path is passed.
                 Drop2.GetRectList(m_ProId, Model.DB.HIS_DB.ACCESS_DB_DEFCONN + txtshmPath.Text + Model.DB.HIS_DB.PROJECT_CONFIG_PATH, txtshmPath.Text.Substring(txtshmPath.Text.LastIndexOf("\\") + 1));
             }
         }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // With no name there is no folder to consider, so the form just closes.
            if (txtDbName.Text == "")
            {
                this.Close();
                return;
            }
            string url = txtshmPath.Text + "\\" + txtDbName.Text.Trim();
            if (IsOverLapName == true)
            {
                if (Directory.Exists(url))
                {
                    // Deletes the folder recursively, including any files already written into it.
                    Directory.Delete(url, true); 
                }
                IsOverLapName = false;
               
            }
            this.Close();
        }



        public void LoadResource()
        {
            this.Text = m_R.GetString("FrmAddInstrument");
            lblProPath.Text = m_R.GetString("lblProPath");
            lblRecName.Text = m_R.GetString("lblRecName");
            GroupRecInfo.Text = m_R.GetString("GroupRecInfo");
            btnCancel.Text = m_R.GetString("btnCancel");
            btnNext.Text = m_R.GetString("btnNext");
        }

        /// <summary>
        /// 拷贝文件
        /// </summary>
        /// <param name="TargetFile"></param>
        /// <param name="isOverWrite"></param>
        public void CopyToFile(string TargetFile, bool isOverWrite)
        {
        
            Model.DB.AppPara conf = new Model.DB.AppPara();
            // The template is read from the AccessDB folder under AppPara.DirectoryPath; File.Copy
            // throws if it is missing, or if the target exists and isOverWrite is false.
            string strTemp = conf.DirectoryPath + "\\AccessDB\\MeterConfig.mdb";
            File.Copy(strTemp, TargetFile, isOverWrite);
        }
        #endregion

        /// <summary>
        /// 创建随机的CheckCode
        /// </summary>
        /// <returns></returns>
        public string GenerateCheckCode(int codeCount)
        {
            string str = string.Empty;
            long time = DateTime.Now.Ticks+rep;
            rep++;
            // The seed ORs the low 32 bits of the tick count with the tick count shifted right by
            // the already incremented rep, truncated to int.
            Random random = new Random((int)(time & 0xffffffffL) | (int)(time >> rep));
            for (int i = 0; i < codeCount; i++)
            {
                char ch;
                int num = random.Next();
                // An even draw gives num % 10, which is also even, so only the digits 0, 2, 4, 6
                // and 8 occur; an odd draw gives 'A' + num % 26, which is odd, so only B, D, F, H,
                // J, L, N, P, R, T, V, X and Z occur.
                if (num % 2 == 0)
                {
                    ch = (char)('0' + (char)(num % 10));
                }
                else
                {
                    ch = (char)('A' + (char)(num % 0x1a));
                }
                str = str + ch.ToString();
                // A hyphen follows indices 5, 10, 15 and so on, so the first group has six
                // characters and later groups five; 50 characters give nine hyphens and a final
                // group of four.
                if (i % 5 == 0 && i != 0)
                {
                    str = str + "-";
                }
            }
            return str;
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupRecInfo = new System.Windows.Forms.GroupBox();
            this.txtshmPath = new System.Windows.Forms.TextBox();
            this.lblProPath = new System.Windows.Forms.Label();
            this.txtDbName = new System.Windows.Forms.TextBox();
            this.lblRecName = new System.Windows.Forms.Label();
            this.tbShmKey = new System.Windows.Forms.TextBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.GroupRecInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupRecInfo
            // 
            this.GroupRecInfo.Controls.Add(this.txtshmPath);
            this.GroupRecInfo.Controls.Add(this.lblProPath);
            this.GroupRecInfo.Controls.Add(this.txtDbName);
            this.GroupRecInfo.Controls.Add(this.lblRecName);
            this.GroupRecInfo.Controls.Add(this.tbShmKey);
            this.GroupRecInfo.Location = new System.Drawing.Point(12, 12);
            this.GroupRecInfo.Name = "GroupRecInfo";
            this.GroupRecInfo.Size = new System.Drawing.Size(375, 84);
            this.GroupRecInfo.TabIndex = 0;
            this.GroupRecInfo.TabStop = false;
            this.GroupRecInfo.Text = "仪表信息：";
            // 
            // txtshmPath
            // 
            this.txtshmPath.Location = new System.Drawing.Point(118, 48);
            this.txtshmPath.Name = "txtshmPath";
            this.txtshmPath.ReadOnly = true;
            this.txtshmPath.Size = new System.Drawing.Size(232, 21);
            this.txtshmPath.TabIndex = 2;
            // 
            // lblProPath
            // 
            this.lblProPath.AutoSize = true;
            this.lblProPath.Location = new System.Drawing.Point(28, 51);
            this.lblProPath.Name = "lblProPath";
            this.lblProPath.Size = new System.Drawing.Size(89, 12);
            this.lblProPath.TabIndex = 4;
            this.lblProPath.Text = "管理方案路径：";
            // 
            // txtDbName
            // 
            this.txtDbName.Location = new System.Drawing.Point(118, 20);
            this.txtDbName.Name = "txtDbName";
            this.txtDbName.Size = new System.Drawing.Size(232, 21);
            this.txtDbName.TabIndex = 1;
            // 
            // lblRecName
            // 
            this.lblRecName.AutoSize = true;
            this.lblRecName.Location = new System.Drawing.Point(28, 24);
            this.lblRecName.Name = "lblRecName";
            this.lblRecName.Size = new System.Drawing.Size(65, 12);
            this.lblRecName.TabIndex = 2;
            this.lblRecName.Text = "仪表名称：";
            // 
            // tbShmKey
            // 
            this.tbShmKey.Location = new System.Drawing.Point(119, 21);
            this.tbShmKey.Name = "tbShmKey";
            this.tbShmKey.ReadOnly = true;
            this.tbShmKey.Size = new System.Drawing.Size(232, 21);
            this.tbShmKey.TabIndex = 1;
            this.tbShmKey.Visible = false;
            // 
            // btnNext
            // 
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(202, 115);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "下一步";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNewRec_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(312, 115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmAddInstrument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 146);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.GroupRecInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddInstrument";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建仪表";
            this.GroupRecInfo.ResumeLayout(false);
            this.GroupRecInfo.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
