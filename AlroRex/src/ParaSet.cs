using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Device;

namespace AlroRex
{
    /// <summary>
    /// Display settings: one tab per meter listing its channels; the checked channels (16 at
    /// most, as on the chart) become the curves and list rows of the real-time window.
    /// </summary>
    public class ParaSet : Form
    {
        private const int MaxShowChl = 16;
        private readonly List<Meter> meterList;
        private readonly RealDataCurve curve;
        private readonly TabControl tabMeters = new TabControl();
        private readonly List<KeyValuePair<Meter, CheckedListBox>> pages = new List<KeyValuePair<Meter, CheckedListBox>>();

        public ParaSet(string _proPath, List<Meter> _meterList, RealDataCurve _curve)
        {
            meterList = _meterList;
            curve = _curve;
            Text = "显示设置";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(320, 360);

            tabMeters.SetBounds(8, 8, 304, 300);
            foreach (Meter me in meterList)
            {
                if (me.AIData == null) continue;
                CheckedListBox chls = new CheckedListBox();
                chls.Dock = DockStyle.Fill;
                chls.CheckOnClick = true;
                // Only the channels the real-time window can show: a channel number is set and
                // the index lies within the meter's analogue and switch channels.
                for (int i = 0; i < me.AIData.Length; i++)
                {
                    if (me.AIData[i].Chl != 0 && i < me.viewModMeterInfo.ChNumber + me.viewModMeterInfo.OnOffChNumber)
                    {
                        chls.Items.Add(new ChlItem(i, "通道" + me.AIData[i].Chl), me.AIData[i].ChlState);
                    }
                }
                TabPage page = new TabPage(me.viewModMeterInfo.MeterName + "_" + me.viewModMeterInfo.RecAddress);
                page.Controls.Add(chls);
                tabMeters.TabPages.Add(page);
                pages.Add(new KeyValuePair<Meter, CheckedListBox>(me, chls));
            }
            if (curve.SelectMeterIndex < tabMeters.TabPages.Count)
            {
                tabMeters.SelectedIndex = curve.SelectMeterIndex;
            }

            Button btnOk = new Button();
            btnOk.Text = "确定";
            btnOk.SetBounds(156, 320, 75, 26);
            btnOk.Click += new EventHandler(btnOk_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(237, 320, 75, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(tabMeters);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int count = 0;
            foreach (KeyValuePair<Meter, CheckedListBox> page in pages)
            {
                count += page.Value.CheckedItems.Count;
            }
            if (count == 0 || count > MaxShowChl)
            {
                MessageBox.Show("请选择1到" + MaxShowChl + "个通道!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            foreach (KeyValuePair<Meter, CheckedListBox> page in pages)
            {
                for (int i = 0; i < page.Key.AIData.Length; i++)
                {
                    page.Key.AIData[i].ChlState = false;
                }
                foreach (ChlItem item in page.Value.CheckedItems)
                {
                    page.Key.AIData[item.Index].ChlState = true;
                }
            }
            // The window rebuilds its point lists now and its curves on the next tick.
            curve.SelectMeterIndex = tabMeters.SelectedIndex;
            curve.Clear();
            curve.InitCurve();
            curve.isFirst = false;
            curve.RecData = false;
            DialogResult = DialogResult.OK;
        }

        private class ChlItem
        {
            public readonly int Index;
            private readonly string text;
            public ChlItem(int index, string _text)
            {
                Index = index;
                text = _text;
            }
            public override string ToString()
            {
                return text;
            }
        }
    }
}
