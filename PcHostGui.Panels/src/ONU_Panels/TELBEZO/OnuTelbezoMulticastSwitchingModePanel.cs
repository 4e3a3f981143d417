/*
 * Binds a multicast switching mode template to five radio buttons, one for each mode the page
 * handles. The constructor stores the template, and FinishConstruction must run before any other
 * member uses the radios. RevertWidgets copies template.Mode into the radios on the UI thread,
 * with suspendEvents raised so the handlers stay quiet. When the operator picks a button, its
 * CheckedChanged handler writes the matching mode into the same template. DoApply applies and then
 * reloads the page, and UserViewStarted asks the base to reload when there are unsaved edits.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using System.ComponentModel;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    /// <summary>
    /// Settings page for the multicast switching mode. It shows the template's Mode as one checked
    /// radio button and writes the operator's choice back to that Mode.
    /// </summary>
    public class OnuTelbezoMulticastSwitchingModePanel : TemplatedControl
    {
        private IContainer components;
        /// <summary>
        /// Above zero only while RevertWidgetsGui is running; every CheckedChanged handler checks
        /// it first.
        /// </summary>
        private int suspendEvents;

        /// <summary>
        /// Stores the template only; no controls exist yet.
        /// </summary>
        public OnuTelbezoMulticastSwitchingModePanel(OnuTelbezoMulticastSwitchingModeTemplate pTemplate)
        {
            template = pTemplate;
        }

        public override void FinishConstruction()
        {
            // The controls are created here, not in the constructor. Until FinishConstruction
            // runs, the radio fields are null.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer Code

        /// <summary>
        /// All five radio buttons share this panel as parent, so WinForms keeps at most one
        /// checked. radioIgmpSnooping is checked before its CheckedChanged handler is attached, so
        /// that first check writes nothing to the template. Tab order follows screen position from
        /// top to bottom, not the order the controls are created in.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTop = new System.Windows.Forms.Label();
            this.radioIgmpSnooping = new System.Windows.Forms.RadioButton();
            this.radioTelbezoControllable = new System.Windows.Forms.RadioButton();
            this.radioIgmpMldSnooping = new System.Windows.Forms.RadioButton();
            this.radioUndefined = new System.Windows.Forms.RadioButton();
            this.radioTelbezoControllableIgmpMld = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Location = new System.Drawing.Point(8, 8);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(131, 13);
            this.lblTop.TabIndex = 0;
            this.lblTop.Text = "Multicast Switching Mode:";
            this.lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioIgmpSnooping
            // 
            this.radioIgmpSnooping.AutoSize = true;
            this.radioIgmpSnooping.Checked = true;
            this.radioIgmpSnooping.Location = new System.Drawing.Point(24, 72);
            this.radioIgmpSnooping.Name = "radioIgmpSnooping";
            this.radioIgmpSnooping.Size = new System.Drawing.Size(124, 17);
            this.radioIgmpSnooping.TabIndex = 2;
            this.radioIgmpSnooping.TabStop = true;
            this.radioIgmpSnooping.Text = "IGMP Snooping Only";
            this.radioIgmpSnooping.CheckedChanged += new System.EventHandler(this.radioIgmpSnooping_CheckedChanged);
            // 
            // radioTelbezoControllable
            // 
            this.radioTelbezoControllable.AutoSize = true;
            this.radioTelbezoControllable.Location = new System.Drawing.Point(24, 92);
            this.radioTelbezoControllable.Name = "radioTelbezoControllable";
            this.radioTelbezoControllable.Size = new System.Drawing.Size(165, 17);
            this.radioTelbezoControllable.TabIndex = 3;
            this.radioTelbezoControllable.Text = "Host Controllable IGMP Mode";
            this.radioTelbezoControllable.CheckedChanged += new System.EventHandler(this.radioTelbezoControllable_CheckedChanged);
            // 
            // radioIgmpMldSnooping
            // 
            this.radioIgmpMldSnooping.AutoSize = true;
            this.radioIgmpMldSnooping.Location = new System.Drawing.Point(24, 32);
            this.radioIgmpMldSnooping.Name = "radioIgmpMldSnooping";
            this.radioIgmpMldSnooping.Size = new System.Drawing.Size(220, 17);
            this.radioIgmpMldSnooping.TabIndex = 0;
            this.radioIgmpMldSnooping.Text = "IGMP/MLD Snooping (Dual Stack) Mode";
            this.radioIgmpMldSnooping.CheckedChanged += new System.EventHandler(this.radioIgmpMldSnooping_CheckedChanged);
            // 
            // radioUndefined
            // 
            this.radioUndefined.AutoSize = true;
            this.radioUndefined.Location = new System.Drawing.Point(24, 112);
            this.radioUndefined.Name = "radioUndefined";
            this.radioUndefined.Size = new System.Drawing.Size(296, 17);
            this.radioUndefined.TabIndex = 4;
            this.radioUndefined.Text = "Disable Igmp/MLD Snooping and Host Controllable Mode";
            this.radioUndefined.CheckedChanged += new System.EventHandler(this.radioUndefined_CheckedChanged);
            // 
            // radioTelbezoControllableIgmpMld
            // 
            this.radioTelbezoControllableIgmpMld.AutoSize = true;
            this.radioTelbezoControllableIgmpMld.Location = new System.Drawing.Point(24, 52);
            this.radioTelbezoControllableIgmpMld.Name = "radioTelbezoControllableIgmpMld";
            this.radioTelbezoControllableIgmpMld.Size = new System.Drawing.Size(218, 17);
            this.radioTelbezoControllableIgmpMld.TabIndex = 1;
            this.radioTelbezoControllableIgmpMld.Text = "Host Controllable IGMP/MLD Dual Mode";
            this.radioTelbezoControllableIgmpMld.CheckedChanged += new System.EventHandler(this.radioTelbezoControllableIgmpMld_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label1.Location = new System.Drawing.Point(41, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(237, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "(All IGMP/IPMC/MLD Traffic is Passed Through)";
            // 
            // OnuTelbezoMulticastSwitchingModePanel
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioUndefined);
            this.Controls.Add(this.radioTelbezoControllableIgmpMld);
            this.Controls.Add(this.radioIgmpMldSnooping);
            this.Controls.Add(this.radioTelbezoControllable);
            this.Controls.Add(this.radioIgmpSnooping);
            this.Controls.Add(this.lblTop);
            this.Name = "OnuTelbezoMulticastSwitchingModePanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(681, 352);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region public methods
        /// <summary>
        /// Any checked radio maps to a valid mode, so there is nothing to validate.
        /// </summary>
        public override bool CanApply
        {
            get
            {
                return true;
            }
        }

        public override bool CanRevert
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Exposes the stored template through its base type.
        /// </summary>
        public override DeviceTemplate Template
        {
            get
            {
                return template;
            }
            set
            {
                // Using as means a template of any other type is stored as null. RevertWidgets
                // then does nothing.
                template = value as OnuTelbezoMulticastSwitchingModeTemplate;
            }
        }

        /// <summary>
        /// Invoke needs the control's window handle, so this runs only once the panel has been
        /// created.
        /// </summary>
        public override void RevertWidgets()
        {
            if (template == null) return;
            // Invoke runs the update on the control's UI thread, so callers on other threads can
            // use RevertWidgets.
            this.Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // Setting Checked in code raises CheckedChanged. Without this counter, the handlers
            // would write each value straight back into template.Mode. It is a counter rather than
            // a flag, so nested suspends still work.
            suspendEvents++;

            // There is no default case. A mode not listed here leaves the current radio selection
            // unchanged.
            switch (template.Mode)
            {
                // For example, if Mode is IgmpMldSnooping, radioIgmpMldSnooping becomes checked
                // and the radio that was checked before is cleared. Both raise CheckedChanged, and
                // both handlers return early because suspendEvents is 1.
                case Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastSwitchingMode.IgmpSnooping:
                    radioIgmpSnooping.Checked = true;
                    break;

                case Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastSwitchingMode.TelbezoControllableIgmp:
                    radioTelbezoControllable.Checked = true;
                    break;

                case Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastSwitchingMode.IgmpMldSnooping:
                    radioIgmpMldSnooping.Checked = true;
                    break;

                case Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastSwitchingMode.TelbezoControllableIgmpMld:
                    radioTelbezoControllableIgmpMld.Checked = true;
                    break;
                    
                case Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastSwitchingMode.PassThrough:
                    radioUndefined.Checked = true;
                    break;
            }

            // Brings the counter back to its earlier value, so operator clicks update the template
            // again.
            suspendEvents--;
        }

        /// <summary>
        /// The base runs first, then the page reloads from the template only if it is marked dirty.
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();
            // After applying, the widgets are reloaded from the template so they show the stored
            // state.
            DoRevert();
        }
        #endregion

        #region User controls
        /// <summary>
        /// For example, the operator clicks IGMP Snooping Only while IGMP/MLD Snooping is checked.
        /// The IGMP/MLD handler sees Checked false and does nothing, then this handler sees Checked
        /// true and sets Mode to IgmpSnooping.
        /// </summary>
        private void radioIgmpSnooping_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            // CheckedChanged fires on both the button being cleared and the one being set. Only
            // the newly checked button updates the mode.
            if (radioIgmpSnooping.Checked)
            {
                template.Mode = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastSwitchingMode.IgmpSnooping;
            }
        }

        /// <summary>
        /// Same pattern as the handler above, for the IGMP-only host controllable mode.
        /// </summary>
        private void radioTelbezoControllable_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            if (radioTelbezoControllable.Checked)
            {
                template.Mode = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastSwitchingMode.TelbezoControllableIgmp;
            }
        }

        /// <summary>
        /// Maps the dual stack snooping radio to IgmpMldSnooping.
        /// </summary>
        private void radioIgmpMldSnooping_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            if (radioIgmpMldSnooping.Checked)
            {
                template.Mode = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastSwitchingMode.IgmpMldSnooping;
            }
        }

        /// <summary>
        /// Maps the host controllable dual mode radio to TelbezoControllableIgmpMld.
        /// </summary>
        private void radioTelbezoControllableIgmpMld_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            if (radioTelbezoControllableIgmpMld.Checked)
            {
                template.Mode = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastSwitchingMode.TelbezoControllableIgmpMld;
            }
        }

        /// <summary>
        /// This radio stands for PassThrough; label1, drawn just below it, explains that option.
        /// </summary>
        private void radioUndefined_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            if (radioUndefined.Checked)
            {
                template.Mode = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastSwitchingMode.PassThrough;
            }
        }
        #endregion


        /// <summary>
        /// Created and positioned in InitializeComponent and null before it runs.
        /// </summary>
        private Label lblTop;
        private RadioButton radioIgmpSnooping;
        private RadioButton radioTelbezoControllable;
        private RadioButton radioIgmpMldSnooping;
        private RadioButton radioUndefined;
        private RadioButton radioTelbezoControllableIgmpMld;
        private Label label1;

        /// <summary>
        /// The page reads from and writes to this template. It is null until assigned through the
        /// constructor or the Template setter.
        /// </summary>
        private OnuTelbezoMulticastSwitchingModeTemplate template; //The template itself

    }
}
