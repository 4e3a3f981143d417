/*
 * Shows one group of ONU statistics at a time, picked by the radio buttons, as
 * name/value/description rows in the list view. The panel is read-only: CanApply is false, and
 * every refresh goes through DoRevert, which runs when the view starts, when a radio button
 * becomes checked, and after a successful Clear All. DoRevert fetches the selected group from the
 * template on the calling thread and then fills the list on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.KT;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Panels.OLT_Panels;

namespace PcHostGui.Panels.ONU_Panels.KT
{
    public partial class OnuKtStatsPanel : TemplatedControl
    {
        OnuKtStatsTemplate template = null;
        List<OnuKtStatsTemplate.StatDescriptor> stats = null;

        public OnuKtStatsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one does not build the controls, so
        /// FinishConstruction must run before the panel is shown or refreshed.
        /// </summary>
        public OnuKtStatsPanel(OnuKtStatsTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        public override bool CanApply
        {
            get { return false; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        public override DeviceTemplate Template
        {
            get
            {
                return template;
            }
            set
            {
                // The `as` cast turns any other template type into null, so later fetches would
                // fail on a null template.
                template = value as OnuKtStatsTemplate;
            }
        }

        public override void UserViewStarted()
        {
            DoRevert();
        }

        public override void DoRevert()
        {
            // Stats are fetched before Invoke, so only the list rebuild runs on the UI thread;
            // Invoke needs the control's handle to exist.
            stats = RevertSelectedStats();
            Invoke(new MethodInvoker(GuiRevert));
        }

        private void GuiRevert()
        {
            // BeginUpdate/EndUpdate keep the list from redrawing after each row; a null result
            // leaves the list empty.
            lstMain.BeginUpdate();
            lstMain.Items.Clear();
            if (stats != null)
            {
                foreach( OnuKtStatsTemplate.StatDescriptor stat in stats)
                {
                    lstMain.Items.Add(new ListViewItem(new String[] { stat.Name, stat.Value.ToString(), stat.Description }));
                }
            }
            lstMain.EndUpdate();
        }

        private List<OnuKtStatsTemplate.StatDescriptor> RevertSelectedStats()
        {
            if (radioEthPortCounters.Checked)
            {
                return template.GetEthPortCounters();
            }
            else if (radioOnuDiag.Checked)
            {
                return template.GetOnuDiagnostics();
            }
            else if (radioMpcp.Checked)
            {
                return template.GetMpcpCounters();
            }
            else if (radioQDrop.Checked)
            {
                return template.GetQueueDropCounters();
            }

            // Reached only if no radio button is checked, since one of the four branches returns
            // otherwise.
            throw new ApplicationException();
        }

        /// <summary>
        /// Switching buttons fires CheckedChanged on both the old and the new button, so the
        /// Checked test keeps it to one reload per switch.
        /// </summary>
        private void radioEthPortCounters_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                DoRevert();
            }
        }

        private void radioQDrop_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                DoRevert();
            }
        }

        private void radioOnuDiag_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                DoRevert();
            }
        }

        private void radioMpcp_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                DoRevert();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The list is reloaded only when ClearAll reports success.
            if (template.ClearAll())
            {
                DoRevert();
            }
        }
    }
}
