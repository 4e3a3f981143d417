using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// One-line editor for an IPv6 address in colon-hex form. Text that does not parse is shown in
    /// red and leaves Value unchanged; leaving the box puts the text back to Value.
    /// </summary>
    public class CompactIPv6Control : TextBox
    {
        private Ipv6Address value = new Ipv6Address();
        private bool settingText;

        public event EventHandler ValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Ipv6Address Value
        {
            get { return value.Clone(); }
            set
            {
                Ipv6Address newValue = value == null ? new Ipv6Address() : value.Clone();
                bool changed = !newValue.Equals(this.value);
                this.value = newValue;
                SetText(newValue.ToString());
                if (changed)
                    OnValueChanged(EventArgs.Empty);
            }
        }

        public CompactIPv6Control()
        {
            SetText(value.ToString());
        }

        private void SetText(string text)
        {
            settingText = true;
            Text = text;
            ForeColor = SystemColors.WindowText;
            settingText = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (settingText)
                return;

            Ipv6Address parsed;
            try
            {
                parsed = Ipv6Address.Parse(Text.Trim());
            }
            catch (Exception)
            {
                parsed = null;
            }

            if (parsed == null)
            {
                ForeColor = Color.Red;
                return;
            }

            ForeColor = SystemColors.WindowText;
            if (!parsed.Equals(value))
            {
                value = parsed;
                OnValueChanged(EventArgs.Empty);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            SetText(value.ToString());
            base.OnLeave(e);
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }
}
