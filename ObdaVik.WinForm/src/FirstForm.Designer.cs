using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ObdaVik.WinForm
{
    public class FirstForm : DockContent
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.listViewMain = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolOpen = new System.Windows.Forms.ToolStripButton();
            this.toolBackup = new System.Windows.Forms.ToolStripButton();
            this.toolComeback = new System.Windows.Forms.ToolStripButton();
            this.toolDelete = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemNewPro = new System.Windows.Forms.ToolStripMenuItem();
            this.导入仪表组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpenPro = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemBakFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemRecoverPro = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDelPro = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpenProFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.statusStrip1);
            this.panel1.Controls.Add(this.listViewMain);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(728, 473);
            this.panel1.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 451);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(728, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(242, 17);
            this.toolStripStatusLabel1.Text = "使用↑↓键选择工程，按Enter键打开选择工程";
            // 
            // listViewMain
            // 
            this.listViewMain.AllowDrop = true;
            this.listViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewMain.FullRowSelect = true;
            this.listViewMain.GridLines = true;
            this.listViewMain.HideSelection = false;
            this.listViewMain.LargeImageList = this.imageList1;
            this.listViewMain.Location = new System.Drawing.Point(0, 23);
            this.listViewMain.MultiSelect = false;
            this.listViewMain.Name = "listViewMain";
            this.listViewMain.Size = new System.Drawing.Size(728, 450);
            this.listViewMain.SmallImageList = this.imageList1;
            this.listViewMain.StateImageList = this.imageList1;
            this.listViewMain.TabIndex = 2;
            this.listViewMain.UseCompatibleStateImageBehavior = false;
            this.listViewMain.View = System.Windows.Forms.View.Details;
            this.listViewMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewMain_DragDrop);
            this.listViewMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewMain_DragEnter);
            this.listViewMain.DoubleClick += new System.EventHandler(this.listViewMain_DoubleClick);
            this.listViewMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listViewMain_KeyPress);
            this.listViewMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewMain_MouseUp);
            // 
            // imageList1
            // 
            BlankImages.Load(this.imageList1, resources.GetObject("imageList1.ImageStream"), 1);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "接受.png");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolNew,
            this.toolStripButton1,
            this.toolOpen,
            this.toolBackup,
            this.toolComeback,
            this.toolDelete});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(728, 23);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolNew
            // 
            this.toolNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolNew.Image = ((System.Drawing.Image)(resources.GetObject("toolNew.Image")));
            this.toolNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolNew.Name = "toolNew";
            this.toolNew.Size = new System.Drawing.Size(23, 20);
            this.toolNew.Text = "新建仪表组";
            this.toolNew.ToolTipText = "新建仪表组";
            this.toolNew.Click += new System.EventHandler(this.toolNew_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton1.Text = "载入仪表组";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolOpen
            // 
            this.toolOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOpen.Enabled = false;
            this.toolOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolOpen.Image")));
            this.toolOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOpen.Name = "toolOpen";
            this.toolOpen.Size = new System.Drawing.Size(23, 20);
            this.toolOpen.Text = "打开方案";
            this.toolOpen.ToolTipText = "打开仪表组";
            this.toolOpen.Click += new System.EventHandler(this.toolOpen_Click);
            // 
            // toolBackup
            // 
            this.toolBackup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBackup.Enabled = false;
            this.toolBackup.Image = ((System.Drawing.Image)(resources.GetObject("toolBackup.Image")));
            this.toolBackup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBackup.Name = "toolBackup";
            this.toolBackup.Size = new System.Drawing.Size(23, 20);
            this.toolBackup.Text = "备份方案";
            this.toolBackup.Click += new System.EventHandler(this.toolBackup_Click);
            // 
            // toolComeback
            // 
            this.toolComeback.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolComeback.Image = ((System.Drawing.Image)(resources.GetObject("toolComeback.Image")));
            this.toolComeback.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolComeback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolComeback.Name = "toolComeback";
            this.toolComeback.Size = new System.Drawing.Size(23, 20);
            this.toolComeback.Text = "打开";
            this.toolComeback.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolComeback.Click += new System.EventHandler(this.toolComeback_Click);
            // 
            // toolDelete
            // 
            this.toolDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDelete.Enabled = false;
            this.toolDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolDelete.Image")));
            this.toolDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDelete.Name = "toolDelete";
            this.toolDelete.Size = new System.Drawing.Size(23, 20);
            this.toolDelete.Text = "删除方案";
            this.toolDelete.Click += new System.EventHandler(this.toolDelete_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemNewPro,
            this.导入仪表组ToolStripMenuItem,
            this.ToolStripMenuItemOpenPro,
            this.ToolStripMenuItemBakFile,
            this.ToolStripMenuItemRecoverPro,
            this.ToolStripMenuItemDelPro,
            this.ToolStripMenuItemOpenProFolder});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 180);
            // 
            // ToolStripMenuItemNewPro
            // 
            this.ToolStripMenuItemNewPro.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemNewPro.Image")));
            this.ToolStripMenuItemNewPro.Name = "ToolStripMenuItemNewPro";
            this.ToolStripMenuItemNewPro.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemNewPro.Text = "新建仪表组";
            this.ToolStripMenuItemNewPro.Click += new System.EventHandler(this.NewProToolStripMenuItem_Click);
            // 
            // 导入仪表组ToolStripMenuItem
            // 
            this.导入仪表组ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("导入仪表组ToolStripMenuItem.Image")));
            this.导入仪表组ToolStripMenuItem.Name = "导入仪表组ToolStripMenuItem";
            this.导入仪表组ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.导入仪表组ToolStripMenuItem.Text = "载入仪表组";
            this.导入仪表组ToolStripMenuItem.Click += new System.EventHandler(this.导入仪表组ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemOpenPro
            // 
            this.ToolStripMenuItemOpenPro.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemOpenPro.Image")));
            this.ToolStripMenuItemOpenPro.Name = "ToolStripMenuItemOpenPro";
            this.ToolStripMenuItemOpenPro.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemOpenPro.Text = "打开仪表组";
            this.ToolStripMenuItemOpenPro.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemBakFile
            // 
            this.ToolStripMenuItemBakFile.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemBakFile.Image")));
            this.ToolStripMenuItemBakFile.Name = "ToolStripMenuItemBakFile";
            this.ToolStripMenuItemBakFile.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemBakFile.Text = "备份仪表组";
            this.ToolStripMenuItemBakFile.Click += new System.EventHandler(this.BakToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemRecoverPro
            // 
            this.ToolStripMenuItemRecoverPro.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemRecoverPro.Image")));
            this.ToolStripMenuItemRecoverPro.Name = "ToolStripMenuItemRecoverPro";
            this.ToolStripMenuItemRecoverPro.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemRecoverPro.Text = "恢复仪表组";
            this.ToolStripMenuItemRecoverPro.Click += new System.EventHandler(this.RecoverproToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemDelPro
            // 
            this.ToolStripMenuItemDelPro.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemDelPro.Image")));
            this.ToolStripMenuItemDelPro.Name = "ToolStripMenuItemDelPro";
            this.ToolStripMenuItemDelPro.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemDelPro.Text = "删除仪表组";
            this.ToolStripMenuItemDelPro.Click += new System.EventHandler(this.DelproToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemOpenProFolder
            // 
            this.ToolStripMenuItemOpenProFolder.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemOpenProFolder.Image")));
            this.ToolStripMenuItemOpenProFolder.Name = "ToolStripMenuItemOpenProFolder";
            this.ToolStripMenuItemOpenProFolder.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemOpenProFolder.Text = "打开仪表组文件夹";
            this.ToolStripMenuItemOpenProFolder.Click += new System.EventHandler(this.OPenToolStripMenuItem_Click);
            // 
            // FirstForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(728, 473);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FirstForm";
            this.TabText = "起始页";
            this.Text = "起始页";
            this.Load += new System.EventHandler(this.FirstForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public MainForm m_Main = null;
        private System.Resources.ResourceManager m_Rm = null;

        public ObdaVik.WinForm.SolutionForms.FrmDropForm1 m_form1 = null;

        public ObdaVik.WinForm.SolutionForms.FrmInstrumentTreeView m_instru = null;

        private Model.DB.AppPara m_AppPara = null;

        private readonly int ProNameSubItemNum = 1;
        private readonly int CreateTimeSubItemNum = 2;
        private readonly int ProPathSubItemNum = 3;

        public ProManager.ProManager proManger = new ProManager.ProManager();

        ObdaVik.WinForm.SolutionForms.WaitForm _wait = new ObdaVik.WinForm.SolutionForms.WaitForm();

        private string DefPro = "默认仪表组";

        #region 添加页面和数据处理操作对方法
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mainFrom">主窗体</param>
        public FirstForm(MainForm mainFrom)
        {
            InitializeComponent();
            m_Main = mainFrom;
            m_Rm = new System.Resources.ResourceManager(typeof(FirstForm));
            m_AppPara = m_Main.g_AppPara;
            LoadResource();
            RefurbishListView();
            this.DockHandler.DockAreas = DockAreas.Document;
            this.HideOnClose = true;
            this.DockHandler.AllowEndUserDocking = false;
            this.DockHandler.HideOnClose = true;
            this.DockHandler.CloseButton = false;
        }

        /// <summary>
        /// 界面多语言资源加载
        /// </summary>
        public void LoadResource()
        {
            //界面资源加载
            this.Text = m_Rm.GetString("MainText");
            toolStripStatusLabel1.Text = m_Rm.GetString("ToolStripStatusLabel1");
            toolNew.Text = m_Rm.GetString("ToolNewProject");
            toolOpen.Text = m_Rm.GetString("ToolOpenProject");
            toolBackup.Text = m_Rm.GetString("ToolSaveProject");
            toolComeback.Text = m_Rm.GetString("ToolComeBackProject");
            toolDelete.Text = m_Rm.GetString("ToolDeleteProject");

            ToolStripMenuItemNewPro.Text = m_Rm.GetString("ToolNewProject");
            ToolStripMenuItemOpenPro.Text = m_Rm.GetString("ToolOpenProject");
            ToolStripMenuItemBakFile.Text = m_Rm.GetString("ToolSaveProject");
            ToolStripMenuItemRecoverPro.Text = m_Rm.GetString("ToolComeBackProject");
            ToolStripMenuItemDelPro.Text = m_Rm.GetString("ToolDeleteProject");
        }

        /// <summary>
        /// 在LISTivew中回车键事件
        /// </summary>
        /// <param name="sender">回车响应事件LISTivew</param>
        /// <param name="e">键盘激活事件</param>
        private void listViewMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                //打开方案
                OpenPro();
                SelectPro();

            }
            else if (e.KeyChar == '.')
            {
                //删除方案
                DeleteProjectEvent();
            }
        }

        /// <summary>
        /// 在LISTivew中双击方案事件
        /// </summary>
        /// <param name="sender">双击响应事件LISTivew</param>
        /// <param name="e">双击激活事件</param>
        private void listViewMain_DoubleClick(object sender, EventArgs e)
        {
            OpenPro();
            SelectPro();

        }

        /// <summary>
        /// 选中那个方案，将选中状态存储到数据库中
        /// </summary>
        public void SelectPro()
        {
            foreach (ListViewItem item in listViewMain.Items)
            {
                Model.DB.ProjectCfg.ModProjectMain _Main = new Model.DB.ProjectCfg.ModProjectMain();
                _Main.Id = int.Parse(item.ToolTipText);
                _Main.ProName = item.SubItems[ProNameSubItemNum].Text;
                _Main.ShmKey = item.Name;
                _Main.CreateTime = item.SubItems[CreateTimeSubItemNum].Text;
                _Main.ShmPath = item.SubItems[ProPathSubItemNum].Text;
                _Main.State = int.Parse(item.Tag.ToString());
                if (item.Selected)
                {
                    _Main.SelectState = Assistant.STATE.ENABLE;
                    m_Main.ProSelectIndex = item.Index;
                    Bll.ProjectCfg.BllProjectMain.Instance().UpdateByPathAndKey(Model.DB.HIS_DB.GetSqlConn(m_AppPara.DirectoryPath) + Model.DB.HIS_DB.DB_TP_PATH + Model.DB.HIS_DB.HIS_CONFIG_PATH,_Main);
                }
                else
                {
                    _Main.SelectState = Assistant.STATE.NOT_ENABLE;
                    Bll.ProjectCfg.BllProjectMain.Instance().UpdateByPathAndKey(Model.DB.HIS_DB.GetSqlConn(m_AppPara.DirectoryPath) + Model.DB.HIS_DB.DB_TP_PATH + Model.DB.HIS_DB.HIS_CONFIG_PATH, _Main);
                }
            }
        }

        /// <summary>
        /// 在LISTivew中当前鼠标选中状态
        /// </summary>
        /// <param name="sender">鼠标响应LISTivew</param>
        /// <param name="e">鼠标返回事件</param>
        private void listViewMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (((ListView)sender).SelectedItems.Count > 0)
            {
                //临时仪表组选择
                if (int.Parse(((ListView)sender).SelectedItems[0].Tag.ToString()) == Assistant.STATE.TEMP_PR0)
                {
                    SetContrEnable(true, true);
                    toolBackup.Enabled = false;
                    toolComeback.Enabled = false;
                    ToolStripMenuItemBakFile.Enabled = false;
                    ToolStripMenuItemRecoverPro.Enabled = false;
                    m_Main.BakToolStripMenuItem.Enabled = false ;
                    m_Main.ReToolStripMenuItem.Enabled = false ;

                    m_Main.toolStripTime.Enabled = false ;
                    m_Main.SetMenuAndToolMenuEnable(false);
                }
                else
                {
                    SetContrEnable(true, true);

                    m_Main.BakToolStripMenuItem.Enabled = true;
                    m_Main.ReToolStripMenuItem.Enabled = true;
                    m_Main.toolStripTime.Enabled = true;
                    m_Main.SetMenuAndToolMenuEnable(true);
                }
                ((ListView)sender).ContextMenuStrip = contextMenuStrip1;
            }
            else
            {
                SetContrEnable(false, false);
                m_Main.BakToolStripMenuItem.Enabled = false;
                m_Main.ReToolStripMenuItem.Enabled = true;
                ((ListView)sender).ContextMenuStrip = contextMenuStrip1;
            }
        }

        /// <summary>
        /// 拖拽文件
        /// </summary>
        private void listViewMain_DragEnter(object sender, DragEventArgs e)
        {
            if (Globle._ShowModel == 0)
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }

        }

        /// <summary>
        /// 拖拽文件
        /// </summary>
        private void listViewMain_DragDrop(object sender, DragEventArgs e)
        {
            string str = string.Empty;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] s = (string[])e.Data.GetData(DataFormats.FileDrop);
                for (int i = 0; i < s.Length; i++)
                {
                    if (System.IO.File.Exists(s[i]))
                    {
                        str = System.IO.Path.GetExtension(s[i]);
                        if (str.ToLower().Equals(Model.DB.FILE_BACK.SHM))
                        {
                            e.Effect = DragDropEffects.None;
                            if (FileDropShm(s[i], false))
                            {
                                RefurbishListView();
                            }
                        }
                        if (str.ToUpper().Equals(Model.DB.FILE_BACK.HDA))
                        {
                            if (m_form1 == null || m_form1.IsDisposed)
                            {
                                //打开拖拽历史数据窗体
                                m_form1 = new ObdaVik.WinForm.SolutionForms.FrmDropForm1(s[i], Model.DB.FILE_BACK.HDA, m_Main);
                            }
                            e.Effect = DragDropEffects.None;
                            m_form1.ShowDialog();
                        }
                        if (str.ToUpper().Equals(Model.DB.FILE_BACK.HIS))
                        {
                            if (m_form1 == null || m_form1.IsDisposed)
                            {
                                //打开拖拽历史数据窗体
                                m_form1 = new ObdaVik.WinForm.SolutionForms.FrmDropForm1(s[i], Model.DB.FILE_BACK.HIS, m_Main);
                            }
                            e.Effect = DragDropEffects.None;
                            m_form1.ShowDialog();

                        }


                    }
                    else if (System.IO.Directory.Exists(s[i]))
                    {
                        e.Effect = DragDropEffects.None;
                        int _FileNum = 0;
                        System.IO.DirectoryInfo dinfo = new System.IO.DirectoryInfo(s[i]);
                        System.IO.FileInfo[] fs_info = dinfo.GetFiles(Model.DB.FILE_BACK.SHM_ALL);

                        foreach (System.IO.FileInfo finfo in fs_info)
                        {
                            if (FileDropShm(finfo.FullName, false))
                            {
                                _FileNum++;
                            }
                        }

                        if (_FileNum > 0)
                        {
                            RefurbishListView();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 速选打开方案
        /// </summary>
        public bool FileDropShm(string strPath, bool isFirstDef)
        {
            // A path handed in by the system (dialog, drop, argument) may use '/' as separator.
            string _shmPath = strPath.Substring(0, strPath.LastIndexOfAny(new[] { '\\', '/' }));
            if (!System.IO.File.Exists(_shmPath + Model.DB.HIS_DB.PROJECT_CONFIG_PATH))
            {
                MessageBox.Show(m_Rm.GetString("MsgProjectConfigDBNotExist").Replace(Model.DB.KEY_HIS.ADAPTER_REPLACE, _shmPath + Model.DB.HIS_DB.PROJECT_CONFIG_PATH), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            string _ShmKey = Convert.ToString(GetXmlNodeValue(strPath, Model.DB.SHM_XML_NODE.SHM_KEY));

            Model.DB.ProjectCfg.ModProjectMain _model = new Model.DB.ProjectCfg.ModProjectMain();
            if (!Bll.ProjectCfg.BllProjectMain.Instance().GetTop1Model(Model.DB.HIS_DB.GetSqlConn(_shmPath + Model.DB.HIS_DB.PROJECT_CONFIG_PATH), ref _model))
            {
                MessageBox.Show(m_Rm.GetString("MsgProjectConfigDBError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (!_ShmKey.Equals(_model.ShmKey))
            {
                MessageBox.Show(m_Rm.GetString("MsgProjectShmKeyError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }


            _model.ShmPath = _shmPath;

            // A listed group's path was built with '\', a dialog's may use '/': they are compared alike.
            //存在仪表组
            if (Bll.ProjectCfg.BllProjectMain.Instance().getListByStateBigThanNotEnable(m_AppPara.HisConfigSqlConn).Exists(p => p.ShmKey == _ShmKey && p.ShmPath.Replace('\\', '/') == _shmPath.Replace('\\', '/')))
            {
                if (!isFirstDef)
                {
                    MessageBox.Show(m_Rm.GetString("MsgProjectShmKeyExist"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return false;

            }
            if (Bll.ProjectCfg.BllProjectMain.Instance().AddNoReturn(m_AppPara.HisConfigSqlConn, _model))
            {
                int _id = Bll.ProjectCfg.BllProjectMain.Instance().GetMaxId(m_AppPara.HisConfigSqlConn);

                Bll.ProjectCfg.BllProjectDB.Instance().updateProDBID(Model.DB.HIS_DB.ACCESS_DB_DEFCONN + _shmPath + Model.DB.HIS_DB.PROJECT_CONFIG_PATH, _id);

                RefurbishListView();

            }

            return true;
        }


        private void toolNew_Click(object sender, EventArgs e)
        {
            //新建工程事件
            NewProjectEvent();
        }

        private void toolOpen_Click(object sender, EventArgs e)
        {
            OpenPro();
        }

        private void toolDelete_Click(object sender, EventArgs e)
        {
            //删除工程事件
            DeleteProjectEvent();
        }

        private void toolBackup_Click(object sender, EventArgs e)
        {
            //保存工程方案
            SaveProjectEvent();
        }

        private void toolComeback_Click(object sender, EventArgs e)
        {
            //恢复公程方案
            ReCoverPro();
        }

        /// <summary>
        /// 恢复方案
        /// </summary>
        public void ReCoverPro()
        {
            string proPath = string.Empty;
            string FilePath = string.Empty, foldPath = string.Empty, strTemp = string.Empty;

            System.Windows.Forms.OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = m_AppPara.DirectoryPath;
            openFileDialog.Title = m_Rm.GetString("TitleOdlComeBackProject");
            openFileDialog.Filter = m_Rm.GetString("FilterOdlComeBackProject");

            try
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    _wait.Show(Assistant.WaitInfo.WAIT_REC);
                    FilePath = openFileDialog.FileName.ToString();

                    //解压列表选择
                    FolderDialog dlg = new FolderDialog();
                    if (dlg.DisplayDialog() == DialogResult.OK)
                    {
                        proPath = FilePath.Substring(FilePath.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                        proPath = proPath.Substring(0, proPath.IndexOf("."));
                        if (dlg.Path.ToString().Length > 3)
                        {
                            foldPath = dlg.Path.ToString() + "\\" + proPath;
                        }
                        else
                        {
                            foldPath = dlg.Path.ToString() + proPath;
                        }
                    }
                    else
                    {
                        proPath = FilePath.Substring(FilePath.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                        foldPath = FilePath.Substring(0, FilePath.LastIndexOfAny(new[] { '\\', '/' })) + proPath.Substring(0, proPath.IndexOf("."));
                        _wait.Hide();
                        return;
                    }

                    if (System.IO.Directory.Exists(foldPath))
                    {
                        if (MessageBox.Show(m_Rm.GetString("MsgComeBackPathExist").Replace(Model.DB.KEY_HIS.ADAPTER_REPLACE, foldPath), m_Rm.GetString("MsgAbout"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            _wait.Hide();
                            return;
                        }
                    }

                    int mark = 0;

                    if (!Assistant.CurrFun.UnZipFile(FilePath, foldPath, ref mark))
                    {
                        string MsgInfo = string.Empty;
                        switch (mark)
                        {
                            case -1:
                                MsgInfo = m_Rm.GetString("MsgUnZipError");
                                break;
                            case 1:
                                MsgInfo = m_Rm.GetString("MsgUnZipEmptyError");
                                break;
                            case 2:
                                MsgInfo = m_Rm.GetString("MsgUnZipNotExistError");
                                break;
                        }
                        MessageBox.Show(MsgInfo, m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        _wait.Hide();
                        return;
                    }

                    strTemp = Assistant.CurrFun.GetFiles(foldPath, Model.DB.FILE_BACK.SHM_ALL);
                    Model.DB.ProjectCfg.ModProjectMain _Main = new Model.DB.ProjectCfg.ModProjectMain();
                    _Main.CreateTime = GetXmlNodeValue(strTemp, Model.DB.SHM_XML_NODE.CREATE_TIME).ToString();
                    _Main.ModifyTime = GetXmlNodeValue(strTemp, Model.DB.SHM_XML_NODE.MODIFY_TIME).ToString();
                    _Main.ShmPath = foldPath;
                    _Main.ShmKey = GetXmlNodeValue(strTemp, Model.DB.SHM_XML_NODE.SHM_KEY).ToString();
                    _Main.State = Assistant.STATE.ENABLE;
                    _Main.ProName = GetXmlNodeValue(strTemp, Model.DB.SHM_XML_NODE.PRO_NAME).ToString();

                    if (Bll.ProjectCfg.BllProjectMain.Instance().getCountByShmKeyAndShmPath(m_AppPara.HisConfigSqlConn, _Main.ShmKey, _Main.ShmPath) > 0)
                    {
                        int id = Bll.ProjectCfg.BllProjectMain.Instance().GetProId(m_AppPara.HisConfigSqlConn, _Main.ShmKey, _Main.ShmPath);

                        if (System.IO.File.Exists(foldPath + Model.DB.HIS_DB.PROJECT_CONFIG_PATH))
                        {
                            Bll.ProjectCfg.BllProjectDB.Instance().updateProDBID(Model.DB.HIS_DB.ACCESS_DB_DEFCONN + foldPath + Model.DB.HIS_DB.PROJECT_CONFIG_PATH, id);
                            //剔除不存在的工程
                            if (isBreakPro(id, foldPath))
                            {
                                Bll.ProjectCfg.BllProjectMain.Instance().UpdateStateById(m_AppPara.HisConfigSqlConn, id, Assistant.STATE.BRAK_PRO);
                            }
                            else
                            {
                                Bll.ProjectCfg.BllProjectMain.Instance().UpdateStateById(m_AppPara.HisConfigSqlConn, id, Assistant.STATE.ENABLE);
                            }
                            RefurbishListView();
                            OpenPro2();
                            _wait.Hide();
                            MessageBox.Show(m_Rm.GetString("MsgProjectIsExist"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                        }
                        else
                        {
                            _wait.Hide();
                        }

                    }
                    else
                    {
                        if (Bll.ProjectCfg.BllProjectMain.Instance().AddNoReturn(m_AppPara.HisConfigSqlConn, _Main))
                        {
                            int id = Bll.ProjectCfg.BllProjectMain.Instance().GetMaxId(m_AppPara.HisConfigSqlConn);

                            if (System.IO.File.Exists(foldPath + Model.DB.HIS_DB.PROJECT_CONFIG_PATH))
                            {
                                Bll.ProjectCfg.BllProjectDB.Instance().updateProDBID(Model.DB.HIS_DB.ACCESS_DB_DEFCONN + foldPath + Model.DB.HIS_DB.PROJECT_CONFIG_PATH, id);

                                if (isBreakPro(id, foldPath))
                                {
                                    Bll.ProjectCfg.BllProjectMain.Instance().UpdateStateById(m_AppPara.HisConfigSqlConn, id, Assistant.STATE.BRAK_PRO);
                                }
                                else
                                {
                                    Bll.ProjectCfg.BllProjectMain.Instance().UpdateStateById(m_AppPara.HisConfigSqlConn, id, Assistant.STATE.ENABLE);
                                }

                                RefurbishListView();
                                OpenPro2();
                            }
                            else
                            {
                                Bll.ProjectCfg.BllProjectMain.Instance().Delete(m_AppPara.HisConfigSqlConn, id);
                                MessageBox.Show(m_Rm.GetString("MsgProjectErro"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    _wait.Hide();
                }
                else
                {
                    _wait.Hide();
                    return;
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgProjectErro"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                _wait.Hide();
            }

        }

        private bool isBreakPro(int proId, string shmpath)
        {

            System.Data.DataTable _Config_dt = Bll.ProjectCfg.BllProjectDB.Instance().GetSelectList(Model.DB.HIS_DB.ACCESS_DB_DEFCONN + shmpath + Model.DB.HIS_DB.PROJECT_CONFIG_PATH, 0, "", "ProjectMainId=" + proId, "");
            if (_Config_dt == null)
            {
                return false;
            }
            else if (_Config_dt.Rows.Count == 0)
            {
                return false;
            }

            foreach (System.Data.DataRow _Config_dr in _Config_dt.Rows)
            {
                if (!System.IO.File.Exists(shmpath + "\\" + _Config_dr["DBName"].ToString() + Model.DB.HIS_DB.METER_CONFIG_PATH))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region org
        /// <summary>
        /// 新建工程
        /// </summary>
        protected void NewProjectEvent()
        {
            FrmNewProject m_NewProject = new FrmNewProject(m_Main);


            m_NewProject.ShowDialog();

        }

        public void OpenPro2()
        {
            try
            {
                if (m_Main._Curve != null)
                {
                    m_Main._Curve.frmChinfo.Dispose();
                    m_Main._Curve.Dispose();
                    m_Main._Curve.frmChinfo = null;
                    m_Main._Curve = null;
                }
                if (m_Main._Data != null)
                {
                    m_Main._Data.Dispose();
                    m_Main._Data = null;
                }
                if (m_Main._mulCurve != null)
                {
                    m_Main._mulCurve.Dispose();
                    m_Main._mulCurve.m_frmchl.Dispose();
                    m_Main._mulCurve.m_frmchl = null;
                    m_Main._mulCurve = null;
                }
                if (m_Main._FirstForm.m_instru != null)
                {
                    if (m_Main._FirstForm.m_instru._FileInfo != null)
                    {
                        m_Main._FirstForm.m_instru._FileInfo.Dispose();
                    }
                    if (m_Main._FirstForm.m_instru._SingelFileInfo != null)
                    {
                        m_Main._FirstForm.m_instru._SingelFileInfo.Dispose();
                    }
                }
                if (listViewMain.Items.Count > 0)
                {
                    if (listViewMain.SelectedItems.Count == 0)
                    {
                        listViewMain.Items[listViewMain.Items.Count - 1].Selected = true;
                        listViewMain.Items[listViewMain.Items.Count - 1].ImageIndex = 0;
                    }
                    else
                    {
                        listViewMain.Items[listViewMain.SelectedItems[0].Index].ImageIndex = 0;
                    }
                    /* 取得点击方案的信息 */
                    Model.DB.ProjectCfg.ModProjectMain _Solu = new Model.DB.ProjectCfg.ModProjectMain();
                    _Solu.Id = int.Parse(listViewMain.SelectedItems[0].ToolTipText);
                    _Solu.ProName = listViewMain.SelectedItems[0].SubItems[ProNameSubItemNum].Text;
                    _Solu.ShmKey = listViewMain.SelectedItems[0].Name;
                    _Solu.CreateTime = listViewMain.SelectedItems[0].SubItems[CreateTimeSubItemNum].Text;
                    _Solu.ShmPath = listViewMain.SelectedItems[0].SubItems[ProPathSubItemNum].Text;
                    _Solu.State = int.Parse(listViewMain.SelectedItems[0].Tag.ToString());
                    if (listViewMain.SelectedItems[0].Selected)
                    {
                        if (_Solu.State == Assistant.STATE.TEMP_PR0)
                            m_Main.SetMenuAndToolMenuEnable(false);
                        else
                            _Solu.SelectState = Assistant.STATE.ENABLE;
                    }
                    else
                    {
                        _Solu.SelectState = Assistant.STATE.NOT_ENABLE;
                    }
                    if (System.IO.File.Exists(_Solu.ShmPath + Model.DB.HIS_DB.PROJECT_CONFIG_PATH))
                    {
                        if (isBreakPro(_Solu.Id, _Solu.ShmPath))
                        {
                            _Solu.State = Assistant.STATE.BRAK_PRO;
                        }
                        else
                        {
                            if (_Solu.ProName == Assistant.MeterGroup.DEF_METER_GROUP)
                            {
                                _Solu.State = Assistant.STATE.DEF_PRO;
                            }
                            else
                            {
                                if (_Solu.State == Assistant.STATE.TEMP_PR0)
                                    _Solu.State = Assistant.STATE.TEMP_PR0;
                                else
                                    _Solu.State = Assistant.STATE.ENABLE;
                            }
                        }
                    }
                    else
                    {
                        _Solu.State = Assistant.STATE.BRAK_PRO;
                    }
                    /* 判断实时仪表窗体没有创建，创建实时仪表窗体 */
                    if (m_instru == null || m_instru.IsDisposed)
                    {
                        m_instru = new ObdaVik.WinForm.SolutionForms.FrmInstrumentTreeView(m_Main);
                    }
                    proManger.SelectProID = _Solu.Id;
                    m_instru.Show(m_Main.DockPanelMain, DockState.DockLeft);
                    m_instru.InitTreeViewList(_Solu);

                    if (Globle._ShowModel == 1)
                    {
                        m_instru.treeViewGuid.SelectedNode = m_instru.treeViewGuid.Nodes[0].Nodes[0].Nodes[0];
                    }
                    else
                    {
                        //获取第一个子节点
                        if (m_instru.treeViewGuid.Nodes[0].Nodes[0] != null)
                        {
                            if (m_instru.treeViewGuid.Nodes[0].Nodes[0].FirstNode != null)
                            {
                                m_instru.treeViewGuid.SelectedNode = m_instru.treeViewGuid.Nodes[0].Nodes[0].Nodes[0];
                            }
                        }
                    }
                    m_instru.FileClick();
                    Bll.ProjectCfg.BllProjectMain.Instance().UpdateByPathAndKey(Model.DB.HIS_DB.GetSqlConn(m_AppPara.DirectoryPath) + Model.DB.HIS_DB.DB_TP_PATH + Model.DB.HIS_DB.HIS_CONFIG_PATH, _Solu);
                    foreach (ListViewItem f_Item in listViewMain.Items)
                    {
                        if (f_Item.Selected)
                        {
                            f_Item.ImageIndex = Assistant.STATE.NOT_ENABLE;
                        }
                        else
                        {
                            f_Item.ImageIndex = Assistant.STATE.ENABLE;
                        }
                    }
                }
                base.Focus();
            }
            catch
            {
                foreach (ListViewItem f_Item in listViewMain.Items)
                {
                    if (f_Item.Selected)
                    {
                        f_Item.ImageIndex = Assistant.STATE.NOT_ENABLE;
                    }
                    else
                    {
                        f_Item.ImageIndex = Assistant.STATE.ENABLE;
                    }
                }
            }
        }
        /// <summary>
        /// 打开方案
        /// </summary>
        public void OpenPro()
        {
            if (MessageBox.Show(m_Rm.GetString("OpenPro"), m_Rm.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            else
                OpenPro2();
        }
        /// <summary>
        /// 保存方案
        /// </summary>
        public void SaveProjectEvent()
        {
            if (listViewMain.SelectedItems.Count > 0)
            {
                SaveFileDialog f_saveForm = new SaveFileDialog();

                f_saveForm.Title = m_Rm.GetString("SaveFileDialogTitle");
                f_saveForm.Filter = m_Rm.GetString("SaveFileDialogFilter");
                f_saveForm.FilterIndex = 2;
                f_saveForm.RestoreDirectory = true;
                /* 获取选择方案的路径 */
                f_saveForm.FileName = listViewMain.SelectedItems[0].SubItems[ProNameSubItemNum].Text.ToString().Substring(listViewMain.SelectedItems[0].SubItems[ProNameSubItemNum].Text.ToString().LastIndexOf("\\") + 1) + Model.DB.FILE_BACK.SHM_ZIP;
                if (f_saveForm.ShowDialog() == DialogResult.OK)
                {
                    _wait.Show(Assistant.WaitInfo.WAIT_BAK);
                    string _FilePath = listViewMain.SelectedItems[0].SubItems[ProPathSubItemNum].Text.ToString();

                    int mark = 0;

                    if (Assistant.CurrFun.ZipFile(_FilePath, f_saveForm.FileName.ToString()))
                    {
                        _wait.Hide();
                        MessageBox.Show(m_Rm.GetString("MsgZipProjectSuccess"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        string MsgInfo = string.Empty;
                        switch (mark)
                        {
                            case -1:
                                MsgInfo = m_Rm.GetString("MsgZipError");
                                break;
                            case 3:
                                MsgInfo = m_Rm.GetString("MsgZipEmptyError");
                                break;
                            case 4:
                                MsgInfo = m_Rm.GetString("MsgZipNotExistError");
                                break;
                            default:
                                MsgInfo = m_Rm.GetString("MsgZipNotExistError2");
                                break;
                        }
                        _wait.Hide();
                        MessageBox.Show(MsgInfo, m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                _wait.Hide();
                MessageBox.Show(m_Rm.GetString("MsgSelectProject"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 删除工程
        /// </summary>
        protected void DeleteProjectEvent()
        {
            ObdaVik.WinForm.SolutionForms.FrmDelProForm frmDelPro;

            if (m_Main.CheckRealSoftAndHisSoft())
            {
                return;
            }
            if (listViewMain.SelectedItems.Count > 0)
            {
                frmDelPro = new ObdaVik.WinForm.SolutionForms.FrmDelProForm(m_Main, int.Parse(listViewMain.SelectedItems[0].ToolTipText), listViewMain.SelectedItems[0].SubItems[ProPathSubItemNum].Text);

                frmDelPro.ShowDialog();
            }
            else
            {
                MessageBox.Show(m_Rm.GetString("MsgSelectDeleteProject"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (listViewMain.Items.Count == 0)
            {
                toolOpen.Enabled = false;
                toolDelete.Enabled = false;
                toolBackup.Enabled = false;
            }
        }

        /// <summary>
        /// 控件上组设置
        /// </summary>
        /// <param name="isEnable">是否可用</param>
        /// <param name="allSelect">全部选择</param>
        public void SetContrEnable(bool isEnable, bool allSelect)
        {
            if (allSelect)
            {
                ToolStripMenuItemNewPro.Enabled = isEnable;
                ToolStripMenuItemRecoverPro.Enabled = isEnable;
                toolNew.Enabled = isEnable;
                toolComeback.Enabled = isEnable;

                ToolStripMenuItemOpenPro.Enabled = isEnable;
                ToolStripMenuItemBakFile.Enabled = isEnable;
                ToolStripMenuItemDelPro.Enabled = isEnable;
                ToolStripMenuItemOpenProFolder.Enabled = isEnable;

                toolOpen.Enabled = isEnable;
                toolDelete.Enabled = isEnable;
                toolBackup.Enabled = isEnable;
                m_Main.BakToolStripMenuItem.Enabled = isEnable;
                m_Main.ReToolStripMenuItem.Enabled = isEnable;
            }
            else
            {
                ToolStripMenuItemOpenPro.Enabled = isEnable;
                ToolStripMenuItemBakFile.Enabled = isEnable;
                ToolStripMenuItemDelPro.Enabled = isEnable;
                ToolStripMenuItemOpenProFolder.Enabled = isEnable;

                toolOpen.Enabled = isEnable;
                toolDelete.Enabled = isEnable;
                toolBackup.Enabled = isEnable;

                ToolStripMenuItemNewPro.Enabled = !isEnable;
                ToolStripMenuItemRecoverPro.Enabled = !isEnable;
                toolNew.Enabled = !isEnable;
                toolComeback.Enabled = !isEnable;
            }
        }

        /// <summary>   
        /// 获取Config XML信息，返回列表信息 
        /// </summary>   
        /// <param name="xmlPath">xml路径</param>   
        /// <param name="xmlnode">xmlnode节点</param>   
        public static object GetXmlNodeValue(string xmlPath, string xmlnode)
        {
            object node = null;
            try
            {
                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(xmlPath);
                System.Xml.XmlNodeList ConfigList = xmldoc.SelectSingleNode("Config").ChildNodes;

                foreach (System.Xml.XmlNode xn in ConfigList)//遍历所有子节点
                {
                    if (xn.Name == xmlnode)
                    {
                        node = xn.InnerText;
                        break;
                    }

                }

            }
            catch
            {
            }

            return node;
        }
        #endregion

        #region 删除方案方法

        /// <summary>
        /// 删除选中的方案
        /// </summary>
        /// <param name="Id">选中方案的Id</param>
        public bool DelSelectSolution(int Id)
        {
            return Bll.ProjectCfg.BllProjectMain.Instance().Delete(m_AppPara.HisConfigSqlConn, Id);
        }
        /// <summary>
        /// 按ShmKey删除方案
        /// </summary>
        /// <param name="ShmKey">要删除方案的ShmKey</param>
        public bool DelSelectSolution(string ShmKey)
        {
            return Bll.ProjectCfg.BllProjectMain.Instance().DeleteByShmKey(m_AppPara.HisConfigSqlConn, ShmKey);
        }

        #endregion

        #region 刷新显示列表

        /// <summary>
        /// listView项目头添加
        /// </summary>
        public void GetListViewHeader()
        {
            listViewMain.Columns.Clear();
            listViewMain.Columns.Add("", 50, System.Windows.Forms.HorizontalAlignment.Left);
            listViewMain.Columns.Add(m_Rm.GetString("lvProjectName"), 120, System.Windows.Forms.HorizontalAlignment.Left);
            listViewMain.Columns.Add(m_Rm.GetString("lvCreateTime"), 200, System.Windows.Forms.HorizontalAlignment.Left);
            listViewMain.Columns.Add(m_Rm.GetString("lvShmPath"), 800, System.Windows.Forms.HorizontalAlignment.Left);
        }

        /// <summary>
        /// 让最后选中项获得焦点并被选中
        /// </summary>
        public void FocusItem()
        {
            if (listViewMain.Items.Count >= 1)
            {
                listViewMain.FocusedItem = listViewMain.Items[listViewMain.Items.Count - 1];
            }
            OpenPro2();
        }

        /// <summary>
        /// 获取listView显示数据
        /// </summary>
        public void GetListViewData()
        {
            List<Model.DB.ProjectCfg.ModProjectMain> _List = Bll.ProjectCfg.BllProjectMain.Instance().getListByStateBigThanNotEnable(Model.DB.HIS_DB.GetSqlConn(m_AppPara.DirectoryPath) + Model.DB.HIS_DB.DB_TP_PATH + Model.DB.HIS_DB.HIS_CONFIG_PATH);
            listViewMain.Items.Clear();


            bool isSelFlag = false;

            string[] _Strlv = new string[5];
            foreach (Model.DB.ProjectCfg.ModProjectMain _ModProMain in _List)
            {

                _Strlv[0] = "";
                _Strlv[ProNameSubItemNum] = _ModProMain.ProName;
                _Strlv[CreateTimeSubItemNum] = _ModProMain.CreateTime;
                _Strlv[ProPathSubItemNum] = _ModProMain.ShmPath;


                ListViewItem lv = new ListViewItem(_Strlv, 0);

                lv.Tag = _ModProMain.State;
                lv.ToolTipText = _ModProMain.Id.ToString();
                lv.Name = _ModProMain.ShmKey;
                if (_ModProMain.SelectState == Assistant.STATE.ENABLE)
                {
                    lv.Selected = true;
                    lv.ImageIndex = 0;
                    isSelFlag = true;
                }
                else
                {
                    lv.ImageIndex = 1;
                }
                listViewMain.Items.Add(lv);
            }
            if (!isSelFlag && listViewMain.Items.Count > 0)
            {
                listViewMain.Items[listViewMain.Items.Count - 1].Selected = true;
                listViewMain.Items[listViewMain.Items.Count - 1].ImageIndex = 0;
            }

        }
        #endregion

        #region 菜单响应方法
        /// <summary>
        /// 新建工程
        /// </summary>
        /// <param name="sender">菜单相应菜单项</param>
        /// <param name="e">菜单激活事件</param>
        private void NewProToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //新建工程事件
            NewProjectEvent();
        }

        /// <summary>
        /// 打开选中方案
        /// </summary>
        /// <param name="sender">鼠标响应菜单项</param>
        /// <param name="e">鼠标返回激活事件</param>
        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenPro();
        }

        /// <summary>
        /// 恢复选择方案
        /// </summary>
        /// <param name="sender">鼠标响应菜单项</param>
        /// <param name="e">鼠标返回激活事件</param>
        private void RecoverproToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReCoverPro();
        }

        /// <summary>
        /// 保存选中的方案
        /// </summary>
        /// <param name="sender">鼠标响应菜单项</param>
        /// <param name="e">鼠标返回激活事件</param>
        private void BakToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //保存方案
            SaveProjectEvent();
        }

        /// <summary>
        /// 打开选择工程文件夹
        /// </summary>
        /// <param name="sender">鼠标响应菜单项</param>
        /// <param name="e">鼠标返回激活事件</param>
        private void OPenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewMain.SelectedItems.Count > 0)
            {
                string filePath = listViewMain.SelectedItems[0].SubItems[ProPathSubItemNum].Text.ToString() ?? "";
                //表示打开该目录下的所有文件和文件夹
                System.Diagnostics.Process.Start("explorer.exe", "\"" + filePath.Replace("\"", "") + "\"");
            }
        }

        /// <summary>
        /// 删除选择的方案
        /// </summary>
        /// <param name="sender">鼠标响应菜单项</param>
        /// <param name="e">鼠标返回激活事件</param>
        private void DelproToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //删除方案
            DeleteProjectEvent();
        }
        #endregion

        /// <summary>
        /// 刷新LISTivew显示
        /// </summary>
        public void RefurbishListView()
        {
            GetListViewHeader();
            GetListViewData();

            SelectPro();
            listViewMain.Focus();
            if (listViewMain.Items.Count > 0)
            {
                OpenPro2();
            }
        }

        #region 窗体Load事件初始化
        /// <summary>
        /// 初始化加载窗体
        /// </summary>
        /// <param name="sender">窗体frmMain</param>
        /// <param name="e">激活事件</param>
        private void FirstForm_Load(object sender, EventArgs e)
        {
            StartDefPro();
            if (listViewMain.Items.Count > 0)
            {
                SelectDefaultPro();
            }

        }

        public void SelectDefaultPro()
        {
            foreach (ListViewItem lvi in listViewMain.Items)
            {
                if (lvi.Selected == true)
                {
                    listViewMain.Items[lvi.Index].Selected = true;
                }
            }
        }

        /// <summary>
        /// 初始化加载选择方案
        /// </summary>
        public void StartDefPro()
        {
            listViewMain.Select();
            SelectDefaultPro();
            if (listViewMain.SelectedItems.Count > 0)
            {
                OpenPro2();
            }

        }

        /// <summary>
        /// 设置方案显示列表初始位置
        /// </summary>
        /// <param name="location">0：为顶部，1：为尾部</param>
        protected void ListViewSelectNum(int location)
        {
            if (listViewMain.Items.Count > 0)
            {
                switch (location)
                {
                    case 0: listViewMain.Items[0].Selected = true;
                        break;
                    case 1: listViewMain.Items[listViewMain.Items.Count - 1].Selected = true;
                        break;
                    default: listViewMain.Items[0].Selected = true;
                        break;
                }
            }
        }
        #endregion

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            m_Main.OpenPro();
        }

        private void 导入仪表组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_Main.OpenPro();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolNew;
        private System.Windows.Forms.ToolStripButton toolOpen;
        private System.Windows.Forms.ToolStripButton toolBackup;
        private System.Windows.Forms.ToolStripButton toolDelete;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemNewPro;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpenPro;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRecoverPro;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemBakFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelPro;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpenProFolder;
        public System.Windows.Forms.ListView listViewMain;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripButton toolComeback;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem 导入仪表组ToolStripMenuItem;
    }
}
