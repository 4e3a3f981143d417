using System;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// A text box that only takes the digits of an unsigned number: hex digits (no prefix) when
    /// Hexadecimal, decimal digits otherwise. With a bit width given, the length is limited to the
    /// digits of the largest value of that width.
    /// </summary>
    public class ValidatedTextBox : TextBox
    {
        private bool hexadecimal;
        private int bits;

        public ValidatedTextBox()
        {
        }

        public ValidatedTextBox(bool hex, int bits)
        {
            this.hexadecimal = hex;
            this.bits = bits;
            UpdateMaxLength();
            Width = Math.Max(24, MaxLength * 8 + 8);
        }

        public bool Hexadecimal
        {
            get { return hexadecimal; }
            set
            {
                hexadecimal = value;
                UpdateMaxLength();
            }
        }

        private void UpdateMaxLength()
        {
            if (bits > 0)
                MaxLength = util.MaxValueForBits(bits).ToString(hexadecimal ? "X" : "D").Length;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (!char.IsControl(c) && !(hexadecimal ? Uri.IsHexDigit(c) : char.IsDigit(c)))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
