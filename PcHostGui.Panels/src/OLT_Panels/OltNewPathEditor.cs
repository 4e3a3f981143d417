/*
 * Edits one path between two ports picked on a port map, with a list of queue sizes for each end.
 * Setting Olt gives the map its EPON and NNI port counts. Each map selection change clears both
 * queue lists, orders the two picked ports so the lower one becomes endpoint A, and enables the
 * side panels and OK only when both ends are set. Queue sizes live only as list text of the form
 * "index: size", and SelectedPathParams parses them back out. OK and Cancel only raise events, so
 * the host reads SelectedPathParams itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Utilities.ExtensibleObject;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels {
    public partial class OltNewPathEditor : UserControl {
        /// <summary>
        /// Set through the Olt property, which repopulates the port map; a null value leaves the
        /// map as it is.
        /// </summary>
        private OltTemplate olt;
        
        public event EventHandler OKClicked;
        public event EventHandler CancelClicked;

        public OltTemplate Olt {
            get { return olt; }
            set {
                olt = value;
                Repopulate();
            }
        }

        /// <summary>
        /// Returns null until both ports are chosen; otherwise A is the lower port by CompareTo,
        /// whichever order the user picked them in, and queue sizes keep list order.
        /// </summary>
        public OltPathParams SelectedPathParams {
            get {
                PortLabel a = GetLowNumberedSelection();
                PortLabel b = GetHighNumberedSelection();
                if(a == null || b == null) return null;

                OltPathParams result = new OltPathParams();
                result.EndpointA.Port = a;
                foreach(string s in lstAQueues.Items) {
                    result.EndpointA.QueueSizes.Add(GetQueueSizeFromListItem(s));
                }
                result.EndpointB.Port = b;
                foreach(string s in lstBQueues.Items) {
                    result.EndpointB.QueueSizes.Add(GetQueueSizeFromListItem(s));
                }

                return result;
            }
            // Dereferences value and both ports, so none may be null. The selection handler runs
            // before the lists are refilled because it clears both lists; reversing these steps
            // would drop the loaded queues.
            set {
                portMap.SelectionA = (PortLabel)value.EndpointA.Port.Clone();
                portMap.SelectionB = (PortLabel)value.EndpointB.Port.Clone();
                portMap_SelectionChanged(null, EventArgs.Empty);
                portMap.Refresh();

                lstAQueues.Items.Clear();
                foreach(ushort sz in value.EndpointA.QueueSizes) {
                    lstAQueues.Items.Add(GetListItemString(lstAQueues.Items.Count, sz));
                }

                lstBQueues.Items.Clear();
                foreach(ushort sz in value.EndpointB.QueueSizes) {
                    lstBQueues.Items.Add(GetListItemString(lstBQueues.Items.Count, sz));
                }
            }
        }

        public OltNewPathEditor() {
            InitializeComponent();
        }
        /// <summary>
        /// Button state is refreshed here too, so the delete buttons match the current list
        /// selections.
        /// </summary>
        private void Repopulate() {
            if(olt == null) return;
            portMap.NumEponPorts = olt.Info.NumEponPorts;
            portMap.NumNniPorts = olt.Info.NumNniPorts;
            UpdatePortAButtons();
            UpdatePortBButtons();
        }

        private void btnOK_Click(object sender, EventArgs e) {
            OnOKClicked(e);
        }
        private void btnCancel_Click(object sender, EventArgs e) {
            OnCancelClicked(e);
        }
        protected void OnOKClicked(EventArgs e) {
            if(OKClicked != null)
                OKClicked(this, e);
        }
        protected void OnCancelClicked(EventArgs e) {
            if(CancelClicked != null)
                CancelClicked(this, e);
        }

        /// <summary>
        /// Equal ports make this return SelectionB, as GetHighNumberedSelection does.
        /// </summary>
        private PortLabel GetLowNumberedSelection() {
            PortLabel portA = portMap.SelectionA;
            PortLabel portB = portMap.SelectionB;
            if(portA == null || portB == null) return null;

            return (portA.CompareTo(portB) < 0) ? portA : portB;
        }
        private PortLabel GetHighNumberedSelection() {
            PortLabel portA = portMap.SelectionA;
            PortLabel portB = portMap.SelectionB;
            if(portA == null || portB == null) return null;

            return (portA.CompareTo(portB) > 0) ? portA : portB;
        }

        /// <summary>
        /// Any queues already entered are discarded whenever either selected port changes.
        /// </summary>
        private void portMap_SelectionChanged(object sender, EventArgs e) {
            lstAQueues.Items.Clear();
            lstBQueues.Items.Clear();

            PortLabel a = GetLowNumberedSelection();
            PortLabel b = GetHighNumberedSelection();
            if(a != null && b != null) {
                // Selection made, enable relevant controls
                pnlA.Enabled = true;
                pnlB.Enabled = true;
                btnOK.Enabled = true;

                lblAQueues.Text = string.Format("A: {0} Queues", a.ToString());
                lblBQueues.Text = string.Format("B: {0} Queues", b.ToString());
            } else {
                // No selection, disable all control
                lblAQueues.Text = "";
                lblBQueues.Text = "";

                pnlA.Enabled = false;
                pnlB.Enabled = false;
                btnOK.Enabled = false;
            }
        }
        /// <summary>
        /// With several items selected, the spinner takes the size of the first entry in
        /// SelectedItems; that assignment also raises ValueChanged.
        /// </summary>
        private void lstAQueues_SelectedIndexChanged(object sender, EventArgs e) {
            if(lstAQueues.SelectedItems.Count > 0) {
                spinSizeA.Value = GetQueueSizeFromListItem((string)lstAQueues.SelectedItems[0]);
            }
            UpdatePortAButtons();
        }
        /// <summary>
        /// Rebuilds the list so the indexes stay contiguous; for example, deleting "1: 64" from "0:
        /// 32", "1: 64", "2: 16" leaves "0: 32", "1: 16". BeginUpdate and EndUpdate hold off
        /// redrawing during the rebuild.
        /// </summary>
        private void btnDelA_Click(object sender, EventArgs e) {
            List<ushort> remaining = new List<ushort>();
            for(int i = 0 ; i < lstAQueues.Items.Count ; ++i) {
                if(!lstAQueues.GetSelected(i)) {
                    remaining.Add(GetQueueSizeFromListItem((string)lstAQueues.Items[i]));
                }
            }

            lstAQueues.BeginUpdate();
            lstAQueues.Items.Clear();
            for(int i = 0 ; i < remaining.Count ; ++i) {
                lstAQueues.Items.Add(GetListItemString(i, remaining[i]));
            }
            lstAQueues.EndUpdate();
        }
        /// <summary>
        /// The spinner range of 1 to 65535 fits a ushort, and using the current count as the index
        /// keeps numbering 0-based.
        /// </summary>
        private void btnAddA_Click(object sender, EventArgs e) {
            ushort sz = (ushort)spinSizeA.Value;
            lstAQueues.Items.Add(GetListItemString(lstAQueues.Items.Count, sz));
        }
        /// <summary>
        /// Only refreshes the delete button, whose state depends on the list selection, not on the
        /// spinner value.
        /// </summary>
        private void spinSizeA_ValueChanged(object sender, EventArgs e) {
            UpdatePortAButtons();
        }

        /// <summary>
        /// Mirrors the endpoint A handler for the B list.
        /// </summary>
        private void lstBQueues_SelectedIndexChanged(object sender, EventArgs e) {
            if(lstBQueues.SelectedItems.Count > 0) {
                spinSizeB.Value = GetQueueSizeFromListItem((string)lstBQueues.SelectedItems[0]);
            }
            UpdatePortBButtons();
        }
        /// <summary>
        /// Same rebuild and renumbering as btnDelA_Click, applied to the B list.
        /// </summary>
        private void btnDelB_Click(object sender, EventArgs e) {
            List<ushort> remaining = new List<ushort>();
            for(int i = 0 ; i < lstBQueues.Items.Count ; ++i) {
                if(!lstBQueues.GetSelected(i)) {
                    remaining.Add(GetQueueSizeFromListItem((string)lstBQueues.Items[i]));
                }
            }
            
            lstBQueues.BeginUpdate();
            lstBQueues.Items.Clear();
            for(int i = 0 ; i < remaining.Count ; ++i) {
                lstBQueues.Items.Add(GetListItemString(i, remaining[i]));
            }
            lstBQueues.EndUpdate();
        }
        private void btnAddB_Click(object sender, EventArgs e) {
            ushort sz = (ushort)spinSizeB.Value;
            lstBQueues.Items.Add(GetListItemString(lstBQueues.Items.Count, sz));
        }
        private void spinSizeB_ValueChanged(object sender, EventArgs e) {
            UpdatePortBButtons();
        }

        /// <summary>
        /// Delete is enabled only while at least one queue is selected; Add stays enabled.
        /// </summary>
        private void UpdatePortAButtons() {
            btnDelA.Enabled = lstAQueues.SelectedItems.Count > 0;
        }
        private void UpdatePortBButtons() {
            btnDelB.Enabled = lstBQueues.SelectedItems.Count > 0;
        }

        /// <summary>
        /// For example, index 2 and size 64 give "2: 64".
        /// </summary>
        private static string GetListItemString(int idx, ushort queueSize) {
            return string.Format("{0}: {1}", idx, queueSize);
        }
        /// <summary>
        /// Parses the text after the first ": "; for "2: 64" IndexOf returns 1 and Substring(3)
        /// yields 64. Text without the separator throws ApplicationException, and ushort.Parse
        /// throws on non-numeric or out-of-range text.
        /// </summary>
        private static ushort GetQueueSizeFromListItem(string listItem) {
            int i = listItem.IndexOf(": ");
            if(i < 0) throw new ApplicationException();
            return ushort.Parse(listItem.Substring(i+2));
        }
    }
}
