/*
 * Edits the IPv4 source address held by an OltPortIPv4ParamsTemplate. User edits in the address
 * box go straight into the template, while reverting copies the template's value back into the box
 * under a counter that keeps that copy from being written back.
 */
using System.Windows.Forms;
using Utilities;
using Ixnedex.Utils;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
    public partial class OltPortIPv4ParamsPanel : TemplatedControl
    {
        private OltPortIPv4ParamsTemplate template;

        /// <summary>
        /// Above zero while widgets are filled from the template; ipSA_ValueChanged ignores changes
        /// then. A counter lets such updates nest.
        /// </summary>
        private int suspendEvents = 0;

        public OltPortIPv4ParamsPanel(OltPortIPv4ParamsTemplate template)
        {
            // set the template
            this.template = template;
        }

        public override void FinishConstruction()
        {
            // initialize the designer components
            InitializeComponent();
        }

        #region TemplatedControl Interface

        public override bool CanApply
        {
            get { return true; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        public override Templates.DeviceTemplate Template
        {
            get { return template; }
            set
            {
                template = value as OltPortIPv4ParamsTemplate;
            }
        }

        public override void RevertWidgets()
        {
            if (template == null) { return; }

            // Invoke runs the update on the control's own UI thread and waits for it to finish.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            suspendEvents++;
            // If setting Value raises ValueChanged, the raised counter stops the template being
            // rewritten with its own value.
            ipSA.Value = template.SA;
            suspendEvents--;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();
            DoRevert();
        }
        #endregion

        private void ipSA_ValueChanged(object sender, System.EventArgs e)
        {
            if (suspendEvents > 0) { return; }
            template.SA = ipSA.Value;
        }
    }
}
