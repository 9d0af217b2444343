using System;
using System.Drawing;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    /// <summary>Four number boxes for a dotted IPv4 address; Text reads and writes "a.b.c.d".</summary>
    public class IPAddressControl : UserControl
    {
        private readonly TextBox[] parts = new TextBox[4];
        private bool readOnly;

        public IPAddressControl()
        {
            BorderStyle = BorderStyle.Fixed3D;
            for (int i = 0; i < 4; i++)
            {
                TextBox box = new TextBox { BorderStyle = BorderStyle.None, MaxLength = 3, TextAlign = HorizontalAlignment.Center, Width = 24, Location = new Point(2 + i * 28, 2) };
                box.KeyPress += Part_KeyPress;
                parts[i] = box;
                Controls.Add(box);
                if (i < 3)
                {
                    Controls.Add(new Label { Text = ".", AutoSize = true, Location = new Point(26 + i * 28, 2) });
                }
            }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                foreach (TextBox box in parts)
                {
                    box.ReadOnly = value;
                }
            }
        }

        public override string Text
        {
            get { return string.Join(".", Array.ConvertAll(parts, p => p.Text.Trim())); }
            set
            {
                string[] v = (value ?? string.Empty).Split('.');
                for (int i = 0; i < 4; i++)
                {
                    parts[i].Text = i < v.Length ? v[i].Trim() : string.Empty;
                }
            }
        }

        /// <summary>Digits only; a dot moves on to the next box.</summary>
        private void Part_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i = Array.IndexOf(parts, (TextBox)sender);
            if (e.KeyChar == '.')
            {
                e.Handled = true;
                if (i < 3)
                {
                    parts[i + 1].Focus();
                }
                return;
            }
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
    }
}
