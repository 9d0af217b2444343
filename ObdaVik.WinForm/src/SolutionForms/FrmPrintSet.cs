/*
 * Shows a dialog where the user picks which channel columns of a copied DataSet to print, sets a
 * device name and a row interval, and then prints the result through DataGridViewPrinter. The
 * constructor fills a checkbox ListView with one item per data column after the first StartIndex
 * columns. Each item is matched by position to a channel config in
 * _manager.ListRect[0].mRectInfoList. On preview, btnNext_Click filters rows by ID and hands them
 * to Formating(DataSet), which converts flagged channel values and drops unchecked columns. It
 * then binds the result to the hidden dataGridView1, and Formating() fills the Decimals and VAC
 * lists that the printer receives.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuadaNix;
using UIManage;
using Assistant;
using Model.DB.MeterCfg;
using ObdaVik.WinForm.Class;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmPrintSet : Form
    {
        public FrmPrintSet(DataSet _dt, SingleRectManage m_rManage, DataGridView _dataGrid)
        {
            // Texts are replaced from resources, so the designer strings only act as defaults.
            InitializeComponent();
            m_R = new System.Resources.ResourceManager(typeof(ObdaVik.WinForm.SolutionForms.FrmPrintSet));
            LoadResource();
            m_R = new System.Resources.ResourceManager(typeof(ObdaVik.WinForm.SolutionForms.FrmPrintSet));
            // The copy keeps later filtering and column removal from touching the caller's
            // DataSet.
            dt = _dt.Copy();
            this._manager = m_rManage; 
            this.tbDevName.Text = m_rManage.ListRect[0].meDataMain.RecName;
            // The designer wires ItemChecked, so it is detached here so GetCheckBoxList can
            // pre-check items without running the limit check; FrmPrintSet_Load attaches it again.
            this.listPrint.ItemChecked -= new System.Windows.Forms.ItemCheckedEventHandler(this.listPrint_ItemChecked);
            dataGrid = _dataGrid;
            ListViewHead();
            ListViewData();
            GetCheckBoxList();
        }
        public DataSet dt;//所选数据
        private SingleRectManage _manager;
        private DataGridView dataGrid;
        private System.Resources.ResourceManager m_R = null;
        public void LoadResource()
        {
            this.Text = m_R.GetString("FrmPrintSet");
            this.lblDevName.Text = m_R.GetString("lblDevName");
            this.lblPrint.Text = m_R.GetString("lblPrint");
            this.lblPrintCount.Text = m_R.GetString("lblprintcount");

            this.groupBox1.Text = m_R.GetString("groupBox1");

            this.btnNext.Text = m_R.GetString("btnNext");
            this.btnCancel.Text = m_R.GetString("btnCancel");
        }
        /// <summary>
        /// listview加载表头
        /// </summary>
        public void ListViewHead()
        {
            listPrint.Columns.Clear();
            // The first column holds the checkbox and the narrow second column shows the channel
            // colour swatch.
            listPrint.Columns.Add("", 20);
            listPrint.Columns.Add("", 15);
            listPrint.Columns.Add(m_R.GetString("ListCHLNO"), 60, HorizontalAlignment.Left);
            listPrint.Columns.Add(m_R.GetString("ListCHL"), listPrint.Width - 60, HorizontalAlignment.Left);

        }
        /// <summary>
        /// listview通道数据加载
        /// </summary>
        public void ListViewData()
        {
            string[] strArr = new string[4];
            // List item k maps to data column k + StartIndex and to mRectInfoList[k]; Formating
            // relies on this mapping.
            for (int i = StartIndex; i < dt.Tables[0].Columns.Count; i++)//忽略采集时间和状态
            {
                strArr[0] = "";
                strArr[1] = "";
                strArr[2] = m_R.GetString("ListCHLNO") + ((ModMeDataCfgDtl)_manager.ListRect[0].mRectInfoList[i - StartIndex]).HisChlNum.ToString();
                strArr[3] = dt.Tables[0].Columns[i].ColumnName.ToString();

                ListViewItem tempItem = new ListViewItem(strArr, 0);
                tempItem.UseItemStyleForSubItems = false;
                // ChlColor is stored as an integer string and read as an ARGB value for the swatch
                // cell; UseItemStyleForSubItems is turned off so this colour shows.
                tempItem.SubItems[1].BackColor = Color.FromArgb(int.Parse(((ModMeDataCfgDtl)_manager.ListRect[0].mRectInfoList[i - StartIndex]).ChlColor));
                listPrint.Items.Add(tempItem);
            }
        }
        /// <summary>
        /// 默认勾选通道
        /// </summary>
        public void GetCheckBoxList()
        {
            // Checks items from the top until PritChCount are checked, so at most the first 8
            // channels start selected.
            for (int i = 0; i < listPrint.Items.Count; i++)
            {
                if (listPrint.CheckedItems.Count >= PritChCount) break;
                listPrint.Items[i].Checked = true;
            }
        }
        /// <summary>
        /// Upper limit on checked channels, enforced both on check and on preview.
        /// </summary>
        private int PritChCount = 8;//默认打印8个数据库通道
        /// <summary>
        /// Number of leading data columns that are not channels.
        /// </summary>
        private int StartIndex = 2;
        /// <summary>
        /// 预览，打印
        /// </summary>
        private float printer_OnPrintHeader(System.Drawing.Printing.PrintPageEventArgs e)
        {
            string line = "设备名称:" + tbDevName.Text;
            // Draws the device name 100 units below the top margin and returns that vertical
            // position.
            e.Graphics.DrawString(line, new Font("Arial", 9), Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + 100);

            return e.MarginBounds.Top + 100;


        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Validation order: no channel, too many channels, then empty device name; the first
            // failing check shows a message and nothing is printed.
            if (listPrint.CheckedItems.Count == 0)
            {
                MessageBox.Show(m_R.GetString("MsgNochl"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (listPrint.CheckedItems.Count > PritChCount)
            {
                MessageBox.Show(m_R.GetString("MsgMaxChl") + PritChCount + m_R.GetString("MsgSelectAagin"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (tbDevName.Text == "")
            {
                MessageBox.Show(m_R.GetString("MsgDevName"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else {
                DataSet ds = new DataSet(); ;
                if (int.Parse(txtPrintCount.Text) > 0)
                {
                    // An interval of 1 keeps every row because every ID % 1 is 0; any other
                    // interval n keeps IDs with ID % n = 1, e.g. n = 3 keeps IDs 1, 4, 7.
                    if (int.Parse(txtPrintCount.Text) == 1)
                    {
                        ds.Tables.Add(GetNewDataTable(dt.Copy().Tables[0], "[ID] %" + int.Parse(txtPrintCount.Text) + "=0"));
                    }
                    else
                    {
                        ds.Tables.Add(GetNewDataTable(dt.Copy().Tables[0], "[ID] %" + int.Parse(txtPrintCount.Text) + "=1"));
                    }
                }
                else
                {
                    // This branch keeps all rows unfiltered; txtPrintCount_Leave normally holds
                    // the value between 1 and 100.
                    ds = dt.Copy();
                }

                Formating(ds);


                // Any exception from building or printing is reported as a missing printer.
                try
                {
                    DataGridViewPrinter MyDataGridViewPrinter = new DataGridViewPrinter(dataGridView1, this.Decimals, this.VAC, "yyyy-MM-dd HH:mm:ss");
                    MyDataGridViewPrinter.HeaderText = "历史数据报表";
                    MyDataGridViewPrinter.OnPrintHeader += new DataGridViewPrinter.PrintHeaderFooterEventHandler(printer_OnPrintHeader);
                    MyDataGridViewPrinter.Print();
                }
                catch
                {
                    MessageBox.Show("未安装打印机。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
               
            }
        }
        /// <summary>
        /// 先将数据每行小数点保留的位数处理掉
        /// 再算出小数点后还要保留几位，存在小数位数list中
        /// 行从上往下循环，
        /// </summary>
        /// <param name="dataset"></param>
        public void Formating(DataSet dataset)
        {
            DataTable tempDt = dataset.Tables[0];
            for (int j = 0; j < tempDt.Rows.Count; j++)
            {
                for (int i = 0; i < listPrint.Items.Count; i++)
                {
                    // Values equal to StaticMember.BREAK as text are left as they are, and so are
                    // channels that are unchecked or have VACChecked off.
                    if (listPrint.Items[i].Checked && _manager.ListRect[0].mRectInfoList[i].VACChecked && tempDt.Rows[j][i + StartIndex].ToString() != ((double)StaticMember.BREAK).ToString())
                    {
                        double cstChlRangeH = ((ModMeDataCfgDtl)_manager.ListRect[0].mRectInfoList[i]).ChlRangeH;
                        double cstChlRangeL = ((ModMeDataCfgDtl)_manager.ListRect[0].mRectInfoList[i]).ChlRangeL;
                        if (tempDt.Rows[j][i + StartIndex] == DBNull.Value)
                        {
                            tempDt.Rows[j][i + StartIndex] = DBNull.Value;
                        }
                        else
                        {
                            // Scales the raw value into the channel range, e.g. ChlRangeL 0,
                            // ChlRangeH 10 and value 2.5 give 0.25, before VAC.CalTableVAC
                            // converts it with the channel's VacMod.
                            double encryptValue = (double.Parse(tempDt.Rows[j][i + StartIndex].ToString()) - cstChlRangeL) / (cstChlRangeH - cstChlRangeL);
                            string valueString = ObdaVik.WinForm.Class.VAC.CalTableVAC(encryptValue, _manager.ListRect[0].mRectInfoList[i].VacMod);
                            // Stores the converted value as scientific text with one decimal, e.g.
                            // 12345 becomes "1.2E+004".
                            tempDt.Rows[j][i + StartIndex] = double.Parse(valueString).ToString("E1");
                        }
                    }
                }
            }
            
            // Columns are removed only after the loop above, because that loop indexes cells by i
            // + StartIndex and needs the original column positions; SubItems[3] holds the column
            // name.
            for (int i = 0; i < listPrint.Items.Count; i++)//移除未勾选的通道列
            {
                if (!listPrint.Items[i].Checked)
                {
                    tempDt.Columns.Remove(listPrint.Items[i].SubItems[3].Text);
                }
            }
            this.dataGridView1.DataSource = tempDt;
            this.dataGridView1.Columns[0].Visible = true;
            this.dataGridView1.Columns[0].Name = "序号";
            Formating();
        }
        public void Formating() 
        {
            // Sets a fixed-point format with the configured decimal count on each remaining
            // channel column, taking the config by the column's position.
            for (int i = StartIndex; i < this.dataGridView1.Columns.Count; i++)
            {
                this.dataGridView1.Columns[i].DefaultCellStyle.Format = "F"+((ModMeDataCfgDtl)_manager.ListRect[0].mRectInfoList[i - StartIndex]).Decimals.ToString();
            }

            // Rebuilds both lists with one entry per checked item, in list order, so they line up
            // with the channel columns left in the grid.
            Decimals.Clear();
            VAC.Clear();
            foreach (ListViewItem item in listPrint.Items)
            {
                if (item.Checked)
                {
                    Decimals.Add(((ModMeDataCfgDtl)_manager.ListRect[0].mRectInfoList[item.Index]).Decimals);
                    VAC.Add(_manager.ListRect[0].mRectInfoList[item.Index].VACChecked);
                }
            }
        }
        /// <summary>
        /// Per printed channel decimal places, passed to DataGridViewPrinter.
        /// </summary>
        private List<int> Decimals = new List<int>();
        /// <summary>
        /// Per printed channel flags marking which channels have VACChecked set, passed to the
        /// printer with Decimals.
        /// </summary>
        private List<bool> VAC = new List<bool>();
        
        /// <summary>
        /// 按行筛选条件过滤数据集,返回充值后的数据集
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        private DataTable GetNewDataTable(DataTable dt, string condition)
        {
            DataTable newTable = new DataTable();
            // Clone copies only the schema, so the new table starts empty with the same columns.
            newTable = dt.Clone();
            // The condition is a DataTable filter expression such as "[ID] %3=1".
            DataRow[] rows = dt.Select(condition);
            foreach (DataRow r in rows)
            {
                newTable.ImportRow(r);
            }
            // Marks the imported rows as unchanged.
            newTable.AcceptChanges();
            return newTable;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The public dt is cleared so a caller reading it after the dialog closes gets null.
            this.dt = null;
            this.Close();
            this.Dispose(true);
        }

        private void txtPrintCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            HISCurrFun.CheckNumber(sender, e);
        }

        private void txtPrintCount_Leave(object sender, EventArgs e)
        {
            try
            {
                // Limits the interval to 1..100; an out-of-range value is clamped and the focus is
                // returned to the box.
                if (int.Parse(txtPrintCount.Text.Trim()) > 100)//打印间隔最大为100
                {
                    txtPrintCount.Focus();
                    txtPrintCount.Text = "100";
                    MessageBox.Show(m_R.GetString("MsgErro"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (int.Parse(txtPrintCount.Text.Trim()) < 1)//打印间隔最小为1
                {
                    txtPrintCount.Focus();
                    txtPrintCount.Text = "1";
                    MessageBox.Show(m_R.GetString("MsgErro"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch
            {
                txtPrintCount.Focus();
                txtPrintCount.Text = "1";
                MessageBox.Show(m_R.GetString("MsgErro"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void tbDevName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress runs before the typed character is added, so this checks the text as it was
            // before the key.
            if (tbDevName.Text.Trim().Length > 20)
            {
                tbDevName.Text = string.Empty;
                MessageBox.Show(m_R.GetString("MsgMaxLength"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tbDevName.Focus();
                tbDevName.Text = "";
            }
        }

        private void tbDevName_Leave(object sender, EventArgs e)
        {
            // The same 20-character limit is checked again when focus leaves, which also covers
            // pasted text.
            if (tbDevName.Text.Trim().Length > 20)
            {
                tbDevName.Text = string.Empty;
                MessageBox.Show(m_R.GetString("MsgMaxLength"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tbDevName.Focus();
                tbDevName.Text = "";
            }
        }

        private void listPrint_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Checking a ninth item shows the limit message and unchecks that same item, keeping
            // the count at PritChCount.
            if (listPrint.CheckedItems.Count > PritChCount)
            {
                MessageBox.Show(m_R.GetString("MsgMaxChl") + PritChCount + m_R.GetString("MsgSelectAagin"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Item.Checked = false;
            }
        }

        private void FrmPrintSet_Load(object sender, EventArgs e)
        {
            // Reattached here after the constructor's default checks are done.
            this.listPrint.ItemChecked +=new ItemCheckedEventHandler(listPrint_ItemChecked);
        }
    }
}
