/*
 * Shows a domain's selector VIDs in a multi-VID selector control backed by a
 * DomainSelectorsTemplate. The constructor only stores the template, and the widgets are built
 * later in FinishConstruction. RevertWidgets copies the template's Selectors into the selector on
 * the UI thread.
 */
using System.Linq;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Panels.Common_Controls;
using PcHostGui.Templates.Domain_Templates;
using Ixnedex.Host.Messages;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Panels.Domain_Panels
{
    public partial class DomainSelectorsPanel : TemplatedControl
    {
        #region Members

        DomainSelectorsTemplate template;
        #endregion


        public DomainSelectorsPanel(DomainSelectorsTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            // Widgets are created here rather than in the constructor, so multiVidSelectorMain
            // stays null until this runs.
            InitializeComponent();
        }

        #region TemplatedControl Overrides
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
            // The cast uses as, so a template of another type leaves the field null and
            // RevertWidgets then does nothing.
            set { template = value as DomainSelectorsTemplate; }
        }

        public override void RevertWidgets()
        {
            if (template == null)
                return;

            // Invoke runs the update on the control's UI thread and blocks until it finishes.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            UpdateVidSelectorFromValue();
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            // If we're dirty, refresh from our cache.
            RevertIfDirty();

        }

        public override void DoApply()
        {
            base.DoApply();

            // Revert after apply so that we correctly re-evaluate
            // our dirty state in the enclosing ApplyTabPanle;
            DoRevert();
        }
        #endregion

        private void UpdateVidSelectorFromValue()
        {
            // If the selector already holds this same Selectors object, its list is rebuilt from
            // it instead of Value being reassigned.
            if(multiVidSelectorMain.Value == template.Selectors)
                multiVidSelectorMain.RefreshListFromValue();
            else
                multiVidSelectorMain.Value = template.Selectors;
        }
    }
}
