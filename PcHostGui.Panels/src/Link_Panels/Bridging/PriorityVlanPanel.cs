namespace PcHostGui.Panels.Link_Panels.Bridging
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;

  /// <summary>
  /// Priority bridging settings of a link: the VLAN (when VlanSelectVisible), the priority taken
  /// from CoS or ToS with its range, and (when ListVisible) the links on the same VLAN.
  /// </summary>
  public class PriorityVlanPanel : UserControl
  {
    private readonly GroupBox GroupBoxVlan = new GroupBox();
    private readonly CheckBox CheckBoxVlanSet = new CheckBox();
    private readonly Utilities.VlanControl VlanMain = new Utilities.VlanControl();
    private readonly CheckBox CheckBoxTos = new CheckBox();
    private readonly NumericUpDown SpinMinPri = new NumericUpDown();
    private readonly NumericUpDown SpinMaxPri = new NumericUpDown();
    private readonly CheckBox CheckBoxNonTos = new CheckBox();
    private readonly GroupBox GroupBoxList = new GroupBox();
    private readonly ListBox ListBoxMain = new ListBox();
    private Templates.Link_Templates.LinkBridgingModeTemplate _t = null;
    private bool _suspendEvents = false;

    public Templates.Link_Templates.LinkBridgingModeTemplate Template
    {
      get { return _t; }
      set { _t = value; }
    }

    public bool ListVisible
    {
      get { return GroupBoxList.Visible; }
      set { GroupBoxList.Visible = value; }
    }

    public bool VlanSelectVisible
    {
      get { return GroupBoxVlan.Visible; }
      set { GroupBoxVlan.Visible = value; }
    }

    public PriorityVlanPanel()
    {
      GroupBoxVlan.Text = "VLAN";
      GroupBoxVlan.Location = new System.Drawing.Point(8, 8);
      GroupBoxVlan.Size = new System.Drawing.Size(400, 70);
      CheckBoxVlanSet.Text = "VLAN Set";
      CheckBoxVlanSet.Location = new System.Drawing.Point(8, 18);
      VlanMain.Location = new System.Drawing.Point(8, 40);
      VlanMain.Width = 220;
      GroupBoxVlan.Controls.Add(CheckBoxVlanSet);
      GroupBoxVlan.Controls.Add(VlanMain);

      CheckBoxTos.Text = "Use ToS instead of CoS";
      CheckBoxTos.AutoSize = true;
      CheckBoxTos.Location = new System.Drawing.Point(8, 88);
      var lblMin = new Label { Text = "Minimum Priority:", AutoSize = true, Location = new System.Drawing.Point(8, 116) };
      var lblMax = new Label { Text = "Maximum Priority:", AutoSize = true, Location = new System.Drawing.Point(8, 142) };
      SpinMinPri.Location = new System.Drawing.Point(120, 112);
      SpinMaxPri.Location = new System.Drawing.Point(120, 138);
      SpinMinPri.Maximum = byte.MaxValue;
      SpinMaxPri.Maximum = byte.MaxValue;
      CheckBoxNonTos.Text = "Transmit non-ToS frames";
      CheckBoxNonTos.AutoSize = true;
      CheckBoxNonTos.Location = new System.Drawing.Point(8, 166);

      GroupBoxList.Text = "Logical Links on this VLAN";
      GroupBoxList.Location = new System.Drawing.Point(8, 192);
      GroupBoxList.Size = new System.Drawing.Size(400, 120);
      GroupBoxList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      ListBoxMain.Dock = DockStyle.Fill;
      GroupBoxList.Controls.Add(ListBoxMain);

      Controls.AddRange(new Control[] { GroupBoxVlan, CheckBoxTos, lblMin, SpinMinPri, lblMax, SpinMaxPri, CheckBoxNonTos, GroupBoxList });
      Size = new System.Drawing.Size(488, 326);

      CheckBoxVlanSet.CheckedChanged += Value_Changed;
      VlanMain.ValueChanged += Value_Changed;
      CheckBoxTos.CheckedChanged += Value_Changed;
      SpinMinPri.ValueChanged += Value_Changed;
      SpinMaxPri.ValueChanged += Value_Changed;
      CheckBoxNonTos.CheckedChanged += Value_Changed;
    }

    public void RefreshControl()
    {
      if (_t == null)
        return;
      _suspendEvents = true;
      CheckBoxVlanSet.Checked = _t.PriVlanSet;
      VlanMain.IntVid = _t.PriVid;
      VlanMain.IntCos = _t.PriCos;
      VlanMain.Enabled = _t.PriVlanSet;
      CheckBoxTos.Checked = _t.PriTosInsteadOfCos;
      SpinMinPri.Value = _t.PriMinPri;
      SpinMaxPri.Value = _t.PriMaxPri;
      CheckBoxNonTos.Checked = _t.PriTransmitNonTosFrames;
      _suspendEvents = false;
    }

    /// <summary>
    /// Reads from the OLT which links share the VLAN.
    /// </summary>
    public void RefreshList()
    {
      if (!ListVisible || _t == null || !_t.IsConnected)
        return;
      ListBoxMain.Items.Clear();
      if (!_t.PriVlanSet)
        return;
      List<Utilities.MacAddress> links = _t.FirstClassDevice.Olt.Functions.GetLinksForVlan(_t.PriVid);
      if (links != null)
      {
        foreach (Utilities.MacAddress mac in links)
          ListBoxMain.Items.Add(mac.ToString());
      }
    }

    private void Value_Changed(object sender, EventArgs e)
    {
      VlanMain.Enabled = CheckBoxVlanSet.Checked;
      if (_suspendEvents || _t == null)
        return;
      _t.PriVlanSet = CheckBoxVlanSet.Checked;
      _t.PriVid = VlanMain.IntVid;
      _t.PriCos = VlanMain.IntCos;
      _t.PriTosInsteadOfCos = CheckBoxTos.Checked;
      _t.PriMinPri = (byte)SpinMinPri.Value;
      _t.PriMaxPri = (byte)SpinMaxPri.Value;
      _t.PriTransmitNonTosFrames = CheckBoxNonTos.Checked;
    }
  }
}
