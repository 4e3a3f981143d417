/*
 * Shows and edits the IGMP/MLD multicast settings of a domain template, in a WinForms panel with
 * an enable toggle and four tabs. FinishConstruction builds the controls. RevertWidgets copies the
 * template into the widgets on the UI thread. Each change handler writes one widget's value
 * straight back into template.Params. The suspendEvents flag keeps a revert from echoing values
 * back through those handlers. DoApply hands off to the base class and then reverts, so the
 * widgets reload from the template.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.Domain_Templates;

namespace PcHostGui.Panels.Domain_Panels
{
    public class DomainIgmpPanel : TemplatedControl
    {
        /// <summary>
        /// The single source of truth for every widget: reverts read from it and change handlers
        /// write into its Params immediately, so there is no separate pending copy.
        /// </summary>
        private DomainIgmpTemplate template;
        /// <summary>
        /// Set true for the whole of RevertWidgetsGui, so that the ValueChanged/CheckedChanged
        /// events fired by programmatic assignment do not write the same values back into the
        /// template.
        /// </summary>
        private bool suspendEvents;

        #region Component Designer

        private System.ComponentModel.IContainer components = null;
        private TabControl tabsMain;
        private TabPage tabPorts;
        /// <summary>
        /// Each port checkbox stands for one bit of a port bitmap: index 0 is bit 0x01 and index 1
        /// is bit 0x02.
        /// </summary>
        private CheckBox chkNni1;
        private CheckBox chkNni0;
        private CheckBox chkEpon1;
        private CheckBox chkEpon0;
        private TabPage tabSla;
        private Label lblDefaultPerChannelBwHint;
        /// <summary>
        /// The bandwidth spinners are in Kbps with a range of 0 to 2,000,000, which fits the uint
        /// fields they are cast into.
        /// </summary>
        private SharedControls.SpinnerWithUnits spinMaxBW;
        private SharedControls.SpinnerWithUnits spinMinBW;
        private SharedControls.SpinnerWithUnits spinDefaultPerChannelBw;
        private TabPage tabParams;
        private ComboBox comboMldMode;
        private ComboBox comboIgmpMode;
        private Utilities.CompactIPv6Control ipV6Editor;
        private CheckBox chkEnableIpChecksumValidation;
        private CheckBox chkEnableIgmpChecksumValidation;
        private Utilities.CompactIpV4Control ipV4Editor;
        /// <summary>
        /// The interval and timeout spinners hold raw counts in the unit shown on their label, with
        /// no conversion. For example, the query interval default of 12500 in 10ms units is 125 s.
        /// </summary>
        private SharedControls.SpinnerWithUnits spinRetransmitInterval;
        private SharedControls.SpinnerWithUnits spinRetransmitCount;
        private SharedControls.SpinnerWithUnits spinLastQueryMaxRespTime;
        private SharedControls.SpinnerWithUnits spinLastQueryInterval;
        private SharedControls.SpinnerWithUnits spinLastQueryCount;
        private SharedControls.SpinnerWithUnits spinMinIgmpGroups;
        private SharedControls.SpinnerWithUnits spinStartupQueryInterval;
        private SharedControls.SpinnerWithUnits spinStartupQueryCount;
        private SharedControls.SpinnerWithUnits spinQueryMaxRespTimeout;
        private SharedControls.SpinnerWithUnits spinQueryRespTimeout;
        private SharedControls.SpinnerWithUnits spinQueryInterval;
        private SharedControls.SpinnerWithUnits spinRobustnessCount;
        private SharedControls.SpinnerWithUnits spinMaxIgmpGroups;
        private Label lblRetransmitInterval;
        private Label lblRetransmitCount;
        private Label lblLastQueryMaxRespTime;
        private Label lblLastQueryInterval;
        private Label lblLastQueryCount;
        private Label lblStartupQueryInterval;
        private Label lblStartupQueryCount;
        private Label lblQueryMaxRespTimeout;
        private Label lblQueryRespTimeout;
        private Label lblQueryInterval;
        private Label lblRobustnessCount;
        private Label lblMaxIgmpGroups;
        private TabPage tabBWInUse;
        /// <summary>
        /// Read-only view of bandwidth in use per port, rebuilt from scratch on every revert.
        /// </summary>
        private ListView lstBWInUse;
        private ColumnHeader colBWInUsePort;
        private ColumnHeader colBWInUseBW;
        /// <summary>
        /// The status label and toggle link stay visible in both states; only tabsMain is hidden
        /// while multicast is disabled.
        /// </summary>
        private Label lblEnabled;
        private LinkLabel lnkEnableDisable;

        #endregion

        /// <summary>
        /// Only stores the template; the child controls do not exist until FinishConstruction runs.
        /// </summary>
        public DomainIgmpPanel(DomainIgmpTemplate template)
        {
            this.template = template;
        }

        /// <summary>
        /// Must run before any revert, because every widget field is null until InitializeComponent
        /// creates it.
        /// </summary>
        public override void FinishConstruction()
        {
            InitializeComponent();
            // The second port checkbox is hidden only when the device reports exactly one port of
            // that kind; it is still bound to bit 0x02 and still reflects that bit on revert.
            if (this.template.Domain.Olt.Info.NumEponPorts == 1)
            {
                this.chkEpon1.Visible = false;
            }
            if (this.template.Domain.Olt.Info.NumNniPorts == 1)
            {
                this.chkNni1.Visible = false;
            }
        }

        /// <summary>
        /// Both are unconditionally true, so apply and revert are offered regardless of what the
        /// widgets hold.
        /// </summary>
        public override bool CanApply { get { return  true; } }
        public override bool CanRevert { get { return  true; } }

        public override DeviceTemplate Template { 
            get{ return template;}
            // The `as` cast stores null for any template that is not a DomainIgmpTemplate, which
            // RevertWidgets then treats as nothing to show.
            set{ template = value as DomainIgmpTemplate; }
        }

        public override void RevertWidgets()
        {
            if (this.template == null)
            {
                return;
            }
            // Invoke marshals the refresh onto the control's UI thread and blocks until it
            // finishes, so callers on other threads see the widgets updated on return.
            Invoke(new MethodInvoker(this.RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            this.suspendEvents = true;
            this.lblEnabled.Text = this.template.Enabled ? "IP Multicast Enabled" : "IP Multicast Disabled";
            this.lnkEnableDisable.Text = this.template.Enabled ? "(Disable IP Multicast)" : "(Enable IP Multicast)";
            // Hiding the tabs leaves their widgets loaded with the current values, so re-enabling
            // shows them without another read.
            this.tabsMain.Visible = this.template.Enabled;

            // Decodes the bitmaps by masking single bits. For example, an EponPortBitmap of 0x03
            // checks both EPON boxes, and 0x02 checks only EPON-1.
            this.chkEpon0.Checked = (this.template.Params.EponPortBitmap & 0x01) != 0;
            this.chkEpon1.Checked = (this.template.Params.EponPortBitmap & 0x02) != 0;
            this.chkNni0.Checked = (this.template.Params.NniPortBitmap & 0x01) != 0;
            this.chkNni1.Checked = (this.template.Params.NniPortBitmap & 0x02) != 0;

            // Assigning Value fires ValueChanged, and for spinDefaultPerChannelBw that still
            // updates its hint label despite the suspend flag.
            this.spinMinBW.Value = this.template.Params.MinBW;
            this.spinMaxBW.Value = this.template.Params.MaxBW;
            this.spinDefaultPerChannelBw.Value = this.template.Params.DefaultPerChannelBW;

            this.spinMaxIgmpGroups.Value = this.template.Params.MaxGroups;
            this.spinMinIgmpGroups.Value = this.template.Params.MinReservedGroups;
            this.spinRobustnessCount.Value = this.template.Params.RobustnessCount;
            this.spinQueryInterval.Value = this.template.Params.GeneralQueryInterval;
            this.spinQueryRespTimeout.Value = this.template.Params.GeneralQueryRespTimeout;
            this.spinQueryMaxRespTimeout.Value = this.template.Params.GeneralQueryRespWindow;
            this.spinStartupQueryCount.Value = this.template.Params.StartupQueryCount;
            this.spinStartupQueryInterval.Value = this.template.Params.StartupQueryInterval;
            this.spinLastQueryCount.Value = this.template.Params.LastMemberQueryCount;
            this.spinLastQueryInterval.Value = this.template.Params.LastMemberQueryInterval;
            this.spinLastQueryMaxRespTime.Value = this.template.Params.LastMemberQueryRespWindow;
            this.spinRetransmitCount.Value = this.template.Params.RetransmitCount;
            this.spinRetransmitInterval.Value = this.template.Params.RetransmitInterval;

            this.chkEnableIgmpChecksumValidation.Checked = this.template.Params.ValidateFrameChecksum;
            this.chkEnableIpChecksumValidation.Checked = this.template.Params.ValidateIPHdrChecksum;
            // Relies on the enum's numeric values lining up with the combo item order (Disabled,
            // then the version modes), since the index is used directly.
            this.comboIgmpMode.SelectedIndex = (int) this.template.Params.IgmpOperationMode;
            this.comboMldMode.SelectedIndex = (int) this.template.Params.MldOperationMode;
            this.ipV4Editor.Value = this.template.Params.IPv4SourceAddress; 
            this.ipV6Editor.Value = this.template.Params.IPv6SourceAddress; 
            
            // Rows are NNI ports first, then EPON ports, numbered by list index. For example, NNI
            // [500] and EPON [0, 1200] give NNI-0 500 Kbps, EPON-0 0 Kbps and EPON-1 1200 Kbps.
            this.lstBWInUse.Items.Clear();
            for(int i = 0; i < this.template.NniBandwidthInUse.Count; i++)
            {
                this.lstBWInUse.Items.Add(new ListViewItem(new string[] { string.Format("NNI-{0}",i), this.template.NniBandwidthInUse[i] + " Kbps" } ));
            }
            for (int i = 0; i < this.template.EponBandwidthInUse.Count; i++)
            {
                this.lstBWInUse.Items.Add(new ListViewItem(new string[] { string.Format("EPON-{0}", i), this.template.EponBandwidthInUse[i] + " Kbps" }));
            }
            // Cleared only after every widget is assigned, so user edits are written through again
            // from here on.
            this.suspendEvents = false;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            // Refreshes the widgets when the panel comes into view, leaving them alone if the base
            // class sees nothing dirty.
            RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();
            // Reloads the widgets after the base apply so they show the template's state after
            // applying.
            DoRevert();
        }

        /// <summary>
        /// Flips Enabled in the template at once and then reloads every widget. Widget edits were
        /// already written into Params, so no pending input is lost. This runs on the UI thread
        /// because it is an event handler, so the direct call needs no Invoke.
        /// </summary>
        private void lnkEnableDisable_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.template.Enabled = !this.template.Enabled;
            this.RevertWidgetsGui();
        }

        /// <summary>
        /// Sets or clears only bit 0x01, leaving the other bits untouched. With a bitmap of 0x03,
        /// unchecking gives 0x03 &amp; ~0x01 = 0x02.
        /// </summary>
        private void chkEpon0_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            if (this.chkEpon0.Checked)
            {
                this.template.Params.EponPortBitmap |= 0x01;
            }
            else
            {
                // The uint cast is needed because ~0x01 on an int is negative and would not
                // combine with the uint bitmap.
                this.template.Params.EponPortBitmap &= ~(uint)0x01;
            }
        }

        /// <summary>
        /// Same as EPON-0 but for bit 0x02. For example, unchecking with a bitmap of 0x03 leaves
        /// 0x01.
        /// </summary>
        private void chkEpon1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            if (this.chkEpon1.Checked)
            {
                this.template.Params.EponPortBitmap |= 0x02;
            }
            else
            {
                this.template.Params.EponPortBitmap &= ~(uint)0x02;
            }
        }

        /// <summary>
        /// NNI bitmap counterpart of the EPON handlers, for bit 0x01.
        /// </summary>
        private void chkNni0_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            if (this.chkNni0.Checked)
            {
                this.template.Params.NniPortBitmap |= 0x01;
            }
            else
            {
                this.template.Params.NniPortBitmap &= ~(uint)0x01;
            }
        }

        /// <summary>
        /// NNI bitmap counterpart for bit 0x02.
        /// </summary>
        private void chkNni1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            if (this.chkNni1.Checked)
            {
                this.template.Params.NniPortBitmap |= 0x02;
            }
            else
            {
                this.template.Params.NniPortBitmap &= ~(uint)0x02;
            }
        }

        /// <summary>
        /// The decimal-to-uint cast cannot overflow, because the spinner's range is 0 to 2,000,000.
        /// </summary>
        private void spinMinBW_ValueChanged(object sender, EventArgs e)
        {
            if(this.suspendEvents)
            {
                return;
            }
            this.template.Params.MinBW = (uint) this.spinMinBW.Value;
        }

        private void spinMaxBW_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.MaxBW = (uint) this.spinMaxBW.Value;
        }

        /// <summary>
        /// The hint shows exactly when the value is 0. It is updated before the suspend check, so
        /// it stays correct during a revert too.
        /// </summary>
        private void spinDefaultPerChannelBw_ValueChanged(object sender, EventArgs e)
        {
            this.lblDefaultPerChannelBwHint.Visible = this.spinDefaultPerChannelBw.Value == 0;
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.DefaultPerChannelBW = (uint) this.spinDefaultPerChannelBw.Value;
        }

        /// <summary>
        /// The group-count spinners top out at 4096 and the timing spinners at 65535, so each
        /// ushort cast keeps the full value.
        /// </summary>
        private void spinMaxIgmpGroups_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.MaxGroups = (ushort) this.spinMaxIgmpGroups.Value;
        }

        private void spinMinIgmpGroups_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.MinReservedGroups = (ushort) this.spinMinIgmpGroups.Value;
        }

        /// <summary>
        /// The spinner's minimum of 1 keeps a robustness count of zero out of the template.
        /// </summary>
        private void spinRobustnessCount_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.RobustnessCount = (ushort) this.spinRobustnessCount.Value;
        }

        private void spinQueryInterval_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.GeneralQueryInterval = (ushort) this.spinQueryInterval.Value;
        }

        private void spinQueryRespTimeout_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.GeneralQueryRespTimeout = (ushort) this.spinQueryRespTimeout.Value;
        }

        private void spinQueryMaxRespTimeout_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.GeneralQueryRespWindow = (ushort) this.spinQueryMaxRespTimeout.Value;
        }

        private void spinStartupQueryCount_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.StartupQueryCount = (ushort) this.spinStartupQueryCount.Value;
        }

        private void spinStartupQueryInterval_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.StartupQueryInterval = (ushort) this.spinStartupQueryInterval.Value;
        }

        private void spinLastQueryCount_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.LastMemberQueryCount = (ushort) this.spinLastQueryCount.Value;
        }

        private void spinLastQueryInterval_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.LastMemberQueryInterval = (ushort) this.spinLastQueryInterval.Value;
        }

        private void spinLastQueryMaxRespTime_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.LastMemberQueryRespWindow = (ushort) this.spinLastQueryMaxRespTime.Value;
        }

        private void spinRetransmitCount_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.RetransmitCount = (ushort) this.spinRetransmitCount.Value;
        }

        private void spinRetransmitInterval_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.RetransmitInterval = (ushort) this.spinRetransmitInterval.Value;
        }

        private void chkEnableIgmpChecksumValidation_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.ValidateFrameChecksum = this.chkEnableIgmpChecksumValidation.Checked;
        }

        private void chkEnableIpChecksumValidation_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.ValidateIPHdrChecksum = this.chkEnableIpChecksumValidation.Checked;
        }

        /// <summary>
        /// Writes the combo index straight into the enum, which is the reverse of the mapping used
        /// in RevertWidgetsGui.
        /// </summary>
        private void comboIgmpMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.IgmpOperationMode = (DomainIgmpTemplate.IgmpMode)this.comboIgmpMode.SelectedIndex;
        }

        private void comboMldMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.MldOperationMode = (DomainIgmpTemplate.MldMode)this.comboMldMode.SelectedIndex;
        }

        /// <summary>
        /// Copies the editor's current value object into Params without suspending on partial
        /// input; each ValueChanged from the editor is written through.
        /// </summary>
        private void ipV4Editor_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.IPv4SourceAddress = this.ipV4Editor.Value;
        }

        private void ipV6Editor_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.template.Params.IPv6SourceAddress = this.ipV6Editor.Value;
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose() rather than a finalizer,
        /// and only if it was created.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds all controls. It fixes each spinner's range, unit label and initial value, and
        /// the fixed order of the combo items that the enum casts depend on. It also subscribes the
        /// change handlers, so any assignment after this point reaches them. tabsMain starts hidden
        /// until the first revert reads Enabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label lblDnPorts;
            System.Windows.Forms.Label lblUpPorts;
            System.Windows.Forms.Label lblMaxBW;
            System.Windows.Forms.Label lblMinBW;
            System.Windows.Forms.Label lblDefaultPerChannelBw;
            System.Windows.Forms.Label lblIPv6Addr;
            System.Windows.Forms.Label lblIPv4Addr;
            System.Windows.Forms.Label lblMinIgmpGroups;
            System.Windows.Forms.Label lblBWInUse;
            Utilities.IpAddress ipAddress1 = new Utilities.IpAddress();
            this.tabsMain = new System.Windows.Forms.TabControl();
            this.tabPorts = new System.Windows.Forms.TabPage();
            this.chkNni1 = new System.Windows.Forms.CheckBox();
            this.chkNni0 = new System.Windows.Forms.CheckBox();
            this.chkEpon1 = new System.Windows.Forms.CheckBox();
            this.chkEpon0 = new System.Windows.Forms.CheckBox();
            this.tabSla = new System.Windows.Forms.TabPage();
            this.lblDefaultPerChannelBwHint = new System.Windows.Forms.Label();
            this.spinMaxBW = new SharedControls.SpinnerWithUnits();
            this.spinMinBW = new SharedControls.SpinnerWithUnits();
            this.spinDefaultPerChannelBw = new SharedControls.SpinnerWithUnits();
            this.tabParams = new System.Windows.Forms.TabPage();
            this.comboMldMode = new System.Windows.Forms.ComboBox();
            this.comboIgmpMode = new System.Windows.Forms.ComboBox();
            this.ipV6Editor = new Utilities.CompactIPv6Control();
            this.chkEnableIpChecksumValidation = new System.Windows.Forms.CheckBox();
            this.chkEnableIgmpChecksumValidation = new System.Windows.Forms.CheckBox();
            this.ipV4Editor = new Utilities.CompactIpV4Control();
            this.spinRetransmitInterval = new SharedControls.SpinnerWithUnits();
            this.spinRetransmitCount = new SharedControls.SpinnerWithUnits();
            this.spinLastQueryMaxRespTime = new SharedControls.SpinnerWithUnits();
            this.spinLastQueryInterval = new SharedControls.SpinnerWithUnits();
            this.spinLastQueryCount = new SharedControls.SpinnerWithUnits();
            this.spinMinIgmpGroups = new SharedControls.SpinnerWithUnits();
            this.spinStartupQueryInterval = new SharedControls.SpinnerWithUnits();
            this.spinStartupQueryCount = new SharedControls.SpinnerWithUnits();
            this.spinQueryMaxRespTimeout = new SharedControls.SpinnerWithUnits();
            this.spinQueryRespTimeout = new SharedControls.SpinnerWithUnits();
            this.spinQueryInterval = new SharedControls.SpinnerWithUnits();
            this.spinRobustnessCount = new SharedControls.SpinnerWithUnits();
            this.spinMaxIgmpGroups = new SharedControls.SpinnerWithUnits();
            this.lblRetransmitInterval = new System.Windows.Forms.Label();
            this.lblRetransmitCount = new System.Windows.Forms.Label();
            this.lblLastQueryMaxRespTime = new System.Windows.Forms.Label();
            this.lblLastQueryInterval = new System.Windows.Forms.Label();
            this.lblLastQueryCount = new System.Windows.Forms.Label();
            this.lblStartupQueryInterval = new System.Windows.Forms.Label();
            this.lblStartupQueryCount = new System.Windows.Forms.Label();
            this.lblQueryMaxRespTimeout = new System.Windows.Forms.Label();
            this.lblQueryRespTimeout = new System.Windows.Forms.Label();
            this.lblQueryInterval = new System.Windows.Forms.Label();
            this.lblRobustnessCount = new System.Windows.Forms.Label();
            this.lblMaxIgmpGroups = new System.Windows.Forms.Label();
            this.tabBWInUse = new System.Windows.Forms.TabPage();
            this.lstBWInUse = new System.Windows.Forms.ListView();
            this.colBWInUsePort = new System.Windows.Forms.ColumnHeader();
            this.colBWInUseBW = new System.Windows.Forms.ColumnHeader();
            this.lblEnabled = new System.Windows.Forms.Label();
            this.lnkEnableDisable = new System.Windows.Forms.LinkLabel();
            lblDnPorts = new System.Windows.Forms.Label();
            lblUpPorts = new System.Windows.Forms.Label();
            lblMaxBW = new System.Windows.Forms.Label();
            lblMinBW = new System.Windows.Forms.Label();
            lblDefaultPerChannelBw = new System.Windows.Forms.Label();
            lblIPv6Addr = new System.Windows.Forms.Label();
            lblIPv4Addr = new System.Windows.Forms.Label();
            lblMinIgmpGroups = new System.Windows.Forms.Label();
            lblBWInUse = new System.Windows.Forms.Label();
            this.tabsMain.SuspendLayout();
            this.tabPorts.SuspendLayout();
            this.tabSla.SuspendLayout();
            this.tabParams.SuspendLayout();
            this.tabBWInUse.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDnPorts
            // 
            lblDnPorts.Location = new System.Drawing.Point(90, 6);
            lblDnPorts.Name = "lblDnPorts";
            lblDnPorts.Size = new System.Drawing.Size(78, 20);
            lblDnPorts.TabIndex = 0;
            lblDnPorts.Text = "Downstream:";
            lblDnPorts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUpPorts
            // 
            lblUpPorts.Location = new System.Drawing.Point(6, 6);
            lblUpPorts.Name = "lblUpPorts";
            lblUpPorts.Size = new System.Drawing.Size(78, 20);
            lblUpPorts.TabIndex = 0;
            lblUpPorts.Text = "Upstream:";
            lblUpPorts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxBW
            // 
            lblMaxBW.Location = new System.Drawing.Point(6, 53);
            lblMaxBW.Name = "lblMaxBW";
            lblMaxBW.Size = new System.Drawing.Size(256, 20);
            lblMaxBW.TabIndex = 0;
            lblMaxBW.Text = "Max Bandwidth:";
            lblMaxBW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMinBW
            // 
            lblMinBW.Location = new System.Drawing.Point(6, 6);
            lblMinBW.Name = "lblMinBW";
            lblMinBW.Size = new System.Drawing.Size(256, 20);
            lblMinBW.TabIndex = 0;
            lblMinBW.Text = "Min Guaranteed Bandwidth:";
            lblMinBW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDefaultPerChannelBw
            // 
            lblDefaultPerChannelBw.Location = new System.Drawing.Point(6, 100);
            lblDefaultPerChannelBw.Name = "lblDefaultPerChannelBw";
            lblDefaultPerChannelBw.Size = new System.Drawing.Size(256, 20);
            lblDefaultPerChannelBw.TabIndex = 0;
            lblDefaultPerChannelBw.Text = "Default Per-Channel Bandwidth:";
            lblDefaultPerChannelBw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIPv6Addr
            // 
            lblIPv6Addr.Location = new System.Drawing.Point(6, 232);
            lblIPv6Addr.Name = "lblIPv6Addr";
            lblIPv6Addr.Size = new System.Drawing.Size(140, 20);
            lblIPv6Addr.TabIndex = 0;
            lblIPv6Addr.Text = "Source IPv6 Address:";
            lblIPv6Addr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIPv4Addr
            // 
            lblIPv4Addr.Location = new System.Drawing.Point(6, 207);
            lblIPv4Addr.Name = "lblIPv4Addr";
            lblIPv4Addr.Size = new System.Drawing.Size(140, 20);
            lblIPv4Addr.TabIndex = 0;
            lblIPv4Addr.Text = "Source IPv4 Address:";
            lblIPv4Addr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMinIgmpGroups
            // 
            lblMinIgmpGroups.Location = new System.Drawing.Point(6, 29);
            lblMinIgmpGroups.Name = "lblMinIgmpGroups";
            lblMinIgmpGroups.Size = new System.Drawing.Size(140, 20);
            lblMinIgmpGroups.TabIndex = 0;
            lblMinIgmpGroups.Text = "Reserved IPMC Groups:";
            lblMinIgmpGroups.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBWInUse
            // 
            lblBWInUse.Location = new System.Drawing.Point(6, 6);
            lblBWInUse.Name = "lblBWInUse";
            lblBWInUse.Size = new System.Drawing.Size(187, 20);
            lblBWInUse.TabIndex = 0;
            lblBWInUse.Text = "IPMC Bandwidth In Use:";
            lblBWInUse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabsMain
            // 
            this.tabsMain.Anchor = ((System.Windows.Forms.AnchorStyles) (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right))));
            this.tabsMain.Controls.Add(this.tabPorts);
            this.tabsMain.Controls.Add(this.tabSla);
            this.tabsMain.Controls.Add(this.tabParams);
            this.tabsMain.Controls.Add(this.tabBWInUse);
            this.tabsMain.Location = new System.Drawing.Point(4, 23);
            this.tabsMain.Name = "tabsMain";
            this.tabsMain.SelectedIndex = 0;
            this.tabsMain.Size = new System.Drawing.Size(488, 325);
            this.tabsMain.TabIndex = 1;
            this.tabsMain.Visible = false;
            // 
            // tabPorts
            // 
            this.tabPorts.AutoScroll = true;
            this.tabPorts.Controls.Add(lblDnPorts);
            this.tabPorts.Controls.Add(lblUpPorts);
            this.tabPorts.Controls.Add(this.chkNni1);
            this.tabPorts.Controls.Add(this.chkNni0);
            this.tabPorts.Controls.Add(this.chkEpon1);
            this.tabPorts.Controls.Add(this.chkEpon0);
            this.tabPorts.Location = new System.Drawing.Point(4, 22);
            this.tabPorts.Name = "tabPorts";
            this.tabPorts.Size = new System.Drawing.Size(480, 299);
            this.tabPorts.TabIndex = 4;
            this.tabPorts.Text = "Allowed Ports";
            this.tabPorts.UseVisualStyleBackColor = true;
            // 
            // chkNni1
            // 
            this.chkNni1.AutoSize = true;
            this.chkNni1.Location = new System.Drawing.Point(97, 46);
            this.chkNni1.Name = "chkNni1";
            this.chkNni1.Size = new System.Drawing.Size(54, 17);
            this.chkNni1.TabIndex = 3;
            this.chkNni1.Text = "NNI-1";
            this.chkNni1.UseVisualStyleBackColor = true;
            this.chkNni1.CheckedChanged += new System.EventHandler(this.chkNni1_CheckedChanged);
            // 
            // chkNni0
            // 
            this.chkNni0.AutoSize = true;
            this.chkNni0.Location = new System.Drawing.Point(97, 29);
            this.chkNni0.Name = "chkNni0";
            this.chkNni0.Size = new System.Drawing.Size(54, 17);
            this.chkNni0.TabIndex = 2;
            this.chkNni0.Text = "NNI-0";
            this.chkNni0.UseVisualStyleBackColor = true;
            this.chkNni0.CheckedChanged += new System.EventHandler(this.chkNni0_CheckedChanged);
            // 
            // chkEpon1
            // 
            this.chkEpon1.AutoSize = true;
            this.chkEpon1.Location = new System.Drawing.Point(13, 46);
            this.chkEpon1.Name = "chkEpon1";
            this.chkEpon1.Size = new System.Drawing.Size(65, 17);
            this.chkEpon1.TabIndex = 1;
            this.chkEpon1.Text = "EPON-1";
            this.chkEpon1.UseVisualStyleBackColor = true;
            this.chkEpon1.CheckedChanged += new System.EventHandler(this.chkEpon1_CheckedChanged);
            // 
            // chkEpon0
            // 
            this.chkEpon0.AutoSize = true;
            this.chkEpon0.Location = new System.Drawing.Point(13, 29);
            this.chkEpon0.Name = "chkEpon0";
            this.chkEpon0.Size = new System.Drawing.Size(65, 17);
            this.chkEpon0.TabIndex = 0;
            this.chkEpon0.Text = "EPON-0";
            this.chkEpon0.UseVisualStyleBackColor = true;
            this.chkEpon0.CheckedChanged += new System.EventHandler(this.chkEpon0_CheckedChanged);
            // 
            // tabSla
            // 
            this.tabSla.AutoScroll = true;
            this.tabSla.Controls.Add(lblMaxBW);
            this.tabSla.Controls.Add(lblMinBW);
            this.tabSla.Controls.Add(this.lblDefaultPerChannelBwHint);
            this.tabSla.Controls.Add(lblDefaultPerChannelBw);
            this.tabSla.Controls.Add(this.spinMaxBW);
            this.tabSla.Controls.Add(this.spinMinBW);
            this.tabSla.Controls.Add(this.spinDefaultPerChannelBw);
            this.tabSla.Location = new System.Drawing.Point(4, 22);
            this.tabSla.Name = "tabSla";
            this.tabSla.Padding = new System.Windows.Forms.Padding(3);
            this.tabSla.Size = new System.Drawing.Size(480, 299);
            this.tabSla.TabIndex = 0;
            this.tabSla.Text = "CAC";
            this.tabSla.UseVisualStyleBackColor = true;
            // 
            // lblDefaultPerChannelBwHint
            // 
            this.lblDefaultPerChannelBwHint.Location = new System.Drawing.Point(142, 123);
            this.lblDefaultPerChannelBwHint.Name = "lblDefaultPerChannelBwHint";
            this.lblDefaultPerChannelBwHint.Size = new System.Drawing.Size(166, 20);
            this.lblDefaultPerChannelBwHint.TabIndex = 0;
            this.lblDefaultPerChannelBwHint.Text = "(discard joins by default)";
            this.lblDefaultPerChannelBwHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinMaxBW
            // 
            this.spinMaxBW.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMaxBW.Location = new System.Drawing.Point(22, 76);
            this.spinMaxBW.Maximum = new decimal(new int[] {
            2000000,
            0,
            0,
            0});
            this.spinMaxBW.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMaxBW.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMaxBW.Name = "spinMaxBW";
            this.spinMaxBW.Size = new System.Drawing.Size(120, 21);
            this.spinMaxBW.TabIndex = 1;
            this.spinMaxBW.ThousandsSeparator = true;
            this.spinMaxBW.UnitsLabel = "Kbps";
            this.spinMaxBW.UnitsLabelWidth = 42;
            this.spinMaxBW.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMaxBW.ValueChanged += new System.EventHandler(this.spinMaxBW_ValueChanged);
            // 
            // spinMinBW
            // 
            this.spinMinBW.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMinBW.Location = new System.Drawing.Point(22, 29);
            this.spinMinBW.Maximum = new decimal(new int[] {
            2000000,
            0,
            0,
            0});
            this.spinMinBW.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinBW.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinBW.Name = "spinMinBW";
            this.spinMinBW.Size = new System.Drawing.Size(120, 21);
            this.spinMinBW.TabIndex = 0;
            this.spinMinBW.ThousandsSeparator = true;
            this.spinMinBW.UnitsLabel = "Kbps";
            this.spinMinBW.UnitsLabelWidth = 42;
            this.spinMinBW.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinBW.ValueChanged += new System.EventHandler(this.spinMinBW_ValueChanged);
            // 
            // spinDefaultPerChannelBw
            // 
            this.spinDefaultPerChannelBw.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinDefaultPerChannelBw.Location = new System.Drawing.Point(22, 123);
            this.spinDefaultPerChannelBw.Maximum = new decimal(new int[] {
            2000000,
            0,
            0,
            0});
            this.spinDefaultPerChannelBw.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinDefaultPerChannelBw.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinDefaultPerChannelBw.Name = "spinDefaultPerChannelBw";
            this.spinDefaultPerChannelBw.Size = new System.Drawing.Size(120, 21);
            this.spinDefaultPerChannelBw.TabIndex = 4;
            this.spinDefaultPerChannelBw.ThousandsSeparator = true;
            this.spinDefaultPerChannelBw.UnitsLabel = "Kbps";
            this.spinDefaultPerChannelBw.UnitsLabelWidth = 42;
            this.spinDefaultPerChannelBw.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinDefaultPerChannelBw.ValueChanged += new System.EventHandler(this.spinDefaultPerChannelBw_ValueChanged);
            // 
            // tabParams
            // 
            this.tabParams.AutoScroll = true;
            this.tabParams.Controls.Add(this.comboMldMode);
            this.tabParams.Controls.Add(this.comboIgmpMode);
            this.tabParams.Controls.Add(this.ipV6Editor);
            this.tabParams.Controls.Add(this.chkEnableIpChecksumValidation);
            this.tabParams.Controls.Add(this.chkEnableIgmpChecksumValidation);
            this.tabParams.Controls.Add(this.ipV4Editor);
            this.tabParams.Controls.Add(this.spinRetransmitInterval);
            this.tabParams.Controls.Add(this.spinRetransmitCount);
            this.tabParams.Controls.Add(this.spinLastQueryMaxRespTime);
            this.tabParams.Controls.Add(this.spinLastQueryInterval);
            this.tabParams.Controls.Add(this.spinLastQueryCount);
            this.tabParams.Controls.Add(this.spinMinIgmpGroups);
            this.tabParams.Controls.Add(this.spinStartupQueryInterval);
            this.tabParams.Controls.Add(this.spinStartupQueryCount);
            this.tabParams.Controls.Add(this.spinQueryMaxRespTimeout);
            this.tabParams.Controls.Add(this.spinQueryRespTimeout);
            this.tabParams.Controls.Add(this.spinQueryInterval);
            this.tabParams.Controls.Add(this.spinRobustnessCount);
            this.tabParams.Controls.Add(this.spinMaxIgmpGroups);
            this.tabParams.Controls.Add(this.lblRetransmitInterval);
            this.tabParams.Controls.Add(this.lblRetransmitCount);
            this.tabParams.Controls.Add(this.lblLastQueryMaxRespTime);
            this.tabParams.Controls.Add(this.lblLastQueryInterval);
            this.tabParams.Controls.Add(this.lblLastQueryCount);
            this.tabParams.Controls.Add(lblIPv6Addr);
            this.tabParams.Controls.Add(lblIPv4Addr);
            this.tabParams.Controls.Add(lblMinIgmpGroups);
            this.tabParams.Controls.Add(this.lblStartupQueryInterval);
            this.tabParams.Controls.Add(this.lblStartupQueryCount);
            this.tabParams.Controls.Add(this.lblQueryMaxRespTimeout);
            this.tabParams.Controls.Add(this.lblQueryRespTimeout);
            this.tabParams.Controls.Add(this.lblQueryInterval);
            this.tabParams.Controls.Add(this.lblRobustnessCount);
            this.tabParams.Controls.Add(this.lblMaxIgmpGroups);
            this.tabParams.Location = new System.Drawing.Point(4, 22);
            this.tabParams.Name = "tabParams";
            this.tabParams.Padding = new System.Windows.Forms.Padding(3);
            this.tabParams.Size = new System.Drawing.Size(480, 299);
            this.tabParams.TabIndex = 1;
            this.tabParams.Text = "Proxy Parameters";
            this.tabParams.UseVisualStyleBackColor = true;
            // 
            // comboMldMode
            // 
            this.comboMldMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMldMode.FormattingEnabled = true;
            this.comboMldMode.Items.AddRange(new object[] {
            "MLD Disabled",
            "MLD V1 Only",
            "MLD V2 Only",
            "MLD V1/V2"});
            this.comboMldMode.Location = new System.Drawing.Point(375, 172);
            this.comboMldMode.Name = "comboMldMode";
            this.comboMldMode.Size = new System.Drawing.Size(118, 21);
            this.comboMldMode.TabIndex = 20;
            this.comboMldMode.SelectedIndexChanged += new System.EventHandler(this.comboMldMode_SelectedIndexChanged);
            // 
            // comboIgmpMode
            // 
            this.comboIgmpMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIgmpMode.FormattingEnabled = true;
            this.comboIgmpMode.Items.AddRange(new object[] {
            "IGMP Disabled",
            "IGMP V1/V2 Only",
            "IGMP V3 Only",
            "IGMP V1/V2/V3"});
            this.comboIgmpMode.Location = new System.Drawing.Point(254, 172);
            this.comboIgmpMode.Name = "comboIgmpMode";
            this.comboIgmpMode.Size = new System.Drawing.Size(118, 21);
            this.comboIgmpMode.TabIndex = 19;
            this.comboIgmpMode.SelectedIndexChanged += new System.EventHandler(this.comboIgmpMode_SelectedIndexChanged);
            // 
            // ipV6Editor
            // 
            this.ipV6Editor.Location = new System.Drawing.Point(132, 232);
            this.ipV6Editor.Name = "ipV6Editor";
            this.ipV6Editor.Size = new System.Drawing.Size(260, 20);
            this.ipV6Editor.TabIndex = 18;
            this.ipV6Editor.ValueChanged += new System.EventHandler(this.ipV6Editor_ValueChanged);
            // 
            // chkEnableIpChecksumValidation
            // 
            this.chkEnableIpChecksumValidation.AutoSize = true;
            this.chkEnableIpChecksumValidation.Location = new System.Drawing.Point(254, 145);
            this.chkEnableIpChecksumValidation.Name = "chkEnableIpChecksumValidation";
            this.chkEnableIpChecksumValidation.Size = new System.Drawing.Size(212, 17);
            this.chkEnableIpChecksumValidation.TabIndex = 14;
            this.chkEnableIpChecksumValidation.Text = "Enable IP Header Checksum Validation";
            this.chkEnableIpChecksumValidation.CheckedChanged += new System.EventHandler(this.chkEnableIpChecksumValidation_CheckedChanged);
            // 
            // chkEnableIgmpChecksumValidation
            // 
            this.chkEnableIgmpChecksumValidation.AutoSize = true;
            this.chkEnableIgmpChecksumValidation.Location = new System.Drawing.Point(254, 126);
            this.chkEnableIgmpChecksumValidation.Name = "chkEnableIgmpChecksumValidation";
            this.chkEnableIgmpChecksumValidation.Size = new System.Drawing.Size(222, 17);
            this.chkEnableIgmpChecksumValidation.TabIndex = 13;
            this.chkEnableIgmpChecksumValidation.Text = "Enable IPMC Frame Checksum Validation";
            this.chkEnableIgmpChecksumValidation.UseVisualStyleBackColor = false;
            this.chkEnableIgmpChecksumValidation.CheckedChanged += new System.EventHandler(this.chkEnableIgmpChecksumValidation_CheckedChanged);
            // 
            // ipV4Editor
            // 
            this.ipV4Editor.Location = new System.Drawing.Point(132, 207);
            this.ipV4Editor.Name = "ipV4Editor";
            this.ipV4Editor.Size = new System.Drawing.Size(104, 20);
            this.ipV4Editor.TabIndex = 17;
            this.ipV4Editor.Text = "192.168.1.100";
            ipAddress1.Address = ((uint)(3232235876u));
            this.ipV4Editor.Value = ipAddress1;
            this.ipV4Editor.ValueChanged += new System.EventHandler(this.ipV4Editor_ValueChanged);
            // 
            // spinRetransmitInterval
            // 
            this.spinRetransmitInterval.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinRetransmitInterval.Location = new System.Drawing.Point(391, 101);
            this.spinRetransmitInterval.Maximum = new decimal(new int[] {
            32768,
            0,
            0,
            0});
            this.spinRetransmitInterval.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRetransmitInterval.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRetransmitInterval.Name = "spinRetransmitInterval";
            this.spinRetransmitInterval.Size = new System.Drawing.Size(104, 21);
            this.spinRetransmitInterval.TabIndex = 12;
            this.spinRetransmitInterval.ThousandsSeparator = true;
            this.spinRetransmitInterval.UnitsLabel = "10ms";
            this.spinRetransmitInterval.UnitsLabelWidth = 42;
            this.spinRetransmitInterval.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinRetransmitInterval.ValueChanged += new System.EventHandler(this.spinRetransmitInterval_ValueChanged);
            // 
            // spinRetransmitCount
            // 
            this.spinRetransmitCount.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinRetransmitCount.Location = new System.Drawing.Point(391, 77);
            this.spinRetransmitCount.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spinRetransmitCount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRetransmitCount.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRetransmitCount.Name = "spinRetransmitCount";
            this.spinRetransmitCount.Size = new System.Drawing.Size(104, 21);
            this.spinRetransmitCount.TabIndex = 11;
            this.spinRetransmitCount.ThousandsSeparator = true;
            this.spinRetransmitCount.UnitsLabelWidth = 42;
            this.spinRetransmitCount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRetransmitCount.ValueChanged += new System.EventHandler(this.spinRetransmitCount_ValueChanged);
            // 
            // spinLastQueryMaxRespTime
            // 
            this.spinLastQueryMaxRespTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinLastQueryMaxRespTime.Location = new System.Drawing.Point(391, 53);
            this.spinLastQueryMaxRespTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinLastQueryMaxRespTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinLastQueryMaxRespTime.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLastQueryMaxRespTime.Name = "spinLastQueryMaxRespTime";
            this.spinLastQueryMaxRespTime.Size = new System.Drawing.Size(104, 21);
            this.spinLastQueryMaxRespTime.TabIndex = 10;
            this.spinLastQueryMaxRespTime.ThousandsSeparator = true;
            this.spinLastQueryMaxRespTime.UnitsLabel = "100ms";
            this.spinLastQueryMaxRespTime.UnitsLabelWidth = 42;
            this.spinLastQueryMaxRespTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinLastQueryMaxRespTime.ValueChanged += new System.EventHandler(this.spinLastQueryMaxRespTime_ValueChanged);
            // 
            // spinLastQueryInterval
            // 
            this.spinLastQueryInterval.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinLastQueryInterval.Location = new System.Drawing.Point(391, 29);
            this.spinLastQueryInterval.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinLastQueryInterval.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.spinLastQueryInterval.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLastQueryInterval.Name = "spinLastQueryInterval";
            this.spinLastQueryInterval.Size = new System.Drawing.Size(104, 21);
            this.spinLastQueryInterval.TabIndex = 9;
            this.spinLastQueryInterval.ThousandsSeparator = true;
            this.spinLastQueryInterval.UnitsLabel = "10ms";
            this.spinLastQueryInterval.UnitsLabelWidth = 42;
            this.spinLastQueryInterval.Value = new decimal(new int[] {
            110,
            0,
            0,
            0});
            this.spinLastQueryInterval.ValueChanged += new System.EventHandler(this.spinLastQueryInterval_ValueChanged);
            // 
            // spinLastQueryCount
            // 
            this.spinLastQueryCount.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinLastQueryCount.Location = new System.Drawing.Point(391, 6);
            this.spinLastQueryCount.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.spinLastQueryCount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLastQueryCount.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLastQueryCount.Name = "spinLastQueryCount";
            this.spinLastQueryCount.Size = new System.Drawing.Size(104, 21);
            this.spinLastQueryCount.TabIndex = 8;
            this.spinLastQueryCount.ThousandsSeparator = true;
            this.spinLastQueryCount.UnitsLabelWidth = 42;
            this.spinLastQueryCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinLastQueryCount.ValueChanged += new System.EventHandler(this.spinLastQueryCount_ValueChanged);
            // 
            // spinMinIgmpGroups
            // 
            this.spinMinIgmpGroups.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMinIgmpGroups.Location = new System.Drawing.Point(132, 29);
            this.spinMinIgmpGroups.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.spinMinIgmpGroups.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinIgmpGroups.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinIgmpGroups.Name = "spinMinIgmpGroups";
            this.spinMinIgmpGroups.Size = new System.Drawing.Size(104, 21);
            this.spinMinIgmpGroups.TabIndex = 1;
            this.spinMinIgmpGroups.ThousandsSeparator = true;
            this.spinMinIgmpGroups.UnitsLabel = "0=Off";
            this.spinMinIgmpGroups.UnitsLabelWidth = 42;
            this.spinMinIgmpGroups.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinIgmpGroups.ValueChanged += new System.EventHandler(this.spinMinIgmpGroups_ValueChanged);
            // 
            // spinStartupQueryInterval
            // 
            this.spinStartupQueryInterval.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinStartupQueryInterval.Location = new System.Drawing.Point(132, 172);
            this.spinStartupQueryInterval.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinStartupQueryInterval.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.spinStartupQueryInterval.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinStartupQueryInterval.Name = "spinStartupQueryInterval";
            this.spinStartupQueryInterval.Size = new System.Drawing.Size(104, 21);
            this.spinStartupQueryInterval.TabIndex = 7;
            this.spinStartupQueryInterval.ThousandsSeparator = true;
            this.spinStartupQueryInterval.UnitsLabel = "10ms";
            this.spinStartupQueryInterval.UnitsLabelWidth = 42;
            this.spinStartupQueryInterval.Value = new decimal(new int[] {
            3125,
            0,
            0,
            0});
            this.spinStartupQueryInterval.ValueChanged += new System.EventHandler(this.spinStartupQueryInterval_ValueChanged);
            // 
            // spinStartupQueryCount
            // 
            this.spinStartupQueryCount.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinStartupQueryCount.Location = new System.Drawing.Point(132, 148);
            this.spinStartupQueryCount.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.spinStartupQueryCount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinStartupQueryCount.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinStartupQueryCount.Name = "spinStartupQueryCount";
            this.spinStartupQueryCount.Size = new System.Drawing.Size(104, 21);
            this.spinStartupQueryCount.TabIndex = 6;
            this.spinStartupQueryCount.ThousandsSeparator = true;
            this.spinStartupQueryCount.UnitsLabelWidth = 42;
            this.spinStartupQueryCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinStartupQueryCount.ValueChanged += new System.EventHandler(this.spinStartupQueryCount_ValueChanged);
            // 
            // spinQueryMaxRespTimeout
            // 
            this.spinQueryMaxRespTimeout.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinQueryMaxRespTimeout.Location = new System.Drawing.Point(132, 124);
            this.spinQueryMaxRespTimeout.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinQueryMaxRespTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinQueryMaxRespTimeout.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinQueryMaxRespTimeout.Name = "spinQueryMaxRespTimeout";
            this.spinQueryMaxRespTimeout.Size = new System.Drawing.Size(104, 21);
            this.spinQueryMaxRespTimeout.TabIndex = 5;
            this.spinQueryMaxRespTimeout.ThousandsSeparator = true;
            this.spinQueryMaxRespTimeout.UnitsLabel = "100ms";
            this.spinQueryMaxRespTimeout.UnitsLabelWidth = 42;
            this.spinQueryMaxRespTimeout.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinQueryMaxRespTimeout.ValueChanged += new System.EventHandler(this.spinQueryMaxRespTimeout_ValueChanged);
            // 
            // spinQueryRespTimeout
            // 
            this.spinQueryRespTimeout.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinQueryRespTimeout.Location = new System.Drawing.Point(132, 100);
            this.spinQueryRespTimeout.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinQueryRespTimeout.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.spinQueryRespTimeout.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinQueryRespTimeout.Name = "spinQueryRespTimeout";
            this.spinQueryRespTimeout.Size = new System.Drawing.Size(104, 21);
            this.spinQueryRespTimeout.TabIndex = 4;
            this.spinQueryRespTimeout.ThousandsSeparator = true;
            this.spinQueryRespTimeout.UnitsLabel = "10ms";
            this.spinQueryRespTimeout.UnitsLabelWidth = 42;
            this.spinQueryRespTimeout.Value = new decimal(new int[] {
            1001,
            0,
            0,
            0});
            this.spinQueryRespTimeout.ValueChanged += new System.EventHandler(this.spinQueryRespTimeout_ValueChanged);
            // 
            // spinQueryInterval
            // 
            this.spinQueryInterval.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinQueryInterval.Location = new System.Drawing.Point(132, 76);
            this.spinQueryInterval.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinQueryInterval.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.spinQueryInterval.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinQueryInterval.Name = "spinQueryInterval";
            this.spinQueryInterval.Size = new System.Drawing.Size(104, 21);
            this.spinQueryInterval.TabIndex = 3;
            this.spinQueryInterval.ThousandsSeparator = true;
            this.spinQueryInterval.UnitsLabel = "10ms";
            this.spinQueryInterval.UnitsLabelWidth = 42;
            this.spinQueryInterval.Value = new decimal(new int[] {
            12500,
            0,
            0,
            0});
            this.spinQueryInterval.ValueChanged += new System.EventHandler(this.spinQueryInterval_ValueChanged);
            // 
            // spinRobustnessCount
            // 
            this.spinRobustnessCount.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinRobustnessCount.Location = new System.Drawing.Point(132, 52);
            this.spinRobustnessCount.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.spinRobustnessCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinRobustnessCount.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRobustnessCount.Name = "spinRobustnessCount";
            this.spinRobustnessCount.Size = new System.Drawing.Size(104, 21);
            this.spinRobustnessCount.TabIndex = 2;
            this.spinRobustnessCount.ThousandsSeparator = true;
            this.spinRobustnessCount.UnitsLabelWidth = 42;
            this.spinRobustnessCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinRobustnessCount.ValueChanged += new System.EventHandler(this.spinRobustnessCount_ValueChanged);
            // 
            // spinMaxIgmpGroups
            // 
            this.spinMaxIgmpGroups.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMaxIgmpGroups.Location = new System.Drawing.Point(132, 6);
            this.spinMaxIgmpGroups.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.spinMaxIgmpGroups.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMaxIgmpGroups.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMaxIgmpGroups.Name = "spinMaxIgmpGroups";
            this.spinMaxIgmpGroups.Size = new System.Drawing.Size(104, 21);
            this.spinMaxIgmpGroups.TabIndex = 0;
            this.spinMaxIgmpGroups.ThousandsSeparator = true;
            this.spinMaxIgmpGroups.UnitsLabel = "0=Off";
            this.spinMaxIgmpGroups.UnitsLabelWidth = 42;
            this.spinMaxIgmpGroups.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMaxIgmpGroups.ValueChanged += new System.EventHandler(this.spinMaxIgmpGroups_ValueChanged);
            // 
            // lblRetransmitInterval
            // 
            this.lblRetransmitInterval.Location = new System.Drawing.Point(251, 101);
            this.lblRetransmitInterval.Name = "lblRetransmitInterval";
            this.lblRetransmitInterval.Size = new System.Drawing.Size(144, 20);
            this.lblRetransmitInterval.TabIndex = 0;
            this.lblRetransmitInterval.Text = "Retransmit Interval:";
            this.lblRetransmitInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRetransmitCount
            // 
            this.lblRetransmitCount.Location = new System.Drawing.Point(251, 77);
            this.lblRetransmitCount.Name = "lblRetransmitCount";
            this.lblRetransmitCount.Size = new System.Drawing.Size(144, 20);
            this.lblRetransmitCount.TabIndex = 0;
            this.lblRetransmitCount.Text = "Retransmit Count:";
            this.lblRetransmitCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastQueryMaxRespTime
            // 
            this.lblLastQueryMaxRespTime.Location = new System.Drawing.Point(251, 53);
            this.lblLastQueryMaxRespTime.Name = "lblLastQueryMaxRespTime";
            this.lblLastQueryMaxRespTime.Size = new System.Drawing.Size(174, 20);
            this.lblLastQueryMaxRespTime.TabIndex = 0;
            this.lblLastQueryMaxRespTime.Text = "Last Query Max Resp Time:";
            this.lblLastQueryMaxRespTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastQueryInterval
            // 
            this.lblLastQueryInterval.Location = new System.Drawing.Point(251, 29);
            this.lblLastQueryInterval.Name = "lblLastQueryInterval";
            this.lblLastQueryInterval.Size = new System.Drawing.Size(144, 20);
            this.lblLastQueryInterval.TabIndex = 0;
            this.lblLastQueryInterval.Text = "Last Query Interval:";
            this.lblLastQueryInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastQueryCount
            // 
            this.lblLastQueryCount.Location = new System.Drawing.Point(251, 6);
            this.lblLastQueryCount.Name = "lblLastQueryCount";
            this.lblLastQueryCount.Size = new System.Drawing.Size(144, 20);
            this.lblLastQueryCount.TabIndex = 0;
            this.lblLastQueryCount.Text = "Last Query Count:";
            this.lblLastQueryCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStartupQueryInterval
            // 
            this.lblStartupQueryInterval.Location = new System.Drawing.Point(6, 172);
            this.lblStartupQueryInterval.Name = "lblStartupQueryInterval";
            this.lblStartupQueryInterval.Size = new System.Drawing.Size(140, 20);
            this.lblStartupQueryInterval.TabIndex = 0;
            this.lblStartupQueryInterval.Text = "Startup Query Interval:";
            this.lblStartupQueryInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStartupQueryCount
            // 
            this.lblStartupQueryCount.Location = new System.Drawing.Point(6, 148);
            this.lblStartupQueryCount.Name = "lblStartupQueryCount";
            this.lblStartupQueryCount.Size = new System.Drawing.Size(140, 20);
            this.lblStartupQueryCount.TabIndex = 0;
            this.lblStartupQueryCount.Text = "Startup Query Count:";
            this.lblStartupQueryCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQueryMaxRespTimeout
            // 
            this.lblQueryMaxRespTimeout.Location = new System.Drawing.Point(6, 124);
            this.lblQueryMaxRespTimeout.Name = "lblQueryMaxRespTimeout";
            this.lblQueryMaxRespTimeout.Size = new System.Drawing.Size(140, 20);
            this.lblQueryMaxRespTimeout.TabIndex = 0;
            this.lblQueryMaxRespTimeout.Text = "Query Max Resp Time:";
            this.lblQueryMaxRespTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQueryRespTimeout
            // 
            this.lblQueryRespTimeout.Location = new System.Drawing.Point(6, 100);
            this.lblQueryRespTimeout.Name = "lblQueryRespTimeout";
            this.lblQueryRespTimeout.Size = new System.Drawing.Size(140, 20);
            this.lblQueryRespTimeout.TabIndex = 0;
            this.lblQueryRespTimeout.Text = "Query Resp Timeout:";
            this.lblQueryRespTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQueryInterval
            // 
            this.lblQueryInterval.Location = new System.Drawing.Point(6, 76);
            this.lblQueryInterval.Name = "lblQueryInterval";
            this.lblQueryInterval.Size = new System.Drawing.Size(140, 20);
            this.lblQueryInterval.TabIndex = 9;
            this.lblQueryInterval.Text = "Query Interval:";
            this.lblQueryInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRobustnessCount
            // 
            this.lblRobustnessCount.Location = new System.Drawing.Point(6, 52);
            this.lblRobustnessCount.Name = "lblRobustnessCount";
            this.lblRobustnessCount.Size = new System.Drawing.Size(140, 20);
            this.lblRobustnessCount.TabIndex = 0;
            this.lblRobustnessCount.Text = "Robustness Count:";
            this.lblRobustnessCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxIgmpGroups
            // 
            this.lblMaxIgmpGroups.Location = new System.Drawing.Point(6, 6);
            this.lblMaxIgmpGroups.Name = "lblMaxIgmpGroups";
            this.lblMaxIgmpGroups.Size = new System.Drawing.Size(140, 21);
            this.lblMaxIgmpGroups.TabIndex = 0;
            this.lblMaxIgmpGroups.Text = "Maximum IPMC Groups:";
            this.lblMaxIgmpGroups.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabBWInUse
            // 
            this.tabBWInUse.Controls.Add(this.lstBWInUse);
            this.tabBWInUse.Controls.Add(lblBWInUse);
            this.tabBWInUse.Location = new System.Drawing.Point(4, 22);
            this.tabBWInUse.Name = "tabBWInUse";
            this.tabBWInUse.Padding = new System.Windows.Forms.Padding(3);
            this.tabBWInUse.Size = new System.Drawing.Size(480, 299);
            this.tabBWInUse.TabIndex = 5;
            this.tabBWInUse.Text = "B/W In Use";
            this.tabBWInUse.UseVisualStyleBackColor = true;
            // 
            // lstBWInUse
            // 
            this.lstBWInUse.Anchor = ((System.Windows.Forms.AnchorStyles) (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right))));
            this.lstBWInUse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBWInUsePort,
            this.colBWInUseBW});
            this.lstBWInUse.Location = new System.Drawing.Point(6, 29);
            this.lstBWInUse.Name = "lstBWInUse";
            this.lstBWInUse.Size = new System.Drawing.Size(463, 264);
            this.lstBWInUse.TabIndex = 0;
            this.lstBWInUse.UseCompatibleStateImageBehavior = false;
            this.lstBWInUse.View = System.Windows.Forms.View.Details;
            // 
            // colBWInUsePort
            // 
            this.colBWInUsePort.Text = "Port";
            this.colBWInUsePort.Width = 78;
            // 
            // colBWInUseBW
            // 
            this.colBWInUseBW.Text = "Bandwidth";
            this.colBWInUseBW.Width = 322;
            // 
            // lblEnabled
            // 
            this.lblEnabled.AutoSize = true;
            this.lblEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblEnabled.Location = new System.Drawing.Point(7, 4);
            this.lblEnabled.Margin = new System.Windows.Forms.Padding(3);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(127, 13);
            this.lblEnabled.TabIndex = 0;
            this.lblEnabled.Text = "IP Multicast Disabled";
            // 
            // lnkEnableDisable
            // 
            this.lnkEnableDisable.AutoSize = true;
            this.lnkEnableDisable.Location = new System.Drawing.Point(140, 4);
            this.lnkEnableDisable.Margin = new System.Windows.Forms.Padding(3);
            this.lnkEnableDisable.Name = "lnkEnableDisable";
            this.lnkEnableDisable.Size = new System.Drawing.Size(104, 13);
            this.lnkEnableDisable.TabIndex = 0;
            this.lnkEnableDisable.TabStop = true;
            this.lnkEnableDisable.Text = "(Enable IP Multicast)";
            this.lnkEnableDisable.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEnableDisable_LinkClicked);
            // 
            // DomainIgmpPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lnkEnableDisable);
            this.Controls.Add(this.lblEnabled);
            this.Controls.Add(this.tabsMain);
            this.Name = "DomainIgmpPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.tabsMain.ResumeLayout(false);
            this.tabPorts.ResumeLayout(false);
            this.tabPorts.PerformLayout();
            this.tabSla.ResumeLayout(false);
            this.tabParams.ResumeLayout(false);
            this.tabParams.PerformLayout();
            this.tabBWInUse.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
