/*
 * A user control that edits one SlaParams object in place. Setting Value stores the object and
 * calls Repopulate, which pushes every field into the controls. Each control's change handler then
 * writes straight back into that same object, and the caller sees those edits through its own
 * reference. While code is setting controls, the supressEvents counter is raised so the handlers
 * return early instead of echoing values back. The grant mode decides which DBA panels show, where
 * they sit, and whether the two shaper boxes show. BandwidthMultiplier rescales the bandwidth
 * spinners and the calculated-bandwidth labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates;

namespace PcHostGui.Panels.Common_Controls
{
    public partial class SlaParamsEditorAdvancedMode : UserControl
    {
        /// <summary>
        /// Hidden from the designer so it is never serialized. The setter rejects null, keeps the
        /// reference rather than a copy, and calls Repopulate so every control reflects the new
        /// object.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PcHostGui.Templates.Common_Templates.SlaParams Value
        {
            get { return value; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.value = value;
                Repopulate();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HideDbaParams
        {
            get { return dbaParamsHidden; }
            set
            {
                // Without this guard a repeated set would shift the controls a second time,
                // because the moves below are relative.
                if (value == dbaParamsHidden) return;

                dbaParamsHidden = value;

                // The original top of grpMin (28 in the designer layout) is the height of the mode
                // row above it. Hiding moves grpMin from 28 to 0, and showing moves it back to 28.
                var shiftUp = origMinBoxPosition.Y;
                SuspendLayout();
                if (value)
                {
                    this.pnlDbaMode.Visible = false;

                    grpMin.Top -= shiftUp;
                    grpMax.Top -= shiftUp;
                    grpDbaParams.Top -= shiftUp;
                    chkEnableMin.Top -= shiftUp;
                    chkEnableMax.Top -= shiftUp;
                }
                else
                {
                    grpMin.Top += shiftUp;
                    grpMax.Top += shiftUp;
                    grpDbaParams.Top += shiftUp;
                    chkEnableMin.Top += shiftUp;
                    chkEnableMax.Top += shiftUp;

                    this.pnlDbaMode.Visible = true;
                }
                ResumeLayout();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HidePollingPriLevel
        {
            get { return pollingPriLevelHidden; }
            // Greys out the spinner and label rather than hiding them. The value stays stored and
            // the layout does not move.
            set
            {
                pollingPriLevelHidden = value;
                this.spinPollingPriLvl.Enabled = !value;
                this.lblPollingPriLvl.Enabled = !value;
            }
        }

        private PcHostGui.Templates.Common_Templates.SlaParams value;
        /// <summary>
        /// Each populate method increments this on entry and decrements it on exit. Every handler
        /// returns early while it is above zero, so setting a control from code never writes back
        /// into value or re-enters Repopulate.
        /// </summary>
        private int supressEvents = 0;

        /// <summary>
        /// Captured once in the constructor, before any shifting, so these stay fixed reference
        /// points for the relative moves and panel placement below.
        /// </summary>
        private Point origMinBoxPosition;
        private Point origDbaBoxPosition;
        private Point origDbaDynamicPnlPosition;
        private Point origDbaTdmPnlPosition;
        private bool dbaParamsHidden = false;
        private bool pollingPriLevelHidden = false;

        /// <summary>
        /// A value of 1 causes the units for all bandwidth fields to be "Mbps" and "Kbps".
        /// Any other value displays the calculated totals and "x10 KBytes".
        /// </summary>
        [Browsable(false)]
        public int BandwidthMultiplier
        {
            get { return bandwidthMultiplier; }
            set
            {
                bandwidthMultiplier = value;

                // Only the four bandwidth spinners get the multiplier. The weight and burst
                // spinners change only their labels.
                this.spinMinBWMbps.Multiplier = bandwidthMultiplier;
                this.spinMinBWKbps.Multiplier = bandwidthMultiplier;
                this.spinMaxBWMbps.Multiplier = bandwidthMultiplier;
                this.spinMaxBWKbps.Multiplier = bandwidthMultiplier;

                if (bandwidthMultiplier == 1)
                {
                    spinMinBWMbps.UnitsLabel = " Mbps";
                    spinMinBWKbps.UnitsLabel = " Kbps";
                    spinMaxBWMbps.UnitsLabel = " Mbps";
                    spinMaxBWKbps.UnitsLabel = " Kbps";

                    spinMinWeight.UnitsLabel = "KBytes";
                    spinGuaranteedBurst.UnitsLabel = "KBytes";
                    spinMaxWeight.UnitsLabel = "KBytes";
                    spinBestEffortBurst.UnitsLabel = "KBytes";
                }
                else
                {
                    // These labels use the "$total" placeholder form, the same form the designer
                    // gives spinTdmRate, rather than plain units.
                    spinMinBWMbps.UnitsLabel = " = $total:, Mbps";
                    spinMinBWKbps.UnitsLabel = " = $total:, Kbps";
                    spinMaxBWMbps.UnitsLabel = " = $total:, Mbps";
                    spinMaxBWKbps.UnitsLabel = " = $total:, Kbps";

                    spinMinWeight.UnitsLabel = "x10 KBytes";
                    spinGuaranteedBurst.UnitsLabel = "x10 KBytes";
                    spinMaxWeight.UnitsLabel = "x10 KBytes";
                    spinBestEffortBurst.UnitsLabel = "x10 KBytes";
                }

                // Rewrites the summary labels, which multiply the stored bandwidths by the new
                // value.
                UpdateCalculatedBandwidths();
            }
        }
        private int bandwidthMultiplier = 1;

        public SlaParamsEditorAdvancedMode()
        {
            // Created before InitializeComponent so that Value and Repopulate never see null, even
            // if nothing is ever assigned.
            this.value = new PcHostGui.Templates.Common_Templates.SlaParams();
            InitializeComponent();
            // These must be read right after InitializeComponent, while the controls are still at
            // their designer positions.
            this.origMinBoxPosition = grpMin.Location;
            this.origDbaBoxPosition = grpDbaParams.Location;
            this.origDbaDynamicPnlPosition = pnlDbaDynamic.Location;
            this.origDbaTdmPnlPosition = pnlDbaTdm.Location;
        }

        public void Repopulate()
        {
            // Checking a radio button below would otherwise fire its handler, which calls
            // Repopulate again.
            supressEvents++;

            bool dynamicVisible = false;
            bool tdmVisible = false;
            // Panels are reset to their original spots on every call, so a TDM-only layout does
            // not linger after the mode changes.
            var dynPoint = this.origDbaDynamicPnlPosition;
            var tdmPoint = this.origDbaTdmPnlPosition;
            switch (value.GrantMode)
            {
                case PcHostGui.Templates.Common_Templates.SlaParamsGrantMode.Dynamic:
                    radioDbaDynamic.Checked = true;
                    dynamicVisible = true;
                    break;

                case PcHostGui.Templates.Common_Templates.SlaParamsGrantMode.Tdm:
                    radioDbaTdm.Checked = true;
                    tdmVisible = true;
                    // With TDM alone, the TDM panel takes the left slot of the hidden dynamic
                    // panel, for example x 6 instead of 178.
                    tdmPoint = this.origDbaDynamicPnlPosition;
                    break;

                case PcHostGui.Templates.Common_Templates.SlaParamsGrantMode.DynamicAndTdm:
                    radioDbaDynamicAndTdm.Checked = true;
                    dynamicVisible = true;
                    tdmVisible = true;
                    break;
            }

            // Any mode not handled by the switch, such as QueueSla, leaves both flags false and
            // hides the whole DBA group.
            this.grpDbaParams.Visible = dynamicVisible || tdmVisible;
            this.pnlDbaDynamic.Visible = dynamicVisible;
            this.pnlDbaDynamic.Location = dynPoint;
            this.pnlDbaTdm.Visible = tdmVisible;
            this.pnlDbaTdm.Location = tdmPoint;

            // Dynamic and DynamicAndTdm keep the shapers, and so does QueueSla. Tdm hides them, as
            // does any other mode not listed.
            this.ShapersHidden = !dynamicVisible && (value.GrantMode != PcHostGui.Templates.Common_Templates.SlaParamsGrantMode.QueueSla);

            // Dropped before the calls below because each of them raises and lowers the counter
            // itself.
            supressEvents--;

            RepopulateMinShaper();
            RepopulateMaxShaper();
            RepopulateDbaParams();
            UpdateCalculatedBandwidths();
        }

        #region Event Handlers

        /// <summary>
        /// CheckedChanged also fires on the button being unchecked. Only the newly checked button
        /// writes the mode, so a switch updates the model once.
        /// </summary>
        private void radioDbaDynamic_CheckedChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            if (radioDbaDynamic.Checked == true)
            {
                value.GrantMode = PcHostGui.Templates.Common_Templates.SlaParamsGrantMode.Dynamic;

                Repopulate();
            }
        }

        private void radioDbaTdm_CheckedChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            if (radioDbaTdm.Checked == true)
            {
                value.GrantMode = PcHostGui.Templates.Common_Templates.SlaParamsGrantMode.Tdm;

                Repopulate();
            }
        }

        private void radioDbaDynamicAndTdm_CheckedChanged(object sender, EventArgs e)
        {
            // The warning is set or cleared before the suppression check, so the icon also follows
            // the radio button when Repopulate checks it from code.
            if (radioDbaDynamicAndTdm.Checked == true)
            {
                errProvWarning.SetError(radioDbaDynamicAndTdm, string.Format("Most of the time, you should choose either Dynamic or TDM mode.\nOnly in rare cases should you enable both at the same time."));
            }
            else
            {
                errProvWarning.SetError(radioDbaDynamicAndTdm, null);
            }
            if (supressEvents > 0) return;

            if (radioDbaDynamicAndTdm.Checked == true)
            {
                this.value.GrantMode = PcHostGui.Templates.Common_Templates.SlaParamsGrantMode.DynamicAndTdm;

                Repopulate();
            }
        }

        private void chkEnableMin_CheckedChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            // Repopulating either loads the stored values into the spinners or resets them to
            // their minimums, and greys the group to match.
            this.value.Min.Enabled = this.chkEnableMin.Checked;

            RepopulateMinShaper();
            UpdateCalculatedBandwidths();
        }

        private void spinMinBWKbps_ValueChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            // The Kbps spinner holds the bandwidth directly. Repopulating then sets the Mbps
            // spinner to Bandwidth / 1000 in integer division, so 2500 Kbps shows as 2 Mbps.
            this.value.Min.Bandwidth = (uint)this.spinMinBWKbps.Value;

            RepopulateMinShaper();          // Because the spinner constrains the value, we need to repopulate so that the display matches.
            UpdateCalculatedBandwidths();
        }

        private void spinMinBWMbps_ValueChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            // The Mbps spinner is scaled up. For example, 5 Mbps stores 5000, and the Kbps spinner
            // is then refreshed to 5000.
            this.value.Min.Bandwidth = (uint)this.spinMinBWMbps.Value * 1000;

            RepopulateMinShaper();          // Because the spinner constrains the value, we need to repopulate so that the display matches.
            UpdateCalculatedBandwidths();
        }

        private void spinMinSchedLvl_ValueChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            this.value.Min.SchedulerLevel = (byte)this.spinMinSchedLvl.Value;
        }

        private void spinMinWeight_ValueChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            this.value.Min.Weight = (ushort)(byte)this.spinMinWeight.Value;
        }

        private void spinGuaranteedBurst_ValueChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            // Burst is stored in the units shown by the spinner, which ranges from 1 to 256.
            this.value.Min.Burst = (ushort)this.spinGuaranteedBurst.Value;
        }

        private void chkEnableMax_CheckedChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            this.value.Max.Enabled = this.chkEnableMax.Checked;

            RepopulateMaxShaper();
            UpdateCalculatedBandwidths();
        }

        private void spinMaxBWKbps_ValueChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            this.value.Max.Bandwidth = (uint)this.spinMaxBWKbps.Value;

            RepopulateMaxShaper();          // Because the spinner constrains the value, we need to repopulate so that the display matches.
            UpdateCalculatedBandwidths();
        }

        private void spinMaxBWMbps_ValueChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            this.value.Max.Bandwidth = (uint)this.spinMaxBWMbps.Value * 1000;

            RepopulateMaxShaper();          // Because the spinner constrains the value, we need to repopulate so that the display matches.
            UpdateCalculatedBandwidths();
        }

        private void spinMaxSchedLvl_ValueChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            // Stored as a byte. The spinner range of 0 to 7 matches the polling level range.
            this.value.Max.SchedulerLevel = (byte)this.spinMaxSchedLvl.Value;
        }

        private void spinMaxWeight_ValueChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            this.value.Max.Weight = (ushort)(byte)this.spinMaxWeight.Value;
        }

        private void spinBestEffortBurst_ValueChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            this.value.Max.Burst = (ushort)this.spinBestEffortBurst.Value;
        }

        private void chkForceReport_CheckedChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            this.value.ForceReport = chkForceReport.Checked;
        }

        private void spinPollingPriLvl_ValueChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            this.value.PollingPriLevel = (byte)this.spinPollingPriLvl.Value;

            // The polling label shows a rate looked up from the level, so it must change with the
            // level.
            UpdatePollingFrequencyText();
        }

        private void spinTdmRate_ValueChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            // No repopulate follows: the spinner's own range is the only constraint on the stored
            // rate.
            this.value.TdmRate = (uint)this.spinTdmRate.Value;
        }

        private void spinTdmGrantLen_ValueChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0) return;

            this.value.TdmGrantLength = (uint)this.spinTdmGrantLen.Value;
        }

        #endregion

        #region Internal Functions

        /// <summary>
        /// Clamps the value into the spinner's range and sets it.
        /// </summary>
        /// <param name="spinner">Spinner to set.</param>
        /// <param name="value">New value to set.</param>
        private void SetConstrained(SharedControls.SpinnerWithUnits spinner,
            decimal value)
        {
            // The caller raises supressEvents, so the clamp changes only what is shown. For
            // example, a stored Min bandwidth of 1,500,000 shows as 1,000,000 but stays 1,500,000
            // in the model.
            if (value > spinner.Maximum)
            {
                value = spinner.Maximum;
            }
            if (value < spinner.Minimum)
            {
                value = spinner.Minimum;
            }
            spinner.Value = value;
        }

        /// <summary>
        /// Called from Repopulate and from the Min handlers. Setting Checked and Value here would
        /// otherwise re-enter those handlers.
        /// </summary>
        private void RepopulateMinShaper()
        {
            supressEvents++;
            this.chkEnableMin.Checked = value.Min.Enabled;
            this.grpMin.Enabled = value.Min.Enabled;

            if (value.Min.Enabled == true)
            {
                this.SetConstrained(this.spinMinBWKbps, value.Min.Bandwidth);
                // With the Max spinners, a stored 256 Kbps gives 0 Mbps, which is clamped to the
                // Mbps minimum of 1 on screen only.
                this.SetConstrained(this.spinMinBWMbps, value.Min.Bandwidth / 1000);

                this.SetConstrained(this.spinMinSchedLvl, value.Min.SchedulerLevel);
                this.SetConstrained(this.spinMinWeight, value.Min.Weight);
                this.SetConstrained(this.spinGuaranteedBurst, value.Min.Burst);
            }
            else
            {
                // Don't display these fields if the shaper is disabled.
                this.spinMinBWKbps.Value = this.spinMinBWKbps.Minimum;
                this.spinMinBWMbps.Value = this.spinMinBWMbps.Minimum;

                this.spinMinSchedLvl.Value = this.spinMinSchedLvl.Minimum;
                this.spinMinWeight.Value = this.spinMinWeight.Minimum;
                this.spinGuaranteedBurst.Value = this.spinGuaranteedBurst.Minimum;
            }
            supressEvents--;
        }

        private void RepopulateMaxShaper()
        {
            supressEvents++;
            this.chkEnableMax.Checked = value.Max.Enabled;
            this.grpMax.Enabled = value.Max.Enabled;

            if (value.Max.Enabled == true)
            {
                this.SetConstrained(this.spinMaxBWKbps, value.Max.Bandwidth);
                this.SetConstrained(this.spinMaxBWMbps, value.Max.Bandwidth / 1000);

                this.SetConstrained(this.spinMaxSchedLvl, value.Max.SchedulerLevel);
                this.SetConstrained(this.spinMaxWeight, value.Max.Weight);
                this.SetConstrained(this.spinBestEffortBurst, value.Max.Burst);
            }
            else
            {
                // Don't display these fields if the shaper is disabled.
                this.spinMaxBWKbps.Value = this.spinMaxBWKbps.Minimum;
                this.spinMaxBWMbps.Value = this.spinMaxBWMbps.Minimum;

                this.spinMaxSchedLvl.Value = this.spinMaxSchedLvl.Minimum;
                this.spinMaxWeight.Value = this.spinMaxWeight.Minimum;
                this.spinBestEffortBurst.Value = this.spinBestEffortBurst.Minimum;
            }
            supressEvents--;
        }

        /// <summary>
        /// Guaranteed bandwidth is Min.Bandwidth times the multiplier. Best-effort is Max minus Min
        /// when Min is enabled, otherwise Max alone. For example, Min 2000 and Max 5000 with a
        /// multiplier of 1 gives "3,000 Kbps".
        /// </summary>
        private void UpdateCalculatedBandwidths()
        {
            if (value.Min.Enabled == true)
            {
                this.lblGuaranteedBW.Text = string.Format("Guaranteed Bandwidth: {0:n0} Kbps", value.Min.Bandwidth * this.bandwidthMultiplier);
            }
            else
            {
                this.lblGuaranteedBW.Text = "Guaranteed Bandwidth: 0 Kbps";
            }

            if (value.Max.Enabled == true)
            {
                // This test comes before the unsigned subtraction, so Max below Min shows 0
                // instead of wrapping around. It applies even when Min is disabled.
                if (value.Max.Bandwidth < value.Min.Bandwidth)
                {
                    this.lblBestEffortBW.Text = "Best-Effort Bandwidth: 0 Kbps";
                }
                else
                {
                    uint besteffortBW = value.Min.Enabled ? (value.Max.Bandwidth - value.Min.Bandwidth) : value.Max.Bandwidth;
                    this.lblBestEffortBW.Text = string.Format("Best-Effort Bandwidth: {0:n0} Kbps", besteffortBW * this.bandwidthMultiplier);
                }
            }
            else
            {
                this.lblBestEffortBW.Text = "Best-Effort Bandwidth: 0 Kbps";
            }

            if(Value.TdmConfig != null)
            {
                // The TDM spinner's unit text follows the configured SLA message unit, when a TDM
                // configuration is present.
                this.spinTdmRate.UnitsLabel = GetTdmUnitsString(Value.TdmConfig.Data.Value.SlaMessageUnit);
            }
            UpdatePollingFrequencyText();
        }

        private void UpdatePollingFrequencyText()
        {
            if (Value.PollingConfig != null)
            {
                // The stored level indexes the configured rate table, and nothing is done when no
                // polling configuration is set.
                this.lblPollingPriLvl.Text = GetPollingRateString(Value.PollingConfig.Rates[Value.PollingPriLevel]);            
            }
        }

        public static string GetPollingRateString(ushort level)
        {
            // The level is multiplied by 65.5 and printed to two decimals. For example, 4 gives
            // "Polling level: 262.00 us".
            string rateValueString = string.Format("{0:f2} us", level * (131 / 2.0));
            return "Polling level: " + rateValueString;
        }

        public static string GetTdmUnitsString(uint unitInSlaMsg)
        {
            // Integer division drops any remainder. For example, 250000 gives "x250us =
            // $total:2ms", the same text the designer sets.
            return "x" + (unitInSlaMsg / 1000) + "us = $total:2ms";
        }

        private void RepopulateDbaParams()
        {
            // These values are assigned directly without clamping, with events suppressed so they
            // are not written back.
            supressEvents++;

            this.chkForceReport.Checked = value.ForceReport;
            this.spinPollingPriLvl.Value = value.PollingPriLevel;
            this.spinTdmRate.Value = value.TdmRate;
            this.spinTdmGrantLen.Value = value.TdmGrantLength;

            supressEvents--;
        }

        private bool shapersHidden = false;
        private bool ShapersHidden
        {
            get { return shapersHidden; }
            set
            {
                // The move below is relative, so a repeated set must not apply it twice.
                if (value == shapersHidden) return;

                shapersHidden = value;

                // This is the vertical gap from the shaper boxes to the DBA group, 209 - 28 = 181
                // in the designer layout. The DBA group moves up by that amount into the space the
                // hidden shapers leave. The move is relative, so it stacks with any HideDbaParams
                // shift.
                var shiftHeight = origDbaBoxPosition.Y - origMinBoxPosition.Y;
                SuspendLayout();
                if (value)
                {
                    this.grpMin.Visible = false;
                    this.grpMax.Visible = false;
                    this.chkEnableMin.Visible = false;
                    this.chkEnableMax.Visible = false;

                    this.grpDbaParams.Top -= shiftHeight;
                }
                else
                {
                    this.grpDbaParams.Top += shiftHeight;

                    this.grpMin.Visible = true;
                    this.grpMax.Visible = true;
                    this.chkEnableMin.Visible = true;
                    this.chkEnableMax.Visible = true;                
                }
                ResumeLayout();
            }
        }

        #endregion

    }
}
