/*
 * Binds the panel's spinners to an OltPortNetworkParamsTemplate in both directions. RevertWidgets
 * copies the template's values into the controls on the UI thread while suspendEvents is raised.
 * Each ValueChanged handler writes its control's value back into the template only when that
 * counter is zero. The controls exist only after FinishConstruction has run InitializeComponent,
 * so the widget methods depend on that call coming first.
 */
using System;
using System.Windows.Forms;

using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
    public partial class OltPortNetworkParamsPanel : TemplatedControl
    {
        /// <summary>
        /// A count rather than a flag, so suppression can nest; above zero means the controls are
        /// being changed by code, and those changes must not be written back.
        /// </summary>
        private int suspendEvents = 0;
        private OltPortNetworkParamsTemplate template;

        public OltPortNetworkParamsPanel(OltPortNetworkParamsTemplate template)
        {
            // Only stores the template; the controls are created later, in FinishConstruction.
            this.template = template;
        }

        /// <summary>
        /// This gets called by the main form when this panel is added.
        /// </summary>
        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        #region ITemplatedControl interface

        public override bool CanApply { get { return true; } }
        public override bool CanRevert { get { return true; } }

        public override DeviceTemplate Template
        {
            get { return template; }
            // A template of any other type is stored as null, after which RevertWidgets does
            // nothing.
            set { template = value as OltPortNetworkParamsTemplate; }
        }

        public override void RevertWidgets()
        {
            if (template == null) return;
            // Invoke runs the copy synchronously on the thread that owns the panel, so a caller on
            // another thread waits until the widgets are updated.
            this.Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // Raised so the ValueChanged events fired by the assignments below return early
            // instead of writing the same values back into the template.
            suspendEvents++;
            spinMaxLinks.Value = template.NumLinks;
            spinMinProp.Value = template.MinPropogationDelay;
            spinMaxProp.Value = template.MaxPropogationDealy;
            spinOnuDelay.Value = template.OnuDelay;
            spinOltOffset.Value = template.UpDnDelayOffset;
            spinEponSyncTime.Value = template.EponSyncTime;
            suspendEvents--;
        }

        /// <summary>
        /// Called when this user interface component is shown in the main window.
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();
            // Rereads a dirty template so the panel opens showing the stored values; a clean one
            // is shown as it is.
            if (template != null)
            {
                RevertIfDirty();
            }
        }
        #endregion

        #region UI Event Handlers

        private void spinMaxLinks_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            // The spinner's range of 0 to 256 fits in a ushort, so the cast keeps the value.
            template.NumLinks = (ushort)spinMaxLinks.Value;
        }

        private void spinMinProp_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            template.MinPropogationDelay = (ushort)spinMinProp.Value;
        }

        private void spinMaxProp_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            template.MaxPropogationDealy = (ushort)spinMaxProp.Value;
        }

        private void spinOnuDelay_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            template.OnuDelay = (ushort)spinOnuDelay.Value;
        }

        private void spinOltOffset_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            // Unlike the other spinners, this one runs from -32768 to 32767, so it is cast to
            // short to keep the sign.
            template.UpDnDelayOffset = (short)spinOltOffset.Value;
        }

        private void spinEponSyncTime_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            template.EponSyncTime = (ushort)spinEponSyncTime.Value;
        }

        private void btnClearSyncTime_Click(object sender, EventArgs e)
        {
            // The widgets are refreshed only when the template reports that it cleared the sync
            // time.
            if (template.ClearEponSyncTime()) DoRevert();
        }
        #endregion
    }
}
