/*
 * Edits how a port handles multicast VLAN tags: the combo picks the strip mode, and in switch mode
 * a list and an add/delete panel edit the template's multicast-to-user VLAN pairs. Each widget
 * event writes straight into the template held in _t. RevertWidgetsGui then rebuilds visibility
 * and list rows from that template. The button label, the add/delete handler and the selection
 * handler all read the rows back by parsing their hex text, so the list rows and SwitchEntries
 * must stay in step. A panel made with a template gets its controls only when FinishConstruction
 * runs.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    /// <summary>
    /// Edits a port's multicast strip mode and, in switch mode, its list of multicast-to-user VLAN
    /// translations.
    /// </summary>
    public class OnuTelbezoPortMulticastConfigPanel : TemplatedControl
    {
        /// <summary>
        /// Stays null because InitializeComponent creates no container; Dispose checks for that
        /// before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMultiStripMode;
        private System.Windows.Forms.ComboBox comboMultiStripMode;
        private Utilities.VlanControl vlanCtrMultiVlan;
        private System.Windows.Forms.Label lblMultiVlan;
        private System.Windows.Forms.Label lblIptvUserVlan;
        private Utilities.VlanControl vlanCtrlIptvUserVlan;
        private System.Windows.Forms.Button btnAddDel;
        private System.Windows.Forms.Panel panelVlan;
        private System.Windows.Forms.ListView _lstMain;
        private System.Windows.Forms.ColumnHeader colMultiVlan;
        private System.Windows.Forms.ColumnHeader colIptvUserVlan;
        /// <summary>
        /// The template being edited; it becomes null when Template is given an object of another
        /// type, and RevertWidgets then returns early.
        /// </summary>
        private OnuTelbezoPortMulticastConfigTemplate _t;

        /// <summary>
        /// Builds the controls at once but leaves _t unset until Template is assigned.
        /// </summary>
        public OnuTelbezoPortMulticastConfigPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds no controls; FinishConstruction must run before use.
        /// </summary>
        public OnuTelbezoPortMulticastConfigPanel(OnuTelbezoPortMulticastConfigTemplate pTemplate)
        {
            _t = pTemplate;
        }

        /// <summary>
        /// Creates and wires the controls for an instance built with the template-taking
        /// constructor.
        /// </summary>
        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMultiStripMode = new System.Windows.Forms.Label();
            this.comboMultiStripMode = new System.Windows.Forms.ComboBox();
            this.vlanCtrMultiVlan = new Utilities.VlanControl();
            this.lblMultiVlan = new System.Windows.Forms.Label();
            this.lblIptvUserVlan = new System.Windows.Forms.Label();
            this.vlanCtrlIptvUserVlan = new Utilities.VlanControl();
            this.btnAddDel = new System.Windows.Forms.Button();
            this.panelVlan = new System.Windows.Forms.Panel();
            this._lstMain = new System.Windows.Forms.ListView();
            this.colMultiVlan = new System.Windows.Forms.ColumnHeader();
            this.colIptvUserVlan = new System.Windows.Forms.ColumnHeader();
            this.panelVlan.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMultiStripMode
            // 
            this.lblMultiStripMode.AutoSize = true;
            this.lblMultiStripMode.Location = new System.Drawing.Point(10, 12);
            this.lblMultiStripMode.Name = "lblMultiStripMode";
            this.lblMultiStripMode.Size = new System.Drawing.Size(106, 13);
            this.lblMultiStripMode.TabIndex = 1;
            this.lblMultiStripMode.Text = "Multicast Strip Mode:";
            // 
            // comboMultiStripMode
            // 
            this.comboMultiStripMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMultiStripMode.FormattingEnabled = true;
            this.comboMultiStripMode.Items.AddRange(new object[] {
            "Not Strip VLAN Tag",
            "Strip VLAN Tag",
            "Switch VLAN Tag"});
            this.comboMultiStripMode.Location = new System.Drawing.Point(144, 7);
            this.comboMultiStripMode.Name = "comboMultiStripMode";
            this.comboMultiStripMode.Size = new System.Drawing.Size(429, 21);
            this.comboMultiStripMode.TabIndex = 2;
            this.comboMultiStripMode.SelectedIndexChanged += new System.EventHandler(this.comboMultiStripMode_SelectedIndexChanged);
            // 
            // vlanCtrMultiVlan
            // 
            this.vlanCtrMultiVlan.IntCos = ((byte)(0));
            this.vlanCtrMultiVlan.IntMaxVid = ((ushort)(4095));
            this.vlanCtrMultiVlan.IntMinVid = ((ushort)(0));
            this.vlanCtrMultiVlan.IntValue = 0;
            this.vlanCtrMultiVlan.IntVid = ((ushort)(0));
            this.vlanCtrMultiVlan.Location = new System.Drawing.Point(104, 3);
            this.vlanCtrMultiVlan.Name = "vlanCtrMultiVlan";
            this.vlanCtrMultiVlan.Size = new System.Drawing.Size(120, 36);
            this.vlanCtrMultiVlan.TabIndex = 0;
            this.vlanCtrMultiVlan.ValueChanged += new System.EventHandler(this.vlanCtrMultiVlan_ValueChanged);
            // 
            // lblMultiVlan
            // 
            this.lblMultiVlan.AutoSize = true;
            this.lblMultiVlan.Location = new System.Drawing.Point(3, 20);
            this.lblMultiVlan.Name = "lblMultiVlan";
            this.lblMultiVlan.Size = new System.Drawing.Size(76, 13);
            this.lblMultiVlan.TabIndex = 2;
            this.lblMultiVlan.Text = "Multicast Vlan:";
            // 
            // lblIptvUserVlan
            // 
            this.lblIptvUserVlan.AutoSize = true;
            this.lblIptvUserVlan.Location = new System.Drawing.Point(3, 59);
            this.lblIptvUserVlan.Name = "lblIptvUserVlan";
            this.lblIptvUserVlan.Size = new System.Drawing.Size(83, 13);
            this.lblIptvUserVlan.TabIndex = 3;
            this.lblIptvUserVlan.Text = "IPTV User Vlan:";
            // 
            // vlanCtrlIptvUserVlan
            // 
            this.vlanCtrlIptvUserVlan.IntCos = ((byte)(0));
            this.vlanCtrlIptvUserVlan.IntMaxVid = ((ushort)(4095));
            this.vlanCtrlIptvUserVlan.IntMinVid = ((ushort)(0));
            this.vlanCtrlIptvUserVlan.IntValue = 0;
            this.vlanCtrlIptvUserVlan.IntVid = ((ushort)(0));
            this.vlanCtrlIptvUserVlan.Location = new System.Drawing.Point(104, 46);
            this.vlanCtrlIptvUserVlan.Name = "vlanCtrlIptvUserVlan";
            this.vlanCtrlIptvUserVlan.Size = new System.Drawing.Size(120, 36);
            this.vlanCtrlIptvUserVlan.TabIndex = 4;
            this.vlanCtrlIptvUserVlan.ValueChanged += new System.EventHandler(this.vlanCtrlIptvUserVlan_ValueChanged);
            // 
            // btnAddDel
            // 
            this.btnAddDel.Location = new System.Drawing.Point(275, 16);
            this.btnAddDel.Name = "btnAddDel";
            this.btnAddDel.Size = new System.Drawing.Size(75, 23);
            this.btnAddDel.TabIndex = 5;
            this.btnAddDel.Text = "Add";
            this.btnAddDel.UseVisualStyleBackColor = true;
            this.btnAddDel.Click += new System.EventHandler(this.btnAddDel_Click);
            // 
            // panelVlan
            // 
            this.panelVlan.AutoScroll = true;
            this.panelVlan.AutoSize = true;
            this.panelVlan.Controls.Add(this.btnAddDel);
            this.panelVlan.Controls.Add(this.vlanCtrlIptvUserVlan);
            this.panelVlan.Controls.Add(this.lblIptvUserVlan);
            this.panelVlan.Controls.Add(this.lblMultiVlan);
            this.panelVlan.Controls.Add(this.vlanCtrMultiVlan);
            this.panelVlan.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelVlan.Location = new System.Drawing.Point(4, 392);
            this.panelVlan.Name = "panelVlan";
            this.panelVlan.Size = new System.Drawing.Size(575, 85);
            this.panelVlan.TabIndex = 5;
            // 
            // _lstMain
            // 
            this._lstMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lstMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMultiVlan,
            this.colIptvUserVlan});
            this._lstMain.FullRowSelect = true;
            this._lstMain.HideSelection = false;
            this._lstMain.Location = new System.Drawing.Point(9, 33);
            this._lstMain.MultiSelect = false;
            this._lstMain.Name = "_lstMain";
            this._lstMain.Size = new System.Drawing.Size(567, 352);
            this._lstMain.TabIndex = 6;
            this._lstMain.UseCompatibleStateImageBehavior = false;
            this._lstMain.View = System.Windows.Forms.View.Details;
            this._lstMain.SelectedIndexChanged += new System.EventHandler(this._lstMain_SelectedIndexChanged);
            // 
            // colMultiVlan
            // 
            this.colMultiVlan.Text = "Multicast Vlan";
            this.colMultiVlan.Width = 139;
            // 
            // colIptvUserVlan
            // 
            this.colIptvUserVlan.Text = "IPTV User Vlan";
            this.colIptvUserVlan.Width = 136;
            // 
            // OnuTelbezoPortMulticastConfigPanel
            // 
            this.Controls.Add(this._lstMain);
            this.Controls.Add(this.panelVlan);
            this.Controls.Add(this.comboMultiStripMode);
            this.Controls.Add(this.lblMultiStripMode);
            this.Name = "OnuTelbezoPortMulticastConfigPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(583, 481);
            this.panelVlan.ResumeLayout(false);
            this.panelVlan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public override bool CanApply
        {
            get { return true; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        /// <summary>
        /// The setter uses a soft cast, so a template of the wrong type leaves _t null instead of
        /// throwing.
        /// </summary>
        public override DeviceTemplate Template
        {
            get
            {
                return _t;
            }
            set
            {
                _t = value as OnuTelbezoPortMulticastConfigTemplate;
            }
        }

        public override void RevertWidgets()
        {
            if (_t == null)
                return;

            // Invoke runs RevertWidgetsGui on the control's UI thread and needs the window handle
            // to exist.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        /// <summary>
        /// The list and the add/delete panel are shown only in switch mode (index 2). Outside that
        /// mode the list keeps its old items but stays hidden.
        /// </summary>
        private void RevertWidgetsGui()
        {
            // Combo order must match the enum values. Setting the index raises
            // SelectedIndexChanged, which calls back into this method.
            comboMultiStripMode.SelectedIndex = (int)_t.StripMode;
            // Both are hidden first, so any mode other than switch leaves them hidden without a
            // separate branch.
            _lstMain.Visible = false;
            panelVlan.Visible = false;
            if (comboMultiStripMode.SelectedIndex == 2)
            {
                _lstMain.Visible = true;
                panelVlan.Visible = true;
                // BeginUpdate and EndUpdate hold back repainting while every row is rebuilt.
                _lstMain.BeginUpdate();
                // Clearing before refilling keeps row i equal to SwitchEntries[i], which the
                // delete path depends on.
                _lstMain.Items.Clear();
                foreach (OnuTelbezoPortMulticastConfigTemplate.SwitchEntry switchEntry in _t.SwitchEntries)
                {
                    // Rows hold VLANs as "0x" plus four hex digits, e.g. 100 becomes "0x0064".
                    // UpdateButtonText, the add/delete handler and the selection handler parse
                    // this exact format back.
                    string Info1 = "0x" + switchEntry.MulticastVlan.ToU16().ToString("X4");
                    string Info2 = "0x" + switchEntry.IptvUserVlan.ToU16().ToString("X4");
                    ListViewItem SwitchEntry = new ListViewItem(new string[] { Info1, Info2 });
                    _lstMain.Items.Add(SwitchEntry);
                }
                _lstMain.EndUpdate();
                // Rechecks the current control values against the freshly built rows.
                UpdateButtonText();
            }
        }

        /// <summary>
        /// When the view opens, the base RevertIfDirty reloads the widgets from the template if
        /// needed.
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();

            RevertIfDirty();
        }

        /// <summary>
        /// After the base apply, the revert reloads the widgets so they show the template as it now
        /// stands.
        /// </summary>
        public override void DoApply()
        {
            base.DoApply();

            DoRevert();
        }
        
        /// <summary>
        /// Shows "Delete" when the pair in the two VLAN controls already appears in the list, and
        /// "Add" otherwise; the click handler uses the same test.
        /// </summary>
        private void UpdateButtonText()
        {
            // A fresh pair from the two VLAN controls, used only for comparison here.
            OnuTelbezoPortMulticastConfigTemplate.SwitchEntry switchEntry = GetCurrentSwitchTable();
            ushort multiVlan = 0;
            ushort inputVlan = 0;
            // Outside switch mode the loop is skipped and the label falls through to "Add".
            if (_t.StripMode == TelbezoOnuMulticastStripMode.SwitchVlanTag)
            {
                foreach (ListViewItem list in _lstMain.Items)
                {
                    // The list stands in for the template entries here; both must hold the same
                    // rows in the same order.
                    multiVlan = ushort.Parse(list.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                    inputVlan = ushort.Parse(list.SubItems[1].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                    // For example, controls holding 100 and 200 match the row "0x0064", "0x00C8".
                    if (multiVlan == switchEntry.MulticastVlan.ToU16() && inputVlan == switchEntry.IptvUserVlan.ToU16())
                    {
                        btnAddDel.Text = "Delete";
                        return;
                    }
                }
            }
            btnAddDel.Text = "Add";
        }

        #region EventHandlers

        /// <summary>
        /// Any index other than 1 or 2, including -1, falls back to NotStrip before the widgets
        /// refresh.
        /// </summary>
        private void comboMultiStripMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 maps to NotStrip, 1 to Strip and 2 to Switch, matching the combo item order.
            switch (comboMultiStripMode.SelectedIndex)
            {
                case 0:
                default:
                    _t.StripMode = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastStripMode.NotStripVlanTag;
                    break;
                case 1:
                    _t.StripMode = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastStripMode.StripVlanTag;
                    break;
                case 2:
                    _t.StripMode = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastStripMode.SwitchVlanTag;
                    break;
            }
            // The nested call sets SelectedIndex to the value it already has; a ComboBox raises
            // SelectedIndexChanged only on a change, so the recursion stops there.
            RevertWidgetsGui();
        }

        private void vlanCtrMultiVlan_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the Add/Delete label correct while the user edits the multicast VLAN.
            UpdateButtonText();
        }

        private void vlanCtrlIptvUserVlan_ValueChanged(object sender, EventArgs e)
        {
            // Same refresh for edits to the user VLAN.
            UpdateButtonText();
        }

        /// <summary>
        /// Toggles the pair from the VLAN controls: it removes the first matching entry, otherwise
        /// it appends one. Outside switch mode it always appends.
        /// </summary>
        private void btnAddDel_Click(object sender, EventArgs e)
        {
            // Built from the controls on each click, so the entry added below is a new object.
            OnuTelbezoPortMulticastConfigTemplate.SwitchEntry switchEntry = GetCurrentSwitchTable();
            ushort multiVlan = 0;
            ushort inputVlan = 0;
            // Outside switch mode no match is looked for, so every click appends a pair.
            if (_t.StripMode == Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastStripMode.SwitchVlanTag)
            {
                foreach (ListViewItem list in _lstMain.Items)
                {
                    multiVlan = ushort.Parse(list.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                    inputVlan = ushort.Parse(list.SubItems[1].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                    if (multiVlan == switchEntry.MulticastVlan.ToU16() && inputVlan == switchEntry.IptvUserVlan.ToU16())
                    {
                        // Removes from the template by list row index, which relies on the list
                        // being rebuilt from SwitchEntries in order.
                        _t.SwitchEntries.RemoveAt(list.Index);
                        RevertWidgetsGui();
                        return;
                    }
                }
            }
            // A pair not already in the list is added; since the match is on the whole pair, one
            // multicast VLAN can map to several user VLANs.
            _t.SwitchEntries.Add(switchEntry);
            // Rebuilding shows the new pair as the last row, matching its position at the end of
            // SwitchEntries.
            RevertWidgetsGui();
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Builds a fresh entry from the current control values; nothing is kept in between calls.
        /// </summary>
        private OnuTelbezoPortMulticastConfigTemplate.SwitchEntry GetCurrentSwitchTable()
        {
            // Each VlanControl value is wrapped in a VlanTag; the comparisons elsewhere read it
            // back through ToU16.
            return new OnuTelbezoPortMulticastConfigTemplate.SwitchEntry {
                MulticastVlan = new VlanTag(vlanCtrMultiVlan.Value),
                IptvUserVlan = new VlanTag(vlanCtrlIptvUserVlan.Value)
            };
        }
        #endregion

        /// <summary>
        /// Loading a row into the controls raises their ValueChanged events, which sets the button
        /// to "Delete" for that row.
        /// </summary>
        private void _lstMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselecting raises this event with no selection, and the controls then keep their
            // values.
            if (_lstMain.SelectedItems.Count > 0)
            {
                ListViewItem SelectItem = _lstMain.SelectedItems[0];
                // Parses the "0x"-prefixed hex text of the row; setting Value raises ValueChanged,
                // which refreshes the button.
                vlanCtrMultiVlan.Value = ushort.Parse(SelectItem.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                vlanCtrlIptvUserVlan.Value = ushort.Parse(SelectItem.SubItems[1].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
            }
        }
    }
}
