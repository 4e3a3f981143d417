/*
 * Binds an OLT aggregate shaper template to a panel. RevertWidgets copies the template into the
 * controls on the UI thread, and the event handlers write each user edit straight back into the
 * template. The _suspendEvents flag, declared in the designer half, is raised while code sets
 * control values so those changes are not written back. Service classes are edited by selecting a
 * row in the list, which loads its values into two spinners; changes to those spinners update that
 * class and redraw the list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using OLT = PcHostGui.Templates.OLT_Templates;
using Templates = PcHostGui.Templates;
using Ixnedex.Host.Messages;

namespace PcHostGui.Panels.OLT_Panels
{
    public partial class OltAggregateShaperPanel : TemplatedControl
    {
        /// <summary>
        /// The template being edited. While it is null, RevertWidgets and UserViewStarted do
        /// nothing.
        /// </summary>
        private OLT.OltAggregateShaperTemplate _t;
        
        public OltAggregateShaperPanel() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the template. The controls are built later by FinishConstruction, which also
        /// reads _t.Port, so the template must be set before that call.
        /// </summary>
        public OltAggregateShaperPanel(OLT.OltAggregateShaperTemplate pTemplate)
        {
            _t = pTemplate;            
        }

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


        public override Templates.DeviceTemplate Template
        {
            get { return _t; }
            // A template of any other type leaves _t null through the as cast.
            set { _t = value as OLT.OltAggregateShaperTemplate; }
        }

        public override void RevertWidgets()
        {
            if (_t == null)
                return;

            // Invoke runs the control updates on the thread that owns the panel.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            _suspendEvents = true;
            // Shaping counts as enabled when either limit is nonzero. chkEnable_CheckedChanged
            // does not check _suspendEvents, so unchecking here zeroes both spinners. The spinner
            // handlers ignore that change, so the template keeps its values.
            chkEnable.Checked = (_t.MaxBw != 0 || _t.MaxBurst != 0);
            if (chkEnable.Checked)
            {
                spinnerMaxBw.Value = _t.MaxBw;
                spinnerMaxBurst.Value = _t.MaxBurst;
            }

            //Listing service classes
            chkServiceClasses.Checked = (_t.ServiceClasses.Count>0);
            grpServiceClasses.Enabled = chkServiceClasses.Checked;
            UpdateServiceClassesList();

            _suspendEvents = false;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            if (_t != null)
                RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();
            DoRevert();
        }

        /// <summary>
        /// Resizes the list to exactly one row per service class, then rewrites every row's text,
        /// so it can be called after any change. Example: with 8 classes and 3 rows, five empty
        /// three-cell rows are added, then all 8 rows are filled with index, bandwidth and burst.
        /// </summary>
        private void UpdateServiceClassesList()
        {
            lstServiceClasses.BeginUpdate();

            while (lstServiceClasses.Items.Count < _t.ServiceClasses.Count)
            {
                lstServiceClasses.Items.Add(new ListViewItem(new string[3]));
            }

            while (lstServiceClasses.Items.Count > _t.ServiceClasses.Count)
            {
                lstServiceClasses.Items.RemoveAt(lstServiceClasses.Items.Count - 1);
            }

            for (int i = 0; i < _t.ServiceClasses.Count; ++i)
            {
                lstServiceClasses.Items[i].SubItems[0].Text = i.ToString();
                lstServiceClasses.Items[i].SubItems[1].Text = _t.ServiceClasses[i].Bandwidth.ToString();
                lstServiceClasses.Items[i].SubItems[2].Text = _t.ServiceClasses[i].MaxBurst.ToString();
            }

            lstServiceClasses.EndUpdate();
        }

        #region UI Response Methods
        
        private void chkEnable_CheckedChanged(object pSender, EventArgs e)
        {
            if (chkEnable.Checked)
            {
                // With shaping on, the burst floor rises to 1. When shaping is off, both values
                // are forced to 0, which matches the zero/zero test used on revert.
                spinnerMaxBurst.Minimum = 1;
                grpSettings.Enabled = true;
            }
            else
            {
                spinnerMaxBurst.Minimum = 0;
                spinnerMaxBurst.Value = 0;
                spinnerMaxBw.Value = 0;

                grpSettings.Enabled = false;
            }
        }

        private void spinnerMaxBw_ValueChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            // The spinner maximum of 2,000,000 fits in a uint.
            _t.MaxBw = (uint)spinnerMaxBw.Value;
        }

        private void spinnerMaxBurst_ValueChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            // The spinner maximum of 256 fits in a ushort.
            _t.MaxBurst = (ushort)spinnerMaxBurst.Value;
        }

        private void spinnerServiceClassesMaxBw_ValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            if (lstServiceClasses.SelectedIndices.Count>0)
            {
                // MultiSelect is false, so the first selected index is the only one and names the
                // class being edited.
                OLT.OltAggregateShaperTemplate.ServiceClass tSc = _t.ServiceClasses[lstServiceClasses.SelectedIndices[0]];
                tSc.Bandwidth = (uint)spinnerServiceClassesMaxBw.Value;
                UpdateServiceClassesList();
            }
        }

        private void spinnerServiceClassesMaxBurst_ValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            if (lstServiceClasses.SelectedIndices.Count > 0)
            {
                OLT.OltAggregateShaperTemplate.ServiceClass tSc = _t.ServiceClasses[lstServiceClasses.SelectedIndices[0]];
                tSc.MaxBurst = (ushort)spinnerServiceClassesMaxBurst.Value;
                UpdateServiceClassesList();
            }
        }

        private void chkServiceClasses_CheckedChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            grpServiceClasses.Enabled = chkServiceClasses.Checked;
            if (chkServiceClasses.Checked)
            {
                //If checked, add the rest of the eight service classes.
                while (_t.ServiceClasses.Count < 8)
                    _t.ServiceClasses.Add(new OLT.OltAggregateShaperTemplate.ServiceClass());
            }
            else
            {
                // Unchecking drops every class, and the revert then reads an empty list as
                // disabled (Count>0 is false).
                _t.ServiceClasses.Clear();
            }
            UpdateServiceClassesList();
        }

        private void lstServiceClasses_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            if (lstServiceClasses.SelectedIndices.Count > 0)
            {
                OLT.OltAggregateShaperTemplate.ServiceClass tSc = _t.ServiceClasses[lstServiceClasses.SelectedIndices[0]];
                // Raising the flag keeps the spinner handlers from writing the loaded values back
                // and redrawing the list.
                _suspendEvents = true;
                spinnerServiceClassesMaxBw.Value = tSc.Bandwidth;
                spinnerServiceClassesMaxBurst.Value = tSc.MaxBurst;
                _suspendEvents = false;
            }
        }

        #endregion


    }
}
