/*
 * Keeps the shown decimal places in step with the value. After each change, the digits after the
 * point in the value's invariant-culture text set the base DecimalPlaces, and the public
 * DecimalPlaces is read-only and hidden from the designer.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Utilities
{
    public class AutoDecimalNumericUpDown : NumericUpDown
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new int DecimalPlaces { get{ return base.DecimalPlaces;} }
        public AutoDecimalNumericUpDown() { }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            string s = Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            int i = s.LastIndexOf('.');
            if (i < 0) { base.DecimalPlaces = 0; return; }
            // Digits after the point: for a Value of 2.50 the text "2.50" has length 4 and the '.'
            // at index 1, so this gives 4 - 1 - 1 = 2. A whole value has no '.' and gets 0 above.
            base.DecimalPlaces = s.Length - 1 - i;

        }
    }
}
