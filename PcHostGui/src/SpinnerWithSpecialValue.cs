/*
 * Links a NumericUpDown to an optional CheckBox that stands for one special value. The box is
 * checked when Value equals SpecialValue; checking it sets Value to SpecialValue, and unchecking
 * it sets NotSpecialValue. A shared suspendEvents counter stops the two change handlers from
 * driving each other in a loop. With AutoDisable set, the spinner is disabled while the box is
 * checked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PcHostGui
{
    public class SpinnerWithSpecialValue : NumericUpDown
    {
        [DefaultValue(null)]
        [Description("Check box to link to the spinner.  Checking this will cause the value in the spinner to change.")]
        [Category("Behavior")]
        public CheckBox SpecialValueCheckBox
        {
            get { return specialChk; }
            set
            {
                // The old box is unhooked first so it no longer changes this spinner; the new box
                // is then synced to the current Value.
                UnhookSpecialCheck();
                specialChk = value;
                HookSpecialCheck();
                UpdateCheckState();
                UpdateDisableState();
            }
        }

        [DefaultValue(typeof(decimal), "0")]
        [Description("Special value.  When the spinner's value changes to this, the checkbox will become checked.")]
        [Category("Behavior")]
        public Decimal SpecialValue
        {
            get { return specialVal; }
            set
            {
                specialVal = value;
                UpdateCheckState();
                UpdateDisableState();
            }
        }

        [Category("Behavior")]
        [Description("When the checkbox is unchecked, this value is set to the spinner.")]
        [DefaultValue(typeof(decimal),"1")]
        public Decimal NotSpecialValue
        {
          get { return notSpecialVal; }
          set
          {
            notSpecialVal = value;
            UpdateCheckState();
            UpdateDisableState();
          }
        }
        private decimal notSpecialVal = 1;

        [DefaultValue(true)]
        [Description("If set, when the checkbox is checked, the spinner will be disabled.")]
        [Category("Behavior")]
        public bool AutoDisable
        {
            get { return autoDisable; }
            set
            {
                autoDisable = value;
                UpdateDisableState();
            }
        }
        private bool autoDisable = true;

        public SpinnerWithSpecialValue()
        {
        }

        private void UpdateCheckState()
        {
            // The raised counter makes the CheckedChanged fired by this assignment skip writing
            // Value back, while still updating Enabled.
            suspendEvents++;
            if (specialChk != null)
            {
                specialChk.Checked = (Value == specialVal);
            }
            suspendEvents--;
        }

        private void UpdateDisableState()
        {
            if (autoDisable && specialChk != null)
            {
                Enabled = !specialChk.Checked;
            }
        }

        private void UnhookSpecialCheck()
        {
            if (specialChk != null)
            {
                specialChk.CheckedChanged -= new EventHandler(SpecialCheckChecked);
            }
        }

        private void HookSpecialCheck()
        {
            if (specialChk != null)
            {
                specialChk.CheckedChanged += new EventHandler(SpecialCheckChecked);
            }
        }

        /// <summary>
        /// With the defaults, checking sets Value to 0 and unchecking sets it to 1; both values
        /// must lie within Minimum..Maximum, or NumericUpDown throws.
        /// </summary>
        private void SpecialCheckChecked(object sender, EventArgs e)
        {
            if (suspendEvents == 0)
            {
                // Raised so OnValueChanged does not recompute Checked from the value just
                // assigned.
                suspendEvents++;
                if (specialChk.Checked)
                {
                    Value = specialVal;
                }
                else
                {
                    Value = notSpecialVal;
                }
                suspendEvents--;
            }
            // Runs even while suspended, so a check change made by UpdateCheckState still updates
            // Enabled.
            UpdateDisableState();
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (suspendEvents == 0)
            {
                UpdateCheckState();
            }
            base.OnValueChanged(e);
        }

        private CheckBox specialChk;

        decimal specialVal;

        /// <summary>
        /// Depth of updates made by this class itself; handlers act on user changes only while it
        /// is zero.
        /// </summary>
        private int suspendEvents = 0;
    }
}
