using System;
using System.Linq;
using System.Windows.Forms;


using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
    // User Interface Requirements:
    //
    // The OLT Bridging Configuration tab shall allow the user on an OLT board
    // to adjust the MAC ageing time value.
    // The MAC ageing time functionality can be disabled by setting this value to 0.
    //
    // The OLT Bridging Configuration tab shall allow the user to enable/disable
    // the Downstream Frames Reset Aging configuration.
    //
    // The OLT Bridging Configuration tab shall allow the user to enable/disable
    // the MAC Learning Overwrite configuration.
    //
    // The OLT Bridging Configuration tab shall allow the user to enable/disable
    // the Discard Unknown MAC configuration.
    //
    // The OLT Bridging Configuration tab shall allow the user to enable/disable
    // the Allow VLANs on Simple Bridge configuration.
    //
    // The OLT Bridging Configuration tab shall allow the user to adjust the
    // Number of Bridged VLANs.
    // Values above 30 are not valid.
    public partial class OltBridgingConfigPanel : TemplatedControl
    {
        #region Private Declarations

        // the device template
        private OltBridgingParamsTemplate _t = null;

        private bool _suspendEvents;

        #endregion

        #region Constructors
        // Constructor for the graphical design surface, do not use.
        public OltBridgingConfigPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent is not called here. FinishConstruction must run before any widget is
        /// touched.
        /// </summary>
        public OltBridgingConfigPanel(OltBridgingParamsTemplate pTemplate)
        {
            _t = pTemplate;
        }
        #endregion

        #region Public Properties

        public override bool CanApply
        {
            get { return true; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        public override DeviceTemplate Template
        {
            get { return _t; }
            set { _t = value as OltBridgingParamsTemplate; }
        }

        #endregion

        public override void FinishConstruction()
        {
            InitializeComponent();
            // The designer leaves Maximum at 0, so this must run after InitializeComponent. It
            // needs _t, so it only works with the template constructor.
            SpinnerAgeLimit.Maximum = _t.Olt.Info.IsTwoGigPlus ? 268435455 : 286720;
        }

        #region Public Methods

        /// <summary>
        /// Extends base clss method.  Called from GUI thread.
        /// </summary>
        public override void RevertWidgets()
        {
            if(_t == null)
            {
                return;
            }
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        #endregion

        #region Private Methods
        private void RevertWidgetsGui()
        {
            // Stops the change handlers from writing widget values back into the template while it
            // is being loaded.
            _suspendEvents = true;                // suspends event handler
            SpinnerAgeLimit.Value = _t.AgeLimit;
            SpinnerNumBridgedVlans.Value   = _t.NumBridgedVlans;
            CheckBoxDownstreamFramesResetAge.Checked = _t.DownstreamFramesResetAge;
            CheckBoxMacLearningOverwrite.Checked     = _t.MacLearningOverwrite;
            CheckBoxDiscardUnknownMacs.Checked       = _t.DiscardUnknownMac;
            CheckBoxAllowVlanOnSimpleBridge.Checked   = _t.AllowVlanOnSimpleBridge;
		
			// Called explicitly because the suppressed age handler skips its own update.
			UpdateAgeLimitDescription();
            _suspendEvents = false;               // reenables event handler
        }

        // Calculates what the age limit that the 2G and 2G+ OLTs will round the entered value to.
        private void UpdateAgeLimitDescription()
        {
            double hardwareLimit;
            var hardwarePerformanceStep = GetHardwareAgeLimitMultiplier();

            // Requests up to one step, 0 included, are shown as exactly one step.
            if(_t.AgeLimit <= hardwarePerformanceStep)
            {
                hardwareLimit = hardwarePerformanceStep;
            }
            else
            {
                uint hardwareAgeLimit = GetHardwareAgeLimit(_t.AgeLimit);
                hardwareLimit = hardwarePerformanceStep * Math.Pow(2, hardwareAgeLimit);
            }
            
            lblAgeLimitDescription.Text = string.Format("On the TK{0:X4} OLT, this value will be rounded to "
                                                       + "{1:F3} milliseconds.", _t.Olt.GetProductID(), hardwareLimit);
        }

        private double GetHardwareAgeLimitMultiplier()
        {
            // Milliseconds per hardware unit. The displayed time is this value times 2^exponent.
            // For 2G+, 100 ms gives exponent 4 and shows 150.000 ms.
            return _t.Olt.Info.IsTwoGigPlus ? 9.375 : 8.75;
        }


        /// <summary>
        /// Calculates the exp bit value for the 2gig and 2gig plus.
        /// </summary>
        uint GetHardwareAgeLimit(uint ageLimMs)
        {
            // The exponent field tops out at 28 on 2G+ and at 15 otherwise. Larger results are
            // clamped, so the displayed time stops growing.
            return _t.Olt.Info.IsTwoGigPlus ? GetHardwareAgeLimit(ageLimit: ageLimMs, numerator: 1000,
                                                                  denominator: 9375, hardwareFieldMax: 28)
                          : GetHardwareAgeLimit(ageLimit: ageLimMs, numerator: 4, denominator: 35,
                                                hardwareFieldMax: 0b1111);
        }

        /// <summary>
        /// Rounds the requested ms up to a power-of-two count of hardware steps and returns that
        /// exponent, clamped to 1..hardwareFieldMax.
        /// </summary>
        private static uint GetHardwareAgeLimit(uint ageLimit, uint numerator, uint denominator,
                                                byte hardwareFieldMax)
        {
            // Done in ulong because the 2G+ maximum of 268435455 ms times 1000 does not fit in a
            // uint.
            ulong scaledAgeLimit = (ulong)ageLimit * numerator;
            // Ceiling division, so the hardware never ages sooner than requested. For 2G+, 100 ms
            // gives 100000 / 9375 = 10.67, rounded up to 11.
            uint ageLimitTime = (uint)(scaledAgeLimit / denominator
                              + (scaledAgeLimit % denominator == 0 ? 0UL : 1UL));

            // Zero becomes 1, so CountLeadingZero32 returns at most 31 and the byte subtraction
            // below cannot wrap.
            if(ageLimitTime == 0)
            {
                ageLimitTime = 1;
            }

            // 31 minus the leading zeros is floor(log2). For example 11 has 28 leading zeros,
            // giving 3. The step below raises this to 4 because 8 < 11.
            byte hardwareAgeLim = (byte)(31 - CountLeadingZero32(ageLimitTime));

            // hardwareAgeLim is the log2 of the ageLimitTime rounded down;
            // round it up when ageLimitTime is not a power of 2.
            if((uint)(1 << hardwareAgeLim) < (uint)ageLimitTime)
            {
                hardwareAgeLim++;
            }

            // Never returns 0, because ageLimitTime of 1 gives exponent 0 here and that is raised
            // to 1.
            return hardwareAgeLim > hardwareFieldMax ? hardwareFieldMax : hardwareAgeLim != 0 ? hardwareAgeLim : 1u;
        }

        /// <summary>
        /// http://en.wikipedia.org/wiki/Find_first_set
        /// </summary>
        /// While the max bit of val is 0, val is shifted once and the count is incremented,
        /// until a bit with a value of 1 is found, and the count is returned.
        private static byte CountLeadingZero32(uint val)
        {
            byte cnt = 0;

            // The bound stops the loop for val == 0, which returns 32.
            while(cnt < 32)
            {
                if((val & 0x80000000) != 0)
                {
                    break;
                }
                cnt++;
                val <<= 1;
            }

            return cnt;
        }

        /// <summary>
        /// Called when the user view is entered for this template.  Performs a revert if the
        /// template is dirty.
        ///
        /// A revert at this point is required when switching from the
        /// bridging tab of one olt to the bridging tab of another OLT.
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();
            // Reverts only when the template is dirty; a clean template is shown as it is.
            if(_t != null)
            {
                RevertIfDirty();
            }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Base class method override.  Called from GUI thread.
        /// </summary>
        public override void DoApply()
        {
            base.DoApply();
            DoRevert();
        }

        #endregion

        #region GUI Event Handlers

        private void SpinnerAgeLimit_ValueChanged(object sender, EventArgs e)
        {
            if(_suspendEvents)
            {
                return;
            }

            // Minimum is 0, so the cast to uint never sees a negative value.
            _t.AgeLimit = (uint)SpinnerAgeLimit.Value;
            UpdateAgeLimitDescription();
        }

        private void SpinnerNumBridgedVlans_ValueChanged(object sender, EventArgs e)
        {
            if(_suspendEvents)
            {
                return;
            }

            // Maximum is 30, so the value always fits in a byte.
            _t.NumBridgedVlans = (byte)SpinnerNumBridgedVlans.Value;
        }

        private void CheckBoxDownstreamFramesResetAge_CheckedChanged(object sender, EventArgs e)
        {
            if(_suspendEvents)
            {
                return;
            }

            _t.DownstreamFramesResetAge = CheckBoxDownstreamFramesResetAge.Checked;
        }

        private void CheckBoxMacLearningOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            if(_suspendEvents)
            {
                return;
            }

            _t.MacLearningOverwrite = CheckBoxMacLearningOverwrite.Checked;
        }

        private void CheckBoxDiscardUnknownMacs_CheckedChanged(object sender, EventArgs e)
        {
            if(_suspendEvents)
            {
                return;
            }

            _t.DiscardUnknownMac = CheckBoxDiscardUnknownMacs.Checked;
        }

        private void CheckBoxAllowVlanOnSimpleBridge_CheckedChanged(object sender, EventArgs e)
        {
            if(_suspendEvents)
            {
                return;
            }

            _t.AllowVlanOnSimpleBridge = CheckBoxAllowVlanOnSimpleBridge.Checked;
        }

        #endregion

    }
}
