namespace PcHostGui.Panels.Link_Panels.Bridging
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;

  /// <summary>
  /// The VLAN translations of a link in translated VLAN mode: VlanTags[i] on the network side is
  /// TranslatedVlanTags[i] on the link.
  /// </summary>
  public class TranslatedVlanPanel : UserControl
  {
    private readonly Utilities.VlanControl VlanNetwork = new Utilities.VlanControl();
    private readonly Utilities.VlanControl VlanLink = new Utilities.VlanControl();
    private readonly ListBox ListBoxMain = new ListBox();
    private readonly GroupBox GroupBoxList = new GroupBox();
    private readonly Button ButtonAdd = new Button();
    private readonly Button ButtonRemove = new Button();
    private Templates.Link_Templates.LinkBridgingModeTemplate _t = null;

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

    public TranslatedVlanPanel()
    {
      var lblNetwork = new Label { Text = "Network VLAN:", AutoSize = true, Location = new System.Drawing.Point(8, 12) };
      var lblLink = new Label { Text = "Link VLAN:", AutoSize = true, Location = new System.Drawing.Point(8, 42) };
      VlanNetwork.Location = new System.Drawing.Point(100, 8);
      VlanNetwork.Width = 220;
      VlanLink.Location = new System.Drawing.Point(100, 38);
      VlanLink.Width = 220;
      ButtonAdd.Text = "Add";
      ButtonAdd.Location = new System.Drawing.Point(330, 8);
      ButtonRemove.Text = "Remove";
      ButtonRemove.Location = new System.Drawing.Point(330, 38);
      ButtonAdd.Click += ButtonAdd_Click;
      ButtonRemove.Click += ButtonRemove_Click;
      GroupBoxList.Text = "VLAN Translations (Network -> Link)";
      GroupBoxList.Location = new System.Drawing.Point(8, 70);
      GroupBoxList.Size = new System.Drawing.Size(400, 220);
      GroupBoxList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      ListBoxMain.Dock = DockStyle.Fill;
      GroupBoxList.Controls.Add(ListBoxMain);
      Controls.AddRange(new Control[] { lblNetwork, VlanNetwork, lblLink, VlanLink, ButtonAdd, ButtonRemove, GroupBoxList });
      Size = new System.Drawing.Size(488, 326);
    }

    public void RefreshControl()
    {
      ListBoxMain.Items.Clear();
      if (_t == null)
        return;
      for (int i = 0; i < _t.VlanTags.Count; i++)
      {
        ushort translated = i < _t.TranslatedVlanTags.Count ? _t.TranslatedVlanTags[i] : (ushort)0;
        ListBoxMain.Items.Add(string.Format("0x{0:X4} -> 0x{1:X4}", _t.VlanTags[i], translated));
      }
    }

    private void ButtonAdd_Click(object sender, EventArgs e)
    {
      if (_t == null || _t.VlanTags.Contains(VlanNetwork.Value))
        return;
      // Pads a shorter translated list so the pair lands at the same index.
      while (_t.TranslatedVlanTags.Count < _t.VlanTags.Count)
        _t.TranslatedVlanTags.Add(0);
      _t.VlanTags.Add(VlanNetwork.Value);
      _t.TranslatedVlanTags.Add(VlanLink.Value);
      RefreshControl();
    }

    private void ButtonRemove_Click(object sender, EventArgs e)
    {
      int index = ListBoxMain.SelectedIndex;
      if (_t == null || index < 0)
        return;
      _t.VlanTags.RemoveAt(index);
      if (index < _t.TranslatedVlanTags.Count)
        _t.TranslatedVlanTags.RemoveAt(index);
      RefreshControl();
    }
  }
}
