/*
 * Edits an IGMP snooping template whose only setting, MaxGroups, is shown twice: as the spinner
 * value and as a checkbox that is checked exactly when MaxGroups is above zero. Each handler
 * writes the template, then updates the other widget with suspendEvents raised, so that update
 * does not bounce back into its own handler. RevertWidgets reloads both widgets on the UI thread.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates;

namespace PcHostGui.Panels.ONU_Panels.Velbenex
{
    public partial class OnuVelbenexIgmpSnoopingPanel : TemplatedControl
    {
        private PcHostGui.Templates.ONU_Templates.Velbenex.OnuVelbenexIgmpSnoopingTemplate template;
        /// <summary>
        /// Suspends the firing of widget events.
        /// </summary>
        private bool suspendEvents;

        public OnuVelbenexIgmpSnoopingPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With this constructor the widgets are created only later, by FinishConstruction.
        /// </summary>
        public OnuVelbenexIgmpSnoopingPanel(PcHostGui.Templates.ONU_Templates.Velbenex.OnuVelbenexIgmpSnoopingTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        public override bool CanApply
        {
            get
            {
                return (true);
            }
        }

        public override bool CanRevert
        {
            get
            {
                return (false);
            }
        }

        public override DeviceTemplate Template
        {
            get
            {
                return (template);
            }
            set
            {
                template = value as PcHostGui.Templates.ONU_Templates.Velbenex.OnuVelbenexIgmpSnoopingTemplate;
            }
        }

        public override void RevertWidgets()
        {
            if (template == null)
            {
                return;
            }
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            suspendEvents = true;

            // The enabled state is derived, not stored: MaxGroups 0 unchecks the box, while 5
            // checks it.
            chkEnabled.Checked = (template.MaxGroups > 0);
            numMax.Value = template.MaxGroups;
           
            suspendEvents = false;
        }

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
            {
                return;
            }
            suspendEvents = true;

            // Checking stores 1, the smallest count that keeps snooping on; unchecking stores 0,
            // the value that means disabled.
            if (chkEnabled.Checked)
            {
                template.MaxGroups = 1;
                numMax.Value = 1;
            }
            else
            {
                template.MaxGroups = 0;
                numMax.Value = 0;
            }

            suspendEvents = false;
        }

        private void numMax_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
            {
                return;
            }
            suspendEvents = true;

            // The designer caps the spinner at 255, so the byte cast fits; lowering it from 3 to 0
            // stores 0 and unchecks the box.
            template.MaxGroups = (byte) numMax.Value;
            chkEnabled.Checked = (template.MaxGroups > 0);

            suspendEvents = false;
        }
    }
}
