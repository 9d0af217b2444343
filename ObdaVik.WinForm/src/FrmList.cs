/*
 * Shows a dialog that imports meters found by a search into a chosen project. The constructor
 * fills two trees: the search results, with one checked node per SearchMeter in list order, and
 * the projects read from the history database, each with its meter configuration databases as
 * child nodes. Projects that fail isBreakPro are left out. btnImport_Click walks the checked
 * result nodes; for each one it creates a folder under the selected project's path, registers it
 * in the project database, copies the template meter database, writes an .shj XML file and inserts
 * a meter record, then rebuilds the project tree. Result node positions double as indexes into the
 * search list, so the two must keep the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using Assistant;

using Bll;
using Bll.HisCfg;
using Bll.MeterCfg;
using Bll.ProjectCfg;


using Model.DB;
using Model.DB.HisCfg;
using Model.DB.MeterCfg;
using Model.DB.ProjectCfg;
using Model.DB.Structure;



using ProManager;
using ObdaVik.WinForm.SolutionForms;

namespace ObdaVik.WinForm
{
    public partial class FrmList : Form
    {
        public MainForm m_Main = null;
        private ResourceManager m_R = null;
        /// <summary>
        /// Search results passed in by the caller; position i in this list matches node i of
        /// TreeViewSerch.
        /// </summary>
        private List<SearchMeter> m_searchMeterList = null;//搜索集合
        /// <summary>
        /// Reused for every imported meter; each iteration of btnImport_Click overwrites the fields
        /// it assigns before the record is added.
        /// </summary>
        private ModProjectDB m_ProjectDb = new ModProjectDB();
        private ModMeterInfo m_ModMeterInfo = new ModMeterInfo();
        /// <summary>
        /// A new ProManager is created per project row in GetTreeProjectList, so after loading this
        /// holds the last project read.
        /// </summary>
        private ProManager.ProManager _proManager = null;
        private MeterListInfo meter = null;
        private SchMeterFrm ms = null;
        private ModProjectMain m_Pro = new ModProjectMain();

        /// <summary>
        /// Order matters: controls must exist before LoadResource sets their text,
        /// m_searchMeterList must be set before GetSerchList reads it, and m_Main must be set
        /// before GetTreeProjectList, whose SelectDefaultPro reads m_Main._FirstForm.
        /// </summary>
        public FrmList(MainForm ff, List<SearchMeter> mlist,SchMeterFrm _ms)
        {
            InitializeComponent();
            m_R = new ResourceManager(typeof(FrmList));
            LoadResource();
            m_Main = ff;
            ms = _ms;
            m_searchMeterList = mlist;
            GetSerchList();
            GetTreeProjectList();
        }

        /// <summary>
        /// 加载资源
        /// </summary>
        public void LoadResource()
        {
            // Replaces the designer's texts with strings from FrmList's resources, looked up for
            // the current UI culture.
            this.Text = m_R.GetString("List");
            GroupSerchList.Text = m_R.GetString("GroupSerchList");
            GroupPro.Text = m_R.GetString("GroupPro");
            btnCancel.Text = m_R.GetString("btnCancel");
            btnNewPro.Text = m_R.GetString("btnNewPro");
            btnImport.Text = m_R.GetString("btnImport");
        }

        /// <summary>
        /// 获取配表集合
        /// </summary>
        public void GetSerchList()
        {
            // Rebuilds the result tree from scratch, so calling it again does not duplicate nodes.
            TreeViewSerch.Nodes.Clear();
            TreeNode _Mtn;
            if (m_searchMeterList.Count > 0)
            {
                for (int i = 0; i < m_searchMeterList.Count; i++)
                {
                    _Mtn = new TreeNode();
                    // Tag holds the list index, and nodes are added in list order, so node i
                    // describes m_searchMeterList[i].
                    _Mtn.Tag = i;
                    if (m_searchMeterList[i].CommTypeId == 0)
                    {
                        // Serial meters (CommTypeId 0) are named MeterType_CommPortNo-RecAddress.
                        _Mtn.Text = m_searchMeterList[i].MeterType + "_" + m_searchMeterList[i].CommPortNo + "-" + m_searchMeterList[i].RecAddress;
                    }
                    if (m_searchMeterList[i].CommTypeId == 1)
                    {
                        _Mtn.Text = m_searchMeterList[i].MeterType + "_" + m_searchMeterList[i].IPAddress.Substring(m_searchMeterList[i].IPAddress.LastIndexOf(".") + 1);
                    }
                    // Every result starts checked, so by default the import takes all of them.
                    _Mtn.Checked = true;
                    TreeViewSerch.Nodes.Add(_Mtn);
                }
            }
        }

        /// <summary>
        /// 获取项目集合与仪表配置库集合
        /// </summary>
        public void GetTreeProjectList()
        {           
            // Clears and reloads the project tree; it also runs after each import so new meter
            // folders appear.
            TreeViewSolution.Nodes.Clear();     
            // Reads the projects whose State differs from STATE.TEMP_PR0.
            DataTable ProjectSource = BllProjectMain.Instance().GetSelectList(HIS_DB.GetHisSqlConn(), 0, "", "State<>" + STATE.TEMP_PR0 + "", "");           
            if (ProjectSource.Rows.Count > 0)
            {
                TreeNode TempNodePro;
                DataTable DataSourceMeter;
                int indexPro = 0;
                foreach (DataRow dr in ProjectSource.Rows)
                {
                    _proManager = new ProManager.ProManager();
                    _proManager.ModProjectMain.ShmKey = dr["Shmkey"].ToString();
                    _proManager.ModProjectMain.Id = int.Parse(dr["Id"].ToString());
                    _proManager.ModProjectMain.ShmPath = dr["ShmPath"].ToString();
                    _proManager.ModProjectMain.ProName = dr["ProName"].ToString();                    
                    TempNodePro = new TreeNode();
                    // The node stores what the import needs later: Name holds ShmKey (written into
                    // the .shj file), Tag holds the project Id (used as ProjectMainId and by
                    // SelectDefaultPro) and ToolTipText holds ShmPath (the base folder for new
                    // meters).
                    TempNodePro.Name = _proManager.ModProjectMain.ShmKey;
                    TempNodePro.Tag = _proManager.ModProjectMain.Id;
                    TempNodePro.Text = _proManager.ModProjectMain.ProName;
                    TempNodePro.ToolTipText = _proManager.ModProjectMain.ShmPath;
                    //验证方案是否损坏
                    if (isBreakPro(int.Parse(dr["Id"].ToString()), dr["ShmPath"].ToString()))
                    {
                        continue;
                    }
                    //加方案树
                    TreeViewSolution.Nodes.Add(TempNodePro);
                    //加方案下的仪表配置文件列表
                    DataSourceMeter = BllProjectDB.Instance().GetSelectList(HIS_DB.ACCESS_DB_DEFCONN + _proManager.ModProjectMain.ShmPath + HIS_DB.PROJECT_CONFIG_PATH, 0, "", "ProjectMainId=" + _proManager.ModProjectMain.Id, "");
             
                    if (DataSourceMeter == null)
                    {
                        continue;
                    }
                    foreach (DataRow dr2 in DataSourceMeter.Rows)
                    {
                        meter = new MeterListInfo();                       
                        // Keeps the path up to the last backslash, e.g. "\M1\cfg.mdb" becomes
                        // "\M1"; a value with no backslash makes Substring throw.
                        meter.ModProjectDB.DBDiscPath = dr2["DBDiscPath"].ToString().Substring(0, dr2["DBDiscPath"].ToString().LastIndexOf("\\"));
                        meter.ModProjectDB.DBName = dr2["DBName"].ToString();
                        meter.ModProjectDB.Id = int.Parse(dr2["Id"].ToString());
                        meter.MeterName = meter.ModProjectDB.DBName;
                        meter.ModProjectDB.DBKey = dr2["DBKey"].ToString();
                        // Child nodes use DBKey as key, DBName as text and image 1 of imageList1,
                        // so meters show a different icon from projects, which use image 0.
                        TreeViewSolution.Nodes[indexPro].Nodes.Add(meter.ModProjectDB.DBKey, meter.ModProjectDB.DBName, 1);

                    }
                    // Advanced only after a project node has been added and filled, so it tracks
                    // the position of the next project node.
                    indexPro++;
                    TreeViewSolution.ExpandAll();
                   
                }

            }
            // Runs even when no project rows were found, in which case nothing gets selected.
            SelectDefaultPro();
        }

        /// <summary>
        /// 选中默认方案，即在方案树中查找当前方案
        /// </summary>
        private void SelectDefaultPro()
        {
            // Compares each project Id in Tag with the main form's current project; the last
            // matching node wins, and with no match the selection is left as it was.
            foreach (TreeNode t in TreeViewSolution.Nodes)
            {
                if (int.Parse(t.Tag.ToString()) == m_Main._FirstForm.proManger.SelectProID)
                {
                    TreeViewSolution.SelectedNode = t;
                }
            }
        }

        /// <summary>
        /// 新建方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNewPro_Click(object sender, EventArgs e)
        {
            // The new-project dialog receives this form; it is shown modally and on top.
            FrmNewProject _FrmNewProject = new FrmNewProject(this, m_Main);
            _FrmNewProject.TopMost = true;
            _FrmNewProject.ShowDialog();
            // Once the dialog closes, the last top-level node is selected whether or not a project
            // was created.
            if (TreeViewSolution.Nodes != null && TreeViewSolution.Nodes.Count > 0)
            {
                TreeViewSolution.SelectedNode = TreeViewSolution.Nodes[TreeViewSolution.Nodes.Count - 1];
            }
        }

        /// <summary>
        /// //导入仪表组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Only top-level result nodes are counted; at least one must be checked.
                int selectCount = nextCheck(TreeViewSerch.Nodes);
                if (selectCount <= 0)
                {
                    MessageBox.Show(m_R.GetString("MsgInfo3"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (TreeViewSolution.SelectedNode == null)
                {
                    MessageBox.Show(m_R.GetString("MsgInfo7"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // A selected node with a parent is a meter database, not a project, so the import
                // is refused.
                if (TreeViewSolution.SelectedNode.Parent != null)
                {
                    MessageBox.Show(m_R.GetString("MsgInfo6"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                for (int i = 0; i < TreeViewSerch.Nodes.Count; i++)
                {
                    if (TreeViewSerch.Nodes[i].Checked)
                    {
                        // An existing folder of the same name means the meter is treated as
                        // already imported and nothing is created for it.
                        if (!Directory.Exists(TreeViewSolution.SelectedNode.ToolTipText + "\\" + TreeViewSerch.Nodes[i].Text) && TreeViewSolution.SelectedNode.Parent == null)
                        {
                            //创建目录
                            Directory.CreateDirectory(TreeViewSolution.SelectedNode.ToolTipText + "\\" + TreeViewSerch.Nodes[i].Text);
                            //创建仪表配置库
                            m_ProjectDb.DBName = TreeViewSerch.Nodes[i].Text;   //读取仪表名称
                            // ProjectMainId links the new record to the project whose Id is in the
                            // selected node's Tag.
                            m_ProjectDb.ProjectMainId = int.Parse(TreeViewSolution.SelectedNode.Tag.ToString());   //读取方案ID
                            // A fresh random key of length KEY_HIS.RANDOM_METER_DB_LENGTH
                            // identifies the meter database; the same key goes into the .shj file
                            // below.
                            m_ProjectDb.DBKey = CharDeal.GenerateCheckCode(KEY_HIS.RANDOM_METER_DB_LENGTH);  //生成仪表数据库标识
                            m_ProjectDb.DBType = 0;  //仪表配置库类型 配置库类型：（0=正式库；1=搜索库；）；在默认方案中配置库都是搜索库
                            m_ProjectDb.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); //创建日期
                            m_ProjectDb.DBCreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); //创建时间
                            m_ProjectDb.ModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");   //修改时间
                            m_ProjectDb.DBState = 0;    //仪表配置库状态:拖入状态
                            // The relative path is "\" + meter name + METER_CONFIG_PATH; the
                            // absolute one prefixes it with the project folder from ToolTipText.
                            m_ProjectDb.DBDiscPath = "\\" + TreeViewSerch.Nodes[i].Text + HIS_DB.METER_CONFIG_PATH;  //读取相对路径 
                            m_ProjectDb.DBAbsPath = TreeViewSolution.SelectedNode.ToolTipText + m_ProjectDb.DBDiscPath;  //读取绝对路径
                            // The record goes into the selected project's config database, whose
                            // connection string is built the same way as in GetTreeProjectList.
                            BllProjectDB.Instance().Add(HIS_DB.ACCESS_DB_DEFCONN + TreeViewSolution.SelectedNode.ToolTipText + HIS_DB.PROJECT_CONFIG_PATH, m_ProjectDb);
                            // The template meter database is copied into the new folder before any
                            // meter record is added, because BllMeterInfo.Add below writes into
                            // that copied file. The copy overwrites an existing file.
                            CopyToFile(TreeViewSolution.SelectedNode.ToolTipText + "\\" + TreeViewSerch.Nodes[i].Text + HIS_DB.METER_CONFIG_PATH, true);
                            //生成共享库配置文件
                            CreatXmlFile(TreeViewSolution.SelectedNode.Name, TreeViewSerch.Nodes[i].Text, m_ProjectDb.DBKey, TreeViewSolution.SelectedNode.ToolTipText + "\\" + TreeViewSerch.Nodes[i].Text + "\\" + TreeViewSerch.Nodes[i].Text + ".shj");
                            //配置仪表配置库
                            int recTypeId = BllRecType.Instance().GetRecTypeTypeId(HIS_DB.GetHisSqlConn(), m_searchMeterList[i].Series);
                            // The record type comes from Series, the version from Type, and
                            // RecInfoId from both plus the name up to its last underscore, e.g.
                            // "R4000_25" gives "R4000"; a type containing underscores keeps all
                            // but the final part.
                            int recVersionId = BllRecVersion.Instance().GetRecVersionTypeId(HIS_DB.GetHisSqlConn(), m_searchMeterList[i].Type);
                            m_ModMeterInfo.MeterName = TreeViewSerch.Nodes[i].Text;
                             m_ModMeterInfo.RecInfoId = (short)BllRecInfo.Instance().GetRecInfoTypeId(HIS_DB.GetHisSqlConn(),
                                recTypeId, recVersionId, m_ModMeterInfo.MeterName.Substring(0,m_ModMeterInfo.MeterName.LastIndexOf("_")));
                            m_ModMeterInfo.CommRednyId = 0;  //仪表配置库类型 配置库类型：（0=发文件；1=发关键状态；）
                            m_ModMeterInfo.RecAddress = m_searchMeterList[i].RecAddress;
                            m_ModMeterInfo.IPAddress = m_searchMeterList[i].IPAddress;
                            m_ModMeterInfo.FenreTroPort = m_searchMeterList[i].CommPort.ToString();
                            if (m_searchMeterList[i].CommTypeId == 0)
                            {

                                // Serial-only settings: port, baud rate and parity are looked up
                                // as ids in the history database, and DefSample is derived from
                                // the baud rate.
                                m_ModMeterInfo.CommPortNoId = BllCommPortNoType.Instance().GetCommPortNoTypeId(HIS_DB.GetHisSqlConn(), m_searchMeterList[i].CommPortNo);
                                m_ModMeterInfo.CommTypeId = 0;
                                m_ModMeterInfo.BaudRateId = (short)BllBaudRateType.Instance().GetBaudRateTypeTypeId(HIS_DB.GetHisSqlConn(), m_searchMeterList[i].BaudRate);
                                m_ModMeterInfo.ParityId = (short)BllParityType.Instance().GetParityTypeTypeId(HIS_DB.GetHisSqlConn(), m_searchMeterList[i].ParityName);
                                m_ModMeterInfo.DefSample = Convert.ToInt32(HISCurrFun.GetSendInterval(m_searchMeterList[i].BaudRate, 600));//默认通讯站距为600ms
                            }
                            if (m_searchMeterList[i].CommTypeId == 1)
                            {
                                m_ModMeterInfo.CommTypeId = 1;
                            }
                            // These four types get a 5 delay for real data and polling; other
                            // types get the default delays of a new ModMeterInfo.
                            if (m_searchMeterList[i].MeterType == "R4000" || m_searchMeterList[i].MeterType == "C3000" || m_searchMeterList[i].MeterType == "R3000" || m_searchMeterList[i].MeterType == "R5000")
                            {
                                m_ModMeterInfo.RealDataDelay = 5;
                                m_ModMeterInfo.DelayTime = 5;
                            }
                            else
                            {
                                // Needed because m_ModMeterInfo is reused: without this reset a
                                // meter imported after one of the four listed types would keep
                                // their delay of 5.
                                ModMeterInfo defInfo = new ModMeterInfo();
                                m_ModMeterInfo.RealDataDelay = defInfo.RealDataDelay;
                                m_ModMeterInfo.DelayTime = defInfo.DelayTime;
                            }
                            m_ModMeterInfo.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            m_ModMeterInfo.ModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            m_ModMeterInfo.MeterState = 1;   //默认方案中的仪表配置文件
                            // A positive result from Add shows a success message for this meter;
                            // in either case the main form's instrument tree is then reloaded for
                            // its current project.
                            if (BllMeterInfo.Instance().Add(HIS_DB.ACCESS_DB_DEFCONN + TreeViewSolution.SelectedNode.ToolTipText + "\\" + TreeViewSerch.Nodes[i].Text + HIS_DB.METER_CONFIG_PATH, m_ModMeterInfo) > 0)
                            {
                                MessageBox.Show(m_R.GetString("MsgInfo5"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            //刷新树节点                        
                            m_Main._FirstForm.m_instru.InitTreeViewList(m_Main._FirstForm.m_instru.p_Manager.ModProjectMain);                            

                        }
                        else
                        {
                            // The message uses m_ProjectDb.DBName, which this branch does not
                            // assign.
                            MessageBox.Show(m_ProjectDb.DBName + m_R.GetString("MsgInfo4"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                    }
                    else
                    {
                        continue;
                    }
                }
                // Reloads the project tree so the new meter databases appear; SelectDefaultPro
                // then moves the selection back to the current project.
                GetTreeProjectList();
            }
            catch
            {
                // Any exception stops the loop; meters handled before the failure keep their
                // folders and records. The Yes/No answer is not read.
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// 生成共享库配置文件
        /// </summary>
        /// <param name="shmKey">方案共享库标识</param>
        /// <param name="ShjName">配置库文件名</param>
        /// <param name="ShjKey">配置库文件标识</param>
        /// <param name="FilePath">绝路路径</param>
        public void CreatXmlFile(string shmKey, string ShjName, string ShjKey, string FilePath)
        {

            // Writes a Config root with ShmKey, FilePath, ShjName and ShjKey child elements;
            // FilePath is both stored in the document and used as the save location.
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();

            System.Xml.XmlElement xmlelem;
            System.Xml.XmlElement xmlelem2;
            System.Xml.XmlElement xmlelem3;
            System.Xml.XmlElement xmlelem4;
            System.Xml.XmlElement root = xmldoc.CreateElement("Config");

            xmldoc.AppendChild(root);

            xmlelem = xmldoc.CreateElement("ShmKey");
            xmlelem.InnerText = shmKey;

            root.AppendChild(xmlelem);


            xmlelem2 = xmldoc.CreateElement("FilePath");
            xmlelem2.InnerText = FilePath;
            root.AppendChild(xmlelem2);


            xmlelem3 = xmldoc.CreateElement("ShjName");
            xmlelem3.InnerText = ShjName;
            root.AppendChild(xmlelem3);


            xmlelem4 = xmldoc.CreateElement("ShjKey");
            xmlelem4.InnerText = ShjKey;
            root.AppendChild(xmlelem4);

            // Save replaces an existing file; the target folder must already exist, which
            // btnImport_Click ensures by creating it first.
            xmldoc.Save(FilePath);
        }

        /// <summary>
        ///  D复制文件
        /// </summary>
        /// <param name="TargetFile">目标文件路径,例如"C:\\test\\test1.txt"</param>
        /// <param name="isOverWrite">是否允许被覆盖</param>
        /// <returns></returns>
        public bool CopyToFile(string TargetFile, bool isOverWrite)
        {
            try
            {
                // The source is always the template under DefDBTemplatePath; any exception is
                // swallowed and reported only through the false return value.
                File.Copy(m_Main.g_AppPara.DefDBTemplatePath + HIS_DB.METER_CONFIG_PATH, TargetFile, isOverWrite);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 验证树节点的返回值，并返回选中节点的索引
        /// </summary>
        /// <param name="tnc"></param>
        /// <returns></returns>
        int nextCheck(TreeNodeCollection tnc, ref int SelectIndex)
        {
            // Counts checked top-level nodes and records the index of the last one; e.g. only node
            // 2 checked gives 1 and SelectIndex 2, while nodes 0 and 2 checked give 2 and
            // SelectIndex -1.
            int selectCount = 0;
            for (int i = 0; i < tnc.Count; i++)
            {
                if (tnc[i].Checked)
                {
                    selectCount++;
                    SelectIndex = i;
                }
            }
            // SelectIndex is valid only when exactly one node is checked; it is -1 otherwise.
            if (selectCount != 1)
            {
                SelectIndex = -1;
            }
            return selectCount;
        }

        #region 方法

        /// <summary>
        /// Counts checked nodes at the top level only; child nodes are not visited.
        /// </summary>
        int nextCheck(TreeNodeCollection tnc)
        {
            int selectCount = 0;
            for (int i = 0; i < tnc.Count; i++)
            {
                if (tnc[i].Checked)
                {
                    selectCount++;

                }
            }
            return selectCount;
        }

        /// <summary>
        /// 验证方案或配置库文件是否损坏
        /// </summary>
        /// <param name="proId"></param>
        /// <param name="shmpath"></param>
        private bool isBreakPro(int proId, string shmpath)
        {
            DataTable DataSourceMeter;
            // A project counts as broken if its config database file is missing, the meter list
            // query returns null, or any listed meter folder lacks its meter config file. With no
            // meter rows, only the config file is checked.
            if (!File.Exists(shmpath + HIS_DB.PROJECT_CONFIG_PATH))
            {
                return true;
            }
            DataSourceMeter = BllProjectDB.Instance().GetSelectList(
                         HIS_DB.ACCESS_DB_DEFCONN + shmpath + HIS_DB.PROJECT_CONFIG_PATH, 0, "",
                          "ProjectMainId=" + proId, "");
            if (DataSourceMeter == null)
            {
                return true;
            }
            foreach (DataRow dr in DataSourceMeter.Rows)
            {
                // Each meter is expected at ShmPath + "\" + DBName + METER_CONFIG_PATH, the layout
                // btnImport_Click creates.
                if (!File.Exists(shmpath + "\\" + dr["DBName"].ToString() + HIS_DB.METER_CONFIG_PATH))
                {
                    return true;
                }


            }
            return false;
        }

        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closed before it is disposed: under Mono a modal form disposed while open keeps its
            // owner disabled.
            this.Close();
            base.Dispose();
        }

        private void TreeViewSolution_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Project nodes use image 0 and meter nodes image 1, but the tree's SelectedImageIndex
            // is 0; copying ImageIndex keeps a selected meter from showing the project icon.
            e.Node.SelectedImageIndex = e.Node.ImageIndex;
        }

        private void TreeViewSolution_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
        }

        /// <summary>
        /// The back button closes this dialog and shows the search form passed to the constructor
        /// again, after clearing its btnNextRet flag.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
            ms.btnNextRet = false;
            ms.Show();
        }
    }
}
