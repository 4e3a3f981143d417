using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// One-line editor for an IPv4 address in dotted form. Text that does not parse is shown in
    /// red and leaves Value unchanged; leaving the box puts the text back to Value.
    /// </summary>
    public class CompactIpV4Control : TextBox
    {
        private IpAddress value = new IpAddress();
        private bool settingText;

        public event EventHandler ValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IpAddress Value
        {
            get { return value.Clone(); }
            set
            {
                IpAddress newValue = value == null ? new IpAddress() : value.Clone();
                bool changed = !newValue.Equals(this.value);
                this.value = newValue;
                SetText(newValue.ToString());
                if (changed)
                    OnValueChanged(EventArgs.Empty);
            }
        }

        public CompactIpV4Control()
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

            IpAddress parsed;
            try
            {
                parsed = IpAddress.Parse(Text.Trim());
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
