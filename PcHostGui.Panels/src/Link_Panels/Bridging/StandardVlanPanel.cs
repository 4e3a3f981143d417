/*
 * Edits the single VLAN tag held on a bridging-mode template and can list the logical links the
 * OLT reports for that tag. RefreshControl copies the template's first tag into the radio buttons
 * and VLAN control with _suspendEvents raised, so the change handlers only relabel and do not
 * write back. User edits flow the other way: VlanMain_ValueChanged replaces VlanTags and
 * TranslatedVlanTags with one-element lists, or clears both when Not Set is chosen. Neither
 * refresh does anything until Template is assigned.
 */
namespace PcHostGui.Panels.Link_Panels.Bridging
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Windows.Forms;

  /// <summary>This class defines the StandardVlanPanel panel class.</summary>
  public class StandardVlanPanel : UserControl
  {
    private Utilities.VlanControl VlanMain;
    private Label LabelVlan;
    private Label LabelHexTag;
    private ListBox ListBoxMain;
    private GroupBox GroupBoxList;
    private Label LabelCurrentStatus;
    private RadioButton RadioButtonSet;
    private RadioButton RadioButtonNotSet;
    private Container components = null;
    private Templates.Link_Templates.LinkBridgingModeTemplate _t = null;
    /// <summary>
    /// Raised only while RefreshControl pushes template values into the controls; while it is set,
    /// both change handlers skip writing back to the template.
    /// </summary>
    private bool _suspendEvents = false;
    /// <summary>This method configures the control to work with the supplied template.</summary>
    public Templates.Link_Templates.LinkBridgingModeTemplate Template
    {
      get { return _t; }
      set { _t = value; }
    }
    /// <summary>This method gets or sets the visibility of the list box.</summary>
    public bool ListVisible
    {
      get { return GroupBoxList.Visible; }
      set { GroupBoxList.Visible = value; }
    }
    public StandardVlanPanel()
    {
      // Call the designer generated code.
      InitializeComponent();
    }
    /// <summary>This method cleans the resources being used.</summary>
    protected override void Dispose(bool disposing)
    {
      if ( (disposing) && (components != null) )
      {
        components.Dispose();
      }
      // Call the base class.
      base.Dispose( disposing );
    }
    /// <summary>
    /// This method refreshes the control based on the current state of the 
    /// template.
    /// </summary>
    public void RefreshControl()
    {
      // Don't want to generate event for this refresh.
      _suspendEvents = true;
      if ( _t != null )
      {
        // Only the first tag is shown; an empty list means no VLAN and disables the value control.
        if ( _t.VlanTags.Count > 0 )
        {
          RadioButtonSet.Checked = true;
          VlanMain.Value = _t.VlanTags[0];
          VlanMain.Enabled = true;
        }
        else
        {
          RadioButtonNotSet.Checked = true;
          VlanMain.Enabled = false;
        }
      }
      // Turn events back on.
      _suspendEvents = false;
    }
    /// <summary>
    /// This method causes the list of links to be refreshed from the OLT.
    /// </summary>
    public void RefreshList()
    {
      // Only should be refreshed if visible.
      if ( (ListVisible) && (_t != null) && (_t.IsConnected) )
      {
        if ( _t.VlanTags.Count > 0 )
        {
          // Need to read value.
          List<Utilities.MacAddress> lLinkList = _t.FirstClassDevice.Olt.Functions.GetLinksForVlan( _t.VlanTags[0] );
          // A null result from the OLT leaves the previous list contents in place.
          if ( lLinkList != null )
          {
            // BeginUpdate and EndUpdate hold off repainting while the list is rebuilt one address
            // at a time.
            ListBoxMain.BeginUpdate();
            ListBoxMain.Visible = true;
            ListBoxMain.Items.Clear();
            foreach ( Utilities.MacAddress lAddress in lLinkList )
            {
              ListBoxMain.Items.Add( lAddress.ToString() );
            }
            ListBoxMain.EndUpdate();
          }

        }
        else
        {
          ListBoxMain.Visible = false;
          ListBoxMain.Items.Clear();
        }
      }
    }

    private void InitializeComponent()
    {
      this.VlanMain = new Utilities.VlanControl();
      this.LabelVlan = new System.Windows.Forms.Label();
      this.LabelHexTag = new System.Windows.Forms.Label();
      this.ListBoxMain = new System.Windows.Forms.ListBox();
      this.GroupBoxList = new System.Windows.Forms.GroupBox();
      this.LabelCurrentStatus = new System.Windows.Forms.Label();
      this.RadioButtonSet = new System.Windows.Forms.RadioButton();
      this.RadioButtonNotSet = new System.Windows.Forms.RadioButton();
      this.GroupBoxList.SuspendLayout();
      this.SuspendLayout();
      // 
      // VlanMain
      // 
      this.VlanMain.IntCos = 0;
      this.VlanMain.IntMaxVid = 4095;
      this.VlanMain.IntMinVid = 1;
      this.VlanMain.IntValue = 1;
      this.VlanMain.IntVid = 1;
      this.VlanMain.Location = new System.Drawing.Point(56, 70);
      this.VlanMain.Name = "VlanMain";
      this.VlanMain.Size = new System.Drawing.Size(120, 36);
      this.VlanMain.TabIndex = 2;
      this.VlanMain.ValueChanged += new System.EventHandler(this.VlanMain_ValueChanged);
      // 
      // LabelVlan
      // 
      this.LabelVlan.Location = new System.Drawing.Point(8, 70);
      this.LabelVlan.Name = "LabelVlan";
      this.LabelVlan.Size = new System.Drawing.Size(48, 40);
      this.LabelVlan.TabIndex = 0;
      this.LabelVlan.Text = "VLAN:";
      this.LabelVlan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // LabelHexTag
      // 
      this.LabelHexTag.Location = new System.Drawing.Point(8, 110);
      this.LabelHexTag.Name = "LabelHexTag";
      this.LabelHexTag.Size = new System.Drawing.Size(168, 24);
      this.LabelHexTag.TabIndex = 0;
      this.LabelHexTag.Text = "VLAN Tag: 0x0001";
      this.LabelHexTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // ListBoxMain
      // 
      this.ListBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ListBoxMain.Location = new System.Drawing.Point(3, 16);
      this.ListBoxMain.Name = "ListBoxMain";
      this.ListBoxMain.Size = new System.Drawing.Size(266, 290);
      this.ListBoxMain.TabIndex = 0;
      // 
      // GroupBoxList
      // 
      this.GroupBoxList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right;
      this.GroupBoxList.Controls.Add(this.ListBoxMain);
      this.GroupBoxList.Location = new System.Drawing.Point(208, 8);
      this.GroupBoxList.Name = "GroupBoxList";
      this.GroupBoxList.Size = new System.Drawing.Size(272, 312);
      this.GroupBoxList.TabIndex = 3;
      this.GroupBoxList.TabStop = false;
      this.GroupBoxList.Text = "Logical Links for VLAN Tag: 0x0001";
      this.GroupBoxList.Visible = false;
      // 
      // LabelCurrentStatus
      // 
      this.LabelCurrentStatus.AutoSize = true;
      this.LabelCurrentStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.LabelCurrentStatus.Location = new System.Drawing.Point(8, 8);
      this.LabelCurrentStatus.Name = "LabelCurrentStatus";
      this.LabelCurrentStatus.Size = new System.Drawing.Size(96, 13);
      this.LabelCurrentStatus.TabIndex = 0;
      this.LabelCurrentStatus.Text = "VLAN Status:";
      this.LabelCurrentStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // RadioButtonSet
      // 
      this.RadioButtonSet.AutoSize = true;
      this.RadioButtonSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.RadioButtonSet.Location = new System.Drawing.Point(16, 28);
      this.RadioButtonSet.Name = "RadioButtonSet";
      this.RadioButtonSet.Size = new System.Drawing.Size(93, 17);
      this.RadioButtonSet.TabIndex = 0;
      this.RadioButtonSet.Text = "VLAN Set";
      this.RadioButtonSet.CheckedChanged += new System.EventHandler(this.RadioButtonSet_CheckedChanged);
      // 
      // RadioButtonNotSet
      // 
      this.RadioButtonNotSet.AutoSize = true;
      this.RadioButtonNotSet.Checked = true;
      this.RadioButtonNotSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.RadioButtonNotSet.Location = new System.Drawing.Point(16, 47);
      this.RadioButtonNotSet.Name = "RadioButtonNotSet";
      this.RadioButtonNotSet.Size = new System.Drawing.Size(113, 17);
      this.RadioButtonNotSet.TabIndex = 1;
      this.RadioButtonNotSet.TabStop = true;
      this.RadioButtonNotSet.Text = "VLAN Not Set";
      // 
      // StandardVlanPanel
      // 
      this.Controls.Add(this.RadioButtonSet);
      this.Controls.Add(this.LabelCurrentStatus);
      this.Controls.Add(this.GroupBoxList);
      this.Controls.Add(this.LabelHexTag);
      this.Controls.Add(this.LabelVlan);
      this.Controls.Add(this.VlanMain);
      this.Controls.Add(this.RadioButtonNotSet);
      this.Name = "StandardVlanPanel";
      this.Size = new System.Drawing.Size(488, 326);
      this.GroupBoxList.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Relabels with the tag as four hex digits, so 100 becomes 0x0064, even during suspended
    /// refreshes, so the labels follow values set by RefreshControl.
    /// </summary>
    private void VlanMain_ValueChanged(object pSender, EventArgs e)
    {
      // Update the title of the hex tag.
      string lTitle = string.Format( "VLAN Tag: 0x{0:X4}", VlanMain.Value );
      LabelHexTag.Text = lTitle;
      // Update the group box text.
      GroupBoxList.Text = string.Format( "Logical Links for VLAN Tag: 0x{0:X4}", VlanMain.Value );
      // Don't generate event if we are supposed to suspend.
      if ( _suspendEvents )
      {
        return;
      }
      if ( _t != null )
      {
        // Update the value.
        if ( RadioButtonSet.Checked )
        {
          // The translated list is kept the same length as VlanTags, with 0 paired to the single
          // tag.
          _t.VlanTags = new List<ushort>( new ushort[] { VlanMain.Value } );
          _t.TranslatedVlanTags = new List<ushort>( new ushort[] { 0 } );
        }
        else
        {
          // Clearing in place empties the template's existing lists rather than replacing them.
          _t.VlanTags.Clear();
          _t.TranslatedVlanTags.Clear();
        }
      }
    }

    /// <summary>
    /// Enables the VLAN control only for Set, reuses the value handler to write or clear the tag,
    /// then RefreshControl re-syncs the radio buttons from the template with events suspended.
    /// </summary>
    private void RadioButtonSet_CheckedChanged(object pSender, EventArgs e)
    {
      // Don't want to generate event for this refresh.
      if ( _suspendEvents )
      {
        return;
      }
      VlanMain.Enabled = RadioButtonSet.Checked;
      // Fire off another event.
      VlanMain_ValueChanged( this, EventArgs.Empty );
      // Finally, refresh the control.
      RefreshControl();
    }
  }
}
