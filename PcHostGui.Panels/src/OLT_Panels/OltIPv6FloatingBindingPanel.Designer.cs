using System;
using System.Windows.Forms;
using Utilities;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels {
    public partial class OltIPv6FloatingBindingPanel : TemplatedControl {
        private OltIPv6FloatingBindingTemplate template; // The template that this panel displays
        private bool suspendEvents;

        public OltIPv6FloatingBindingPanel(OltIPv6FloatingBindingTemplate template)
            : base() {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        public override bool CanApply {
            get { return true; }
        }

        public override bool CanRevert {
            get { return true; }
        }

        public override Templates.DeviceTemplate Template {
            get { return template; }
            set { template = value as OltIPv6FloatingBindingTemplate; }
        }

        public override void RevertWidgets() {
            if (template == null)
                return;

            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui() {
            suspendEvents = true;

            txtDuid.Text = template.Duid.ToString();
            ipAddr.Value = template.ClientAddress;

            suspendEvents = false;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            if (template != null)
                RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();

            DoRevert();
        }

        private void txtDuid_Validated(object sender, EventArgs e) {
            if (suspendEvents)
                return;

            template.Duid = Templates.Duid.SafeParse(txtDuid.Text);

            suspendEvents = true;
            txtDuid.Text = template.Duid.ToString();
            suspendEvents = false;
        }

        private void ipAddr_ValueChanged(object sender, EventArgs e) {
            if (suspendEvents)
                return;

            template.ClientAddress = ipAddr.Value;
        }
    }
}
