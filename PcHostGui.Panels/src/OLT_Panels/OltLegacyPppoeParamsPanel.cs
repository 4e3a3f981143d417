/*
 * A WinForms panel that edits one OltLegacyPppoeParamsTemplate through six spinners, a mode bitmap
 * selector and a PPPoE+ tag type combo. RevertWidgets copies template values into the widgets on
 * the UI thread with _suspendEvents raised. When that counter is zero, each widget's change
 * handler writes its value straight back into the template. The tag type combo is enabled only
 * while the PppoePlusEnable mode bit is set, and its text passes through a formatter and a lenient
 * parser that turn tag numbers into display text and back. When the panel is built with a
 * template, FinishConstruction must run before the widgets exist.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;
using SharedControls;

namespace PcHostGui.Panels.OLT_Panels
{
    /// <summary>
    /// Holds no copy of the settings: each handler writes into _t as the user edits, and
    /// RevertWidgets reads back from it.
    /// </summary>
    public class OltLegacyPppoeParamsPanel : TemplatedControl
    {

        private IContainer                          components;
        /// <summary>
        /// Stays null after the parameterless constructor, or when the Template setter receives
        /// another template type; RevertWidgets and UserViewStarted then do nothing.
        /// </summary>
        private OltLegacyPppoeParamsTemplate        _t;

        private Label                               LabelMaxNumLearnedMacs;
        private SpinnerWithUnits                    SpinnerMaxNumLearnedMacs;
        private Label                               LabelMinGuaranteedClientMacs;
        private SpinnerWithUnits                    SpinnerMinGuaranteedClientMacs;
        private Label                               LabelMaxSessionsPerClient;
        private SpinnerWithUnits                    SpinnerMaxSessionsPerClient;
        private Label                               LabelTimerInterval;
        private SpinnerWithUnits                    SpinnerTimerInterval;
        private Label                               LabelRespTimerTicks;
        private SpinnerWithUnits                    SpinnerRespTimerTicks;
        private GroupBox                            GroupBoxModeBits;
        /// <summary>
        /// Edits the PppoeParamsModes flags as one combined value; its ValueChanged handler also
        /// toggles the tag type controls.
        /// </summary>
        private PppoeParamsEnumEditor               EnumBitmapSelectorModeBits;
        private Label                               LabelSessionTimeout;
        private SpinnerWithUnits                    SpinnerSessionTimeout;
        private ComboBox comboPppoePlusTagType;
        private Label lblPppoePlusTagType;

        /// <summary>
        /// Counter rather than flag, so nested suspend sections stay balanced. While it is above
        /// zero, handlers do not write widget values back into the template.
        /// </summary>
        private int _suspendEvents;

        public OltLegacyPppoeParamsPanel()
        {
            // Builds the widgets at once but leaves _t null until the Template setter assigns one.
            InitializeComponent();
        }

        /// <summary>
        /// This constructor does not build the controls. FinishConstruction does, and it must run
        /// before any widget is used.
        /// </summary>
        public OltLegacyPppoeParamsPanel(OltLegacyPppoeParamsTemplate pTemplate)
        {
            // Only stores the template; every widget field is still null here.
            _t = pTemplate;
        }

        public override void FinishConstruction()
        {
            // Creates the widgets and hooks their handlers; those handlers dereference _t, which
            // the template constructor has already set.
            InitializeComponent();

            // Subscribe before Populate so every mode gets its display text from GetEnumName.
            EnumBitmapSelectorModeBits.NameRequested += EnumNameRequested;
            EnumBitmapSelectorModeBits.Populate();
        }

        static void EnumNameRequested(object sender, EnumBitmapNameEventArgs<OltLegacyPppoeParamsTemplate.PppoeParamsModes> e)
        {
            e.DisplayName = GetEnumName(e.TargetValue);
        }

        static string GetEnumName(OltLegacyPppoeParamsTemplate.PppoeParamsModes mode)
        {
            switch (mode) {
                case OltLegacyPppoeParamsTemplate.PppoeParamsModes.SnoopingEnable:               { return "PPPoE snooping / MAC learning enable"; }
                case OltLegacyPppoeParamsTemplate.PppoeParamsModes.SendPadtToServerOnTimeout:        { return "Send PADT to server (upstream) on session timeout"; }
                case OltLegacyPppoeParamsTemplate.PppoeParamsModes.SendPadtToClientOnTimeout:   { return "Send PADT to client (downstream) on session timeout"; }
                case OltLegacyPppoeParamsTemplate.PppoeParamsModes.PppoePlusEnable:                   { return "PPPoE+ feature enable"; }
            }
            // Modes not listed above get no display name.
            return null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            GroupBoxModeBits = new System.Windows.Forms.GroupBox();
            EnumBitmapSelectorModeBits = new PcHostGui.Panels.OLT_Panels.OltLegacyPppoeParamsPanel.PppoeParamsEnumEditor();
            LabelMaxNumLearnedMacs = new System.Windows.Forms.Label();
            SpinnerMaxNumLearnedMacs = new SharedControls.SpinnerWithUnits();
            LabelMaxSessionsPerClient = new System.Windows.Forms.Label();
            LabelMinGuaranteedClientMacs = new System.Windows.Forms.Label();
            LabelTimerInterval = new System.Windows.Forms.Label();
            LabelRespTimerTicks = new System.Windows.Forms.Label();
            LabelSessionTimeout = new System.Windows.Forms.Label();
            SpinnerMinGuaranteedClientMacs = new SharedControls.SpinnerWithUnits();
            SpinnerMaxSessionsPerClient = new SharedControls.SpinnerWithUnits();
            SpinnerTimerInterval = new SharedControls.SpinnerWithUnits();
            SpinnerRespTimerTicks = new SharedControls.SpinnerWithUnits();
            SpinnerSessionTimeout = new SharedControls.SpinnerWithUnits();
            this.comboPppoePlusTagType = new System.Windows.Forms.ComboBox();
            this.lblPppoePlusTagType = new System.Windows.Forms.Label();
            GroupBoxModeBits.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxModeBits
            // 
            GroupBoxModeBits.Controls.Add(EnumBitmapSelectorModeBits);
            GroupBoxModeBits.Location = new System.Drawing.Point(8, 152);
            GroupBoxModeBits.Name = "GroupBoxModeBits";
            GroupBoxModeBits.Size = new System.Drawing.Size(440, 86);
            GroupBoxModeBits.TabIndex = 6;
            GroupBoxModeBits.TabStop = false;
            GroupBoxModeBits.Text = "PPPoE Mode";
            // 
            // EnumBitmapSelectorModeBits
            // 
            EnumBitmapSelectorModeBits.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            EnumBitmapSelectorModeBits.AutoScroll = true;
            EnumBitmapSelectorModeBits.Location = new System.Drawing.Point(8, 16);
            EnumBitmapSelectorModeBits.Name = "EnumBitmapSelectorModeBits";
            EnumBitmapSelectorModeBits.Size = new System.Drawing.Size(426, 64);
            EnumBitmapSelectorModeBits.TabIndex = 0;
            EnumBitmapSelectorModeBits.ValueChanged += new System.EventHandler(this.EnumBitmapSelectorModeBits_ValueChanged);
            // 
            // LabelMaxNumLearnedMacs
            // 
            LabelMaxNumLearnedMacs.Location = new System.Drawing.Point(8, 8);
            LabelMaxNumLearnedMacs.Name = "LabelMaxNumLearnedMacs";
            LabelMaxNumLearnedMacs.Size = new System.Drawing.Size(328, 20);
            LabelMaxNumLearnedMacs.TabIndex = 0;
            LabelMaxNumLearnedMacs.Text = "Maximum number of learned PPPoE client MAC addresses:";
            LabelMaxNumLearnedMacs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpinnerMaxNumLearnedMacs
            // 
            SpinnerMaxNumLearnedMacs.Increment = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            SpinnerMaxNumLearnedMacs.Location = new System.Drawing.Point(336, 8);
            SpinnerMaxNumLearnedMacs.Maximum = new System.Decimal(new int[] {
            3839,
            0,
            0,
            0});
            SpinnerMaxNumLearnedMacs.Minimum = new System.Decimal(new int[] {
            0,
            0,
            0,
            0});
            SpinnerMaxNumLearnedMacs.Multiplier = new System.Decimal(new int[] {
            10,
            0,
            0,
            65536});
            SpinnerMaxNumLearnedMacs.Name = "SpinnerMaxNumLearnedMacs";
            SpinnerMaxNumLearnedMacs.Size = new System.Drawing.Size(112, 21);
            SpinnerMaxNumLearnedMacs.TabIndex = 0;
            SpinnerMaxNumLearnedMacs.UnitsLabelWidth = 0;
            SpinnerMaxNumLearnedMacs.Value = new System.Decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerMaxNumLearnedMacs.ValueChanged += new System.EventHandler(this.SpinnerMaxNumLearnedMacs_ValueChanged);
            // 
            // LabelMaxSessionsPerClient
            // 
            LabelMaxSessionsPerClient.Location = new System.Drawing.Point(8, 56);
            LabelMaxSessionsPerClient.Name = "LabelMaxSessionsPerClient";
            LabelMaxSessionsPerClient.Size = new System.Drawing.Size(328, 20);
            LabelMaxSessionsPerClient.TabIndex = 0;
            LabelMaxSessionsPerClient.Text = "Maximum number of PPPoE sessions per PPPoE client:";
            LabelMaxSessionsPerClient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelMinGuaranteedClientMacs
            // 
            LabelMinGuaranteedClientMacs.Location = new System.Drawing.Point(8, 32);
            LabelMinGuaranteedClientMacs.Name = "LabelMinGuaranteedClientMacs";
            LabelMinGuaranteedClientMacs.Size = new System.Drawing.Size(328, 20);
            LabelMinGuaranteedClientMacs.TabIndex = 0;
            LabelMinGuaranteedClientMacs.Text = "Minimum guaranteed number of PPPoE client MAC addresses:";
            LabelMinGuaranteedClientMacs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelTimerInterval
            // 
            LabelTimerInterval.Location = new System.Drawing.Point(8, 80);
            LabelTimerInterval.Name = "LabelTimerInterval";
            LabelTimerInterval.Size = new System.Drawing.Size(328, 20);
            LabelTimerInterval.TabIndex = 0;
            LabelTimerInterval.Text = "PPPoE timer interval:";
            LabelTimerInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelRespTimerTicks
            // 
            LabelRespTimerTicks.Location = new System.Drawing.Point(8, 104);
            LabelRespTimerTicks.Name = "LabelRespTimerTicks";
            LabelRespTimerTicks.Size = new System.Drawing.Size(328, 20);
            LabelRespTimerTicks.TabIndex = 0;
            LabelRespTimerTicks.Text = "PPPoE response timer ticks (PPPoE timer intervals):";
            LabelRespTimerTicks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelSessionTimeout
            // 
            LabelSessionTimeout.Location = new System.Drawing.Point(8, 128);
            LabelSessionTimeout.Name = "LabelSessionTimeout";
            LabelSessionTimeout.Size = new System.Drawing.Size(328, 20);
            LabelSessionTimeout.TabIndex = 0;
            LabelSessionTimeout.Text = "PPPoE session timeout (0 = no timeout):";
            LabelSessionTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpinnerMinGuaranteedClientMacs
            // 
            SpinnerMinGuaranteedClientMacs.Increment = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            SpinnerMinGuaranteedClientMacs.Location = new System.Drawing.Point(336, 32);
            SpinnerMinGuaranteedClientMacs.Maximum = new System.Decimal(new int[] {
            3839,
            0,
            0,
            0});
            SpinnerMinGuaranteedClientMacs.Minimum = new System.Decimal(new int[] {
            0,
            0,
            0,
            0});
            SpinnerMinGuaranteedClientMacs.Multiplier = new System.Decimal(new int[] {
            10,
            0,
            0,
            65536});
            SpinnerMinGuaranteedClientMacs.Name = "SpinnerMinGuaranteedClientMacs";
            SpinnerMinGuaranteedClientMacs.Size = new System.Drawing.Size(112, 21);
            SpinnerMinGuaranteedClientMacs.TabIndex = 1;
            SpinnerMinGuaranteedClientMacs.UnitsLabelWidth = 0;
            SpinnerMinGuaranteedClientMacs.Value = new System.Decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerMinGuaranteedClientMacs.ValueChanged += new System.EventHandler(this.SpinnerMinGuaranteedClientMacs_ValueChanged);
            // 
            // SpinnerMaxSessionsPerClient
            // 
            SpinnerMaxSessionsPerClient.Increment = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            SpinnerMaxSessionsPerClient.Location = new System.Drawing.Point(336, 56);
            SpinnerMaxSessionsPerClient.Maximum = new System.Decimal(new int[] {
            4,
            0,
            0,
            0});
            SpinnerMaxSessionsPerClient.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            SpinnerMaxSessionsPerClient.Multiplier = new System.Decimal(new int[] {
            10,
            0,
            0,
            65536});
            SpinnerMaxSessionsPerClient.Name = "SpinnerMaxSessionsPerClient";
            SpinnerMaxSessionsPerClient.Size = new System.Drawing.Size(112, 21);
            SpinnerMaxSessionsPerClient.TabIndex = 2;
            SpinnerMaxSessionsPerClient.UnitsLabelWidth = 0;
            SpinnerMaxSessionsPerClient.Value = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpinnerMaxSessionsPerClient.ValueChanged += new System.EventHandler(this.SpinnerMaxSessionsPerClient_ValueChanged);
            // 
            // SpinnerTimerInterval
            // 
            SpinnerTimerInterval.Increment = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            SpinnerTimerInterval.Location = new System.Drawing.Point(336, 80);
            SpinnerTimerInterval.Maximum = new System.Decimal(new int[] {
            65535,
            0,
            0,
            0});
            SpinnerTimerInterval.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            SpinnerTimerInterval.Multiplier = new System.Decimal(new int[] {
            10,
            0,
            0,
            65536});
            SpinnerTimerInterval.Name = "SpinnerTimerInterval";
            SpinnerTimerInterval.Size = new System.Drawing.Size(152, 21);
            SpinnerTimerInterval.TabIndex = 3;
            SpinnerTimerInterval.UnitsLabel = " sec";
            SpinnerTimerInterval.UnitsLabelWidth = 40;
            SpinnerTimerInterval.Value = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpinnerTimerInterval.ValueChanged += new System.EventHandler(this.SpinnerTimerInterval_ValueChanged);
            // 
            // SpinnerRespTimerTicks
            // 
            SpinnerRespTimerTicks.Increment = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            SpinnerRespTimerTicks.Location = new System.Drawing.Point(336, 104);
            SpinnerRespTimerTicks.Maximum = new System.Decimal(new int[] {
            65535,
            0,
            0,
            0});
            SpinnerRespTimerTicks.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            SpinnerRespTimerTicks.Multiplier = new System.Decimal(new int[] {
            10,
            0,
            0,
            65536});
            SpinnerRespTimerTicks.Name = "SpinnerRespTimerTicks";
            SpinnerRespTimerTicks.Size = new System.Drawing.Size(152, 21);
            SpinnerRespTimerTicks.TabIndex = 4;
            SpinnerRespTimerTicks.UnitsLabel = " ticks";
            SpinnerRespTimerTicks.UnitsLabelWidth = 40;
            SpinnerRespTimerTicks.Value = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpinnerRespTimerTicks.ValueChanged += new System.EventHandler(this.SpinnerRespTimerTicks_ValueChanged);
            // 
            // SpinnerSessionTimeout
            // 
            SpinnerSessionTimeout.Increment = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            SpinnerSessionTimeout.Location = new System.Drawing.Point(336, 128);
            SpinnerSessionTimeout.Maximum = new System.Decimal(new int[] {
            -1,
            0,
            0,
            0});
            SpinnerSessionTimeout.Minimum = new System.Decimal(new int[] {
            0,
            0,
            0,
            0});
            SpinnerSessionTimeout.Multiplier = new System.Decimal(new int[] {
            10,
            0,
            0,
            65536});
            SpinnerSessionTimeout.Name = "SpinnerSessionTimeout";
            SpinnerSessionTimeout.Size = new System.Drawing.Size(152, 21);
            SpinnerSessionTimeout.TabIndex = 5;
            SpinnerSessionTimeout.UnitsLabel = " ms";
            SpinnerSessionTimeout.UnitsLabelWidth = 40;
            SpinnerSessionTimeout.Value = new System.Decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerSessionTimeout.ValueChanged += new System.EventHandler(this.SpinnerSessionTimeout_ValueChanged);
            // 
            // comboPppoePlusTagType
            // 
            this.comboPppoePlusTagType.Enabled = false;
            this.comboPppoePlusTagType.FormattingEnabled = true;
            this.comboPppoePlusTagType.Items.AddRange(new object[] {
            "0x105 (Vendor-Specific)",
            "0x110 (Relay-Session-ID)"});
            this.comboPppoePlusTagType.Location = new System.Drawing.Point(116, 244);
            this.comboPppoePlusTagType.Name = "comboPppoePlusTagType";
            this.comboPppoePlusTagType.Size = new System.Drawing.Size(332, 21);
            this.comboPppoePlusTagType.TabIndex = 7;
            this.comboPppoePlusTagType.Validating += new System.ComponentModel.CancelEventHandler(this.comboPppoePlusTagType_Validating);
            // 
            // lblPppoePlusTagType
            // 
            this.lblPppoePlusTagType.AutoSize = true;
            this.lblPppoePlusTagType.Enabled = false;
            this.lblPppoePlusTagType.Location = new System.Drawing.Point(8, 247);
            this.lblPppoePlusTagType.Name = "lblPppoePlusTagType";
            this.lblPppoePlusTagType.Size = new System.Drawing.Size(102, 13);
            this.lblPppoePlusTagType.TabIndex = 0;
            this.lblPppoePlusTagType.Text = "PPPoE+ TAG Type:";
            // 
            // OltLegacyPppoeParamsPanel
            // 
            this.Controls.Add(this.comboPppoePlusTagType);
            this.Controls.Add(this.lblPppoePlusTagType);
            this.Controls.Add(SpinnerSessionTimeout);
            this.Controls.Add(SpinnerTimerInterval);
            this.Controls.Add(SpinnerMaxSessionsPerClient);
            this.Controls.Add(LabelSessionTimeout);
            this.Controls.Add(LabelRespTimerTicks);
            this.Controls.Add(LabelTimerInterval);
            this.Controls.Add(LabelMinGuaranteedClientMacs);
            this.Controls.Add(LabelMaxSessionsPerClient);
            this.Controls.Add(SpinnerMaxNumLearnedMacs);
            this.Controls.Add(LabelMaxNumLearnedMacs);
            this.Controls.Add(GroupBoxModeBits);
            this.Controls.Add(SpinnerMinGuaranteedClientMacs);
            this.Controls.Add(SpinnerRespTimerTicks);
            this.Name = "OltLegacyPppoeParamsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            GroupBoxModeBits.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public override bool CanApply
        {
            // Both CanApply and CanRevert return true regardless of template or widget state.
            get { return true; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        public override DeviceTemplate Template
        {
            get { return _t; }
            // The as cast turns a template of any other type into null rather than throwing.
            set { _t = value as OltLegacyPppoeParamsTemplate; }
        }

        public override void RevertWidgets()
        {
            // With no template there is nothing to show, so the call returns before marshalling.
            if (_t == null) { return; }
            // Marshals to the control's thread; this needs the window handle to exist.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        /// <summary>
        /// Runs on the UI thread. Setting each Value fires ValueChanged, which is ignored here so
        /// loading a template does not mark it edited.
        /// </summary>
        private void RevertWidgetsGui()
        {
            _suspendEvents++;

            // The template's ushort and uint fields widen to decimal with no scaling before
            // reaching the spinners.
            SpinnerMaxNumLearnedMacs.Value          = _t.MaxNumLearnedMacs;
            SpinnerMinGuaranteedClientMacs.Value    = _t.MinGuaranteedClientMacs;
            SpinnerMaxSessionsPerClient.Value       = _t.MaxSessionsPerClient;
            SpinnerTimerInterval.Value              = _t.TimerInterval;
            SpinnerRespTimerTicks.Value             = _t.RespTimerTicks;
            SpinnerSessionTimeout.Value             = _t.SessionTimeout;
            EnumBitmapSelectorModeBits.Value        = _t.ModeBits;
            // Known tag numbers select the matching list text; any other number appears as bare
            // hex.
            comboPppoePlusTagType.Text              = PppoePlusTagTypeToString(_t.PppoePlusTagType);

            // Tag type controls follow the loaded mode bits. Handlers are suspended here, so this
            // call is the only place that happens during a revert.
            UpdatePppoePlusEnabled();

            _suspendEvents--;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            // Reloads from the device when the template is dirty or never read, else shows it.
            if (_t != null) { RevertIfDirty(); }
        }

        public override void DoApply()
        {
            base.DoApply();
            // Reloads widgets after applying so they show the template's current values.
            DoRevert();
        }

        private void SpinnerMaxNumLearnedMacs_ValueChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents > 0) { return; }
            // The ushort cast cannot overflow because the spinner range is capped at 3839.
            _t.MaxNumLearnedMacs = (ushort) SpinnerMaxNumLearnedMacs.Value;
        }

        private void SpinnerMinGuaranteedClientMacs_ValueChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents > 0) { return; }
            // The spinner range of 0 to 3839 keeps this cast in range as well.
            _t.MinGuaranteedClientMacs = (ushort)SpinnerMinGuaranteedClientMacs.Value;
        }

        private void SpinnerMaxSessionsPerClient_ValueChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents > 0) { return; }
            // The spinner allows only 1 to 4, so the stored value is never zero.
            _t.MaxSessionsPerClient = (ushort)SpinnerMaxSessionsPerClient.Value;
        }

        private void SpinnerTimerInterval_ValueChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents > 0) { return; }
            // The spinner range of 1 to 65535 is exactly the positive ushort range, so the cast
            // cannot overflow; the same holds for the response ticks below.
            _t.TimerInterval = (ushort)SpinnerTimerInterval.Value;
        }

        private void SpinnerRespTimerTicks_ValueChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents > 0) { return; }
            _t.RespTimerTicks = (ushort)SpinnerRespTimerTicks.Value;
        }

        private void SpinnerSessionTimeout_ValueChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents > 0) { return; }
            // The spinner maximum is 4294967295, which is uint.MaxValue, so the cast always fits.
            _t.SessionTimeout = (uint)SpinnerSessionTimeout.Value;
        }

        private void EnumBitmapSelectorModeBits_ValueChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents > 0) { return; }
            // The template is updated before UpdatePppoePlusEnabled, which reads _t.ModeBits; in
            // the other order the combo would follow the previous bits.
            _t.ModeBits = EnumBitmapSelectorModeBits.Value;
            UpdatePppoePlusEnabled();
        }

        /// <summary>
        /// On a null parse, cancelling keeps focus in the combo and leaves the template unchanged.
        /// </summary>
        private void comboPppoePlusTagType_Validating(object sender, CancelEventArgs e)
        {
            // Validating runs when focus leaves the combo, so typed text reaches the template only
            // then. For example, typing 272 parses as decimal 272, which is 0x110, so the template
            // gets 0x110 and the text becomes the Relay-Session-ID item.
            if (_suspendEvents > 0) { return; }
            ushort? newTagType = StringToPppoePlusTagType(comboPppoePlusTagType.Text);
            // Empty text, text such as "abc" with no leading digits, and numbers above 65535 all
            // end up here.
            if(newTagType == null) { e.Cancel = true; return; }
            _t.PppoePlusTagType = newTagType.Value;
            // The text is rewritten in its canonical form with events suspended, so "0x110" shows
            // as the "0x110 (Relay-Session-ID)" list entry.
            _suspendEvents++;
            comboPppoePlusTagType.Text = PppoePlusTagTypeToString(newTagType.Value);
            _suspendEvents--;
        }

        private void UpdatePppoePlusEnabled()
        {
            // The tag type is editable only while the PPPoE+ mode bit is set.
            bool enable = ((_t.ModeBits & OltLegacyPppoeParamsTemplate.PppoeParamsModes.PppoePlusEnable) != 0);
            // Both controls start disabled in InitializeComponent and change only through this
            // method.
            lblPppoePlusTagType.Enabled = enable;
            comboPppoePlusTagType.Enabled = enable;
        }

        /// <summary>
        /// Known tags map to the exact combo item text so the list selection matches. Any other
        /// value shows as bare hex, e.g. 0x1A3 gives "0x1A3", which the parser reads back
        /// unchanged.
        /// </summary>
        private string PppoePlusTagTypeToString(ushort tagType)
        {
            switch (tagType) {
                case 0x105:
                    // Items[0] and Items[1] rely on the AddRange order in InitializeComponent;
                    // reordering that list would swap these mappings.
                    return (string)comboPppoePlusTagType.Items[0];
                case 0x110:
                    return (string)comboPppoePlusTagType.Items[1];
                default:
                    // The X format gives uppercase hex with no padding, so 0x20 shows as "0x20".
                    return string.Format("0x{0:X}", tagType);
            }
        }

        /// <summary>
        /// Parses the tag type typed or picked in the combo and returns null when it cannot be
        /// read. A leading "0x" (any case) switches to hex, and parsing stops at the first
        /// character that is not a digit. So "0x105 (Vendor-Specific)" yields 0x105, and "272 abc"
        /// yields 272 in decimal.
        /// </summary>
        private ushort? StringToPppoePlusTagType(string txt)
        {
            bool asHex = false;
            // Because the comparison ignores case, "0X1A" is read as hex as well.
            if (txt.StartsWith("0x", StringComparison.CurrentCultureIgnoreCase))
            {
                asHex = true;
                txt = txt.Substring(2);
            }
            int i;
            for (i = 0 ; i < txt.Length ; i++)
            {
                bool inHex;
                // inHex marks any accepted digit: decimal digits always, and a to f only in hex
                // mode, compared in lower case.
                if ("0123456789".IndexOf(txt[i]) >= 0) { inHex = true; }
                else if (asHex && "abcdef".IndexOf(Char.ToLower(txt[i])) >= 0) { inHex = true; }
                else { inHex = false; }
                if (!inHex) { break; }
            }
            // Only the leading digit run is kept. If that run is empty, or exceeds 65535, TryParse
            // fails and the result is null.
            txt = txt.Substring(0, i);
            ushort result;
            bool success;
            // The hex style reads the digits without the stripped prefix; for example "1A3" gives
            // 419.
            if (asHex) { success = ushort.TryParse(txt, System.Globalization.NumberStyles.HexNumber, null, out result); }
            else { success = ushort.TryParse(txt, out result); }
            if (success) { return result; }
            else { return null; }
        }

        /// <summary>
        /// A non-generic subclass that closes EnumBitmapControl over PppoeParamsModes; it adds no
        /// members of its own.
        /// </summary>
        public class PppoeParamsEnumEditor
            : EnumBitmapControl<OltLegacyPppoeParamsTemplate.PppoeParamsModes>
        {
        }

    }

}
