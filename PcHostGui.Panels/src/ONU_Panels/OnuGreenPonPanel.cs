/*
 * Shows an ONU template's optical power-save settings as widgets and lets the user edit them: a
 * provisioned flag, a LUE stat index, and Tx, Rx and Serdes sleep bits. RevertWidgets copies
 * template values into the widgets on the UI thread, and the change handlers copy user edits back
 * into the template. The suspendEvents counter stops handlers from writing back while a revert is
 * filling the widgets. The widgets are built in FinishConstruction, not in the constructor, so
 * that method must run before any revert or handler.
 */
using System;
using System.Windows.Forms;

using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Panels.ONU_Panels
{
    public class OnuGreenPonPanel : TemplatedControl
    {
        private OnuGreenPonTemplate template;
        /// <summary>
        /// Nesting counter rather than a bool. Any value above zero makes every change handler skip
        /// its write to the template.
        /// </summary>
        private int suspendEvents = 0;

        public OnuGreenPonPanel(OnuGreenPonTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();

        } // End of Method Finish Construction.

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

        public override DeviceTemplate Template
        {
            get
            {
                return this.template;
            }

            set
            {
                this.template = value as OnuGreenPonTemplate;
            }
        }

        //---

        public override void RevertWidgets()
        {
            if (template == null)
                return;

            // Invoke runs the widget updates on the control's UI thread and blocks until they
            // finish, so callers on other threads can request a revert.
            this.Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        //---

        private void RevertWidgetsGui()
        {
            // Each widget assignment below fires its change handler. Without this increment, those
            // handlers would write the just-read values back into the template.
            this.suspendEvents++;

            // This fires chkEnabled_CheckedChanged, which still updates grpParams.Enabled while
            // events are suspended.
            this.chkEnabled.Checked = this.template.IsProvisioned;
            this.numLueIdx.Value = this.template.LueStatIndex;

            // Each checkbox tests a single bit. For example, Flags = Tx | Serdes checks Tx and
            // Serdes and clears Rx.
            this.chkSleepTx.Checked = (((this.template.Flags & OpticalSleepFlags.Tx)    != 0) ? true : false);
            this.chkSleepRx.Checked = (((this.template.Flags & OpticalSleepFlags.Rx)    != 0) ? true : false);
            this.chkSleepSerdes.Checked = (((this.template.Flags & OpticalSleepFlags.Serdes) != 0) ? true : false);

            this.suspendEvents--;
        }

        //---

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfNeverReverted();
        }

        //---

        public override void DoApply()
        {
            base.DoApply();

            // The user just applied some widget changes to the parameters, so reload them from the device to make sure it 
            // accepted and applied them.
            DoRevert();
        }

        //---

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // This runs before the suspend check, so the parameter group is enabled or greyed out
            // to match the checkbox during reverts as well as user edits.
            this.grpParams.Enabled = this.chkEnabled.Checked;

            if (this.suspendEvents > 0)
                return;

            this.template.IsProvisioned = this.chkEnabled.Checked;
        }

        //---

        private void numLueIdx_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents > 0)
                return;

            // The cast cannot overflow, because the designer limits numLueIdx to the default
            // minimum 0 and a maximum of 65535.
            this.template.LueStatIndex = (UInt16)this.numLueIdx.Value;
        }

        //---

        private void chkSleepTx_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents > 0)
                return;

            // Only the Tx bit changes; Rx and Serdes keep their current values in Flags.
            if (this.chkSleepTx.Checked == true)
                this.template.Flags |= OpticalSleepFlags.Tx;
            else
                this.template.Flags &= (~OpticalSleepFlags.Tx);
        }

        //---

        private void chkSleepRx_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents > 0)
                return;

            if (this.chkSleepRx.Checked == true)
                this.template.Flags |= OpticalSleepFlags.Rx;
            else
                this.template.Flags &= (~OpticalSleepFlags.Rx);
        }

        //---

        private void chkSleepSerdes_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents > 0)
                return;

            if (this.chkSleepSerdes.Checked == true)
                this.template.Flags |= OpticalSleepFlags.Serdes;
            else
                this.template.Flags &= (~OpticalSleepFlags.Serdes);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Frees designer components only on explicit disposal, then lets the base class release
        /// the control itself.
        /// </summary>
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
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.grpParams = new System.Windows.Forms.GroupBox();
            this.chkSleepSerdes = new System.Windows.Forms.CheckBox();
            this.chkSleepRx = new System.Windows.Forms.CheckBox();
            this.chkSleepTx = new System.Windows.Forms.CheckBox();
            this.lblLueIdx = new System.Windows.Forms.Label();
            this.numLueIdx = new System.Windows.Forms.NumericUpDown();
            this.grpParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLueIdx)).BeginInit();
            this.SuspendLayout();
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Location = new System.Drawing.Point(7, 7);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(189, 17);
            this.chkEnabled.TabIndex = 0;
            this.chkEnabled.Text = "ONU Optical Power Save Enabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // grpParams
            // 
            this.grpParams.Controls.Add(this.chkSleepSerdes);
            this.grpParams.Controls.Add(this.chkSleepRx);
            this.grpParams.Controls.Add(this.chkSleepTx);
            this.grpParams.Controls.Add(this.lblLueIdx);
            this.grpParams.Controls.Add(this.numLueIdx);
            this.grpParams.Enabled = false;
            this.grpParams.Location = new System.Drawing.Point(7, 30);
            this.grpParams.Name = "grpParams";
            this.grpParams.Size = new System.Drawing.Size(279, 126);
            this.grpParams.TabIndex = 1;
            this.grpParams.TabStop = false;
            this.grpParams.Text = "Parameters";
            // 
            // chkSleepSerdes
            // 
            this.chkSleepSerdes.AutoSize = true;
            this.chkSleepSerdes.Location = new System.Drawing.Point(9, 91);
            this.chkSleepSerdes.Name = "chkSleepSerdes";
            this.chkSleepSerdes.Size = new System.Drawing.Size(189, 17);
            this.chkSleepSerdes.TabIndex = 3;
            this.chkSleepSerdes.Text = "Power Down SERDES (if possible)";
            this.chkSleepSerdes.UseVisualStyleBackColor = true;
            this.chkSleepSerdes.CheckedChanged += new System.EventHandler(this.chkSleepSerdes_CheckedChanged);
            // 
            // chkSleepRx
            // 
            this.chkSleepRx.AutoSize = true;
            this.chkSleepRx.Location = new System.Drawing.Point(9, 68);
            this.chkSleepRx.Name = "chkSleepRx";
            this.chkSleepRx.Size = new System.Drawing.Size(214, 17);
            this.chkSleepRx.TabIndex = 2;
            this.chkSleepRx.Text = "Power Down Receive Laser (if possible)";
            this.chkSleepRx.UseVisualStyleBackColor = true;
            this.chkSleepRx.CheckedChanged += new System.EventHandler(this.chkSleepRx_CheckedChanged);
            // 
            // chkSleepTx
            // 
            this.chkSleepTx.AutoSize = true;
            this.chkSleepTx.Location = new System.Drawing.Point(9, 45);
            this.chkSleepTx.Name = "chkSleepTx";
            this.chkSleepTx.Size = new System.Drawing.Size(214, 17);
            this.chkSleepTx.TabIndex = 1;
            this.chkSleepTx.Text = "Power Down Transmit Laser (if possible)";
            this.chkSleepTx.UseVisualStyleBackColor = true;
            this.chkSleepTx.CheckedChanged += new System.EventHandler(this.chkSleepTx_CheckedChanged);
            // 
            // lblLueIdx
            // 
            this.lblLueIdx.AutoSize = true;
            this.lblLueIdx.Location = new System.Drawing.Point(6, 21);
            this.lblLueIdx.Name = "lblLueIdx";
            this.lblLueIdx.Size = new System.Drawing.Size(82, 13);
            this.lblLueIdx.TabIndex = 0;
            this.lblLueIdx.Text = "LUE Stat Index:";
            // 
            // numLueIdx
            // 
            this.numLueIdx.Location = new System.Drawing.Point(94, 19);
            this.numLueIdx.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numLueIdx.Name = "numLueIdx";
            this.numLueIdx.Size = new System.Drawing.Size(95, 20);
            this.numLueIdx.TabIndex = 0;
            this.numLueIdx.ValueChanged += new System.EventHandler(this.numLueIdx_ValueChanged);
            // 
            // OnuGreenPonPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpParams);
            this.Controls.Add(this.chkEnabled);
            this.Name = "OnuGreenPonPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.grpParams.ResumeLayout(false);
            this.grpParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLueIdx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        } // End of Method InitializeComponent.        

        #endregion

        /// <summary>
        /// These are assigned only in InitializeComponent and stay null until FinishConstruction
        /// runs.
        /// </summary>
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.GroupBox grpParams;
        private System.Windows.Forms.Label lblLueIdx;
        private System.Windows.Forms.NumericUpDown numLueIdx;
        private System.Windows.Forms.CheckBox chkSleepSerdes;
        private System.Windows.Forms.CheckBox chkSleepRx;
        private System.Windows.Forms.CheckBox chkSleepTx;

    } // End of Class OnuGreenPonPanel.

} // End of NameSpace PcHostGui.Panels.ONU_Panels.
