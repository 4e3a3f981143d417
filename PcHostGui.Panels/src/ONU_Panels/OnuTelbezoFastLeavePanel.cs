/*
 * Shows an ONU's fast-leave abilities and on/off state from an OnuTelbezoFastLeaveTemplate, and
 * lets the user switch fast leave on or off. RevertWidgets copies the template's four support
 * flags into the check boxes and its Enabled flag into the status label, on the UI thread through
 * Invoke. The Activate and Deactivate buttons call the template's send methods and run DoRevert
 * only when the send returns true. When the panel is built with a template, the controls exist
 * only after FinishConstruction has run.
 */
#region Using

using System;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using System.ComponentModel;

#endregion

namespace PcHostGui.Panels.ONU_Panels
{
    public class OnuTelbezoFastLeavePanel : TemplatedControl
    {
        public OnuTelbezoFastLeavePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the template but does not create the controls, so FinishConstruction must be
        /// called before any widget is used.
        /// </summary>
        public OnuTelbezoFastLeavePanel(OnuTelbezoFastLeaveTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkSupportsNonFastIgmp = new System.Windows.Forms.CheckBox();
            this.grpAbilities = new System.Windows.Forms.GroupBox();
            this.chkSupportsFastTelbezo = new System.Windows.Forms.CheckBox();
            this.chkSupportsNonFastTelbezo = new System.Windows.Forms.CheckBox();
            this.chkSupportsFastIgmp = new System.Windows.Forms.CheckBox();
            this.grpState = new System.Windows.Forms.GroupBox();
            this.btnDeactivate = new System.Windows.Forms.Button();
            this.btnActivate = new System.Windows.Forms.Button();
            this.lblEnabled = new System.Windows.Forms.Label();
            this.grpAbilities.SuspendLayout();
            this.grpState.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkSupportsNonFastIgmp
            // 
            this.chkSupportsNonFastIgmp.AutoCheck = false;
            this.chkSupportsNonFastIgmp.AutoSize = true;
            this.chkSupportsNonFastIgmp.Location = new System.Drawing.Point(6, 19);
            this.chkSupportsNonFastIgmp.Name = "chkSupportsNonFastIgmp";
            this.chkSupportsNonFastIgmp.Size = new System.Drawing.Size(266, 17);
            this.chkSupportsNonFastIgmp.TabIndex = 0;
            this.chkSupportsNonFastIgmp.Text = "Supports Non-Fast Leave in IGMP Snooping Mode";
            this.chkSupportsNonFastIgmp.UseVisualStyleBackColor = true;
            // 
            // grpAbilities
            // 
            this.grpAbilities.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAbilities.Controls.Add(this.chkSupportsFastTelbezo);
            this.grpAbilities.Controls.Add(this.chkSupportsNonFastTelbezo);
            this.grpAbilities.Controls.Add(this.chkSupportsFastIgmp);
            this.grpAbilities.Controls.Add(this.chkSupportsNonFastIgmp);
            this.grpAbilities.Location = new System.Drawing.Point(7, 7);
            this.grpAbilities.Name = "grpAbilities";
            this.grpAbilities.Size = new System.Drawing.Size(482, 116);
            this.grpAbilities.TabIndex = 0;
            this.grpAbilities.TabStop = false;
            this.grpAbilities.Text = "Abilities";
            // 
            // chkSupportsFastTelbezo
            // 
            this.chkSupportsFastTelbezo.AutoCheck = false;
            this.chkSupportsFastTelbezo.AutoSize = true;
            this.chkSupportsFastTelbezo.Location = new System.Drawing.Point(6, 88);
            this.chkSupportsFastTelbezo.Name = "chkSupportsFastTelbezo";
            this.chkSupportsFastTelbezo.Size = new System.Drawing.Size(239, 17);
            this.chkSupportsFastTelbezo.TabIndex = 3;
            this.chkSupportsFastTelbezo.Text = "Supports Fast Leave in TELBEZO Controlled Mode";
            this.chkSupportsFastTelbezo.UseVisualStyleBackColor = true;
            // 
            // chkSupportsNonFastTelbezo
            // 
            this.chkSupportsNonFastTelbezo.AutoCheck = false;
            this.chkSupportsNonFastTelbezo.AutoSize = true;
            this.chkSupportsNonFastTelbezo.Location = new System.Drawing.Point(6, 65);
            this.chkSupportsNonFastTelbezo.Name = "chkSupportsNonFastTelbezo";
            this.chkSupportsNonFastTelbezo.Size = new System.Drawing.Size(262, 17);
            this.chkSupportsNonFastTelbezo.TabIndex = 2;
            this.chkSupportsNonFastTelbezo.Text = "Supports Non-Fast Leave in TELBEZO Controlled Mode";
            this.chkSupportsNonFastTelbezo.UseVisualStyleBackColor = true;
            // 
            // chkSupportsFastIgmp
            // 
            this.chkSupportsFastIgmp.AutoCheck = false;
            this.chkSupportsFastIgmp.AutoSize = true;
            this.chkSupportsFastIgmp.Location = new System.Drawing.Point(6, 42);
            this.chkSupportsFastIgmp.Name = "chkSupportsFastIgmp";
            this.chkSupportsFastIgmp.Size = new System.Drawing.Size(243, 17);
            this.chkSupportsFastIgmp.TabIndex = 1;
            this.chkSupportsFastIgmp.Text = "Supports Fast Leave in IGMP Snooping Mode";
            this.chkSupportsFastIgmp.UseVisualStyleBackColor = true;
            // 
            // grpState
            // 
            this.grpState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpState.Controls.Add(this.btnDeactivate);
            this.grpState.Controls.Add(this.btnActivate);
            this.grpState.Controls.Add(this.lblEnabled);
            this.grpState.Location = new System.Drawing.Point(7, 129);
            this.grpState.Name = "grpState";
            this.grpState.Size = new System.Drawing.Size(482, 104);
            this.grpState.TabIndex = 1;
            this.grpState.TabStop = false;
            this.grpState.Text = "State";
            // 
            // btnDeactivate
            // 
            this.btnDeactivate.Location = new System.Drawing.Point(9, 70);
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.Size = new System.Drawing.Size(145, 23);
            this.btnDeactivate.TabIndex = 1;
            this.btnDeactivate.Text = "Deactivate Fast Leave";
            this.btnDeactivate.UseVisualStyleBackColor = true;
            this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(9, 41);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(145, 23);
            this.btnActivate.TabIndex = 0;
            this.btnActivate.Text = "Activate Fast Leave";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // lblEnabled
            // 
            this.lblEnabled.AutoSize = true;
            this.lblEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnabled.Location = new System.Drawing.Point(6, 16);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(197, 13);
            this.lblEnabled.TabIndex = 0;
            this.lblEnabled.Text = "Fast Leave is currently ENABLED";
            // 
            // OnuTelbezoFastLeavePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpState);
            this.Controls.Add(this.grpAbilities);
            this.Name = "OnuTelbezoFastLeavePanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.grpAbilities.ResumeLayout(false);
            this.grpAbilities.PerformLayout();
            this.grpState.ResumeLayout(false);
            this.grpState.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region TemplatedControl Functions

        public override bool CanApply { get { return false; } }
        public override bool CanRevert { get { return true; } }
        /// <summary>
        /// The as cast turns a template of any other type into null, and RevertWidgets then returns
        /// without doing anything.
        /// </summary>
        public override DeviceTemplate Template { get { return template; } set { template = value as OnuTelbezoFastLeaveTemplate; } }

        public override void RevertWidgets()
        {
            if (template == null)
                return;
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            chkSupportsNonFastIgmp.Checked = template.SupportNonFastLeaveInIgmp;
            chkSupportsFastIgmp.Checked = template.SupportFastLeaveInIgmp;
            chkSupportsNonFastTelbezo.Checked = template.SupportNonFastLeaveInTelbezoControlled;
            chkSupportsFastTelbezo.Checked = template.SupportFastLeaveInTelbezoControlled;
            // Enabled true gives the ENABLED text and false gives DISABLED, replacing the
            // designer's default text on each revert.
            lblEnabled.Text = template.Enabled ? "Fast Leave is currently ENABLED" : "Fast Leave is currently DISABLED";
        }

        #endregion

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // If SendActivate returns false, DoRevert is skipped and the widgets keep their
            // current values.
            if (template.SendActivate())
                DoRevert();
        }

        private void btnDeactivate_Click(object sender, EventArgs e)
        {
            if (template.SendDeactivate())
                DoRevert();
        }

        #region Fields

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// AutoCheck is false on all four boxes, so clicks don't change them and only
        /// RevertWidgetsGui sets their state.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSupportsNonFastIgmp;
        private System.Windows.Forms.GroupBox grpAbilities;
        private System.Windows.Forms.CheckBox chkSupportsFastTelbezo;
        private System.Windows.Forms.CheckBox chkSupportsNonFastTelbezo;
        private System.Windows.Forms.CheckBox chkSupportsFastIgmp;
        private System.Windows.Forms.GroupBox grpState;
        private System.Windows.Forms.Button btnDeactivate;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Label lblEnabled;
        private OnuTelbezoFastLeaveTemplate template;

        #endregion
    }
}
