using System;
using System.Windows.Forms;
using Ixnedex.Utils.Internal;
using PcHostGui.Panels.Common_Controls;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.ONU_Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates;
using System.Collections.Generic;

namespace PcHostGui.Panels.OLT_Panels
{
    /// <summary>
    /// A panel for editing the advanced L2 filter rules of an OLT port or link.
    /// </summary>
    public partial class OltAdvFiltersPanel : MultiTemplatedControl
    {
        /// <summary>
        /// The template that this control is using for filter settings.
        /// </summary>
        private OltFilteringTemplate _t;

        /// <summary>
        /// Set while the code changes selections itself, so the combo and radio handlers do not
        /// trigger a revert during population.
        /// </summary>
        private bool _supressEvents;

        #region LinkFilter

        /// <summary>
        /// Creates a blank OltAdvFiltersPanel
        /// </summary>
        public OltAdvFiltersPanel()
            : base(null)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates a new OltAdvFiltersPanel.
        /// </summary>
        /// <param name="template">The template that this panel will use
        /// for L2 filtering information.</param>
        public OltAdvFiltersPanel(OltFilteringTemplate template)
            : base(template)
        {
            // InitializeComponent is not called here; FinishConstruction does it, so the controls
            // do not exist until then.
            _t = template;
        }

        #endregion

        #region TemplatedControl Members

