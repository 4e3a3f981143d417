/*
 * Edits an ONU bridging-mode template through a WinForms panel: the learned-entry count, entry age
 * limit, forwarding mode, minimum MAC learning limit and learning table mode. Each widget's change
 * handler writes its value straight into the template, while RevertWidgetsGui copies the template
 * back into the widgets with suspendEvents raised so that no handler writes back. The
 * template-taking constructor does not build the controls, so FinishConstruction must run before
 * any widget is touched. UserViewStarted reverts a dirty template or otherwise reloads the
 * widgets, and DoApply applies and then reloads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates.ONU_Templates;
using PcHostGui.Templates.ONU_Templates.KT;
using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Panels.ONU_Panels
{
    public class OnuBridgingModePanel : TemplatedControl
    {
        private Panel PanelExtraInfo;
        private SharedControls.SpinnerWithUnits SpinnerNumEntries;
        private Label LabelNumEntries;
        private Panel PanelLearnLimit;
        private SharedControls.SpinnerWithUnits SpinnerLearnLimit;
        private Label LabelLearnLimit;
        private Label LabelForwardingMode;
        private SharedControls.SpinnerWithUnits SpinnerAgeLimit;
        private Label LabelAgeLimit;
        private IContainer components;
        private RadioButton radioTableModeOverwrite;
        private RadioButton radioTableModeOverflow;
        private Label lblTableMode;
        private Panel pnlForwardingMode;
        private RadioButton RadioButtonMacAccessControl;
        private RadioButton RadioButton8021d;
        private OnuBridgingModeTemplate template;
        /// <summary>
        /// Raised only for the span of RevertWidgetsGui, and every handler checks it first.
        /// </summary>
        private bool suspendEvents;

        /// <summary>
        /// Builds the controls at once but leaves template null until the Template setter assigns
        /// one.
        /// </summary>
        public OnuBridgingModePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The widget fields stay null here until FinishConstruction calls InitializeComponent.
        /// </summary>
        public OnuBridgingModePanel(OnuBridgingModeTemplate pTemplate)
        {
            template = pTemplate;
        }

        /// <summary>
        /// Controls are built here rather than in the template constructor because both settings
        /// below read the template.
        /// </summary>
        public override void FinishConstruction()
        {
            InitializeComponent();
            // With this template type only the entry count spinner remains editable, because the
            // age limit, forwarding mode, learn limit and table mode widgets all sit inside
            // PanelExtraInfo.
            PanelExtraInfo.Enabled = !(template is OnuKtMacLimitTemplate);
            // The cast throws if FirstClassDevice is not an OnuTemplate.
            PanelLearnLimit.Visible = ((OnuTemplate)template.FirstClassDevice).Info.Info.HasExternalSwitch;
        }

        #region Codegen

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each spinner Multiplier is a decimal built from its bit layout, where bits 16 to 23 of
        /// the fourth element hold the scale: {875,0,0,131072} is 875 at scale 2, or 8.75, matching
        /// the age label, and {10,0,0,65536} is 1.0.
        /// </summary>
        private void InitializeComponent()
        {
            LabelNumEntries = new Label();
            SpinnerNumEntries = new SharedControls.SpinnerWithUnits();
            PanelExtraInfo = new Panel();
            radioTableModeOverwrite = new RadioButton();
            radioTableModeOverflow = new RadioButton();
            lblTableMode = new Label();
            PanelLearnLimit = new Panel();
            SpinnerLearnLimit = new SharedControls.SpinnerWithUnits();
            LabelLearnLimit = new Label();
            LabelForwardingMode = new Label();
            SpinnerAgeLimit = new SharedControls.SpinnerWithUnits();
            LabelAgeLimit = new Label();
            pnlForwardingMode = new Panel();
            RadioButtonMacAccessControl = new RadioButton();
            RadioButton8021d = new RadioButton();
            PanelExtraInfo.SuspendLayout();
            PanelLearnLimit.SuspendLayout();
            pnlForwardingMode.SuspendLayout();
            SuspendLayout();
            //
            // LabelNumEntries
            //
            LabelNumEntries.Location = new Point(8, 8);
            LabelNumEntries.Name = "LabelNumEntries";
            LabelNumEntries.Size = new Size(200, 20);
            LabelNumEntries.TabIndex = 0;
            LabelNumEntries.Text = "Number of Learned Entries:";
            LabelNumEntries.TextAlign = ContentAlignment.MiddleLeft;
            //
            // SpinnerNumEntries
            //
            SpinnerNumEntries.Increment = new decimal(new[] { 1, 0, 0, 0 });
            SpinnerNumEntries.Location = new Point(208, 8);
            SpinnerNumEntries.Maximum = new decimal(new[] { 64, 0, 0, 0 });
            SpinnerNumEntries.Minimum = new decimal(new[] { 0, 0, 0, 0 });
            SpinnerNumEntries.Multiplier = new decimal(new[] { 10, 0, 0, 65536 });
            SpinnerNumEntries.Name = "SpinnerNumEntries";
            SpinnerNumEntries.Size = new Size(144, 21);
            SpinnerNumEntries.TabIndex = 0;
            SpinnerNumEntries.UnitsLabel = " entries";
            SpinnerNumEntries.UnitsLabelWidth = 48;
            SpinnerNumEntries.Value = new decimal(new[] { 64, 0, 0, 0 });
            SpinnerNumEntries.ValueChanged += SpinnerNumEntries_ValueChanged;            
            //
            // PanelExtraInfo
            //
            PanelExtraInfo.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            PanelExtraInfo.Controls.Add(pnlForwardingMode);
            PanelExtraInfo.Controls.Add(radioTableModeOverwrite);
            PanelExtraInfo.Controls.Add(radioTableModeOverflow);
            PanelExtraInfo.Controls.Add(lblTableMode);
            PanelExtraInfo.Controls.Add(PanelLearnLimit);
            PanelExtraInfo.Controls.Add(LabelForwardingMode);
            PanelExtraInfo.Controls.Add(SpinnerAgeLimit);
            PanelExtraInfo.Controls.Add(LabelAgeLimit);
            PanelExtraInfo.Location = new Point(11, 35);
            PanelExtraInfo.Name = "PanelExtraInfo";
            PanelExtraInfo.Size = new Size(478, 122);
            PanelExtraInfo.TabIndex = 1;
            // 
            // radioTableModeOverwrite
            // 
            radioTableModeOverwrite.Location = new Point(325, 73);
            radioTableModeOverwrite.Name = "radioTableModeOverwrite";
            radioTableModeOverwrite.Size = new Size(128, 24);
            radioTableModeOverwrite.TabIndex = 4;
            radioTableModeOverwrite.Text = "Overwrite";
            // 
            // radioTableModeOverflow
            // 
            radioTableModeOverflow.Checked = true;
            radioTableModeOverflow.Location = new Point(197, 73);
            radioTableModeOverflow.Name = "radioTableModeOverflow";
            radioTableModeOverflow.Size = new Size(128, 24);
            radioTableModeOverflow.TabIndex = 3;
            radioTableModeOverflow.TabStop = true;
            radioTableModeOverflow.Text = "Overflow";
            radioTableModeOverflow.CheckedChanged += radioTableModeOverflow_CheckedChanged;
            // 
            // lblTableMode
            // 
            lblTableMode.Location = new Point(-3, 75);
            lblTableMode.Name = "lblTableMode";
            lblTableMode.Size = new Size(200, 20);
            lblTableMode.TabIndex = 0;
            lblTableMode.Text = "Learning Table Mode:";
            lblTableMode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PanelLearnLimit
            // 
            PanelLearnLimit.Controls.Add(SpinnerLearnLimit);
            PanelLearnLimit.Controls.Add(LabelLearnLimit);
            PanelLearnLimit.Location = new Point(-3, 48);
            PanelLearnLimit.Name = "PanelLearnLimit";
            PanelLearnLimit.Size = new Size(464, 24);
            PanelLearnLimit.TabIndex = 2;
            //
            // SpinnerLearnLimit
            //
            SpinnerLearnLimit.Increment = new decimal(new[] { 1, 0, 0, 0 });
            SpinnerLearnLimit.Location = new Point(200, 0);
            SpinnerLearnLimit.Maximum = new decimal(new[] { 64, 0, 0, 0 });
            SpinnerLearnLimit.Minimum = new decimal(new[] { 0, 0, 0, 0 });
            SpinnerLearnLimit.Multiplier = new decimal(new[] { 875, 0, 0, 131072 });
            SpinnerLearnLimit.Name = "SpinnerLearnLimit";
            SpinnerLearnLimit.Size = new Size(232, 21);
            SpinnerLearnLimit.TabIndex = 0;
            SpinnerLearnLimit.UnitsLabel = " entries";
            SpinnerLearnLimit.UnitsLabelWidth = 136;
            SpinnerLearnLimit.Value = new decimal(new[] { 0, 0, 0, 0 });
            SpinnerLearnLimit.ValueChanged += SpinnerLearnLimit_ValueChanged;            
            //
            // LabelLearnLimit
            //
            LabelLearnLimit.Location = new Point(0, 0);
            LabelLearnLimit.Name = "LabelLearnLimit";
            LabelLearnLimit.Size = new Size(200, 20);
            LabelLearnLimit.TabIndex = 0;
            LabelLearnLimit.Text = "Min Guaranteed MAC Learning Limit:";
            LabelLearnLimit.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LabelForwardingMode
            //
            LabelForwardingMode.Location = new Point(-3, 24);
            LabelForwardingMode.Name = "LabelForwardingMode";
            LabelForwardingMode.Size = new Size(200, 20);
            LabelForwardingMode.TabIndex = 0;
            LabelForwardingMode.Text = "Forwarding Mode:";
            LabelForwardingMode.TextAlign = ContentAlignment.MiddleLeft;
            //
            // SpinnerAgeLimit
            //
            SpinnerAgeLimit.Increment = new decimal(new[] { 1, 0, 0, 0 });
            SpinnerAgeLimit.Location = new Point(197, 0);
            SpinnerAgeLimit.Maximum = new decimal(new[] { 32768, 0, 0, 0 });
            SpinnerAgeLimit.Minimum = new decimal(new[] { 0, 0, 0, 0 });
            SpinnerAgeLimit.Multiplier = new decimal(new[] { 875, 0, 0, 131072 });
            SpinnerAgeLimit.Name = "SpinnerAgeLimit";
            SpinnerAgeLimit.Size = new Size(232, 21);
            SpinnerAgeLimit.TabIndex = 0;
            SpinnerAgeLimit.UnitsLabel = "x 8.75ms = $total:2ms";
            SpinnerAgeLimit.UnitsLabelWidth = 136;
            SpinnerAgeLimit.Value = new decimal(new[] { 8192, 0, 0, 0 });
            SpinnerAgeLimit.ValueChanged += SpinnerAgeLimit_ValueChanged;            
            //
            // LabelAgeLimit
            //
            LabelAgeLimit.Location = new Point(-3, 0);
            LabelAgeLimit.Name = "LabelAgeLimit";
            LabelAgeLimit.Size = new Size(200, 20);
            LabelAgeLimit.TabIndex = 0;
            LabelAgeLimit.Text = "Learned Entry Age Limit:";
            LabelAgeLimit.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlForwardingMode
            // 
            pnlForwardingMode.Controls.Add(RadioButtonMacAccessControl);
            pnlForwardingMode.Controls.Add(RadioButton8021d);
            pnlForwardingMode.Location = new Point(197, 23);
            pnlForwardingMode.Name = "pnlForwardingMode";
            pnlForwardingMode.Size = new Size(264, 22);
            pnlForwardingMode.TabIndex = 1;
            // 
            // RadioButtonMacAccessControl
            // 
            RadioButtonMacAccessControl.Location = new Point(128, 0);
            RadioButtonMacAccessControl.Name = "RadioButtonMacAccessControl";
            RadioButtonMacAccessControl.Size = new Size(128, 24);
            RadioButtonMacAccessControl.TabIndex = 1;
            RadioButtonMacAccessControl.Text = "MAC Access Control";
            // 
            // RadioButton8021d
            // 
            RadioButton8021d.Checked = true;
            RadioButton8021d.Location = new Point(0, 0);
            RadioButton8021d.Name = "RadioButton8021d";
            RadioButton8021d.Size = new Size(128, 24);
            RadioButton8021d.TabIndex = 0;
            RadioButton8021d.TabStop = true;
            RadioButton8021d.Text = "802.1D Forwarding";
            RadioButton8021d.CheckedChanged += RadioButton8021d_CheckedChanged;
            //
            // OnuBridgingModePanel
            //
            Controls.Add(PanelExtraInfo);
            Controls.Add(SpinnerNumEntries);
            Controls.Add(LabelNumEntries);
            Name = "OnuBridgingModePanel";
            Padding = new Padding(4);
            Size = new Size(496, 352);
            PanelExtraInfo.ResumeLayout(false);
            PanelLearnLimit.ResumeLayout(false);
            pnlForwardingMode.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region TemplatedControl Members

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
            get { return template; }
            // A template of another type becomes null, and RevertWidgets then does nothing.
            set { template = value as OnuBridgingModeTemplate; }
        }

        public override void RevertWidgets()
        {
            if (template == null)
            {
                return;
            }

            // Invoke runs the update on the thread that owns the control and waits for it to
            // finish, so RevertWidgets may be called from another thread.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // Setting the widgets below raises their change events, and the handlers would write
            // the values straight back into the template; the flag makes them return early until
            // the widgets match the template.
            suspendEvents = true;

            SpinnerNumEntries.Value = template.EntryLimit;
            SpinnerAgeLimit.Value = template.AgeLimit;

            // Both buttons of each pair are set explicitly because only one button per pair has a
            // handler, and that handler fires whenever its button is checked or unchecked.
            RadioButton8021d.Checked = template.ForwardingMode == OnuForwardMode.Forward802dot1d;
            // A ForwardingMode that equals neither value leaves both buttons unchecked.
            RadioButtonMacAccessControl.Checked = template.ForwardingMode == OnuForwardMode.MacAddrControl;

            SpinnerLearnLimit.Value = template.MinGuaranteedMacLearningLimit;

            radioTableModeOverflow.Checked = template.LearningTableMode == OnuLearningTableMode.Overflow;
            // As with the forwarding pair, a mode matching neither value leaves both buttons
            // unchecked.
            radioTableModeOverwrite.Checked = template.LearningTableMode == OnuLearningTableMode.Overwrite;

            suspendEvents = false;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            // Edits that were never applied are discarded when the view opens again.
            if (template != null && template.Dirty)
            {
                template.Revert();
            }
            else
            {
                // A clean template needs no Revert, so only the widgets are reloaded from it.
                RevertWidgets();
            }
        }

        public override void DoApply()
        {
            base.DoApply();
            // Reloads the widgets from the template after applying.
            DoRevert();
        }

        #endregion

        #region Event Handler Members

        private void SpinnerNumEntries_ValueChanged(object pSender, EventArgs e)
        {
            if (suspendEvents) return;
            // The cast truncates any fraction, and the spinner range of 0 to 64 in steps of 1 fits
            // in UInt16.
            template.EntryLimit = (UInt16)SpinnerNumEntries.Value;
        }

        private void SpinnerAgeLimit_ValueChanged(object pSender, EventArgs e)
        {
            if (suspendEvents) return;
            // The spinner range of 0 to 32768 fits in UInt16. At the default of 8192 steps of 8.75
            // ms, the age limit is 71,680 ms.
            template.AgeLimit = (UInt16)SpinnerAgeLimit.Value;
        }

        private void RadioButton8021d_CheckedChanged(object pSender, EventArgs e)
        {
            if (suspendEvents) return;
            // Only this button is wired; checking either button in the pair unchecks the other, so
            // this one event covers both choices.
            template.ForwardingMode = (RadioButton8021d.Checked) ? OnuForwardMode.Forward802dot1d : OnuForwardMode.MacAddrControl;
        }

        private void SpinnerLearnLimit_ValueChanged(object pSender, EventArgs e)
        {
            if (suspendEvents) return;
            // Same range and truncating cast as the entry count. This spinner is hidden when the
            // device has no external switch, but the handler still runs if its value changes.
            template.MinGuaranteedMacLearningLimit = (UInt16)SpinnerLearnLimit.Value;
        }

        private void radioTableModeOverflow_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;
            // Handles both table modes in the same way as the forwarding mode pair.
            template.LearningTableMode = (radioTableModeOverflow.Checked) ? OnuLearningTableMode.Overflow : OnuLearningTableMode.Overwrite;
        }

        #endregion
    }
}
