using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PcHostGui.Templates;
using Utilities;
using static PcHostGui.Templates.Layer;
using PcHostGui.Templates.ONU_Templates;

namespace PcHostGui.Panels.ONU_Panels
{
    public partial class OnuFieldsPanel : MultiTemplatedControl
    {
        #region Constructors

        /// <summary>
        /// Create a panel that will load and store values within the given template.
        /// </summary>
        public OnuFieldsPanel(OnuFieldsTemplate template) : base(template)
        {
            _t = template;
        }

        /// <summary>
        /// This constructor is used by the designer and should not be called.
        /// </summary>
        public OnuFieldsPanel()
            : base(null)
        {
            InitializeComponent();
        }

        #endregion

        #region MultiTemplatedControl Members

        #region Properties

        public override bool CanApply
        {
            get { return true; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        #endregion

        #region Methods

        public override void FinishConstruction()
        {
            // The designer is only initialized here or in the designer constructor, so the
            // template-based constructor relies on the framework calling this.
            InitializeComponent();
        }

        /// <summary>
        /// This gets the list of templates that describe the subtrees within the 
        /// configuration tree that this panel cares about. If it or any of its
        /// children change, an OnSettingsChanged call should be made.
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetSettingsToListenTo()
        {
            // Only ports whose Fields subtree is valid on its parent are listened to; others
            // produce no change notices.
            foreach (OnuPortTemplate port in _t.Onu.Ports)
            {
                if (port.Fields.ValidOnParent())
                {
                    yield return port.Fields;
                }
            }
        }

        /// <summary>
        /// returns an IEnumerable with the settings that would be changed if Apply
        /// is called (typically a single template but could be more). 
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetSettingsToApply()
        {
            return new[] { GetRealTemplate() };
        }

        /// <summary>
        /// returns an IEnumerable with the settings that would be changed if Revert
        /// is called (typically a single template but could be more).
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetSettingsToRevert()
        {
            return new[] { GetRealTemplate() };
        }

        /// <summary>
        /// This is called on Revert() and should revert every setting that
        /// this panel controls.
        /// </summary>
        public override void RevertWidgets()
        {
            if (_t == null)
            {
                return;
            }
            // Revert may be called off the UI thread, so the list is rebuilt through Invoke.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            OnuPortFieldsTemplate portTemplate = GetRealTemplate();
            if (portTemplate != null)
            {
                ListViewMain.BeginUpdate();
                ListViewMain.Items.Clear();
                for (int i = 0; i < portTemplate.Fields.Count; i++)
                {
                    OnuPortFieldsTemplate.Field field = portTemplate.Fields[i];
                    ListViewItem item;
                    // Reserved fields show only their name; their stored values are hidden because
                    // they cannot be edited here.
                    if (portTemplate.IsHardCoded(i))
                    {
                        // special item, blank it out
                        item = new ListViewItem(new[]
                                                    {
                                                        OnuLayers.GetProperName(portTemplate, i),
                                                        "-",
                                                        "-",
                                                        "-",
                                                        "-",
                                                        "-"
                                                    });
                    }
                    else
                    {
                        item = new ListViewItem(new[]
                                                    {
                                                        OnuLayers.GetProperName(portTemplate, i),
                                                        field.ReferenceCount.ToString(),
                                                        field.LayerSelect.ToString(),
                                                        field.DWordOffset.ToString(),
                                                        field.BitOffset.ToString(),
                                                        field.BitWidth.ToString()
                                                    });
                    }
                    // The field object is kept on the row so selection and edit handlers can write
                    // to it directly.
                    item.Tag = field;
                    ListViewMain.Items.Add(item);
                }
                ListViewMain.EndUpdate();
                // The list was rebuilt and the selection cleared, so the detail view is reset by
                // running the selection handler by hand.
                ListViewMain_SelectedIndexChanged(ListViewMain, EventArgs.Empty);
            }
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            OnuPortFieldsTemplate portTemplate = GetRealTemplate();
            // The first time the user sees a port, its template is reverted once so the list
            // starts from device values rather than defaults.
            if (portTemplate != null && !portTemplate.HasRevertedAtLeastOnce)
            {
                portTemplate.Revert();
            }
        }

        /// <summary>
        /// The code needed to run this panel's side of an Apply action should be done here.
        /// This will never follow any responses to the server - you must override OnResponseReceived
        /// in the template you pass this function to get the final response from the attempted change.
        /// This would be the place to send a SendAndMonitor packet to do the changes asynchronously.
        /// </summary>
        public override void DoApply()
        {
            base.DoApply();
            // After applying, the view is rebuilt from the template so the list shows what was
            // committed.
            DoRevert();
        }

        #endregion

        #endregion

        #region Private Methods

        private OnuPortFieldsTemplate GetRealTemplate()
        {
            if (_t == null)
            {
                return null;
            }
            // The port combo's index is used directly as an index into _t.Onu.Ports, so the combo
            // must list every port in the same order.
            int index = ComboBoxPort.SelectedIndex;
            if (index >= 0)
            {
                return _t.Onu.Ports[index].Fields;
            }
            return null;
        }

        #endregion

        #region Event Handlers

        private void OnuFieldsPanel_Load(object pSender, EventArgs e)
        {
            // The bit view starts read-only until a field with a reference count of zero is
            // selected.
            OnuFieldsControlMain.ReadOnly = true;
            PanelCommon.PopulateBoxWithPorts(ComboBoxPort, _t.Onu, true);
            // Selecting port 0 raises ComboBoxPort_SelectedIndexChanged, which fills the list
            // through DoRevert; at least one port must be present.
            ComboBoxPort.SelectedIndex = 0;
            ComboBoxLayer.BeginUpdate();
            foreach (int validLayer in OnuLayers.ValidLayers)
            {
                Layer layer = OnuLayers.GetLayerForNumber(validLayer);
                ComboBoxLayer.Items.Add(layer);
            }
            ComboBoxLayer.EndUpdate();
            ComboBoxLayer.SelectedIndex = 0;
        }
        private void ComboBoxPort_SelectedIndexChanged(object pSender, EventArgs e)
        {
            // Changing ports discards pending edits on the old port and reloads the list for the
            // new one.
            DoRevert();
        }

        private void ListViewMain_SelectedIndexChanged(object pSender, EventArgs e)
        {
            if (ListViewMain.SelectedItems.Count == 0)
            {
                OnuFieldsControlMain.SelectedLayer = -1;
                PanelLayerSelect.Enabled = false;
                OnuFieldsControlMain.Refresh();
                return;
            }
            // Reserved fields are matched by list position, so this relies on the list rows being
            // in the same order as portTemplate.Fields, as RevertWidgetsGui builds them.
            List<Pair<int, string>> specialFields = GetRealTemplate().HardCoded;
            ListViewItem item = ListViewMain.SelectedItems[0];
            string specialDescription = null;
            foreach (Pair<int, string> se in specialFields)
            {
                if (item.Index == se.First)
                {
                    specialDescription = se.Second;
                    break;
                }
            }
            if (specialDescription != null)
            {
                // special field - don't let the user poke around
                PanelLayerSelect.Enabled = false;
                ComboBoxLayer.SelectedIndex = -1;
                OnuFieldsControlMain.SelectedLayer = -1;
                OnuFieldsControlMain.ReadOnly = true;
                OnuFieldsControlMain.OverrideString =
                    string.Format("This Field is Reserved and Has a Special Meaning\r\n({0})", specialDescription);
            }
            else
            {
                OnuFieldsControlMain.OverrideString = null;
                OnuPortFieldsTemplate.Field field = (OnuPortFieldsTemplate.Field) item.Tag;
                Layer sl = OnuLayers.GetLayerForNumber(field.LayerSelect);
                // A stored layer number that has no known layer leaves the layer panel enabled (for
                // an unreferenced field) but
                // the bit view read-only, so the only way to edit such a field is to choose a
                // layer first.
                if (sl == null)
                {
                    PanelLayerSelect.Enabled = (field.ReferenceCount == 0);
                    ComboBoxLayer.SelectedIndex = -1;
                    OnuFieldsControlMain.SelectedLayer = -1;
                    OnuFieldsControlMain.ReadOnly = true;
                }
                else
                {
                    // Only unreferenced fields may be edited; the layer panel follows the same
                    // rule.
                    OnuFieldsControlMain.ReadOnly = (field.ReferenceCount > 0);
                    PanelLayerSelect.Enabled = !OnuFieldsControlMain.ReadOnly;
                    if (field.IsProper)
                    {
                        OnuFieldsControlMain.SelectedLayer = field.LayerSelect;
                        OnuFieldsControlMain.DWord = field.DWordOffset;
                        OnuFieldsControlMain.BitOffset = field.BitOffset;
                        OnuFieldsControlMain.BitWidth = field.BitWidth;
                        // The flag keeps ComboBoxLayer_SelectedIndexChanged from running while the
                        // combo is synced to the stored field; without it, that handler would
                        // reset DWord to 0, offset to 32 and width to 0, overwriting the values
                        // just loaded.
                        _suspendEvents = true;
                        ComboBoxLayer.SelectedItem = sl;
                        _suspendEvents = false;
                    }
                    else
                    {
                        OnuFieldsControlMain.SelectedLayer = OnuLayers.IpV4Header.LayerNum;
                        OnuFieldsControlMain.DWord = 0;
                        // A field that is not proper shows a default of layer IpV4Header, DWord 0,
                        // bit offset 32, width 0 rather than its stored values; nothing is written
                        // back until the user changes the control.
                        OnuFieldsControlMain.BitOffset = 32;
                        OnuFieldsControlMain.BitWidth = 0;
                        _suspendEvents = true;
                        ComboBoxLayer.SelectedItem = OnuLayers.IpV4Header;
                        _suspendEvents = false;
                    }
                }
            }
            OnuFieldsControlMain.Refresh();
        }

        private void OnuFieldsControlMain_ValueChanged(object pSender, EventArgs e)
        {
            OnuPortFieldsTemplate template = GetRealTemplate();
            if (ListViewMain.SelectedItems.Count > 0)
            {
                ListViewItem item = ListViewMain.SelectedItems[0];
                OnuPortFieldsTemplate.Field field = (OnuPortFieldsTemplate.Field) item.Tag;
                // Fields with a nonzero reference count are never written here, which matches the
                // instructions label; the check stands even when the control is read-only.
                if (field.ReferenceCount == 0)
                {
                    // Values are narrowed to byte, so anything above 255 from the control wraps
                    // rather than failing.
                    field.LayerSelect = (byte) OnuFieldsControlMain.SelectedLayer;
                    field.DWordOffset = (byte) OnuFieldsControlMain.DWord;
                    field.BitOffset = (byte) OnuFieldsControlMain.BitOffset;
                    field.BitWidth = (byte) OnuFieldsControlMain.BitWidth;
                    // The name column is recomputed because the name from OnuLayers.GetProperName
                    // depends on the field's current layer and bits; column 1 (reference count) is
                    // left as is.
                    item.SubItems[0].Text = OnuLayers.GetProperName(template, item.Index);
                    item.SubItems[2].Text = field.LayerSelect.ToString();
                    item.SubItems[3].Text = field.DWordOffset.ToString();
                    item.SubItems[4].Text = field.BitOffset.ToString();
                    item.SubItems[5].Text = field.BitWidth.ToString();
                }
            }
        }

        private void ComboBoxLayer_SelectedIndexChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents)
            {
                return;
            }
            Layer layer = ComboBoxLayer.SelectedItem as Layer;
            // A disabled layer panel means the field is in use or reserved, so a layer change is
            // ignored for it.
            if (layer != null && PanelLayerSelect.Enabled)
            {
                if (ListViewMain.SelectedItems.Count > 0)
                {
                    ListViewItem item = ListViewMain.SelectedItems[0];
                    OnuFieldsControlMain.ReadOnly = false;
                    item.SubItems[2].Text = layer.LayerNum.ToString();
                    // Picking a new layer resets the range to DWord 0, offset 32, width 0, the
                    // same default used for a field that is not proper, and marks the row with the
                    // new layer number.
                    OnuFieldsControlMain.DWord = 0;
                    OnuFieldsControlMain.BitOffset = 32;
                    OnuFieldsControlMain.BitWidth = 0;
                    OnuFieldsControlMain.SelectedLayer = layer.LayerNum;
                    OnuFieldsControlMain.Refresh();
                }
            }
        }

        #endregion
    }
}
