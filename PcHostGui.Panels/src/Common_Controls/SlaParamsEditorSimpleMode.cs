/*
 * A WinForms user control edits one SlaParamsSimpleView through mode radio buttons, paired Mbps
 * and Kbps spinners for minimum and maximum bandwidth, TDM rate and grant length, a force-report
 * flag, DBA weight and a polling level. Setting Value or calling Repopulate copies the model into
 * the widgets while the supressEvents counter is raised. Each widget handler returns early while
 * that counter is above zero. Otherwise it writes its widget back into value, and the handlers
 * whose change affects other widgets (mode, bandwidth, the polling editor) call Repopulate again.
 * SlaType picks the diagram image and whether the upstream-only panel shows, and
 * BandwidthMultiplier scales the bandwidth spinners and the calculated totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Panels.OLT_Panels;

namespace PcHostGui.Panels.Common_Controls {
  public class SlaParamsEditorSimpleMode : UserControl {

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public SlaParamsSimpleView Value {
      get {
        return this.value;
      }
      [SuppressMessage("Microsoft.Usage", "CA2244:DoNotDirectlyExposeMethodsForBindingSupport"),
      SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
      set {
        // Null is rejected because Repopulate and every handler dereference value.
        if (value == null) {
          throw new ArgumentNullException();
        }

        this.value = value;

        Repopulate();
      }
    }
    /// <summary>
    /// The model shared by every handler. It is set in the constructor and replaced through the
    /// Value setter, so it is never null.
    /// </summary>
    private SlaParamsSimpleView value;

    /// <summary>
    /// This is a counter rather than a flag so that nested suppress/restore pairs (Repopulate, the
    /// force-report mirrors) keep events blocked until the outermost one finishes.
    /// </summary>
    int supressEvents;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public LinkSlaTemplate.SlaType SlaType {
      get {
        return this.slaType;
      }
      set {
        this.slaType = value;
        // DBA weight, force report and polling only apply upstream, so their panel is hidden for
        // the other types.
        this.pnlDba.Visible = this.slaType == LinkSlaTemplate.SlaType.UpstreamLink;
        // The field and pnlDba visibility are assigned before this switch, so they are already
        // updated when an unsupported type reaches the throw.
        switch (value) {
          case LinkSlaTemplate.SlaType.UpstreamLink:
            this.picBoxDia.Image = Properties.Resources.UpLinkSLA;
            break;
          case LinkSlaTemplate.SlaType.UpstreamQueue:
            this.picBoxDia.Image = Properties.Resources.UpQueueSLA;
            break;
          case LinkSlaTemplate.SlaType.DownstreamQueue:
            this.picBoxDia.Image = Properties.Resources.DownQueueSLA;
            break;
          default:
            throw new NotSupportedException();
        }
      }
    }
    /// <summary>
    /// Repopulate never reads this, so the SLA type and the mode radio buttons are set
    /// independently of each other.
    /// </summary>
    private LinkSlaTemplate.SlaType slaType;

    [Browsable(false)]
    public int BandwidthMultiplier {
      get {
        return this.bandwidthMultiplier;
      }
      set {
        this.bandwidthMultiplier = value;
        this.spinMinBWMbps.Multiplier = this.bandwidthMultiplier;
        this.spinMinBWKbps.Multiplier = this.bandwidthMultiplier;
        this.spinMaxBWMbps.Multiplier = this.bandwidthMultiplier;
        this.spinMaxBWKbps.Multiplier = this.bandwidthMultiplier;
        // With multiplier 1 the labels show plain units. Other multipliers add a $total: field to
        // each spinner label.
        if (this.bandwidthMultiplier == 1) {
          this.spinMinBWMbps.UnitsLabel = " Mbps";
          this.spinMinBWKbps.UnitsLabel = " Kbps";
          this.spinMaxBWMbps.UnitsLabel = " Mbps";
          this.spinMaxBWKbps.UnitsLabel = " Kbps";
        } else {
          this.spinMinBWMbps.UnitsLabel = " = $total:, Mbps";
          this.spinMinBWKbps.UnitsLabel = " = $total:, Kbps";
          this.spinMaxBWMbps.UnitsLabel = " = $total:, Mbps";
          this.spinMaxBWKbps.UnitsLabel = " = $total:, Kbps";
        }
        // The totals are computed from value rather than from the spinners, so they pick up the
        // new multiplier right away.
        UpdateCalculatedBandwidths();
      }
    }
    /// <summary>
    /// Starts at 1, which matches the plain unit labels the designer gives the spinners.
    /// </summary>
    private int bandwidthMultiplier = 1;

    /// <summary>
    /// value must exist before InitializeComponent, because the designer's initial spinner values
    /// can raise ValueChanged handlers that write into it while supressEvents is still 0.
    /// </summary>
    public SlaParamsEditorSimpleMode() {
      value = new SlaParamsSimpleView(new SlaParams());
      InitializeComponent();
    }

    /// <summary>
    /// Rebuilds every widget from value under suppression, so writing a widget here never feeds
    /// back into value.
    /// </summary>
    public
    void Repopulate() {
      supressEvents++;
      // pnlNonTdm and pnlTdm are placed at the same location, so BringToFront decides which of the
      // two is visible.
      switch (value.Type) {
        case SlaParamsSimpleType.Tolerant:
          radioTolerant.Checked = true;
          pnlNonTdm.BringToFront();
          break;
        case SlaParamsSimpleType.Sensitive:
          radioSensitive.Checked = true;
          pnlNonTdm.BringToFront();
          break;
        case SlaParamsSimpleType.Tdm:
          radioTdm.Checked = true;
          pnlTdm.BringToFront();
          break;
        default:
          throw new NotSupportedException();
      }
      // The Mbps spinner shows the Kbps value divided by 1000 and truncated, so 1,500 Kbps appears
      // as 1 Mbps.
      SetMaxBwKbps(value.MaxBandwidth);
      SetMinBwKbps(value.MinBandwidth);
      UpdateCalculatedBandwidths();

      chkNonTdmForceReport.Checked = value.ForceReport;

      spinTdmRate.Value = value.TdmRate;
      spinTdmGrantLen.Value = value.TdmGrantLength;
      chkTdmForceReport.Checked = value.ForceReport;

      // Written even when pnlDba is hidden, so the spinner stays in step if SlaType later changes
      // to UpstreamLink.
      spinDbaWeight.Value = value.DbaWeight;
      
      // The list must be rebuilt before the selection is set, because rebuilding clears the
      // selection.
      UpdatePollingLevelCombo();
      // Clearing the combo removes the selection, so a PollingLevel outside the list leaves
      // nothing selected.
      if (value.PollingLevel < comboPollingInterval.Items.Count) {
        comboPollingInterval.SelectedIndex = value.PollingLevel;
      }
      supressEvents--;
    }

    private
    void SetMinBwKbps(uint pKbps) {
      this.spinMinBWKbps.Value = pKbps;
      // The division is done on the uint before it is assigned, so the Mbps spinner always gets a
      // whole number.
      this.spinMinBWMbps.Value = pKbps / 1000;
    }

    private
    void SetMaxBwKbps(uint pKbps) {
      this.spinMaxBWKbps.Value = pKbps;
      this.spinMaxBWMbps.Value = pKbps / 1000;
    }

    private
    void UpdateCalculatedBandwidths() {
      // Both labels scale by the multiplier. For example, min 2,000 and max 10,000 with multiplier
      // 4 give "Guaranteed Bandwidth: 8,000 Kbps" and "Best-Effort Bandwidth: 32,000 Kbps".
      this.lblGuaranteedBW.Text = String.Format("Guaranteed Bandwidth: {0:n0} Kbps", value.MinBandwidth * bandwidthMultiplier);
      // Each product is a uint times an int, which C# computes as a long. The maximum of 1,000,000
      // Kbps times the multiplier therefore does not wrap in the multiplication. Best-effort is
      // the span between the maximum and the minimum.
      this.lblBestEffortBW.Text = String.Format("Best-Effort Bandwidth: {0:n0} Kbps", (value.MaxBandwidth - value.MinBandwidth) * bandwidthMultiplier);

      // The TDM rate units label changes only when a TDM configuration is present; otherwise the
      // designer label stays.
      if (this.Value.Params.TdmConfig != null) {
        this.spinTdmRate.UnitsLabel = SlaParamsEditorAdvancedMode.GetTdmUnitsString(this.Value.Params.TdmConfig.Data.Value.SlaMessageUnit);
      }
    }

    private
    void UpdatePollingLevelCombo() {
      // With a polling configuration, each rate is shown times 65.5 (10 gives "655.00 us") and a
      // last entry opens the rate editor. Without one, eight fixed levels 0 to 7 are listed.
      this.comboPollingInterval.Items.Clear();
      // Clear runs before BeginUpdate. Only the additions are batched into one repaint.
      this.comboPollingInterval.BeginUpdate();
      if (this.Value.Params.PollingConfig != null) {
        // Each UInt16 rate becomes a double through the 65.5 factor and is printed with two
        // decimals.
        foreach (UInt16 pollingInterval in this.Value.Params.PollingConfig.Rates) {
          this.comboPollingInterval.Items.Add(String.Format("{0:f2} us", pollingInterval  * 65.5));
        }
        this.comboPollingInterval.Items.Add("Edit Polling Rates...");
      } else {
        this.comboPollingInterval.Items.AddRange(
          Enumerable.Range(0, 8).Select(i => "Level " + i).ToArray());
      }
      this.comboPollingInterval.EndUpdate();
    }

    private
    void radioTolerant_CheckedChanged(object sender, EventArgs e) {
      if (this.supressEvents > 0) {
        return;
      }

      // CheckedChanged also fires on the button being unchecked; only the newly checked button
      // updates the type.
      if (radioTolerant.Checked) {
        value.Type = SlaParamsSimpleType.Tolerant;
        Repopulate();
      }
    }

    private
    void radioSensitive_CheckedChanged(object sender, EventArgs e) {
      if (this.supressEvents > 0) {
        return;
      }

      // Switching to Sensitive keeps pnlNonTdm in front. Repopulate still reruns so the radio
      // group and the panels stay consistent.
      if (radioSensitive.Checked) {
        value.Type = SlaParamsSimpleType.Sensitive;
        Repopulate();
      }
    }

    private
    void radioTdm_CheckedChanged(object sender, EventArgs e) {
      if (this.supressEvents > 0) {
        return;
      }

      // Repopulate brings pnlTdm to the front once the type is Tdm.
      if (radioTdm.Checked) {
        value.Type = SlaParamsSimpleType.Tdm;
        Repopulate();
      }
    }

    private
    void spinMinBWMbps_ValueChanged(object sender, EventArgs e) {
      if (this.supressEvents > 0) {
        return;
      }
      // Mbps entry replaces the whole Kbps value (5 gives 5,000). Repopulate then resyncs the Kbps
      // spinner.
      value.MinBandwidth = (uint)this.spinMinBWMbps.Value * 1000;
      Repopulate();
    }

    private
    void spinMinBWKbps_ValueChanged(object sender, EventArgs e) {
      if (this.supressEvents > 0) {
        return;
      }
      // Repopulate then sets the Mbps spinner to the truncated value, for example 2,700 Kbps shows
      // 2 Mbps. Suppression stops the Mbps handler from overwriting the stored 2,700 with 2,000.
      value.MinBandwidth = (uint)this.spinMinBWKbps.Value;
      Repopulate();
    }

    private
    void spinMaxBWMbps_ValueChanged(object sender, EventArgs e) {
      if (this.supressEvents > 0) {
        return;
      }
      // The designer caps the Mbps spinner at 1,000, and 1,000 times 1,000 equals the 1,000,000
      // Kbps maximum, so the two spinners agree at the top of the range.
      value.MaxBandwidth = (uint)this.spinMaxBWMbps.Value * 1000;
      Repopulate();
    }

    private
    void spinMaxBWKbps_ValueChanged(object sender, EventArgs e) {
      if (this.supressEvents > 0) {
        return;
      }
      // The designer's Kbps minimum of 1,000 matches the Mbps minimum of 1, which keeps a maximum
      // below 1 Mbps out of the widgets.
      value.MaxBandwidth = (uint)this.spinMaxBWKbps.Value;
      Repopulate();
    }

    private
    void chkNonTdmForceReport_CheckedChanged(object sender, EventArgs e) {
      if (this.supressEvents > 0) {
        return;
      }
      value.ForceReport = chkNonTdmForceReport.Checked;
      // Both force-report boxes mirror one value. Suppression stops the other box's handler from
      // writing it back.
      this.supressEvents++;
      this.chkTdmForceReport.Checked = value.ForceReport;
      this.supressEvents--;
    }

    private
    void spinTdmRate_ValueChanged(object sender, EventArgs e) {
      if (this.supressEvents > 0) {
        return;
      }
      // No Repopulate is called, because nothing else on the control is derived from the TDM rate.
      value.TdmRate = (uint)this.spinTdmRate.Value;
    }

    private
    void spinTdmGrantLen_ValueChanged(object sender, EventArgs e) {
      if (this.supressEvents > 0) {
        return;
      }
      // As with the rate, only the model field changes. The spinner range is 0 to 131,072.
      value.TdmGrantLength = (uint)spinTdmGrantLen.Value;
    }

    private
    void chkTdmForceReport_CheckedChanged(object sender, EventArgs e) {
      if (this.supressEvents > 0) {
        return;
      }
      // Mirrors chkNonTdmForceReport_CheckedChanged in the other direction, so whichever box the
      // user clicks, both stay equal to value.ForceReport.
      value.ForceReport = chkTdmForceReport.Checked;
      this.supressEvents++;
      this.chkNonTdmForceReport.Checked = value.ForceReport;
      this.supressEvents--;
    }

    private void spinDbaWeight_ValueChanged(object sender, EventArgs e) {
      if (this.supressEvents > 0) {
        return;
      }
      // The designer limits the spinner to 1 through 256, which fits a ushort.
      value.DbaWeight = (ushort)spinDbaWeight.Value;
    }

    private
    void comboPollingInterval_SelectedIndexChanged(object sender, EventArgs e) {
      if (this.supressEvents > 0) {
        return;
      }

      // The last entry is the editor only when a polling configuration exists; with fixed levels,
      // every index is a level.
      if (this.Value.Params.PollingConfig != null && comboPollingInterval.SelectedIndex == comboPollingInterval.Items.Count -1) {
        // The panel is given the stored PollingConfig object itself. Apply and SetToLastKnownState
        // below are then called on that same object.
        OltPollingRatePanel pollingRatePanel = new OltPollingRatePanel(this.Value.Params.PollingConfig);
        pollingRatePanel.FinishConstruction();
        pollingRatePanel.RevertWidgets();
        Utilities.OKCancelDialog okCancelDialog = new Utilities.OKCancelDialog("Configure Polling Rates", pollingRatePanel);
        // OK applies the edited rates and Cancel restores the last known state. Either way,
        // Repopulate rebuilds the list and reselects the stored level, moving the selection off
        // the editor entry.
        if (okCancelDialog.ShowDialog(this.ParentForm) == DialogResult.OK) {
          this.Value.Params.PollingConfig.Apply();
        } else {
          this.Value.Params.PollingConfig.SetToLastKnownState();
        }
        Repopulate();
      } else {
        // The combo is only cleared inside Repopulate, under suppression, so a SelectedIndex of -1
        // caused by clearing never reaches this cast.
        value.PollingLevel = (byte)comboPollingInterval.SelectedIndex;
      }
    }

    protected override void Dispose(bool disposing) {
      // components is only disposed when it exists and when disposal comes from Dispose rather
      // than from a finalizer.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// Required designer variable.
    private System.ComponentModel.IContainer components = null;

    /**
     * Required method for Designer support - do not modify
     */
    private
    void InitializeComponent() {
      this.radioTolerant = new System.Windows.Forms.RadioButton();
      this.lblSlaMode = new System.Windows.Forms.Label();
      this.radioSensitive = new System.Windows.Forms.RadioButton();
      this.radioTdm = new System.Windows.Forms.RadioButton();
      System.Windows.Forms.Label lblMinBW;
      System.Windows.Forms.Label lblMaxBW;
      this.spinMinBWKbps = new SharedControls.SpinnerWithUnits();
      this.spinMinBWMbps = new SharedControls.SpinnerWithUnits();
      this.pnlNonTdm = new System.Windows.Forms.Panel();
      this.pnlDba = new System.Windows.Forms.Panel();
      this.comboPollingInterval = new System.Windows.Forms.ComboBox();
      System.Windows.Forms.Label lblPollingInterval;
      this.chkNonTdmForceReport = new System.Windows.Forms.CheckBox();
      this.spinDbaWeight = new SharedControls.SpinnerWithUnits();
      System.Windows.Forms.Label lblDbaWeight;
      this.lblBestEffortBW = new System.Windows.Forms.Label();
      this.lblGuaranteedBW = new System.Windows.Forms.Label();
      this.spinMaxBWKbps = new SharedControls.SpinnerWithUnits();
      this.spinMaxBWMbps = new SharedControls.SpinnerWithUnits();
      this.pnlTdm = new System.Windows.Forms.Panel();
      this.spinTdmGrantLen = new SharedControls.SpinnerWithUnits();
      this.spinTdmRate = new SharedControls.SpinnerWithUnits();
      System.Windows.Forms.Label lblTdmGrantLen;
      System.Windows.Forms.Label lblTdmRate;
      this.chkTdmForceReport = new System.Windows.Forms.CheckBox();
      this.picBoxDia = new System.Windows.Forms.PictureBox();
      lblMinBW = new System.Windows.Forms.Label();
      lblMaxBW = new System.Windows.Forms.Label();
      lblTdmGrantLen = new System.Windows.Forms.Label();
      lblTdmRate = new System.Windows.Forms.Label();
      lblDbaWeight = new System.Windows.Forms.Label();
      lblPollingInterval = new System.Windows.Forms.Label();
      this.pnlNonTdm.SuspendLayout();
      this.pnlDba.SuspendLayout();
      this.pnlTdm.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picBoxDia)).BeginInit();
      this.SuspendLayout();
      // 
      // lblMinBW
      // 
      lblMinBW.AutoSize = true;
      lblMinBW.Location = new System.Drawing.Point(-3, 0);
      lblMinBW.Name = "lblMinBW";
      lblMinBW.Size = new System.Drawing.Size(104, 13);
      lblMinBW.TabIndex = 0;
      lblMinBW.Text = "Minimum Bandwidth:";
      // 
      // lblMaxBW
      // 
      lblMaxBW.AutoSize = true;
      lblMaxBW.Location = new System.Drawing.Point(217, 0);
      lblMaxBW.Name = "lblMaxBW";
      lblMaxBW.Size = new System.Drawing.Size(107, 13);
      lblMaxBW.TabIndex = 0;
      lblMaxBW.Text = "Maximum Bandwidth:";
      // 
      // lblTdmGrantLen
      // 
      lblTdmGrantLen.AutoSize = true;
      lblTdmGrantLen.Location = new System.Drawing.Point(-3, 24);
      lblTdmGrantLen.Name = "lblTdmGrantLen";
      lblTdmGrantLen.Size = new System.Drawing.Size(99, 13);
      lblTdmGrantLen.TabIndex = 0;
      lblTdmGrantLen.Text = "TDM Grant Length:";
      lblTdmGrantLen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblTdmRate
      // 
      lblTdmRate.AutoSize = true;
      lblTdmRate.Location = new System.Drawing.Point(-3, 2);
      lblTdmRate.Name = "lblTdmRate";
      lblTdmRate.Size = new System.Drawing.Size(60, 13);
      lblTdmRate.TabIndex = 0;
      lblTdmRate.Text = "TDM Rate:";
      lblTdmRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblDbaWeight
      // 
      lblDbaWeight.AutoSize = true;
      lblDbaWeight.Location = new System.Drawing.Point(-3, 9);
      lblDbaWeight.Name = "lblDbaWeight";
      lblDbaWeight.Size = new System.Drawing.Size(69, 13);
      lblDbaWeight.TabIndex = 0;
      lblDbaWeight.Text = "DBA Weight:";
      // 
      // lblPollingInterval
      // 
      lblPollingInterval.AutoSize = true;
      lblPollingInterval.Location = new System.Drawing.Point(-3, 59);
      lblPollingInterval.Name = "lblPollingInterval";
      lblPollingInterval.Size = new System.Drawing.Size(79, 13);
      lblPollingInterval.TabIndex = 0;
      lblPollingInterval.Text = "Polling Interval:";
      // 
      // radioTolerant
      // 
      this.radioTolerant.AutoSize = true;
      this.radioTolerant.Checked = true;
      this.radioTolerant.Location = new System.Drawing.Point(63, 0);
      this.radioTolerant.Name = "radioTolerant";
      this.radioTolerant.Size = new System.Drawing.Size(64, 17);
      this.radioTolerant.TabIndex = 0;
      this.radioTolerant.TabStop = true;
      this.radioTolerant.Text = "Tolerant";
      this.radioTolerant.UseVisualStyleBackColor = true;
      this.radioTolerant.CheckedChanged += new System.EventHandler(this.radioTolerant_CheckedChanged);
      // 
      // lblSlaMode
      // 
      this.lblSlaMode.AutoSize = true;
      this.lblSlaMode.Location = new System.Drawing.Point(-3, 2);
      this.lblSlaMode.Name = "lblSlaMode";
      this.lblSlaMode.Size = new System.Drawing.Size(60, 13);
      this.lblSlaMode.TabIndex = 0;
      this.lblSlaMode.Text = "SLA Mode:";
      // 
      // radioSensitive
      // 
      this.radioSensitive.AutoSize = true;
      this.radioSensitive.Location = new System.Drawing.Point(133, 0);
      this.radioSensitive.Name = "radioSensitive";
      this.radioSensitive.Size = new System.Drawing.Size(68, 17);
      this.radioSensitive.TabIndex = 1;
      this.radioSensitive.Text = "Sensitive";
      this.radioSensitive.UseVisualStyleBackColor = true;
      this.radioSensitive.CheckedChanged += new System.EventHandler(this.radioSensitive_CheckedChanged);
      // 
      // radioTdm
      // 
      this.radioTdm.AutoSize = true;
      this.radioTdm.Location = new System.Drawing.Point(207, 0);
      this.radioTdm.Name = "radioTdm";
      this.radioTdm.Size = new System.Drawing.Size(49, 17);
      this.radioTdm.TabIndex = 2;
      this.radioTdm.Text = "TDM";
      this.radioTdm.UseVisualStyleBackColor = true;
      this.radioTdm.CheckedChanged += new System.EventHandler(this.radioTdm_CheckedChanged);
      // 
      // spinMinBWKbps
      // 
      this.spinMinBWKbps.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spinMinBWKbps.Location = new System.Drawing.Point(7, 38);
      this.spinMinBWKbps.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.spinMinBWKbps.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinMinBWKbps.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.spinMinBWKbps.Name = "spinMinBWKbps";
      this.spinMinBWKbps.Size = new System.Drawing.Size(210, 21);
      this.spinMinBWKbps.TabIndex = 2;
      this.spinMinBWKbps.ThousandsSeparator = true;
      this.spinMinBWKbps.UnitsLabel = " Kbps";
      this.spinMinBWKbps.UnitsLabelWidth = 110;
      this.spinMinBWKbps.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinMinBWKbps.ValueChanged += new System.EventHandler(this.spinMinBWKbps_ValueChanged);
      // 
      // spinMinBWMbps
      // 
      this.spinMinBWMbps.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spinMinBWMbps.Location = new System.Drawing.Point(7, 16);
      this.spinMinBWMbps.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.spinMinBWMbps.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinMinBWMbps.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.spinMinBWMbps.Name = "spinMinBWMbps";
      this.spinMinBWMbps.Size = new System.Drawing.Size(210, 21);
      this.spinMinBWMbps.TabIndex = 0;
      this.spinMinBWMbps.ThousandsSeparator = true;
      this.spinMinBWMbps.UnitsLabel = " Mbps";
      this.spinMinBWMbps.UnitsLabelWidth = 110;
      this.spinMinBWMbps.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinMinBWMbps.ValueChanged += new System.EventHandler(this.spinMinBWMbps_ValueChanged);
      // 
      // pnlNonTdm
      // 
      this.pnlNonTdm.Controls.Add(this.pnlDba);
      this.pnlNonTdm.Controls.Add(this.lblBestEffortBW);
      this.pnlNonTdm.Controls.Add(this.lblGuaranteedBW);
      this.pnlNonTdm.Controls.Add(this.spinMaxBWKbps);
      this.pnlNonTdm.Controls.Add(this.spinMaxBWMbps);
      this.pnlNonTdm.Controls.Add(this.spinMinBWKbps);
      this.pnlNonTdm.Controls.Add(this.spinMinBWMbps);
      this.pnlNonTdm.Controls.Add(lblMaxBW);
      this.pnlNonTdm.Controls.Add(lblMinBW);
      this.pnlNonTdm.Location = new System.Drawing.Point(0, 23);
      this.pnlNonTdm.Name = "pnlNonTdm";
      this.pnlNonTdm.Size = new System.Drawing.Size(445, 163);
      this.pnlNonTdm.TabIndex = 3;
      // 
      // pnlDba
      // 
      this.pnlDba.Controls.Add(this.comboPollingInterval);
      this.pnlDba.Controls.Add(lblPollingInterval);
      this.pnlDba.Controls.Add(this.chkNonTdmForceReport);
      this.pnlDba.Controls.Add(this.spinDbaWeight);
      this.pnlDba.Controls.Add(lblDbaWeight);
      this.pnlDba.Location = new System.Drawing.Point(0, 78);
      this.pnlDba.Name = "pnlDba";
      this.pnlDba.Size = new System.Drawing.Size(434, 85);
      this.pnlDba.TabIndex = 4;
      this.pnlDba.Visible = false;
      // 
      // comboPollingInterval
      // 
      this.comboPollingInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboPollingInterval.FormattingEnabled = true;
      this.comboPollingInterval.Location = new System.Drawing.Point(82, 56);
      this.comboPollingInterval.Name = "comboPollingInterval";
      this.comboPollingInterval.Size = new System.Drawing.Size(119, 21);
      this.comboPollingInterval.TabIndex = 2;
      this.comboPollingInterval.SelectedIndexChanged += new System.EventHandler(this.comboPollingInterval_SelectedIndexChanged);
      // 
      // chkNonTdmForceReport
      // 
      this.chkNonTdmForceReport.AutoSize = true;
      this.chkNonTdmForceReport.Location = new System.Drawing.Point(0, 33);
      this.chkNonTdmForceReport.Name = "chkNonTdmForceReport";
      this.chkNonTdmForceReport.Size = new System.Drawing.Size(363, 17);
      this.chkNonTdmForceReport.TabIndex = 1;
      this.chkNonTdmForceReport.Text = "Force Report (Each Grant from the OLT Forces a Report from the ONU)";
      this.chkNonTdmForceReport.UseVisualStyleBackColor = true;
      this.chkNonTdmForceReport.CheckedChanged += new System.EventHandler(this.chkNonTdmForceReport_CheckedChanged);
      // 
      // spinDbaWeight
      // 
      this.spinDbaWeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spinDbaWeight.Location = new System.Drawing.Point(82, 6);
      this.spinDbaWeight.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
      this.spinDbaWeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spinDbaWeight.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.spinDbaWeight.Name = "spinDbaWeight";
      this.spinDbaWeight.Size = new System.Drawing.Size(150, 21);
      this.spinDbaWeight.TabIndex = 0;
      this.spinDbaWeight.ThousandsSeparator = true;
      this.spinDbaWeight.UnitsLabel = "Kbytes";
      this.spinDbaWeight.UnitsLabelWidth = 50;
      this.spinDbaWeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spinDbaWeight.ValueChanged += new System.EventHandler(this.spinDbaWeight_ValueChanged);
      // 
      // lblBestEffortBW
      // 
      this.lblBestEffortBW.AutoSize = true;
      this.lblBestEffortBW.Location = new System.Drawing.Point(217, 62);
      this.lblBestEffortBW.Name = "lblBestEffortBW";
      this.lblBestEffortBW.Size = new System.Drawing.Size(148, 13);
      this.lblBestEffortBW.TabIndex = 0;
      this.lblBestEffortBW.Text = "Best-Effort Bandwidth: 0 Kbps";
      // 
      // lblGuaranteedBW
      // 
      this.lblGuaranteedBW.AutoSize = true;
      this.lblGuaranteedBW.Location = new System.Drawing.Point(-3, 62);
      this.lblGuaranteedBW.Name = "lblGuaranteedBW";
      this.lblGuaranteedBW.Size = new System.Drawing.Size(155, 13);
      this.lblGuaranteedBW.TabIndex = 0;
      this.lblGuaranteedBW.Text = "Guaranteed Bandwidth: 0 Kbps";
      // 
      // spinMaxBWKbps
      // 
      this.spinMaxBWKbps.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spinMaxBWKbps.Location = new System.Drawing.Point(227, 38);
      this.spinMaxBWKbps.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.spinMaxBWKbps.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.spinMaxBWKbps.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.spinMaxBWKbps.Name = "spinMaxBWKbps";
      this.spinMaxBWKbps.Size = new System.Drawing.Size(210, 21);
      this.spinMaxBWKbps.TabIndex = 3;
      this.spinMaxBWKbps.ThousandsSeparator = true;
      this.spinMaxBWKbps.UnitsLabel = " Kbps";
      this.spinMaxBWKbps.UnitsLabelWidth = 110;
      this.spinMaxBWKbps.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.spinMaxBWKbps.ValueChanged += new System.EventHandler(this.spinMaxBWKbps_ValueChanged);
      // 
      // spinMaxBWMbps
      // 
      this.spinMaxBWMbps.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spinMaxBWMbps.Location = new System.Drawing.Point(227, 16);
      this.spinMaxBWMbps.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.spinMaxBWMbps.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spinMaxBWMbps.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.spinMaxBWMbps.Name = "spinMaxBWMbps";
      this.spinMaxBWMbps.Size = new System.Drawing.Size(210, 21);
      this.spinMaxBWMbps.TabIndex = 8;
      this.spinMaxBWMbps.ThousandsSeparator = true;
      this.spinMaxBWMbps.UnitsLabel = " Mbps";
      this.spinMaxBWMbps.UnitsLabelWidth = 110;
      this.spinMaxBWMbps.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spinMaxBWMbps.ValueChanged += new System.EventHandler(this.spinMaxBWMbps_ValueChanged);
      // 
      // pnlTdm
      // 
      this.pnlTdm.Controls.Add(this.spinTdmGrantLen);
      this.pnlTdm.Controls.Add(this.spinTdmRate);
      this.pnlTdm.Controls.Add(lblTdmGrantLen);
      this.pnlTdm.Controls.Add(lblTdmRate);
      this.pnlTdm.Controls.Add(this.chkTdmForceReport);
      this.pnlTdm.Location = new System.Drawing.Point(0, 23);
      this.pnlTdm.Name = "pnlTdm";
      this.pnlTdm.Size = new System.Drawing.Size(434, 163);
      this.pnlTdm.TabIndex = 3;
      // 
      // spinTdmGrantLen
      // 
      this.spinTdmGrantLen.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spinTdmGrantLen.Location = new System.Drawing.Point(102, 22);
      this.spinTdmGrantLen.Maximum = new decimal(new int[] {
            131072,
            0,
            0,
            0});
      this.spinTdmGrantLen.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinTdmGrantLen.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.spinTdmGrantLen.Name = "spinTdmGrantLen";
      this.spinTdmGrantLen.Size = new System.Drawing.Size(118, 21);
      this.spinTdmGrantLen.TabIndex = 1;
      this.spinTdmGrantLen.ThousandsSeparator = true;
      this.spinTdmGrantLen.UnitsLabel = "bytes";
      this.spinTdmGrantLen.UnitsLabelWidth = 40;
      this.spinTdmGrantLen.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinTdmGrantLen.ValueChanged += new System.EventHandler(this.spinTdmGrantLen_ValueChanged);
      // 
      // spinTdmRate
      // 
      this.spinTdmRate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spinTdmRate.Location = new System.Drawing.Point(102, 0);
      this.spinTdmRate.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
      this.spinTdmRate.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinTdmRate.Multiplier = new decimal(new int[] {
            25,
            0,
            0,
            131072});
      this.spinTdmRate.Name = "spinTdmRate";
      this.spinTdmRate.Size = new System.Drawing.Size(198, 21);
      this.spinTdmRate.TabIndex = 0;
      this.spinTdmRate.ThousandsSeparator = true;
      this.spinTdmRate.UnitsLabel = "x250us = $total:2ms";
      this.spinTdmRate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinTdmRate.ValueChanged += new System.EventHandler(this.spinTdmRate_ValueChanged);
      // 
      // chkTdmForceReport
      // 
      this.chkTdmForceReport.AutoSize = true;
      this.chkTdmForceReport.Location = new System.Drawing.Point(0, 51);
      this.chkTdmForceReport.Name = "chkTdmForceReport";
      this.chkTdmForceReport.Size = new System.Drawing.Size(363, 17);
      this.chkTdmForceReport.TabIndex = 2;
      this.chkTdmForceReport.Text = "Force Report (Each Grant from the OLT Forces a Report from the ONU)";
      this.chkTdmForceReport.UseVisualStyleBackColor = true;
      this.chkTdmForceReport.CheckedChanged += new System.EventHandler(this.chkTdmForceReport_CheckedChanged);
      // 
      // picBoxDia
      // 
      this.picBoxDia.Location = new System.Drawing.Point(0, 205);
      this.picBoxDia.Name = "picBoxDia";
      this.picBoxDia.Size = new System.Drawing.Size(480, 65);
      this.picBoxDia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.picBoxDia.TabIndex = 4;
      this.picBoxDia.TabStop = false;
      // 
      // SlaParamsEditorSimpleMode
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.picBoxDia);
      this.Controls.Add(this.radioTdm);
      this.Controls.Add(this.radioSensitive);
      this.Controls.Add(this.radioTolerant);
      this.Controls.Add(this.lblSlaMode);
      this.Controls.Add(this.pnlNonTdm);
      this.Controls.Add(this.pnlTdm);
      this.Name = "SlaParamsEditorSimpleMode";
      this.Padding = new System.Windows.Forms.Padding(4);
      this.Size = new System.Drawing.Size(482, 284);
      this.pnlNonTdm.ResumeLayout(false);
      this.pnlNonTdm.PerformLayout();
      this.pnlDba.ResumeLayout(false);
      this.pnlDba.PerformLayout();
      this.pnlTdm.ResumeLayout(false);
      this.pnlTdm.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picBoxDia)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private RadioButton radioTolerant;
    private Label lblSlaMode;
    private RadioButton radioSensitive;
    private RadioButton radioTdm;
    /// <summary>
    /// The designer range is 0 to 1,000,000 Kbps, so a minimum of zero is allowed.
    /// </summary>
    private SharedControls.SpinnerWithUnits spinMinBWKbps;
    private SharedControls.SpinnerWithUnits spinMinBWMbps;
    /// <summary>
    /// Holds the bandwidth widgets, the calculated totals and pnlDba. It shares its location with
    /// pnlTdm.
    /// </summary>
    private Panel pnlNonTdm;
    private SharedControls.SpinnerWithUnits spinMaxBWKbps;
    private SharedControls.SpinnerWithUnits spinMaxBWMbps;
    /// <summary>
    /// Shown in place of pnlNonTdm for the Tdm mode. It holds its own force-report box that mirrors
    /// the other one.
    /// </summary>
    private Panel pnlTdm;
    private CheckBox chkTdmForceReport;
    private SharedControls.SpinnerWithUnits spinTdmGrantLen;
    private SharedControls.SpinnerWithUnits spinTdmRate;
    private Label lblBestEffortBW;
    private Label lblGuaranteedBW;
    /// <summary>
    /// Nested inside pnlNonTdm and hidden by the designer. The SlaType setter shows it only for
    /// UpstreamLink.
    /// </summary>
    private Panel pnlDba;
    private CheckBox chkNonTdmForceReport;
    private SharedControls.SpinnerWithUnits spinDbaWeight;
    /// <summary>
    /// DropDownList style means the user can only pick an existing entry. SelectedIndex therefore
    /// always maps to a level or to the editor entry.
    /// </summary>
    private ComboBox comboPollingInterval;
    private PictureBox picBoxDia;

    #endregion
  }
}
