/*
 * Docked side panel that lists the channels of a multi-curve view: one row per ModMeGroupDtl
 * obtained from the shared SingleRectManage. Each row receives a rotating color that is stored
 * back into its record, and the colored list is passed to FrmMulCurve so the curves and swatches
 * match. InitFlatListView later fills the ratio and scale columns from a YVALUE, matching Y and
 * Yseg entries to rows by index, so row order must follow the list order used here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Velmeto_RT;
using Model.DB;
using Model.DB.MeterCfg;
using Device;
using UIManage;
using Model.Meter;
using Manager;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using ObdaVik.WinForm.Class;

namespace ObdaVik.WinForm.SolutionForms
{
    public class FrmMulCurveChl : DockContent
    {
        private ListViewUser FlatList;
        public Label lbTime;
        public SplitContainer splitContainer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Shared data source; it supplies the channel list and MulInfo.ShowModel, which selects
        /// the last column.
        /// </summary>
        private SingleRectManage Manage;//公共的数据结构
        private FrmMulCurve m_FrmCurve;
        /// <summary>
        /// Same list object as the one passed to m_FrmCurve.InitData; InitFlat writes each ChlColor
        /// into it.
        /// </summary>
        private List<ModMeGroupDtl> mList;//历史记录实时数据之中的记录内容
        private System.Resources.ResourceManager m_R;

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
            this.splitContainer1 = new SplitContainer();
            this.lbTime = new Label();
            this.FlatList = new ListViewUser();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.lbTime);
            this.splitContainer1.Panel2.Controls.Add(this.FlatList);
            this.splitContainer1.Size = new Size(272, 477);
            this.splitContainer1.SplitterDistance = 40;
            this.splitContainer1.TabIndex = 0;
            // 
            // lbTime
            // 
            this.lbTime.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.lbTime.AutoSize = true;
            this.lbTime.Location = new Point(65, 19);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new Size(131, 12);
            this.lbTime.TabIndex = 22;
            this.lbTime.Text = "2013-12-24 23：22：22";
            // 
            // FlatList
            // 
            this.FlatList.BackColor = SystemColors.Window;
            this.FlatList.Dock = DockStyle.Fill;
            this.FlatList.FullRowSelect = true;
            this.FlatList.Location = new Point(0, 0);
            this.FlatList.Name = "FlatList";
            this.FlatList.Size = new Size(272, 433);
            this.FlatList.TabIndex = 24;
            this.FlatList.UseCompatibleStateImageBehavior = false;
            this.FlatList.View = View.Details;
            // 
            // FrmMulCurveChl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(272, 477);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMulCurveChl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TabText = "通道信息";
            this.Text = "通道信息";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public FrmMulCurveChl(SingleRectManage _Manage, FrmMulCurve _frm)
        {
            InitializeComponent();
            Manage = _Manage;
            // The resource manager and m_FrmCurve must be set before InitFlatListHead and InitFlat
            // run, because the header reads m_R and InitFlat calls m_FrmCurve.InitData.
            m_R = new System.Resources.ResourceManager(typeof(FrmMulCurveChl));
            mList = Manage.GetMulFilecfgFileInfo();
            m_FrmCurve = _frm;
            InitFlatListHead();
            InitFlat(mList);
            // The panel hides instead of closing, has no close button, cannot be redocked by the
            // user, and may only dock on the right.
            HideOnClose = true;
            DockHandler.AllowEndUserDocking = false;
            DockHandler.HideOnClose = true;
            DockHandler.CloseButton = false;
            DockAreas = DockAreas.DockRight;
            lbTime.Focus();
        }

        public void LoadResource()
        {
            // Only the window text is localized here; TabText keeps its designer value.
            this.Text = m_R.GetString("FrmMulCurveChl");
        }

        public void InitFlatListHead()
        {
            FlatList.Columns.Clear();
            // The first, 16-pixel column has no caption and shows each channel's color swatch.
            FlatList.Columns.Add("", 16, HorizontalAlignment.Left);
            FlatList.Columns.Add(m_R.GetString("stringChlNO"), 50, HorizontalAlignment.Left);
            FlatList.Columns.Add(m_R.GetString("stringPercent"), 60, HorizontalAlignment.Left);
            FlatList.Columns.Add(m_R.GetString("stringseg"), 60, HorizontalAlignment.Left);
            FlatList.Columns.Add(m_R.GetString("stringMeter"), 80, HorizontalAlignment.Left);
            FlatList.Columns.Add(m_R.GetString("stringFileName"), 120, HorizontalAlignment.Left);
            FlatList.Columns.Add(m_R.GetString("stringChlName"), 80, HorizontalAlignment.Left);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="mList"></param>
        public void InitFlat(List<ModMeGroupDtl> mList)
        {
            // An empty list leaves any existing rows in place and skips m_FrmCurve.InitData.
            if (mList.Count <= 0)
            {
                return;
            }
            FlatList.Items.Clear();
            ColorSymbolRotator symRotator = new ColorSymbolRotator();
            ListViewItem[] items = new ListViewItem[mList.Count];
            for (int i = 0; i < mList.Count; i++)
            {
                // ShowModel selects the last column: 0 is Tag, 1 is Unit, 2 is ChlDesc and 3 is
                // ChlUserInfo. Any other value leaves items[i] null, and the style assignment
                // below then throws NullReferenceException.
                if (Manage.MulInfo.ShowModel == 3)
                {
                    items[i] = new ListViewItem(
                    new string[]
                {
                    "",
                    m_R.GetString("StringChl") + mList[i].HisChlNum.ToString(),
                    "--",
                    "--",
                    mList[i].RecName,
                    mList[i].FileName,
                    mList[i].ChlUserInfo//编辑信息
                }
                    );
                }
                if (Manage.MulInfo.ShowModel == 2)
                {
                    items[i] = new ListViewItem(
                    new string[]
                {
                    "",
                    m_R.GetString("StringChl") + mList[i].HisChlNum.ToString(),
                    "--",
                    "--",
                    mList[i].RecName,
                    mList[i].FileName,
                    mList[i].ChlDesc//通道描述
                }
                    );
                }
                if (Manage.MulInfo.ShowModel == 0)
                {
                    items[i] = new ListViewItem(
                    new string[]
                {
                    "",
                    m_R.GetString("StringChl") + mList[i].HisChlNum.ToString(),
                    "--",
                    "--",
                    mList[i].RecName,
                    mList[i].FileName,
                    mList[i].Tag//通道位号
                }
                    );
                }
                if (Manage.MulInfo.ShowModel == 1)
                {
                    items[i] = new ListViewItem(
                    new string[]
                {
                    "",                                                       //标记颜色
                    m_R.GetString("StringChl") + mList[i].HisChlNum.ToString(),                              //通道
                    "--",                                                     //正变比(%)
                    "--",                                                     //单位分度值
                        mList[i].RecName,                                     //表号
                    mList[i].FileName,                                        //文件名
                    mList[i].Unit//通道单位
                    }
                );
                }
                // Sub-item styles must be independent of the item; otherwise the swatch BackColor
                // set below is not shown.
                items[i].UseItemStyleForSubItems = false;
                // The color is stored as a signed ARGB integer string and parsed back: for
                // example, red becomes "-65536". A new rotator is created on every call, so colors
                // restart from the first each time.
                mList[i].ChlColor = symRotator.NextColor.ToArgb().ToString();
                items[i].SubItems[0].BackColor = Color.FromArgb(Int32.Parse(mList[i].ChlColor));
            }
            this.FlatList.Items.AddRange(items);

            // The curve form receives the list only after the colors are set, so its curves can
            // use the same ChlColor values.
            m_FrmCurve.InitData(mList);
        }

        /// <summary>
        /// Y and Yseg must hold at least as many entries as there are rows; entry i belongs to row
        /// i.
        /// </summary>
        public void InitFlatListView(YVALUE yvalue)
        {
            for (int i = 0; i < FlatList.Items.Count; i++)
            {
                // A null yvalue, or a NaN entry, resets both value columns of a row to "--".
                if (yvalue == null || double.IsNaN(yvalue.Y[i]))
                {
                    FlatList.Items[i].SubItems[2].Text = "--";//%差比
                    FlatList.Items[i].SubItems[3].Text = "--";//分度值
                }
                else
                {
                    // The two over-range sentinel values are shown as "+...." or "-...." instead
                    // of a number.
                    if ((yvalue.Y[i] == CurveFuc.OverRange.OverRangeH) ||
                        (yvalue.Y[i] == CurveFuc.OverRange.OverRangeL))
                    {
                        if (yvalue.Y[i] == CurveFuc.OverRange.OverRangeH)
                        {
                            FlatList.Items[i].SubItems[2].Text = "+....";//%差比
                            FlatList.Items[i].SubItems[3].Text = "+....";//分度值
                        }
                        else
                        {
                            FlatList.Items[i].SubItems[2].Text = "-....";//%差比
                            FlatList.Items[i].SubItems[3].Text = "-....";//分度值
                        }
                    }
                    else
                    {
                        // Other values are shown with two decimals: Y 12.3 becomes "12.30%", and
                        // Yseg 0.5 becomes "0.50".
                        FlatList.Items[i].SubItems[2].Text = Convert.ToString(yvalue.Y[i].ToString("F2")) + "%";//%差比
                        FlatList.Items[i].SubItems[3].Text = yvalue.Yseg[i].ToString("F2");//分度值
                    }
                }
            }
        }
    }
}
