using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace SharedControls
{
    /// <summary>
    /// A numeric spinner followed by a units label. The label may show the value in real units:
    /// "$total:N" in UnitsLabel is replaced by Value * Multiplier with N decimal places, and
    /// "$total:," by the same with thousands separators and no decimals. For example with
    /// UnitsLabel "x 500ms = $total:1 sec", Multiplier 0.5 and Value 3 the label reads
    /// "x 500ms = 1.5 sec".
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class SpinnerWithUnits : UserControl, ILocalizable
    {
        private const string TotalToken = "$total:";

        private readonly NumericUpDown spinner;
        private readonly Label lblUnits;
        private string unitsLabel = "";
        private int unitsLabelWidth;
        private decimal multiplier = 1;

        [Description("Called whenever the value changes."), Category("Action")]
        public event EventHandler ValueChanged;

        public SpinnerWithUnits()
        {
            spinner = new NumericUpDown();
            lblUnits = new Label() { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
            spinner.ValueChanged += (s, e) =>
            {
                UpdateUnitsText();
                OnValueChanged(e);
            };
            Controls.Add(spinner);
            Controls.Add(lblUnits);
            Size = new Size(120, spinner.Height);
            LayoutChildren();
        }

        /// <summary>
        /// The value; one outside Minimum..Maximum is moved to the nearest bound.
        /// </summary>
        [Category("Data")]
        public decimal Value
        {
            get { return spinner.Value; }
            set { spinner.Value = Math.Min(spinner.Maximum, Math.Max(spinner.Minimum, value)); }
        }

        [Category("Data")]
        public decimal Minimum
        {
            get { return spinner.Minimum; }
            set { spinner.Minimum = value; }
        }

        [Category("Data")]
        public decimal Maximum
        {
            get { return spinner.Maximum; }
            set { spinner.Maximum = value; }
        }

        [Category("Data")]
        public decimal Increment
        {
            get { return spinner.Increment; }
            set { spinner.Increment = value; }
        }

        [Category("Appearance")]
        public bool ThousandsSeparator
        {
            get { return spinner.ThousandsSeparator; }
            set { spinner.ThousandsSeparator = value; }
        }

        [Category("Appearance")]
        public bool Hexadecimal
        {
            get { return spinner.Hexadecimal; }
            set { spinner.Hexadecimal = value; }
        }

        /// <summary>
        /// The factor from the spinner's value to the units of "$total:".
        /// </summary>
        [Category("Data")]
        public decimal Multiplier
        {
            get { return multiplier; }
            set
            {
                multiplier = value;
                UpdateUnitsText();
            }
        }

        [Category("Appearance")]
        public string UnitsLabel
        {
            get { return unitsLabel; }
            set
            {
                unitsLabel = value ?? "";
                UpdateUnitsText();
            }
        }

        /// <summary>
        /// Width of the units label; 0 sizes it to its text.
        /// </summary>
        [Category("Appearance"), DefaultValue(0)]
        public int UnitsLabelWidth
        {
            get { return unitsLabelWidth; }
            set
            {
                unitsLabelWidth = value;
                LayoutChildren();
            }
        }

        /// <summary>
        /// One entry: the units label.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] LocalizableValues
        {
            get { return new string[] { UnitsLabel }; }
            set { UnitsLabel = value[0]; }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutChildren();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            spinner.Enabled = Enabled;
        }

        /// <summary>
        /// The units label with every "$total:" token replaced by Value * Multiplier.
        /// </summary>
        internal string GetUnitsText()
        {
            StringBuilder sb = new StringBuilder();
            int pos = 0;
            while (true)
            {
                int token = unitsLabel.IndexOf(TotalToken, pos, StringComparison.Ordinal);
                if (token < 0)
                {
                    sb.Append(unitsLabel, pos, unitsLabel.Length - pos);
                    break;
                }
                sb.Append(unitsLabel, pos, token - pos);
                int spec = token + TotalToken.Length;
                int end = spec;
                while (end < unitsLabel.Length && (char.IsDigit(unitsLabel[end]) || unitsLabel[end] == ','))
                    end++;
                string format = unitsLabel.Substring(spec, end - spec);
                bool grouped = format.Contains(",");
                string digits = format.Replace(",", "");
                int decimals = digits.Length == 0 ? 0 : int.Parse(digits, CultureInfo.InvariantCulture);
                decimal total = Value * multiplier;
                sb.Append(total.ToString((grouped ? "N" : "F") + decimals, CultureInfo.CurrentCulture));
                pos = end;
            }
            return sb.ToString();
        }

        private void UpdateUnitsText()
        {
            lblUnits.Text = GetUnitsText();
            LayoutChildren();
        }

        private void LayoutChildren()
        {
            if (spinner == null || lblUnits == null)
                return;
            int labelWidth = unitsLabelWidth;
            if (labelWidth <= 0)
                labelWidth = lblUnits.Text.Length == 0 ? 0 : TextRenderer.MeasureText(lblUnits.Text, lblUnits.Font).Width + 4;
            labelWidth = Math.Min(labelWidth, Math.Max(0, ClientSize.Width - 20));
            spinner.Bounds = new Rectangle(0, 0, ClientSize.Width - labelWidth, spinner.Height);
            lblUnits.Bounds = new Rectangle(ClientSize.Width - labelWidth, 0, labelWidth, spinner.Height);
            lblUnits.Visible = labelWidth > 0;
        }
    }
}
