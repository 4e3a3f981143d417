using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace SharedControls
{
    /// <summary>
    /// A text box for a string of bytes typed in hex ("01 A2 FF"); only hex digits and spaces can
    /// be typed. Value reads the whole bytes typed (a lone last digit is ignored).
    /// </summary>
    public class ByteStringBox : TextBox
    {
        private int maximumLength = -1;

        /// <summary>
        /// The bytes shown.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte[] Value
        {
            get
            {
                string digits = new string(Text.Where(Uri.IsHexDigit).ToArray());
                List<byte> bytes = new List<byte>();
                for (int i = 0; i + 1 < digits.Length; i += 2)
                    bytes.Add(byte.Parse(digits.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                return bytes.ToArray();
            }
            set
            {
                IEnumerable<byte> bytes = value ?? new byte[0];
                if (maximumLength >= 0)
                    bytes = bytes.Take(maximumLength);
                Text = string.Join(" ", bytes.Select(b => b.ToString("X2")).ToArray());
            }
        }

        /// <summary>
        /// The most bytes that can be typed; -1 for no limit.
        /// </summary>
        [Category("Behavior"), DefaultValue(-1)]
        public int MaximumLength
        {
            get { return maximumLength; }
            set
            {
                maximumLength = value;
                MaxLength = value < 0 ? 32767 : Math.Max(0, value * 3 - 1);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !Uri.IsHexDigit(e.KeyChar) && e.KeyChar != ' ')
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
