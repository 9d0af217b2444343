/*
 * Dialog that creates a new meter group: the user enters a name and a storage location, and the
 * code creates a folder holding a project file and a copied configuration database, then registers
 * the group. The Load handler must run first, because it creates the resource manager that every
 * text and message box reads. The OK button runs InitProMainModel, which validates input, builds a
 * ModProjectMain record, calls CreateDirectory and CopyToFile, and writes the record to both the
 * configuration connection and the copied database. CheckJumpNextPage then refreshes the main
 * form's FirstForm and whichever caller form the chosen constructor stored.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using Assistant;
using Device;
using Model.DB;
using Model.DB.ProjectCfg;
using Bll.ProjectCfg;
using ObdaVik.WinForm.SolutionForms;

namespace ObdaVik.WinForm
{
    /// <summary>
    /// 新建仪表组窗体
    /// </summary>
    public class FrmNewProject : Form
    {
        private Button btnCancel;
        private Button btnOK001;
        private GroupBox gbxNewProject;
        private Button btnBrowse;
        private TextBox tbSolutionName;
        private TextBox tbProjectLocation;
        private TextBox tbProjectName;
        private Label lbsolutionName;
        private Label lbLocation;
        private Label lbNewName;
        private OpenFileDialog openFileDialog1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the owner forms passed to the chosen constructor are set; the others stay null, and
        /// every use of them is guarded by a null check except m_Main.
        /// </summary>
        private MainForm m_Main = null;
        private FrmDropForms2 m_Drop2 = null;
        private FrmList m_List = null;
        /// <summary>
        /// Stays null until NewProject_Load runs, yet LoadResource, CopyToFile, InitProMainModel
        /// and CreateDirectory all read it.
        /// </summary>
        private System.Resources.ResourceManager m_Rm = null;
        /// <summary>
        /// Shared settings taken from the main form; they supply the default project path and the
        /// configuration connection string.
        /// </summary>
        private AppPara m_AppPara = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewProject));
            this.btnCancel = new Button();
            this.btnOK001 = new Button();
            this.gbxNewProject = new GroupBox();
            this.btnBrowse = new Button();
            this.tbSolutionName = new TextBox();
            this.tbProjectLocation = new TextBox();
            this.tbProjectName = new TextBox();
            this.lbsolutionName = new Label();
            this.lbLocation = new Label();
            this.lbNewName = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            this.gbxNewProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(422, 151);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK001
            // 
            this.btnOK001.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK001.Location = new System.Drawing.Point(316, 151);
            this.btnOK001.Name = "btnOK001";
            this.btnOK001.Size = new System.Drawing.Size(75, 23);
            this.btnOK001.TabIndex = 5;
            this.btnOK001.Text = "新建";
            this.btnOK001.UseVisualStyleBackColor = true;
            this.btnOK001.Click += new EventHandler(this.btnOK_Click);
            // 
            // gbxNewProject
            // 
            this.gbxNewProject.Controls.Add(this.btnBrowse);
            this.gbxNewProject.Controls.Add(this.tbSolutionName);
            this.gbxNewProject.Controls.Add(this.tbProjectLocation);
            this.gbxNewProject.Controls.Add(this.tbProjectName);
            this.gbxNewProject.Controls.Add(this.lbsolutionName);
            this.gbxNewProject.Controls.Add(this.lbLocation);
            this.gbxNewProject.Controls.Add(this.lbNewName);
            this.gbxNewProject.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbxNewProject.Location = new System.Drawing.Point(10, 12);
            this.gbxNewProject.Name = "gbxNewProject";
            this.gbxNewProject.Size = new System.Drawing.Size(487, 121);
            this.gbxNewProject.TabIndex = 0;
            this.gbxNewProject.TabStop = false;
            this.gbxNewProject.Text = "新建仪表组：";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowse.Location = new System.Drawing.Point(392, 52);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // tbSolutionName
            // 
            this.tbSolutionName.Location = new System.Drawing.Point(97, 82);
            this.tbSolutionName.Name = "tbSolutionName";
            this.tbSolutionName.ReadOnly = true;
            this.tbSolutionName.Size = new System.Drawing.Size(288, 21);
            this.tbSolutionName.TabIndex = 4;
            // 
            // tbProjectLocation
            // 
            this.tbProjectLocation.Location = new System.Drawing.Point(97, 53);
            this.tbProjectLocation.Name = "tbProjectLocation";
            this.tbProjectLocation.ReadOnly = true;
            this.tbProjectLocation.Size = new System.Drawing.Size(288, 21);
            this.tbProjectLocation.TabIndex = 2;
            // 
            // tbProjectName
            // 
            this.tbProjectName.Location = new System.Drawing.Point(97, 24);
            this.tbProjectName.Name = "tbProjectName";
            this.tbProjectName.Size = new System.Drawing.Size(288, 21);
            this.tbProjectName.TabIndex = 1;
            this.tbProjectName.TextChanged += new EventHandler(this.tbProjectName_TextChanged);
            this.tbProjectName.KeyPress += new KeyPressEventHandler(this.tbProjectName_KeyPress);
            // 
            // lbsolutionName
            // 
            this.lbsolutionName.AutoSize = true;
            this.lbsolutionName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbsolutionName.Location = new System.Drawing.Point(29, 87);
            this.lbsolutionName.Name = "lbsolutionName";
            this.lbsolutionName.Size = new System.Drawing.Size(65, 12);
            this.lbsolutionName.TabIndex = 2;
            this.lbsolutionName.Text = "存储文件夹";
            // 
            // lbLocation
            // 
            this.lbLocation.AutoSize = true;
            this.lbLocation.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLocation.Location = new System.Drawing.Point(29, 57);
            this.lbLocation.Name = "lbLocation";
            this.lbLocation.Size = new System.Drawing.Size(53, 12);
            this.lbLocation.TabIndex = 1;
            this.lbLocation.Text = "存储路径";
            // 
            // lbNewName
            // 
            this.lbNewName.AutoSize = true;
            this.lbNewName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNewName.Location = new System.Drawing.Point(29, 27);
            this.lbNewName.Name = "lbNewName";
            this.lbNewName.Size = new System.Drawing.Size(65, 12);
            this.lbNewName.TabIndex = 0;
            this.lbNewName.Text = "仪表组名称";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FrmNewProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(506, 190);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK001);
            this.Controls.Add(this.gbxNewProject);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNewProject";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "新建仪表组";
            this.FormClosed += new FormClosedEventHandler(this.FrmNewProject_FormClosed);
            this.Load += new EventHandler(this.NewProject_Load);
            this.gbxNewProject.ResumeLayout(false);
            this.gbxNewProject.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 新建仪表组窗体构造函数
        /// </summary>
        /// <param name="mainFrom">主窗体</param>
        public FrmNewProject(MainForm mainFrom)
        {
            InitializeComponent();
            m_Main = mainFrom;
            // mainFrom must not be null, since its g_AppPara is read immediately.
            m_AppPara = m_Main.g_AppPara;
        }

        /// <summary>
        /// 新建数据库链接文件
        /// </summary>
        /// <param name="listForm">配置文件列表窗体</param>
        /// <param name="mainFrom">主窗体</param>
        public FrmNewProject(FrmList listForm, MainForm mainFrom)
        {
            InitializeComponent();
            m_List = listForm;
            m_Main = mainFrom;
            m_AppPara = m_Main.g_AppPara;
        }

        /// <summary>
        /// Used when opened from FrmDropForms2; that form is shown again when this dialog closes
        /// and has its project tree refreshed after a successful create.
        /// </summary>
        public FrmNewProject(FrmDropForms2 f2, MainForm main)
        {
            InitializeComponent();
            m_Drop2 = f2;
            m_Main = main;
            m_AppPara = m_Main.g_AppPara;
        }

        /// <summary>
        /// 装载相应资源
        /// </summary>
        public void LoadResource()
        {
            // Replaces the designer texts with localized strings, so it needs m_Rm to be set
            // first.
            this.Text = m_Rm.GetString("MainTitle");                    // 返回 Key 为 MainTitle 的字符串值资源
            lbNewName.Text = m_Rm.GetString("lbNewName");               // 返回 Key 为 lbNewName 的字符串值资源
            lbLocation.Text = m_Rm.GetString("lbLocation");             // 返回 Key 为 lbLocation 的字符串值资源
            lbsolutionName.Text = m_Rm.GetString("lbSolutionName");     // 返回 Key 为 lbSolutionName 的字符串值资源
            btnOK001.Text = m_Rm.GetString("btnOK001");                 // 返回 Key 为 btnOK001 的字符串值资源
            btnCancel.Text = m_Rm.GetString("btnCancel");               // 返回 Key 为 btnCancel 的字符串值资源
            btnBrowse.Text = m_Rm.GetString("btnBrowse");               // 返回 Key 为 btnBrowse 的字符串值资源
            // Pre-fills the location with the default project path; the box is read-only, so only
            // this line and the Browse button change it.
            tbProjectLocation.Text = m_AppPara.DefProjectPath;
        }

        ///<summary>
        /// 将源文件之中的内容拷贝到目标文件里
        /// </summary>
        /// <param name="TargetFile">目标文件地址，eg："D:\\his.shm"</param>
        /// <param name="isOverWrite">是否覆盖</param>
        /// <returns>成功与否</returns>
        public bool CopyToFile(string TargetFile, bool isOverWrite)
        {
            try
            {
                // The template file path is formed by plain string concatenation of the
                // application base directory and the two HIS_DB path constants.
                string sourceFile = AppDomain.CurrentDomain.BaseDirectory;
                File.Copy(sourceFile + HIS_DB.DB_TP_PATH + HIS_DB.PROJECT_CONFIG_PATH, TargetFile, isOverWrite);
            }
            catch
            {
                // Any exception, such as a missing template, a bad target path, or an existing
                // target when isOverWrite is false, is reported here and turned into false.
                MessageBox.Show(m_Rm.GetString("MsgCreateProjectDBError"),
                                m_Rm.GetString("MsgAbout"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 浏览按钮触发事件
        /// </summary>
        /// <param name="sender">按钮对象</param>
        /// <param name="e">时间窗体触发事件对象</param>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderDialog b = new FolderDialog();
            if (b.DisplayDialog() == DialogResult.OK)
            {
                // A confirmed folder replaces the location text.
                tbProjectLocation.Text = b.Path.ToString();
            }
            else
            {
                // Cancelling the folder dialog resets the location to the default path and
                // discards any earlier choice.
                tbProjectLocation.Text = m_AppPara.DefProjectPath ;
            }
        }

        /// <summary>
        /// 仪表组名称的文本发生改变时触发事件
        /// </summary>
        /// <param name="sender">文本框对象</param>
        /// <param name="e">事件窗体触发事件对象</param>
        private void tbProjectName_TextChanged(object sender, EventArgs e)
        {
            // The read-only folder-name box always mirrors the untrimmed group name, so the folder
            // name equals the group name.
            tbSolutionName.Text = tbProjectName.Text;
        }
        /// <summary>
        /// 取消按钮触发事件
        /// </summary>
        /// <param name="sender">按钮对象</param>
        /// <param name="e">事件窗体触发事件对象</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            // The FormClosed handler raised by Close above also shows m_Drop2.
            if (m_Drop2 != null)
            {
                m_Drop2.Show();
            }
        }

        /// <summary>
        /// 新建按钮触发事件
        /// </summary>
        /// <param name="sender">按钮对象</param>
        /// <param name="e">事件窗体触发事件对象</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // On any validation or creation failure the dialog stays open so the user can correct
            // the input.
            if (!InitProMainModel())//初始化方案主表
            {
                return;
            }
            this.Close();
            // true makes CheckJumpNextPage select the last row of the FirstForm list, where the
            // new group is expected.
            CheckJumpNextPage(true);
        }

        /// <summary>
        /// 读取相应资源
        /// </summary>
        /// <param name="sender">按钮对象</param>
        /// <param name="e">事件窗体触发事件对象</param>
        private void NewProject_Load(object sender, EventArgs e)
        {
            // The resource manager is created only on Load, so the dialog must be shown before any
            // method that uses m_Rm is called.
            m_Rm = new System.Resources.ResourceManager(typeof(FrmNewProject));
            LoadResource();
        }

        /// <summary>
        /// 初始化工程主表
        /// </summary>
        /// <returns>成功与否</returns>
        protected bool InitProMainModel()
        {

            string folderPath = string.Empty;
            ModProjectMain modProjectMain;
            bool isFlag;

            // The checks run in this order, each showing its own message and stopping at the first
            // failure: length over 30 trimmed characters, the reserved default group name,
            // CheckProName, empty name, empty location, location check, empty folder name.
            if (tbProjectName.Text.Trim().Length > 30)
            {
                MessageBox.Show(m_Rm.GetString("MsgProjectNameMax"),
                               m_Rm.GetString("MsgAbout"),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                tbProjectName.Focus();
                return false;
            }
            if (tbProjectName.Text.Trim() == MeterGroup.DEF_METER_GROUP)
            {
                MessageBox.Show(m_Rm.GetString("MsgProjectNameExit"),
                               m_Rm.GetString("MsgAbout"),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                tbProjectName.Focus();
                return false;
            }
            // The record and its timestamps, formatted as "yyyy-MM-dd HH:mm:ss", are built before
            // the remaining checks and are discarded if any of those checks fails.
            modProjectMain = new ModProjectMain();
            modProjectMain.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            modProjectMain.ModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // A random key of KEY_HIS.RANDOM_PROJECT_LENGTH characters identifies the project
            // file; CreateDirectory also uses it to look for an existing registration.
            modProjectMain.ShmKey = CharDeal.GenerateCheckCode(KEY_HIS.RANDOM_PROJECT_LENGTH);
            modProjectMain.State = STATE.ENABLE;
            //对输入的方案名称进行处理看是否合法
            isFlag = HISCurrFun.CheckProName(tbProjectName.Text.Trim());
            // A true result from CheckProName means the name is rejected.
            if (isFlag)
            {
                MessageBox.Show(m_Rm.GetString("MsgProjectNameSpace"),
                               m_Rm.GetString("MsgAbout"),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                tbProjectName.Focus();
                return false;
            }
            // The empty-name test runs after CheckProName, so an empty name reaches CheckProName
            // first.
            if (tbProjectName.Text.Trim().Length == 0)
            {
                MessageBox.Show(m_Rm.GetString("MsgProjectNameNull"),
                               m_Rm.GetString("MsgAbout"),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                tbProjectName.Focus();
                return false;
            }
            if (tbProjectLocation.Text.Trim().Length == 0)
            {
                MessageBox.Show(m_Rm.GetString("MsgProjectLocationNull"),
                               m_Rm.GetString("MsgAbout"),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                tbProjectLocation.Clear();
                tbProjectLocation.Focus();
                return false;
            }

            // A false result from IsFileNameInvalid rejects the location, and in that case the
            // focus is not moved.
            if (!CharDeal.IsFileNameInvalid(tbProjectLocation.Text))
            {
                MessageBox.Show(m_Rm.GetString("MsgPathNotSizeUp"),
                               m_Rm.GetString("MsgAbout"),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                return false;
            }
            // Since the folder-name box mirrors the name box and the trimmed name was already
            // required to be non-empty, this branch is reached only if the two texts differ.
            if (tbSolutionName.Text.Length == 0)
            {
                MessageBox.Show(m_Rm.GetString("MsgSolutionNameNull"),
                               m_Rm.GetString("MsgAbout"),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                tbSolutionName.Clear();
                tbSolutionName.Focus();
                return false;
            }

            modProjectMain.ProName = tbProjectName.Text.Trim();
            // A three-character location is treated as a drive root that already ends with a
            // separator: "D:\" plus "Grp" gives "D:\Grp", while "D:\Data" gives "D:\Data\Grp". The
            // length test uses the untrimmed text, but the concatenation uses the trimmed text.
            if (tbProjectLocation.Text.Length == 3)
            {
                folderPath = tbProjectLocation.Text.Trim() + tbSolutionName.Text.Trim();
            }
            else
            {
                folderPath = tbProjectLocation.Text.Trim() + "\\" + tbSolutionName.Text.Trim();
            }
            modProjectMain.ShmPath = folderPath;
            string dbShm;

            // CreateDirectory also returns false after the user chooses to import an existing
            // file; in both cases the other forms are still refreshed, but no row is selected.
            if (!CreateDirectory(folderPath, tbProjectName.Text.Trim(), modProjectMain))
            {
                CheckJumpNextPage(false);
                return false;
            }
            dbShm = folderPath + HIS_DB.PROJECT_CONFIG_PATH;
            // The template database is copied into the new folder with overwrite enabled.
            if (!CopyToFile(dbShm, true))
            {
                return false;
            }
            // AddNoReturn is reached through the base business type, and it writes the record to
            // the configuration database named in the application settings.
            isFlag = ((Bll.Base.ProjectCfg.BllProjectMain)BllProjectMain.Instance()).AddNoReturn(m_AppPara.HisConfigSqlConn, modProjectMain);
            if (!isFlag)
            {
                return false;
            }
            // The new row's Id is read back as the largest Id in that table.
            modProjectMain.Id = BllProjectMain.Instance().GetMaxId(m_AppPara.HisConfigSqlConn);
            //向数据库中插入一条数据
            BllProjectMain.Instance().AddProMainInfo(HIS_DB.ACCESS_DB_DEFCONN + dbShm, modProjectMain);
            return true;
        }

        /// <summary>
        /// 判断并跳转到仪表组窗体
        /// </summary>
        protected void CheckJumpNextPage(bool isFlag)
        {
            //检查窗体是否可以跳转
            if (m_Main != null)
            {
                // A FirstForm that the user closed is disposed, so a fresh one is created before
                // it is docked again.
                if (m_Main._FirstForm.IsDisposed)
                {
                    m_Main._FirstForm = new FirstForm(m_Main);//初始化窗体
                }
                // The form is docked as a document in the main dock panel and then filled: header
                // first, then rows, then focus.
                m_Main._FirstForm.Show(m_Main.DockPanelMain, WeifenLuo.WinFormsUI.Docking.DockState.Document);
                m_Main._FirstForm.GetListViewHeader();//获取listviewmain头

                m_Main._FirstForm.GetListViewData();
                m_Main._FirstForm.FocusItem();
            }
            // The caller's project tree is reloaded so that the new group appears there.
            if (m_Drop2 != null)
            {
                m_Drop2.GetTreeProjectList();
                m_Drop2.Visible = true;
                this.Close();
            }
            if (m_List != null)
            {
                m_List.GetTreeProjectList();
                this.Close();
            }
            //修改FirstForm窗体
            if (m_Main._FirstForm != null)
            {
                m_Main._FirstForm.GetListViewData();
                if (m_Main._FirstForm.listViewMain.Items.Count > 0 && isFlag)
                {
                    m_Main._FirstForm.listViewMain.Items[m_Main._FirstForm.listViewMain.Items.Count - 1].Selected = true;
                    m_Main._FirstForm.listViewMain.Items[m_Main._FirstForm.listViewMain.Items.Count - 1].ImageIndex = 0;
                }
                m_Main._FirstForm.SelectPro();
                m_Main._FirstForm.OpenPro2();
            }
        }

        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="FilePath">文件位置</param>
        /// <param name="ProjectName">工程名</param>
        /// <param name="modProMain">工程的主属性</param>
        /// <returns>成功与否</returns>
        protected bool CreateDirectory(string FilePath, string ProjectName, ModProjectMain modProMain)
        {
            try
            {
                // filePath is the project file inside the folder: for example "D:\Data\Grp" + "\"
                // + "Grp" + FILE_BACK.SHM.
                string filePath = FilePath + "\\" + ProjectName + FILE_BACK.SHM;
                // A missing folder is created and the project file is written into it. An existing
                // folder instead triggers a lookup for a registration with this key and path,
                // followed by an import prompt.
                if (!Directory.Exists(FilePath))
                {
                    Directory.CreateDirectory(FilePath);
                    if (File.Exists(filePath))
                    {
                        MessageBox.Show(filePath + m_Rm.GetString("MsgIsExist"),
                                m_Rm.GetString("MsgAbout"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                        return false;
                    }
                    // The project file stores the name, key and both timestamps of the record.
                    HISCurrFun.CreatXmlFile(modProMain.ProName, modProMain.ShmKey, filePath, modProMain.CreateTime, modProMain.ModifyTime);
                }
                else
                {
                    // A registration with the same key and folder in the history database blocks
                    // creation.
                    if (BllProjectMain.Instance().getCountByShmKeyAndShmPath(HIS_DB.GetHisSqlConn(),
                                                                              modProMain.ShmKey,
                                                                              FilePath) > 0)
                    {
                        MessageBox.Show(filePath + m_Rm.GetString("MsgIsExist"),
                                        m_Rm.GetString("MsgAbout"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                        return false;
                    }
                    // Yes imports the file already present and closes the dialog, but the method
                    // returns false, so InitProMainModel stops without adding a new record. No
                    // shows a path message and also returns false.
                    if (MessageBox.Show(filePath + m_Rm.GetString("MsgImport"),
                                        m_Rm.GetString("MsgAbout"),
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        m_Main._FirstForm.FileDropShm(filePath, false);
                        this.Close();
                        return false;
                    }
                    else
                    {
                        MessageBox.Show(m_Rm.GetString("MsgPath"),
                                      m_Rm.GetString("MsgAbout"),
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }
            catch
            {
                // Exceptions from directory creation, the lookup or the file writing are swallowed
                // without a message, and the caller treats them as a failure.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 限制输入\\符号
        /// </summary>
        /// <param name="sender">文本框</param>
        /// <param name="e">事件窗体触发事件对象</param>
        private void tbProjectName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks a typed backslash, because the name also becomes a folder and file name
            // segment. Only keystrokes pass through KeyPress, so pasted text is not filtered here.
            if (e.KeyChar == '\\')
            {
                e.Handled = true;
            }
        }

        private void FrmNewProject_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, whether from Cancel, OK, an import, or the title bar, so the
            // FrmDropForms2 caller becomes visible again.
            if (m_Drop2 != null)
            {
                m_Drop2.Show();
            }
        }
    }
}
