/*
 * A WinForms panel that ties an OLT switching parameters template to checkboxes, a numeric box and
 * an enum link editor. RevertWidgets copies template values into the widgets on the UI thread,
 * raising suspendEvents so the change handlers do not write those values back. Otherwise each
 * handler writes its widget's new state straight into the template. The strict ACL flag also picks
 * which hint text is shown. The widgets are created in FinishConstruction, not in the constructor,
 * so that call must happen before any revert or handler touches them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;
using SharedControls;


namespace PcHostGui.Panels.OLT_Panels
{
	/// <summary>
	/// Edits the switching parameters template of an OLT.
	/// </summary>
	public class OltSwitchingParamsPanel : TemplatedControl
	{
		/// <summary>
		/// Shown in lblAclModeHint when the StrictAcl bit is set; AclHintOff is shown when it is
		/// clear.
		/// </summary>
		private const string AclHintOn = "When Strict ACL Mode is set, the OLT will learn MAC Addresses "+
		  "against destinations.   When a (duplicate/spoofed/moved) MAC address is received by another "+
		  "destination, the OLT will generate a MAC move alarm to the host, but will NOT move the MAC "+
		  "address away from its original location.  Traffic with the learned SA will only be forwarded "+
		  "out the NNI if the destination matches the learned destination.   When a learned address "+
		  "ages out, the address may be relearned against any destination.";

		private const string AclHintOff = "When Strict ACL Mode is not set, the OLT will learn MAC Addresses "+
		  "against switching domains.  When a  (duplicate/spoofed/moved) MAC address is seen by the OLT, "+
		  "it will move the MAC address to the new destination within the switching domain and generate "+
		  "a MAC move alarm to the host. Traffic with learned SA will always be forwarded out the NNI, "+
		  "regardless of its originating destination.";

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.grpSwitchingOptions = new System.Windows.Forms.GroupBox();
			this.lblRulePrec = new System.Windows.Forms.Label();
			this.numRulePrec = new System.Windows.Forms.NumericUpDown();
			this.lblDiscardQueueHint = new System.Windows.Forms.Label();
			this.chkDiscardQueue = new System.Windows.Forms.CheckBox();
			this.chkAllowOnuTraffic = new System.Windows.Forms.CheckBox();
			this.lblAclModeHint = new System.Windows.Forms.Label();
			this.chkStrictAcl = new System.Windows.Forms.CheckBox();
			this.lnkMiscOpts = new EnumBitmapLinkEditor();
			this.lblMiscOptions = new System.Windows.Forms.Label();
			this.grpSwitchingOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRulePrec)).BeginInit();
			this.SuspendLayout();
			// 
			// grpSwitchingOptions
			// 
			this.grpSwitchingOptions.Controls.Add(this.lblMiscOptions);
			this.grpSwitchingOptions.Controls.Add(this.lnkMiscOpts);
			this.grpSwitchingOptions.Controls.Add(this.lblRulePrec);
			this.grpSwitchingOptions.Controls.Add(this.numRulePrec);
			this.grpSwitchingOptions.Controls.Add(this.lblDiscardQueueHint);
			this.grpSwitchingOptions.Controls.Add(this.chkDiscardQueue);
			this.grpSwitchingOptions.Controls.Add(this.chkAllowOnuTraffic);
			this.grpSwitchingOptions.Controls.Add(this.lblAclModeHint);
			this.grpSwitchingOptions.Controls.Add(this.chkStrictAcl);
			this.grpSwitchingOptions.Location = new System.Drawing.Point(7, 7);
			this.grpSwitchingOptions.Name = "grpSwitchingOptions";
			this.grpSwitchingOptions.Size = new System.Drawing.Size(482, 246);
			this.grpSwitchingOptions.TabIndex = 0;
			this.grpSwitchingOptions.TabStop = false;
			this.grpSwitchingOptions.Text = "Switching Options";
			// 
			// lblRulePrec
			// 
			this.lblRulePrec.AutoSize = true;
			this.lblRulePrec.Location = new System.Drawing.Point(3, 205);
			this.lblRulePrec.Name = "lblRulePrec";
			this.lblRulePrec.Size = new System.Drawing.Size(116, 13);
			this.lblRulePrec.TabIndex = 0;
			this.lblRulePrec.Text = "ACL Rule Precedence:";
			// 
			// numRulePrec
			// 
			this.numRulePrec.Location = new System.Drawing.Point(125, 203);
			this.numRulePrec.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numRulePrec.Name = "numRulePrec";
			this.numRulePrec.Size = new System.Drawing.Size(120, 20);
			this.numRulePrec.TabIndex = 3;
			this.numRulePrec.ValueChanged += new System.EventHandler(this.numRulePrec_ValueChanged);
			// 
			// lblDiscardQueueHint
			// 
			this.lblDiscardQueueHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDiscardQueueHint.Location = new System.Drawing.Point(15, 154);
			this.lblDiscardQueueHint.Name = "lblDiscardQueueHint";
			this.lblDiscardQueueHint.Size = new System.Drawing.Size(461, 23);
			this.lblDiscardQueueHint.TabIndex = 0;
			this.lblDiscardQueueHint.Text = "If this is set, the firmware discards frames by queue rather than by setting the " +
    "discard flag.";
			// 
			// chkDiscardQueue
			// 
			this.chkDiscardQueue.AutoSize = true;
			this.chkDiscardQueue.Location = new System.Drawing.Point(6, 134);
			this.chkDiscardQueue.Name = "chkDiscardQueue";
			this.chkDiscardQueue.Size = new System.Drawing.Size(97, 17);
			this.chkDiscardQueue.TabIndex = 1;
			this.chkDiscardQueue.Text = "Queue Discard";
			this.chkDiscardQueue.UseVisualStyleBackColor = true;
			this.chkDiscardQueue.CheckedChanged += new System.EventHandler(this.chkDiscardQueue_CheckedChanged);
			// 
			// chkAllowOnuTraffic
			// 
			this.chkAllowOnuTraffic.AutoSize = true;
			this.chkAllowOnuTraffic.Location = new System.Drawing.Point(6, 180);
			this.chkAllowOnuTraffic.Name = "chkAllowOnuTraffic";
			this.chkAllowOnuTraffic.Size = new System.Drawing.Size(255, 17);
			this.chkAllowOnuTraffic.TabIndex = 2;
			this.chkAllowOnuTraffic.Text = "Allow Traffic Directed to an ONU\'s MAC Address";
			this.chkAllowOnuTraffic.UseVisualStyleBackColor = true;
			this.chkAllowOnuTraffic.CheckedChanged += new System.EventHandler(this.chkAllowOnuTraffic_CheckedChanged);
			// 
			// lblAclModeHint
			// 
			this.lblAclModeHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblAclModeHint.Location = new System.Drawing.Point(15, 39);
			this.lblAclModeHint.Name = "lblAclModeHint";
			this.lblAclModeHint.Size = new System.Drawing.Size(461, 92);
			this.lblAclModeHint.TabIndex = 0;
			this.lblAclModeHint.Text = "ERROR";
			// 
			// chkStrictAcl
			// 
			this.chkStrictAcl.AutoSize = true;
			this.chkStrictAcl.Location = new System.Drawing.Point(6, 19);
			this.chkStrictAcl.Name = "chkStrictAcl";
			this.chkStrictAcl.Size = new System.Drawing.Size(103, 17);
			this.chkStrictAcl.TabIndex = 0;
			this.chkStrictAcl.Text = "Strict ACL Mode";
			this.chkStrictAcl.UseVisualStyleBackColor = true;
			this.chkStrictAcl.CheckedChanged += new System.EventHandler(this.chkStrictAcl_CheckedChanged);
			// 
			// lnkMiscOpts
			// 
			this.lnkMiscOpts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lnkMiscOpts.AutoEllipsis = true;
			this.lnkMiscOpts.EditorWidth = 330;
			this.lnkMiscOpts.Location = new System.Drawing.Point(122, 226);
			this.lnkMiscOpts.Name = "lnkMiscOpts";
			this.lnkMiscOpts.Size = new System.Drawing.Size(354, 16);
			this.lnkMiscOpts.TabIndex = 7;
			this.lnkMiscOpts.TabStop = true;
			this.lnkMiscOpts.ValueChanged += new System.EventHandler(this.lnkMiscOpts_ValueChanged);
			// 
			// lblMiscOptions
			// 
			this.lblMiscOptions.AutoSize = true;
			this.lblMiscOptions.Location = new System.Drawing.Point(3, 226);
			this.lblMiscOptions.Name = "lblMiscOptions";
			this.lblMiscOptions.Size = new System.Drawing.Size(71, 13);
			this.lblMiscOptions.TabIndex = 8;
			this.lblMiscOptions.Text = "Misc Options:";
			// 
			// OltSwitchingParamsPanel
			// 
			this.Controls.Add(this.grpSwitchingOptions);
			this.Name = "OltSwitchingParamsPanel";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.Size = new System.Drawing.Size(496, 352);
			this.grpSwitchingOptions.ResumeLayout(false);
			this.grpSwitchingOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRulePrec)).EndInit();
			this.ResumeLayout(false);

		}

        #region Autogenerated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpSwitchingOptions;
		private System.Windows.Forms.CheckBox chkAllowOnuTraffic;
		private System.Windows.Forms.Label lblAclModeHint;
		private System.Windows.Forms.CheckBox chkStrictAcl;
		private System.Windows.Forms.Label lblDiscardQueueHint;
		private System.Windows.Forms.CheckBox chkDiscardQueue;
		private System.Windows.Forms.Label lblRulePrec;
		private System.Windows.Forms.NumericUpDown numRulePrec;
        private System.Windows.Forms.Label lblMiscOptions;
        private EnumBitmapLinkEditor lnkMiscOpts;
		#endregion

        /// <summary>
        /// Only stores the template; the child controls do not exist until FinishConstruction runs
        /// InitializeComponent.
        /// </summary>
        public OltSwitchingParamsPanel(OltSwitchingParamsTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();

            // Supplies display names for the enum link editor by casting each target value to
            // OltSwitchingMiscOptions; a value with no case in GetOptionsName gets a null name.
            lnkMiscOpts.NameRequested += (s,e) => e.DisplayName = GetOptionsName((object)e.TargetValue);
            lnkMiscOpts.EnumType = typeof(OltSwitchingMiscOptions);
        }

        /// <summary>
        /// Returns true is this panel can apply changes.
        /// </summary>
        public override bool CanApply {
            get { return true; }
        }

        /// <summary>
        /// Returns true if this panel can revert changes.
        /// </summary>
        public override bool CanRevert {
            get { return true; }
        }

        /// <summary>
        /// Returns the template that this panel edits.
        /// </summary>
        public override DeviceTemplate Template {
            get { return template; }
            set {
                // The as cast leaves the field null for any template that is not an
                // OltSwitchingParamsTemplate, and RevertWidgets then does nothing.
                template = value as OltSwitchingParamsTemplate;
            }
        }

        /// <summary>
        /// Reverts all widgets held by this panel.
        /// </summary>
        public override void RevertWidgets() {
            if (template == null) return;
            // Invoke runs RevertWidgetsGui on the control's UI thread and waits for it to finish.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui() {
            // A counter rather than a flag, so nested suspensions stay in force until the
            // outermost one ends; every handler returns early while it is above zero.
            this.suspendEvents++;
            // Each checkbox shows one bit of AclOptions, tested by masking, so other bits in the
            // value do not affect it.
            chkStrictAcl.Checked = (template.AclOptions & OltAclOptions.StrictAcl) != 0;
            chkDiscardQueue.Checked = (template.AclOptions & OltAclOptions.QueueDiscard) != 0;
            chkAllowOnuTraffic.Checked = template.AllowOnuTraffic;
            // NumericUpDown has a range of 0 to 255 here, so any byte precedence, e.g. 200,
            // displays unchanged.
            numRulePrec.Value = (decimal)template.AclRulePrecedence;
            lnkMiscOpts.Value = template.MiscOptions;

            // Needed here because setting chkStrictAcl while events are suspended skips the
            // handler's own hint update.
            UpdateAclModeHint();
            this.suspendEvents--;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfNeverReverted();
        }

        public override void DoApply()
        {
            base.DoApply();
            DoRevert();
        }

        private void UpdateAclModeHint()
        {
            lblAclModeHint.Text = ((template.AclOptions & OltAclOptions.StrictAcl) != 0) ? AclHintOn : AclHintOff;
        }

        private string GetOptionsName(object val)
        {
            return GetOptionsName((OltSwitchingMiscOptions)val);
        }

        private string GetOptionsName(OltSwitchingMiscOptions val)
        {
            switch(val) {
            case OltSwitchingMiscOptions.UseBinaryStandbyRam:
                return "Use Binary Standby RAM";
            }

            // if it hits here, we didn't tell it what name to display.
            return null;
        }

        private void chkStrictAcl_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents > 0) return;

            // Changes only the StrictAcl bit: with AclOptions = StrictAcl | QueueDiscard,
            // unchecking leaves QueueDiscard alone.
            if (chkStrictAcl.Checked)
                template.AclOptions |= OltAclOptions.StrictAcl;
            else
                template.AclOptions &= ~OltAclOptions.StrictAcl;

            // Keeps the hint in step with the flag the user just toggled.
            UpdateAclModeHint();
        }

        private void chkDiscardQueue_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents > 0) return;

            if (chkDiscardQueue.Checked)
                template.AclOptions |= OltAclOptions.QueueDiscard;
            else
                template.AclOptions &= ~OltAclOptions.QueueDiscard;
        }
        private void chkAllowOnuTraffic_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents > 0) return;

            template.AllowOnuTraffic = chkAllowOnuTraffic.Checked;
        }

        private void numRulePrec_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents > 0) return;

            // The box's 0 to 255 range and whole-number steps mean the decimal value fits the byte
            // cast, e.g. 17 becomes 17.
            template.AclRulePrecedence = (byte)numRulePrec.Value;
        }

        private void lnkMiscOpts_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents > 0) return;

            // The editor's value is cast back to the enum type that FinishConstruction assigned to
            // it.
            template.MiscOptions = (OltSwitchingMiscOptions)lnkMiscOpts.Value;
        }

        /// <summary>
        /// Depth of event suspension, raised and lowered around RevertWidgetsGui.
        /// </summary>
        private int suspendEvents;

        private OltSwitchingParamsTemplate template;
	}
}
