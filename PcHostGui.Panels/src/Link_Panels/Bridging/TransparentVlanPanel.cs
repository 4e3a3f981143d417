namespace PcHostGui.Panels.Link_Panels.Bridging
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;

  /// <summary>
  /// The VLAN tags a link in transparent VLAN mode carries unchanged (LinkBridgingModeTemplate
  /// VlanTags; each tag's translated tag stays 0).
  /// </summary>
  public class TransparentVlanPanel : UserControl
  {
    private readonly Utilities.VlanControl VlanMain = new Utilities.VlanControl();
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

    public TransparentVlanPanel()
    {
      VlanMain.IntMinVid = 1;
      VlanMain.Location = new System.Drawing.Point(8, 8);
      VlanMain.Width = 220;
      ButtonAdd.Text = "Add";
      ButtonAdd.Location = new System.Drawing.Point(240, 8);
      ButtonRemove.Text = "Remove";
      ButtonRemove.Location = new System.Drawing.Point(320, 8);
      ButtonAdd.Click += ButtonAdd_Click;
      ButtonRemove.Click += ButtonRemove_Click;
      GroupBoxList.Text = "Transparent VLAN Tags";
      GroupBoxList.Location = new System.Drawing.Point(8, 40);
      GroupBoxList.Size = new System.Drawing.Size(400, 240);
      GroupBoxList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      ListBoxMain.Dock = DockStyle.Fill;
      GroupBoxList.Controls.Add(ListBoxMain);
      Controls.AddRange(new Control[] { VlanMain, ButtonAdd, ButtonRemove, GroupBoxList });
      Size = new System.Drawing.Size(488, 326);
    }

    public void RefreshControl()
    {
      ListBoxMain.Items.Clear();
      if (_t == null)
        return;
      foreach (ushort tag in _t.VlanTags)
        ListBoxMain.Items.Add(string.Format("0x{0:X4}", tag));
    }

    private void ButtonAdd_Click(object sender, EventArgs e)
    {
      if (_t == null || _t.VlanTags.Contains(VlanMain.Value))
        return;
      _t.VlanTags.Add(VlanMain.Value);
      _t.TranslatedVlanTags.Add(0);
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