        /// <summary>
        /// Finish construction of the filter panel.
        /// </summary>
        public override void FinishConstruction()
        {
            InitializeComponent();
            
            // Setting the StateManager and Filter both repopulate the link combo, and choosing
            // port 0 fires SelectedIndexChanged; suppression keeps those from reverting before the
            // panel is ready.
            _supressEvents = true;
            LinkSelectorComboMain.StateManager = StateManager;
            // Only links on the selected PON port are offered; a non-PON port or no selection
            // leaves the link list empty.
            LinkSelectorComboMain.Filter = delegate(LinkTemplate lnk)
                {
                    OltPortTemplate port = GetCurrentPort();
                    if (port == null)
                    {
                        return false;
                    }

                    return (port.PortType == PortType.PON) &&
                           (port.PortNum == lnk.Info.Info.EponPort);
                };

            PanelCommon.PopulateBoxWithPorts(ComboBoxPort, _t.Olt);
            // Assumes the OLT has at least one port; an empty box makes index 0 throw.
            ComboBoxPort.SelectedIndex = 0;

            _supressEvents = false;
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

        /// <summary>
        /// Retrieve the applicable settings flags for this tab.
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetSettingsToListenTo()
        {
            return new[] { GetCurrentTemplate() };
        }

        /// <summary>
        /// Retrieve the applicable settings flags for this tab.
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetSettingsToApply()
        {
            return new[] { GetCurrentTemplate() };
        }

        /// <summary>
        /// Retrieve the applicable settings flags for this tab.
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetSettingsToRevert()
        {
            return new[] { GetCurrentTemplate() };
        }

        /// <summary>
        /// Revert settings.
        /// </summary>
        public override void RevertWidgets()
        {
            if (_t == null)
            {
                return;
            }

            // Revert may complete on a worker thread, so the redraw is marshalled onto the GUI
            // thread; Invoke blocks until it finishes.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        /// <summary>
        /// Revert the settings on the GUI thread.
        /// </summary>
        private void RevertWidgetsGui()
        {
            UpdateForSelectionChanged();
        }

        /// <summary>
        /// Reverts and refreshes the panel when the user starts viewing it.
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertAndRefresh();
        }

        /// <summary>
        /// Don't want to revert stuff that isn't confirmed.
        /// </summary>
        public override void DoApply()
        {
            // After applying, the same template is re-read so the view shows what the device
            // accepted rather than local edits.
            base.DoApply();
            DoRevert();
        }

        #endregion

        /// <summary>
        /// Revert settings, and then refresh to new data.
        /// </summary>
        private void RevertAndRefresh()
        {
            if ((_t != null && _t.IsConnected))
            {
                OltAdvFiltersTemplate t = GetCurrentTemplate();
                // A template is read from the device only the first time it is shown; later views
                // reuse the cached rules and just redraw.
                if ((t != null) && (!t.HasRevertedAtLeastOnce))
                {
                    t.Revert();
                }

                RevertWidgets();
            }
        }

        /// <summary>
        /// Refreshes the portion of the GUI so that it is dependent on the currently
        /// selected template.
        /// </summary>
        private void UpdateForSelectionChanged()
        {
            if (_t == null)
            {
                return;
            }

            // The previous flag is saved and restored instead of being cleared, so a call made
            // during FinishConstruction does not end suppression early.
            bool suppressed = _supressEvents;
            _supressEvents = true;

            OltAdvFiltersTemplate t = GetCurrentTemplate();
            string name = "N/A";
            if (t != null)
            {
                PortLabel port = t.PortLabel;
                Utilities.MacAddress mac = t.LinkMac;

                if (port != null)
                {
                    name = port.ToOltString();
                }
                else
                {
                    // With no port label, the template is treated as belonging to a link and is
                    // named by its MAC, for example "Link 00:0D:B6:01:02:03".
                    name = "Link " + mac.ToString().ToUpper();
                }
            }

            LabelCurrentRules.Text = String.Format("Current Filters for {0}:",
                                                name);
            RadioButtonLink.Enabled = (t.PortLabel.Type == PortType.PON);
            LinkSelectorComboMain.Enabled = RadioButtonLink.Checked;
            // The link list depends on the selected port through the Filter predicate, so it is
            // rebuilt whenever the selection changes.
            LinkSelectorComboMain.Repopulate();

            UpdateStatusBar();
            PopulateCurrentRules();

            _supressEvents = suppressed;
        }

        /// <summary>
        /// Attempts to update the status bar.
        /// </summary>
        private void UpdateStatusBar()
        {
            OltAdvFiltersTemplate t = GetCurrentTemplate();
            // Lookup usage is shown only for port templates; for links the label is blanked.
            if (t == null || !(t.Parent is OltPortTemplate))
            {
                statusLblLue.Text = "";
                return;
            }

            // Total is allocated plus free, for example 12 allocated and 116 free gives "LUE Used:
            // 12/128".
            statusLblLue.Text = String.Format(
                "LUE Used: {0}/{1}",
                t.LueEntriesAllocated,
                t.LueEntriesAllocated + t.LueEntriesFree);
        }

        /// <summary>
        /// Attempts to populate the list box with the currently selected
        /// template's filter rules.
        /// </summary>
        private void PopulateCurrentRules()
        {
            // Updates are suspended while the product, direction and rules are set one by one, so
            // the list is drawn once at the end instead of after each property.
            FilterEditorMain.SuspendUpdates = true;
            OltAdvFiltersTemplate t = GetCurrentTemplate();
            if (t != null)
            {
                FilterEditorMain.OltProductID = _t.Olt.Info.ProductCode;
                FilterEditorMain.Direction = GetCurrentDirection();
                FilterEditorMain.Rules = t.Rules;
            }
            FilterEditorMain.SuspendUpdates = false;
            FilterEditorMain.UpdateList();
        }

        /// <summary>
        /// Port combo box selection event.
        /// </summary>
        /// <param name="pSender"></param>
        /// <param name="e"></param>
        private void ComboBoxPort_SelectedIndexChanged(object pSender, EventArgs e)
        {
            if (_supressEvents)
            {
                return;
            }

        	if (RadioButtonPort.Checked)
            {
                RevertAndRefresh();
            }
            else
            {
				// Picking a port while in link mode switches back to port mode; that radio change
				// then does the refresh, so it is not repeated here.
				RadioButtonPort.Checked = true;
            }
        }

        /// <summary>
        /// Port/Link radio button change event.
        /// </summary>
        /// <param name="pSender"></param>
        /// <param name="e"></param>
        private void RadioButtonPort_CheckedChanged(object pSender, EventArgs e)
        {
            if (_supressEvents)
            {
                return;
            }

            RevertAndRefresh();
        }

        /// <summary>
        /// Link combo box selection event.
        /// </summary>
        /// <param name="pSender"></param>
        /// <param name="e"></param>
        private void LinkSelectorComboMain_SelectedIndexChanged(object pSender, EventArgs e)
        {
            if (_supressEvents)
            {
                return;
            }

            RevertAndRefresh();
        }


        /// <summary>
        /// Attempts to get the currently selected link.
        /// </summary>
        /// <returns>Returns the current link or null if not a link.</returns>
        private LinkTemplate GetCurrentLink()
        {
            if (RadioButtonLink.Checked)
            {
                // SelectedMac is null when nothing in the combo parses as a MAC; FindLink then
                // decides the result, and a null falls back to the port.
                return _t.Olt.FindLink(LinkSelectorComboMain.SelectedMac);
            }

            return null;
        }

        /// <summary>
        /// Attempts to get the currently selected port.
        /// </summary>
        /// <returns>Returns the current port or null if not a port.</returns>
        private OltPortTemplate GetCurrentPort()
        {
            int index = ComboBoxPort.SelectedIndex;
            // Combo indexes map directly onto Olt.Ports, so the box must be filled in the same
            // order as that list.
            if (index >= 0 && index < _t.Olt.Ports.Count)
            {
                return _t.Olt.Ports[index];
            }

            return null;
        }

        /// <summary>
        /// Retrieve the currently selected filter template.
        /// </summary>
        /// <returns>The template or null if failure.</returns>
        private OltAdvFiltersTemplate GetCurrentTemplate()
        {
            // Called from apply and revert on other threads; the selection is read from the
            // controls, so the call is marshalled to the GUI thread.
            if (InvokeRequired)
            {
                return (OltAdvFiltersTemplate)Invoke(
                    new Utilities.ValueGetter<OltAdvFiltersTemplate>(
                    GetCurrentTemplate));
            }

            LinkTemplate link = GetCurrentLink();
            if (link != null)
            {
                return link.AdvFilters;
            }

            OltPortTemplate port = GetCurrentPort();
            if (port != null)
            {
                return port.AdvFilters;
            }

            return null;
        }

        /// <summary>
        /// Gets the global filter flags.
        /// </summary>
        private OltAdvFilterGlobalFlags GetCurrentFlags()
        {
            return OltAdvFilterGlobalFlags.None;
        }

        /// <summary>
        /// Gets the current direction based on the selected port/link.
        /// </summary>
        private Direction GetCurrentDirection()
        {
            // PON-side templates edit downstream rules; all other ports edit upstream ones.
            if (GetCurrentTemplate().PortLabel.Type == PortType.PON)
            {
                return Direction.Downstream;
            }

            return Direction.Upstream;
        }

        /// <summary>
        /// Handles rule changes in the list box and pushes the changes
        /// to the current template.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterEditorMain_RulesChanged(object sender, EventArgs e)
        {
            OltAdvFiltersTemplate t = GetCurrentTemplate();
            if (t != null)
            {
                // The template list is refilled in place rather than replaced, so other holders of
                // the same list see the edited rules.
                t.Rules.Clear();
                t.Rules.AddRange(FilterEditorMain.Rules);
            }
        }
    }
}
