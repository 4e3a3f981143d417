namespace PcHostGui.Panels.Link_Panels.Bridging
{
  using System;
  using System.Windows.Forms;

  /// <summary>
  /// The link that a link in cross-connect mode is connected to.
  /// </summary>
  public class CrossConnectPanel : UserControl
  {
    private readonly CheckBox CheckBoxConnected = new CheckBox();
    private readonly LinkSelectorCombo ComboLink = new LinkSelectorCombo();
    private Templates.Link_Templates.LinkBridgingModeTemplate _t = null;
    private bool _suspendEvents = false;

    public Templates.Link_Templates.LinkBridgingModeTemplate Template
    {
      get { return _t; }
      set { _t = value; }
    }

    /// <summary>
    /// The state manager whose links are offered.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public StateManager StateMan
    {
      get { return ComboLink.StateManager; }
      set { ComboLink.StateManager = value; }
    }

    public CrossConnectPanel()
    {
      CheckBoxConnected.Text = "Cross-connected to link:";
      CheckBoxConnected.AutoSize = true;
      CheckBoxConnected.Location = new System.Drawing.Point(8, 10);
      ComboLink.DropDownStyle = ComboBoxStyle.DropDownList;
      ComboLink.Location = new System.Drawing.Point(180, 8);
      ComboLink.Width = 200;
      CheckBoxConnected.CheckedChanged += Value_Changed;
      ComboLink.SelectedIndexChanged += Value_Changed;
      Controls.Add(CheckBoxConnected);
      Controls.Add(ComboLink);
      Size = new System.Drawing.Size(488, 326);
    }

    public void RefreshControl()
    {
      _suspendEvents = true;
      if (_t != null)
      {
        CheckBoxConnected.Checked = _t.CrossConnected;
        ComboLink.Repopulate();
        if (_t.CrossConnect != null)
          ComboLink.SelectedMac = _t.CrossConnect;
        ComboLink.Enabled = _t.CrossConnected;
      }
      _suspendEvents = false;
    }

    private void Value_Changed(object sender, EventArgs e)
    {
      ComboLink.Enabled = CheckBoxConnected.Checked;
      if (_suspendEvents || _t == null)
        return;
      _t.CrossConnected = CheckBoxConnected.Checked;
      if (ComboLink.SelectedMac != null)
        _t.CrossConnect = ComboLink.SelectedMac;
    }
  }
}
