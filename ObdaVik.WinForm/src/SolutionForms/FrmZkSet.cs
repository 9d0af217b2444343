/*
 * A dialog that lets the user switch vacuum correction on or off for each channel of the first
 * entry in Mange.ListRect and pick the vacuum file for it. The constructor builds one grid row per
 * entry of mRectInfoList. The Load handler fills the rows from the channels' saved state. OK
 * writes each row through BllMeDataCfgDtl.UpdateVacId and then loads the chosen file's data into
 * the matching channel. Grid row i and mRectInfoList[i] are matched only by index. The OEM setting
 * chooses the mode: 0 means .xls files under VacPath imported by VacImporter, any other value
 * means database records read as text files.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Resources;

using ObdaVik.WinForm.Class;
using VACDLL2._0;
using Bll.HisCfg;
using General;
using Model.DB.HisCfg;
using Bll.MeterCfg;
using UIManage;

namespace ObdaVik.WinForm.SolutionForms
{
    public class FrmZkSet : Form
    {
        private ResourceManager m_R;
        private OpenFileDialog openFileDialog1;
        private Button btnCancel;
        private Button btnOK;
        private DataGridView dataGridView1;
        private IContainer components = null;
        /// <summary>
        /// Folder holding the .xls vacuum tables for OEM mode 0. VACOEM rebuilds full paths as this
        /// folder plus the cell text plus ".xls".
        /// </summary>
        String VacPath = Model.DB.HIS_DB.HIS_CONFIG_STRATUP_PATH + "\\ExcelTable\\";
        private VacImporter _vac = new VacImporter();
        /// <summary>
        /// Placeholder for "no file chosen". It is shown in file cells, added to the database list,
        /// and compared against before any path is used.
        /// </summary>
        private readonly String DefaultVACpath = "----请选择真空度文件----";
        public SingleRectManage Mange = null;
        private WaitForm _Wait = new WaitForm();

        /// <summary>
        /// 初始化窗体
        /// </summary>
        public FrmZkSet(SingleRectManage _manage)
        {
            InitializeComponent();
            m_R = new ResourceManager(typeof(FrmZkSet));
            this.Mange = _manage;
            BindDataGrid();
        }

        /// <summary>
        /// 绑定DataGridView数据
        /// </summary>
        public void BindDataGrid()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("通道名称");
            // One row per channel of the first rectangle only, labelled with the localized channel
            // prefix plus HisChlNum.
            for (int i = 0; i < Mange.ListRect[0].mRectInfoList.Count;i++ )
            {
                dt.Rows.Add(new object[] { this.m_R.GetString("StringCHL") + (object)((Model.DB.MeterCfg.ModMeDataCfgDtl)Mange.ListRect[0].mRectInfoList[i]).HisChlNum });
            }
            this.dataGridView1.DataSource = (object)dt;
            DataGridViewComboBoxColumn c = new DataGridViewComboBoxColumn();
            DataGridViewCheckBoxColumn d = new DataGridViewCheckBoxColumn();
            DataGridViewCheckBoxCell e = new DataGridViewCheckBoxCell();
            // The combo is filled with the file list for the current OEM mode. A cell value not in
            // that list reaches the DataError handler instead of throwing.
            c.DataSource = (object)this.GetVACList();
            c.DisplayMember = "ZKFilePath";
            c.ValueMember = "ZKFilePath";
            c.DataPropertyName = "真空度文件";
            c.Name = "VAC";
            c.HeaderText = "真空度文件";
            c.DefaultCellStyle.NullValue = (object)this.DefaultVACpath;
            this.dataGridView1.Columns.Add((DataGridViewColumn)c);
            // The checkbox column is inserted at position 0. Later methods read cell 0 as the
            // enable flag and cell 1 as the vacuum-file choice.
            this.dataGridView1.Columns.Insert(0, (DataGridViewColumn)d);
            this.dataGridView1.Columns[1].ReadOnly = true;
        }
        public void InsertVacFile(System.Data.DataTable dt)
        {
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ModZKFile model = new ModZKFile();
                    string str = dt.Rows[i][1].ToString();
                    // The file name is the 8 characters after the last backslash, so
                    // "C:\t\ABCDEFGH.xls" gives "ABCDEFGH". With no backslash, LastIndexOf returns
                    // -1 and the name starts at index 0. Fewer than 8 remaining characters makes
                    // Substring throw.
                    model.ZKFileName = str.Substring(str.LastIndexOf(@"\") + 1, 8);
                    model.ZKFilePath = str;
                    BllZKFile.Instance().AddNoReturn(Model.DB.HIS_DB.GetHisSqlConn(), model);
                }
            }
        }

        /// <summary>
        /// 获取VAC表信息
        /// </summary>
        /// <returns>VAC</returns>
        private DataTable GetVACList()
        {
            if (XMLConfig.newInstance.OEM.OEM == 0)
            {
                return GetVACFile.GetVacFiles(VacPath);
            }
            else
            {
                DataTable selectList = BllZKFile.Instance().GetSelectList(Model.DB.HIS_DB.GetHisSqlConn(), 0, "", "", "");
                // The placeholder row is added by position, so it fills the table's first two
                // columns. This makes the placeholder a valid combo item in database mode.
                selectList.Rows.Add(new object[] { 0, DefaultVACpath });
                return selectList;
            }

        }

        /// <summary>
        /// 初始化VAC表
        /// </summary>
        public void InitVAClList()
        {
            try
            {
                // The current cell is left first: in EditOnEnter its open edit would write the old value back.
                dataGridView1.CurrentCell = null;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Rows are indexed against mRectInfoList, so the grid must not hold more rows
                    // than the list.
                    dataGridView1.Rows[i].Cells[0].Value = (object)this.Mange.ListRect[0].mRectInfoList[i].VACChecked;

                    // A file is shown only when the channel is enabled and has a real path. Every
                    // other channel gets a read-only placeholder cell.
                    if (Mange.ListRect[0].mRectInfoList[i].ZkPath != null && Mange.ListRect[0].mRectInfoList[i].ZkPath != DefaultVACpath && Mange.ListRect[0].mRectInfoList[i].VACChecked)
                    {
                        string path = Mange.ListRect[0].mRectInfoList[i].ZkPath;
                        // Shows only the 8 characters after the last backslash, matching the names
                        // VACOEM turns back into VacPath + name + ".xls".
                        path = path.Substring(path.LastIndexOf(@"\") + 1, 8);
                        dataGridView1.Rows[i].Cells[1].Value = (object)path;
                        // Row Tag carries the database vacuum id, which VAC1 parses back into an
                        // integer.
                        dataGridView1.Rows[i].Tag = (object)((Model.DB.MeterCfg.ModMeDataCfgDtl)Mange.ListRect[0].mRectInfoList[i]).VacID;
                        dataGridView1.Rows[i].Cells[1].ReadOnly = false;
                    }
                    else
                    {
                        dataGridView1.Rows[i].Cells[1].ReadOnly = true;
                        dataGridView1.Rows[i].Cells[1].Value = (object)this.DefaultVACpath;
                    }
                }
            }
            catch
            {
            }
        }

        public void VAC1()
        {
   
            for (int i = 0; i < dataGridView1.Rows.Count; ++i)
            {
                int Id = ((Model.DB.MeterCfg.ModMeDataCfgDtl)Mange.ListRect[0].mRectInfoList[i]).Id;
                int MeDataCfgId = ((Model.DB.MeterCfg.ModMeDataCfgDtl)Mange.ListRect[0].mRectInfoList[i]).MeDataCfgId;
                // The id is sent only for a checked row whose Tag is not the placeholder,
                // otherwise -1. A Tag that is not an integer throws, and btnOK_Click catches it.
                int VacId = (bool.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()) && dataGridView1.Rows[i].Tag != null && dataGridView1.Rows[i].Tag.ToString() != this.DefaultVACpath) ? int.Parse(dataGridView1.Rows[i].Tag.ToString()) : -1;
                string path = Model.DB.HIS_DB.ACCESS_DB_DEFCONN + ((Model.DB.MeterCfg.ModMeDataMain)Mange.ListRect[0].meDataMain).ProPath + Model.DB.HIS_DB.METER_CONFIG_PATH;
                // UpdateVacId receives the channel's previous ZkPath, because ZkPath is
                // overwritten only after a successful update.
                if (BllMeDataCfgDtl.Instance().UpdateVacId(path, Id, MeDataCfgId, VacId, Mange.ListRect[0].mRectInfoList[i].ZkPath,(bool)dataGridView1.Rows[i].Cells[0].Value))
                {
                    this.Mange.ListRect[0].mRectInfoList[i].ZkPath = dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                    this.Mange.ListRect[0].mRectInfoList[i].VACChecked = (bool)dataGridView1.Rows[i].Cells[0].Value;
                    // A missing file disables the channel and skips the DialogResult assignment.
                    // If every row skips, the form stays open.
                    if (Mange.ListRect[0].mRectInfoList[i].ZkPath != DefaultVACpath && !File.Exists(Mange.ListRect[0].mRectInfoList[i].ZkPath))
                    {
                        MessageBox.Show(Mange.ListRect[0].mRectInfoList[i].ZkPath + "不存在,请检查！", "提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                        Mange.ListRect[0].mRectInfoList[i].VACChecked = false;
                        continue;
                    }

                    DataTable dt = ObdaVik.WinForm.Class.CurveFuc.ReadTXT(this.Mange.ListRect[0].mRectInfoList[i].ZkPath);
                    if (dt != null)
                    {
                        for (int j = 0; j < dt.Rows.Count; ++j)
                        {
                            // Blank lines and the "END" marker are skipped but still use up their
                            // index j. The values keep their line positions, so ZKvalue must be at
                            // least as long as the table.
                            if (!(dt.Rows[j][0].ToString() == "") && !(dt.Rows[j][0].ToString() == "END"))
                            {
                                this.Mange.ListRect[0].mRectInfoList[i].ZKvalue[j] = double.Parse(dt.Rows[j][0].ToString());
                            }
                            
                        }
                    }
                    else 
                    {
                        this.Mange.ListRect[0].mRectInfoList[i].VACChecked = false;
                    }
                    // DialogResult is overwritten on every row, so the last processed row decides
                    // between OK and Abort. A failed update there gives Abort even if earlier rows
                    // succeeded.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Abort;
                }
            }
            _Wait.Hide();

        }
        public void VACOEM()
        {
            for (int i = 0; i < dataGridView1.Rows.Count; ++i)
            {
                int Id = ((Model.DB.MeterCfg.ModMeDataCfgDtl)Mange.ListRect[0].mRectInfoList[i]).Id;
                int MeDataCfgId = ((Model.DB.MeterCfg.ModMeDataCfgDtl)Mange.ListRect[0].mRectInfoList[i]).MeDataCfgId;
                // In this mode no database id is used: only the file text and the enable flag are
                // saved.
                int VacId = -1;
                String VacPath2 = dataGridView1.Rows[i].Cells[1].Value.ToString();
                // An empty cell or the placeholder is stored as an empty path.
                if (VacPath2 == "" || VacPath2 == DefaultVACpath)
                {
                    VacPath2 = "";
                }
                string path = Model.DB.HIS_DB.ACCESS_DB_DEFCONN + ((Model.DB.MeterCfg.ModMeDataMain)Mange.ListRect[0].meDataMain).ProPath + Model.DB.HIS_DB.METER_CONFIG_PATH;
                if (BllMeDataCfgDtl.Instance().UpdateVacId(path, Id, MeDataCfgId, VacId, VacPath2, (bool)dataGridView1.Rows[i].Cells[0].Value))
                {
                    // The cell holds a bare name, so "ABCDEFGH" becomes VacPath + "ABCDEFGH.xls".
                    this.Mange.ListRect[0].mRectInfoList[i].ZkPath = VacPath + dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() + ".xls";
                    this.Mange.ListRect[0].mRectInfoList[i].VACChecked = (bool)dataGridView1.Rows[i].Cells[0].Value;
                    // An enabled channel left on the placeholder resolves to the placeholder file
                    // name. It is warned about and disabled instead of being imported.
                    if (Mange.ListRect[0].mRectInfoList[i].VACChecked && Mange.ListRect[0].mRectInfoList[i].ZkPath == this.VacPath  + DefaultVACpath + ".xls")
                    {
                        MessageBox.Show(Mange.ListRect[0].mRectInfoList[i].ZkPath + "不存在,请检查！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                        Mange.ListRect[0].mRectInfoList[i].VACChecked = false;
                        continue;
                    }
                    Mange.ListRect[0].mRectInfoList[i].VacMod = _vac.ImportExcel(Mange.ListRect[0].mRectInfoList[i].ZkPath);
                    // A null import result switches the channel off, but the row still counts
                    // toward DialogResult OK.
                    if (Mange.ListRect[0].mRectInfoList[i].VacMod == null)
                    {
                        Mange.ListRect[0].mRectInfoList[i].VACChecked = false;
                    }
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Abort;
                }
            }
            _Wait.Hide();

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                _Wait.Show("正在更新真空度显示...");
                // The OEM check matches GetVACList, so the save path agrees with how the combo
                // list was filled.
                if (XMLConfig.newInstance.OEM.OEM == 0)
                {
                   VACOEM();
                }
                else
                {
                    VAC1();
                }
            }
            catch
            {
                _Wait.Hide();
                MessageBox.Show(this.m_R.GetString("MsgBreak"), this.m_R.GetString("MsgTip"), MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                return;
            }
            _Wait.Hide();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel only closes the dialog. Channel state changes only in the OK path.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnApplication_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

 

        private void FrmZkSet_Load(object sender, EventArgs e)
        {
            // The grid rows exist by now because the constructor bound them. This fills their
            // checkbox, file and Tag values.
            InitVAClList();
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Suppresses the grid's default error report, for example when a file cell holds a
            // value missing from the combo list, such as a shortened name.
            e.Cancel = true;
            e.ThrowException = false;
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The header row (-1) is ignored. The handler also fires for values set in code, such
            // as those from InitVAClList.
            if (e.RowIndex != -1)
            {
                dataGridView1.Rows[e.RowIndex].Cells[0].Value = dataGridView1.Rows[e.RowIndex].Cells[0].Value;
                if (!(bool.Parse(dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString())))
                {
                    // Unchecking resets Tag to -1 and locks the file cell on the placeholder, so
                    // VAC1 sends -1 for that row.
                    dataGridView1.Rows[e.RowIndex].Tag = -1;
                    dataGridView1.Rows[e.RowIndex].Cells[1].Value = DefaultVACpath;
                    dataGridView1.Rows[e.RowIndex].Cells[1].ReadOnly = true;
                }
                else
                {
                    // Checking copies the current file value into Tag and unlocks the cell for
                    // choosing a file.
                    dataGridView1.Rows[e.RowIndex].Tag = dataGridView1.Rows[e.RowIndex].Cells[1].Value;
                    dataGridView1.Rows[e.RowIndex].Cells[1].ReadOnly = false;
                }

            }
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Because btnCancel is both the form's CancelButton and a Cancel result button, Esc closes
        /// the dialog. EditOnEnter opens cells for editing as soon as they are entered.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialog1 = new OpenFileDialog();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.dataGridView1 = new DataGridView();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(458, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(458, 188);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new Point(12, 19);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(430, 236);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // FrmZkSet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(545, 281);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmZkSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "真空度设置";
            this.Load += new EventHandler(this.FrmZkSet_Load);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }

    }
}
