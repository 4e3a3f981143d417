using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Edits a byte string either as hex ("01 A2 FF") or as ASCII text; the two radio buttons
    /// switch the view without changing the bytes. At most MaxBytes bytes are kept.
    /// </summary>
    public class HexOrAsciiControl : UserControl
    {
        private readonly TextBox textMain;
        private readonly RadioButton radioHex;
        private readonly RadioButton radioAscii;
        private byte[] currentValue = new byte[0];
        private int maxBytes;
        private int suppressEvents;

        public event ValueChangedHandler ValueChanged;

        public HexOrAsciiControl()
        {
            radioHex = new RadioButton { Text = "Hex", Checked = true, AutoSize = true, Dock = DockStyle.Left };
            radioAscii = new RadioButton { Text = "ASCII", AutoSize = true, Dock = DockStyle.Left };
            Panel panelModes = new Panel { Dock = DockStyle.Top, Height = 22 };
            panelModes.Controls.Add(radioAscii);
            panelModes.Controls.Add(radioHex);

            textMain = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, Font = new Font(FontFamily.GenericMonospace, 8.25f) };

            Controls.Add(textMain);
            Controls.Add(panelModes);

            radioHex.CheckedChanged += (s, e) => ShowValue();
            textMain.KeyPress += TextMain_KeyPress;
            textMain.TextChanged += TextMain_TextChanged;
        }

        /// <summary>
        /// The bytes as entered (at most MaxBytes).
        /// </summary>
        public byte[] CurrentValue
        {
            get { return (byte[])currentValue.Clone(); }
            set
            {
                currentValue = Limit(value ?? new byte[0]);
                ShowValue();
            }
        }

        /// <summary>
        /// CurrentValue filled up with zero bytes to MaxBytes.
        /// </summary>
        public byte[] CurrentValuePadded
        {
            get
            {
                byte[] padded = new byte[Math.Max(maxBytes, currentValue.Length)];
                Array.Copy(currentValue, padded, currentValue.Length);
                return padded;
            }
        }

        public int MaxBytes
        {
            get { return maxBytes; }
            set
            {
                maxBytes = value;
                currentValue = Limit(currentValue);
                ShowValue();
            }
        }

        public bool ReadOnly
        {
            get { return textMain.ReadOnly; }
            set { textMain.ReadOnly = value; }
        }

        private bool Hex
        {
            get { return radioHex.Checked; }
        }

        private byte[] Limit(byte[] bytes)
        {
            if (maxBytes <= 0 || bytes.Length <= maxBytes)
                return bytes;
            byte[] cut = new byte[maxBytes];
            Array.Copy(bytes, cut, maxBytes);
            return cut;
        }

        private void ShowValue()
        {
            suppressEvents++;
            if (Hex)
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in currentValue)
                {
                    if (sb.Length > 0)
                        sb.Append(' ');
                    sb.Append(b.ToString("X2"));
                }
                textMain.Text = sb.ToString();
            }
            else
            {
                textMain.Text = Encoding.ASCII.GetString(currentValue).TrimEnd('\0');
            }
            suppressEvents--;
        }

        private void TextMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Hex && !char.IsControl(e.KeyChar) && !Uri.IsHexDigit(e.KeyChar) && e.KeyChar != ' ')
                e.Handled = true;
        }

        private void TextMain_TextChanged(object sender, EventArgs e)
        {
            if (suppressEvents > 0)
                return;
            currentValue = Limit(Hex ? ParseHex(textMain.Text) : Encoding.ASCII.GetBytes(textMain.Text));
            if (ValueChanged != null)
                ValueChanged(this);
        }

        /// <summary>
        /// Hex digits in pairs, whitespace ignored; a final single digit is one byte.
        /// </summary>
        private static byte[] ParseHex(string text)
        {
            StringBuilder digits = new StringBuilder();
            foreach (char c in text)
            {
                if (Uri.IsHexDigit(c))
                    digits.Append(c);
            }
            byte[] bytes = new byte[(digits.Length + 1) / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                int len = Math.Min(2, digits.Length - i * 2);
                bytes[i] = byte.Parse(digits.ToString(i * 2, len), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return bytes;
        }
    }
}
