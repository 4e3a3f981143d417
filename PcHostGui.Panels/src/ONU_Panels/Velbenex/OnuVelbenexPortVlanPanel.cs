/*
 * Binds one port's PVID spinner and VLAN list editor to an OnuVelbenexPortVlanTemplate. Widgets
 * are filled from the template on the UI thread with change events suppressed, and only spinner
 * edits are written back, to the template's Pvid. When the view opens, a connected, dirty template
 * is reverted; otherwise the widgets are refilled from it.
 */
using System;
using System.Windows.Forms;

using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.Velbenex;
using Ixnedex.Host.HostLibs;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Panels.ONU_Panels.Velbenex
{
    /// <summary>
    /// Edits one port's default VLAN ID (PVID) and its list of allowed VLANs through an
    /// OnuVelbenexPortVlanTemplate.
    /// </summary>
    public class OnuVelbenexPortVlanPanel : TemplatedControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblPvid;
        private Utilities.NumericSpinner numPvid;
        private System.Windows.Forms.Label lblVlans;
        private OnuVelbenexPortVlanMultiEditor vlansEditor;
        private OnuVelbenexPortVlanTemplate template;
        /// <summary>
        /// True while RevertWidgetsGui loads template values, so the spinner's ValueChanged event
        /// does not write them back to the template.
        /// </summary>
        private bool suspendEvents;

        #region Construction/Destruction/Initialization
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPvid = new System.Windows.Forms.Label();
            this.numPvid = new Utilities.NumericSpinner();
            this.lblVlans = new System.Windows.Forms.Label();
            this.vlansEditor = new OnuVelbenexPortVlanMultiEditor();
            ((System.ComponentModel.ISupportInitialize)(this.numPvid)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPvid
            // 
            this.lblPvid.AutoSize = true;
            this.lblPvid.Location = new System.Drawing.Point(6, 8);
            this.lblPvid.Name = "lblPvid";
            this.lblPvid.Size = new System.Drawing.Size(141, 13);
            this.lblPvid.TabIndex = 0;
            this.lblPvid.Text = "Port VLAN ID (PVID):";
            // 
            // numPvid
            // 
            this.numPvid.Location = new System.Drawing.Point(120, 6);
            this.numPvid.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPvid.Name = "numPvid";
            this.numPvid.Size = new System.Drawing.Size(120, 20);
            this.numPvid.TabIndex = 0;
            this.numPvid.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPvid.ValueChanged += new System.EventHandler(this.numPvid_ValueChanged);
            // 
            // lblVlans
            // 
            this.lblVlans.AutoSize = true;
            this.lblVlans.Location = new System.Drawing.Point(6, 34);
            this.lblVlans.Name = "lblVlans";
            this.lblVlans.Size = new System.Drawing.Size(146, 13);
            this.lblVlans.TabIndex = 0;
            this.lblVlans.Text = "Port VLAN IDs:";
            // 
            // vlansEditor
            // 
            this.vlansEditor.Location = new System.Drawing.Point(9, 50);
            this.vlansEditor.Name = "vlansEditor";
            this.vlansEditor.Size = new System.Drawing.Size(305, 158);
            this.vlansEditor.TabIndex = 1;
            // 
            // OnuVelbenexPortVlanPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.vlansEditor);
            this.Controls.Add(this.lblVlans);
            this.Controls.Add(this.numPvid);
            this.Controls.Add(this.lblPvid);
            this.Name = "OnuVelbenexPortVlanPanel";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(496, 352);
            ((System.ComponentModel.ISupportInitialize)(this.numPvid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public OnuVelbenexPortVlanPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the template; numPvid and vlansEditor stay null until FinishConstruction
        /// runs InitializeComponent.
        /// </summary>
        public OnuVelbenexPortVlanPanel(OnuVelbenexPortVlanTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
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
            // A template of any other type leaves the field null, and RevertWidgets then does
            // nothing.
            set { template = value as OnuVelbenexPortVlanTemplate; }
        }

        public override void RevertWidgets()
        {
            if (template == null) 
                return;

            // Invoke runs the widget update on the thread that owns the controls.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }
        #endregion

        #region GUI (thread) specific code
        private void RevertWidgetsGui()
        {
            suspendEvents = true;

            numPvid.Value = template.Pvid;

            vlansEditor.Value = template.Entries;

            suspendEvents = false;
        }
        #endregion

        #region UI Logic
        public override void UserViewStarted()
        {
            base.UserViewStarted();
            // A connected template with unsaved changes is reverted rather than just redrawn.
            if (template != null && template.IsConnected && template.Dirty)
            {
                template.Revert();
            }
            else
            {
                RevertWidgets();
            }
        }

        private void numPvid_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) 
                return;

            // The spinner's maximum of 65535 keeps the value within ushort range.
            template.Pvid = (ushort)numPvid.Value;
        }
        #endregion
    }
}
