/*
 * Edits the multicast domains held in an OnuMulticastDomainsTemplate through a WinForms panel. The
 * panel has three parts: a list of domain IDs, a box of per-domain downstream settings, and a list
 * of user ports with per-port settings. The child controls are built only in FinishConstruction.
 * RevertWidgets refills everything from the template on the GUI thread through UpdateDomainsList,
 * then UpdateParamsBox and UpdatePortsBox, then UpdatePortParams. Each change handler writes
 * straight into the selected domain or port, which it finds again through GetSelectedDomain or
 * GetSelectedPort on every event. The shared suspendEvents counter is raised around each
 * programmatic refill, so the ValueChanged, CheckedChanged and SelectedIndexChanged handlers
 * ignore values the panel sets itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates;
using SharedControls;
using PcHostGui.Templates.ONU_Templates;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Panels.ONU_Panels
{
    /// <summary>
    /// Panel that allows configuration of multicast domains in an ONU
    /// </summary>
    public class OnuMulticastDomainsPanel : TemplatedControl
    {
        /// <summary>
        /// The selected port and its configuration under the selected domain
        /// </summary>
        private class PortSelection
        {
            /// <summary>
            /// Label for the port, or null if the user did not select a port
            /// </summary>
            public PortLabel Label { get; private set; }

            /// <summary>
            /// Port Template in the list, or null if the port was not included under the domain
            /// </summary>
            public OnuMulticastDomainsTemplate.MulticastDomainPort Port { get; private set; }

            /// <summary>
            /// Whether the user has chosen a valid port
            /// </summary>
            public bool SelectionIsValid { get { return Label != null; } }

            /// <summary>
            /// Whether the current port has a value
            /// </summary>
            public bool SelectionHasPortTemplate { get { return Port != null; } }

            /// <summary>
            /// Constructs a new PortSelection group with the specified port
            /// </summary>
            /// <param name="label">Port label, or null if no port is selected</param>
            /// <param name="port">Port configuration, or null if the port is not included under the domain</param>
            public PortSelection(PortLabel label, OnuMulticastDomainsTemplate.MulticastDomainPort port)
            {
                // GetSelectedPort builds three shapes: (null, null) when no domain or no port is
                // selected, (label, null) when the selected port is not in the domain, and (label,
                // port) when it is. It never produces a null label with a port.
                this.Port = port;
                this.Label = label;
            }
        }

        /// <summary>
        /// Entry in the domain list
        /// </summary>
        private class DomainListItem
        {
            /// <summary>
            /// Only the ID is kept; GetSelectedDomain looks the domain up again through
            /// template.GetDomain each time, so the list item holds no domain object.
            /// </summary>
            public byte DomainID { get; private set; }

            /// <summary>
            /// Constructs a new list item
            /// </summary>
            /// <param name="domainID">The domain ID</param>
            public DomainListItem(byte domainID)
            {
                DomainID = domainID;
            }
        
            /// <summary>
            /// Outputs the domain ID
            /// </summary>
            /// <returns>The domain ID</returns>
            public override string ToString()
            {
                // ListBox displays items through ToString, so domain ID 3 shows in the list as
                // "3".
                return DomainID.ToString();
            }
        }

        /// <summary>
        /// Entry in the ports list
        /// </summary>
        private class PortListItem
        {
            /// <summary>
            /// GetSelectedPort reads this label's Number to find the matching port under the
            /// selected domain.
            /// </summary>
            public PortLabel Label { get; private set; }

            /// <summary>
            /// Constructs a new list item
            /// </summary>
            /// <param name="label">The port label</param>
            public PortListItem(PortLabel label)
            {
                Label = label;
            }

            /// <summary>
            /// Outputs the port label 
            /// </summary>
            /// <returns>The port label string</returns>
            public override string ToString()
            {
                // ListBox displays items through ToString, so the port list text comes from
                // ToOnuString.
                return Label.ToOnuString();
            }
        }


        /// <summary>
        /// No-op, but required if using a graphical designer for the Form
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Displays a name for the options in the options enum bitmap linkeditor.
        /// </summary>
        /// <param name="val">Options value; must not be null</param>
        /// <returns>Description string</returns>
        private string GetOptionsName(object val) { return GetOptionsName((OnuMulticastDomainsTemplate.MulticastDomainOptions)val); }

        /// <summary>
        /// Displays a name for the options in the options enum bitmap linkeditor.
        /// </summary>
        /// <param name="val">Options value; must not be null</param>
        /// <returns>Description string</returns>
        private string GetOptionsName(OnuMulticastDomainsTemplate.MulticastDomainOptions val)
        {
            // Values with no case return null, so no display name is supplied for them. The two
            // auto-forwarding options also return null when the ONU has an external switch.
            // IsNonSwitch is read on every call, so the result follows the ONU of the current
            // template.
            switch(val)
            {
                case OnuMulticastDomainsTemplate.MulticastDomainOptions.ProxyLeave: return "Proxy IGMP/MLD Leaves";
                case OnuMulticastDomainsTemplate.MulticastDomainOptions.UnblockEvenIfMaxGroups: return "Unblock Upstream IGMP/MLD Even if Max Groups Joined";
                case OnuMulticastDomainsTemplate.MulticastDomainOptions.DisableAutoForwardingUp: 
                    return IsNonSwitch() ? "Disable Auto-Forwarding to CPU Upstream" : null;
                case OnuMulticastDomainsTemplate.MulticastDomainOptions.DisableAutoForwardingDown:
                    return IsNonSwitch() ? "Disable Auto-Forwarding to CPU Downtream" : null;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Display names for the enum bitmap linkeditor.
        /// </summary>
        /// <param name="val">Forwarding qualifier, must not be null</param>
        /// <returns>Name string</returns>
        private string GetGroupForwardingName(object val) { return GetGroupForwardingName((OnuIgmpSnoopingParamsGroupFwdModes)val); }

        /// <summary>
        /// Display names for the enum bitmap linkeditor.
        /// </summary>
        /// <param name="val">Forwarding qualifier, must not be null</param>
        /// <returns>Name string</returns>
        private string GetGroupForwardingName(OnuIgmpSnoopingParamsGroupFwdModes val)
        {
            switch(val)
            {
                case OnuIgmpSnoopingParamsGroupFwdModes.L2Da:
                    return "L2 DA";
                case OnuIgmpSnoopingParamsGroupFwdModes.Vid :
                    return "VID";
                case OnuIgmpSnoopingParamsGroupFwdModes.IpDa:
                    return "IP DA";
                case OnuIgmpSnoopingParamsGroupFwdModes.IpSa:
                    return "IP SA";
                case OnuIgmpSnoopingParamsGroupFwdModes.LogicalLink:
                    return "Logical Link";
            }

            // Only the five listed forwarding modes get names; any value that matches none of the
            // cases falls through to null.
            return null;
        }

        private ListBox lstDomains;
        private Label lblDomains;
        private Button btnNewDomain;
        private Button btnDeleteDomain;
        private GroupBox grpParams;
        private CheckBox chkDnUniVidNoTag;
        private CheckBox chkDnEponVidNoTag;
        /// <summary>
        /// In InitializeComponent each VID spinner is paired with a No Tag checkbox as its
        /// SpecialValueCheckBox. numDnLink is paired with the Broadcast checkbox and given
        /// SpecialValue 255 and NotSpecialValue 0.
        /// </summary>
        private SpinnerWithSpecialValue numDnUniVid;
        private Label lblDnUniVid;
        private SpinnerWithSpecialValue numDnEponVid;
        private Label lblDnEponVid;
        private CheckBox chkDnLinkBcast;
        private SpinnerWithSpecialValue numDnLink;
        private Label lblDnLink;
        private Label lblFwdQualifiers;
        private Label lblOpts;
        private GroupBox grpPorts;
        private ListBox lstPorts;
        private CheckBox chkPortIncluded;
        private Panel pnlPortParams;
        private Label lblUpClasifQ;
        private Label lblDnClasifQ;
        private SpinnerWithSpecialValue numUpClasifQ;
        private SpinnerWithSpecialValue numDnClasifQ;
        private SpinnerWithSpecialValue numUpLink;
        private Label lblUpLink;
        private CheckBox chkUpUniVidNoTag;
        private CheckBox chkUpEponVidNoTag;
        private SpinnerWithSpecialValue numUpUniVid;
        private Label lblUpUniVid;
        private SpinnerWithSpecialValue numUpEponVid;
        private Label lblUpEponVid;
        private SpinnerWithSpecialValue numMaxGroups;
        private Label lblMaxGroups;
        private EnumBitmapLinkEditor lnkFwdQualifiers;
        private EnumBitmapLinkEditor lnkOpts;
        private SpinnerWithSpecialValue numFrameRate;
        private Label lblFrameRate;
        private Label lblUnits;
        /// <summary>
        /// Template for the ONU
        /// </summary>
        private OnuMulticastDomainsTemplate template;

        /// <summary>
        /// Nonzero if event handlers should do nothing
        /// </summary>
        private int suspendEvents = 0;

        /// <summary>
        /// Releases the resources used by the panel
        /// </summary>
        /// <param name="disposing">True if Dispose called from client code, false if called from Finalize</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on the disposing path, the standard pattern that leaves
            // managed objects alone when running from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in both cases so the control's own resources are released as
            // well.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for designer support - do not modify this method.  Designer cannot deal with anything other than a call to InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstDomains = new System.Windows.Forms.ListBox();
            this.lblDomains = new System.Windows.Forms.Label();
            this.btnNewDomain = new System.Windows.Forms.Button();
            this.btnDeleteDomain = new System.Windows.Forms.Button();
            this.grpParams = new System.Windows.Forms.GroupBox();
            this.lnkFwdQualifiers = new EnumBitmapLinkEditor();
            this.lnkOpts = new EnumBitmapLinkEditor();
            this.chkDnUniVidNoTag = new System.Windows.Forms.CheckBox();
            this.chkDnEponVidNoTag = new System.Windows.Forms.CheckBox();
            this.numDnUniVid = new SpinnerWithSpecialValue();
            this.numDnEponVid = new SpinnerWithSpecialValue();
            this.chkDnLinkBcast = new System.Windows.Forms.CheckBox();
            this.numDnLink = new SpinnerWithSpecialValue();
            this.lblFwdQualifiers = new System.Windows.Forms.Label();
            this.lblOpts = new System.Windows.Forms.Label();
            this.lblDnUniVid = new System.Windows.Forms.Label();
            this.lblDnEponVid = new System.Windows.Forms.Label();
            this.lblDnLink = new System.Windows.Forms.Label();
            this.grpPorts = new System.Windows.Forms.GroupBox();
            this.chkPortIncluded = new System.Windows.Forms.CheckBox();
            this.pnlPortParams = new System.Windows.Forms.Panel();
            this.numUpClasifQ = new SpinnerWithSpecialValue();
            this.numDnClasifQ = new SpinnerWithSpecialValue();
            this.numUpLink = new SpinnerWithSpecialValue();
            this.chkUpUniVidNoTag = new System.Windows.Forms.CheckBox();
            this.chkUpEponVidNoTag = new System.Windows.Forms.CheckBox();
            this.numUpUniVid = new SpinnerWithSpecialValue();
            this.numUpEponVid = new SpinnerWithSpecialValue();
            this.numMaxGroups = new SpinnerWithSpecialValue();
            this.lblUpClasifQ = new System.Windows.Forms.Label();
            this.lblDnClasifQ = new System.Windows.Forms.Label();
            this.lblUpLink = new System.Windows.Forms.Label();
            this.lblUpUniVid = new System.Windows.Forms.Label();
            this.lblUpEponVid = new System.Windows.Forms.Label();
            this.lblMaxGroups = new System.Windows.Forms.Label();
            this.lstPorts = new System.Windows.Forms.ListBox();
            this.numFrameRate = new SpinnerWithSpecialValue();
            this.lblFrameRate = new System.Windows.Forms.Label();
            this.lblUnits = new System.Windows.Forms.Label();
            this.grpParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDnUniVid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDnEponVid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDnLink)).BeginInit();
            this.grpPorts.SuspendLayout();
            this.pnlPortParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpClasifQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDnClasifQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpUniVid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpEponVid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrameRate)).BeginInit();
            this.SuspendLayout();
            // 
            // lstDomains
            // 
            this.lstDomains.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstDomains.FormattingEnabled = true;
            this.lstDomains.IntegralHeight = false;
            this.lstDomains.Location = new System.Drawing.Point(10, 20);
            this.lstDomains.Name = "lstDomains";
            this.lstDomains.Size = new System.Drawing.Size(126, 324);
            this.lstDomains.TabIndex = 0;
            this.lstDomains.SelectedIndexChanged += new System.EventHandler(this.lstDomains_SelectedIndexChanged);
            // 
            // lblDomains
            // 
            this.lblDomains.AutoSize = true;
            this.lblDomains.Location = new System.Drawing.Point(7, 4);
            this.lblDomains.Name = "lblDomains";
            this.lblDomains.Size = new System.Drawing.Size(96, 13);
            this.lblDomains.TabIndex = 0;
            this.lblDomains.Text = "Multicast Domains:";
            // 
            // btnNewDomain
            // 
            this.btnNewDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewDomain.Location = new System.Drawing.Point(76, 350);
            this.btnNewDomain.Name = "btnNewDomain";
            this.btnNewDomain.Size = new System.Drawing.Size(60, 23);
            this.btnNewDomain.TabIndex = 2;
            this.btnNewDomain.Text = "New";
            this.btnNewDomain.UseVisualStyleBackColor = true;
            this.btnNewDomain.Click += new System.EventHandler(this.btnNewDomain_Click);
            // 
            // btnDeleteDomain
            // 
            this.btnDeleteDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteDomain.Location = new System.Drawing.Point(10, 350);
            this.btnDeleteDomain.Name = "btnDeleteDomain";
            this.btnDeleteDomain.Size = new System.Drawing.Size(60, 23);
            this.btnDeleteDomain.TabIndex = 2;
            this.btnDeleteDomain.Text = "Delete";
            this.btnDeleteDomain.UseVisualStyleBackColor = true;
            this.btnDeleteDomain.Click += new System.EventHandler(this.btnDeleteDomain_Click);
            // 
            // grpParams
            // 
            this.grpParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpParams.Controls.Add(this.lnkFwdQualifiers);
            this.grpParams.Controls.Add(this.lnkOpts);
            this.grpParams.Controls.Add(this.chkDnUniVidNoTag);
            this.grpParams.Controls.Add(this.chkDnEponVidNoTag);
            this.grpParams.Controls.Add(this.numDnUniVid);
            this.grpParams.Controls.Add(this.numDnEponVid);
            this.grpParams.Controls.Add(this.chkDnLinkBcast);
            this.grpParams.Controls.Add(this.numDnLink);
            this.grpParams.Controls.Add(this.lblFwdQualifiers);
            this.grpParams.Controls.Add(this.lblOpts);
            this.grpParams.Controls.Add(this.lblDnUniVid);
            this.grpParams.Controls.Add(this.lblDnEponVid);
            this.grpParams.Controls.Add(this.lblDnLink);
            this.grpParams.Location = new System.Drawing.Point(142, 7);
            this.grpParams.Name = "grpParams";
            this.grpParams.Size = new System.Drawing.Size(347, 138);
            this.grpParams.TabIndex = 3;
            this.grpParams.TabStop = false;
            this.grpParams.Text = "Domain Parameters";
            // 
            // lnkFwdQualifiers
            // 
            this.lnkFwdQualifiers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkFwdQualifiers.AutoEllipsis = true;
            this.lnkFwdQualifiers.Location = new System.Drawing.Point(120, 117);
            this.lnkFwdQualifiers.Name = "lnkFwdQualifiers";
            this.lnkFwdQualifiers.Size = new System.Drawing.Size(217, 16);
            this.lnkFwdQualifiers.TabIndex = 7;
            this.lnkFwdQualifiers.TabStop = true;
            this.lnkFwdQualifiers.ValueChanged += new System.EventHandler(this.lnkFwdQualifiers_ValueChanged);
            // 
            // lnkOpts
            // 
            this.lnkOpts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkOpts.AutoEllipsis = true;
            this.lnkOpts.EditorWidth = 330;
            this.lnkOpts.Location = new System.Drawing.Point(58, 95);
            this.lnkOpts.Name = "lnkOpts";
            this.lnkOpts.Size = new System.Drawing.Size(279, 16);
            this.lnkOpts.TabIndex = 6;
            this.lnkOpts.TabStop = true;
            this.lnkOpts.ValueChanged += new System.EventHandler(this.lnkOpts_ValueChanged);
            // 
            // chkDnUniVidNoTag
            // 
            this.chkDnUniVidNoTag.AutoSize = true;
            this.chkDnUniVidNoTag.Checked = true;
            this.chkDnUniVidNoTag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDnUniVidNoTag.Location = new System.Drawing.Point(222, 68);
            this.chkDnUniVidNoTag.Name = "chkDnUniVidNoTag";
            this.chkDnUniVidNoTag.Size = new System.Drawing.Size(62, 17);
            this.chkDnUniVidNoTag.TabIndex = 5;
            this.chkDnUniVidNoTag.Text = "No Tag";
            this.chkDnUniVidNoTag.UseVisualStyleBackColor = true;
            // 
            // chkDnEponVidNoTag
            // 
            this.chkDnEponVidNoTag.AutoSize = true;
            this.chkDnEponVidNoTag.Checked = true;
            this.chkDnEponVidNoTag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDnEponVidNoTag.Location = new System.Drawing.Point(222, 44);
            this.chkDnEponVidNoTag.Name = "chkDnEponVidNoTag";
            this.chkDnEponVidNoTag.Size = new System.Drawing.Size(62, 17);
            this.chkDnEponVidNoTag.TabIndex = 3;
            this.chkDnEponVidNoTag.Text = "No Tag";
            this.chkDnEponVidNoTag.UseVisualStyleBackColor = true;
            // 
            // numDnUniVid
            // 
            this.numDnUniVid.Location = new System.Drawing.Point(133, 67);
            this.numDnUniVid.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numDnUniVid.Name = "numDnUniVid";
            this.numDnUniVid.Size = new System.Drawing.Size(83, 20);
            this.numDnUniVid.SpecialValueCheckBox = this.chkDnUniVidNoTag;
            this.numDnUniVid.TabIndex = 4;
            this.numDnUniVid.ValueChanged += new System.EventHandler(this.numDnUniVid_ValueChanged);
            // 
            // numDnEponVid
            // 
            this.numDnEponVid.Location = new System.Drawing.Point(133, 43);
            this.numDnEponVid.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numDnEponVid.Name = "numDnEponVid";
            this.numDnEponVid.Size = new System.Drawing.Size(83, 20);
            this.numDnEponVid.SpecialValueCheckBox = this.chkDnEponVidNoTag;
            this.numDnEponVid.TabIndex = 2;
            this.numDnEponVid.ValueChanged += new System.EventHandler(this.numDnEponVid_ValueChanged);
            // 
            // chkDnLinkBcast
            // 
            this.chkDnLinkBcast.AutoSize = true;
            this.chkDnLinkBcast.Location = new System.Drawing.Point(222, 20);
            this.chkDnLinkBcast.Name = "chkDnLinkBcast";
            this.chkDnLinkBcast.Size = new System.Drawing.Size(74, 17);
            this.chkDnLinkBcast.TabIndex = 1;
            this.chkDnLinkBcast.Text = "Broadcast";
            this.chkDnLinkBcast.UseVisualStyleBackColor = true;
            // 
            // numDnLink
            // 
            this.numDnLink.Location = new System.Drawing.Point(133, 19);
            this.numDnLink.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDnLink.Name = "numDnLink";
            this.numDnLink.NotSpecialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDnLink.Size = new System.Drawing.Size(83, 20);
            this.numDnLink.SpecialValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDnLink.SpecialValueCheckBox = this.chkDnLinkBcast;
            this.numDnLink.TabIndex = 0;
            this.numDnLink.ValueChanged += new System.EventHandler(this.numDnLink_ValueChanged);
            // 
            // lblFwdQualifiers
            // 
            this.lblFwdQualifiers.AutoSize = true;
            this.lblFwdQualifiers.Location = new System.Drawing.Point(6, 117);
            this.lblFwdQualifiers.Name = "lblFwdQualifiers";
            this.lblFwdQualifiers.Size = new System.Drawing.Size(108, 13);
            this.lblFwdQualifiers.TabIndex = 0;
            this.lblFwdQualifiers.Text = "Forwarding Qualifiers:";
            // 
            // lblOpts
            // 
            this.lblOpts.AutoSize = true;
            this.lblOpts.Location = new System.Drawing.Point(6, 95);
            this.lblOpts.Name = "lblOpts";
            this.lblOpts.Size = new System.Drawing.Size(46, 13);
            this.lblOpts.TabIndex = 0;
            this.lblOpts.Text = "Options:";
            // 
            // lblDnUniVid
            // 
            this.lblDnUniVid.AutoSize = true;
            this.lblDnUniVid.Location = new System.Drawing.Point(6, 69);
            this.lblDnUniVid.Name = "lblDnUniVid";
            this.lblDnUniVid.Size = new System.Drawing.Size(112, 13);
            this.lblDnUniVid.TabIndex = 0;
            this.lblDnUniVid.Text = "Downstream UNI VID:";
            // 
            // lblDnEponVid
            // 
            this.lblDnEponVid.AutoSize = true;
            this.lblDnEponVid.Location = new System.Drawing.Point(6, 44);
            this.lblDnEponVid.Name = "lblDnEponVid";
            this.lblDnEponVid.Size = new System.Drawing.Size(123, 13);
            this.lblDnEponVid.TabIndex = 0;
            this.lblDnEponVid.Text = "Downstream EPON VID:";
            // 
            // lblDnLink
            // 
            this.lblDnLink.AutoSize = true;
            this.lblDnLink.Location = new System.Drawing.Point(6, 21);
            this.lblDnLink.Name = "lblDnLink";
            this.lblDnLink.Size = new System.Drawing.Size(121, 13);
            this.lblDnLink.TabIndex = 0;
            this.lblDnLink.Text = "Downstream Link Index:";
            // 
            // grpPorts
            // 
            this.grpPorts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPorts.Controls.Add(this.chkPortIncluded);
            this.grpPorts.Controls.Add(this.pnlPortParams);
            this.grpPorts.Controls.Add(this.lstPorts);
            this.grpPorts.Location = new System.Drawing.Point(142, 151);
            this.grpPorts.Name = "grpPorts";
            this.grpPorts.Size = new System.Drawing.Size(347, 222);
            this.grpPorts.TabIndex = 4;
            this.grpPorts.TabStop = false;
            this.grpPorts.Text = "Ports";
            // 
            // chkPortIncluded
            // 
            this.chkPortIncluded.AutoSize = true;
            this.chkPortIncluded.Location = new System.Drawing.Point(87, 18);
            this.chkPortIncluded.Name = "chkPortIncluded";
            this.chkPortIncluded.Size = new System.Drawing.Size(117, 17);
            this.chkPortIncluded.TabIndex = 1;
            this.chkPortIncluded.Text = "Included in Domain";
            this.chkPortIncluded.UseVisualStyleBackColor = true;
            this.chkPortIncluded.CheckedChanged += new System.EventHandler(this.chkPortIncluded_CheckedChanged);
            // 
            // pnlPortParams
            // 
            this.pnlPortParams.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPortParams.Controls.Add(this.lblUnits);
            this.pnlPortParams.Controls.Add(this.numFrameRate);
            this.pnlPortParams.Controls.Add(this.lblFrameRate);
            this.pnlPortParams.Controls.Add(this.numUpClasifQ);
            this.pnlPortParams.Controls.Add(this.numDnClasifQ);
            this.pnlPortParams.Controls.Add(this.numUpLink);
            this.pnlPortParams.Controls.Add(this.chkUpUniVidNoTag);
            this.pnlPortParams.Controls.Add(this.chkUpEponVidNoTag);
            this.pnlPortParams.Controls.Add(this.numUpUniVid);
            this.pnlPortParams.Controls.Add(this.numUpEponVid);
            this.pnlPortParams.Controls.Add(this.numMaxGroups);
            this.pnlPortParams.Controls.Add(this.lblUpClasifQ);
            this.pnlPortParams.Controls.Add(this.lblDnClasifQ);
            this.pnlPortParams.Controls.Add(this.lblUpLink);
            this.pnlPortParams.Controls.Add(this.lblUpUniVid);
            this.pnlPortParams.Controls.Add(this.lblUpEponVid);
            this.pnlPortParams.Controls.Add(this.lblMaxGroups);
            this.pnlPortParams.Location = new System.Drawing.Point(87, 41);
            this.pnlPortParams.Name = "pnlPortParams";
            this.pnlPortParams.Size = new System.Drawing.Size(254, 175);
            this.pnlPortParams.TabIndex = 2;
            // 
            // numUpClasifQ
            // 
            this.numUpClasifQ.Location = new System.Drawing.Point(171, 151);
            this.numUpClasifQ.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUpClasifQ.Name = "numUpClasifQ";
            this.numUpClasifQ.Size = new System.Drawing.Size(83, 20);
            this.numUpClasifQ.TabIndex = 8;
            this.numUpClasifQ.ValueChanged += new System.EventHandler(this.numUpClasifQ_ValueChanged);
            // 
            // numDnClasifQ
            // 
            this.numDnClasifQ.Location = new System.Drawing.Point(171, 127);
            this.numDnClasifQ.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDnClasifQ.Name = "numDnClasifQ";
            this.numDnClasifQ.Size = new System.Drawing.Size(83, 20);
            this.numDnClasifQ.TabIndex = 7;
            this.numDnClasifQ.ValueChanged += new System.EventHandler(this.numDnClasifQ_ValueChanged);
            // 
            // numUpLink
            // 
            this.numUpLink.Location = new System.Drawing.Point(81, 103);
            this.numUpLink.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUpLink.Name = "numUpLink";
            this.numUpLink.Size = new System.Drawing.Size(83, 20);
            this.numUpLink.TabIndex = 6;
            this.numUpLink.ValueChanged += new System.EventHandler(this.numUpLink_ValueChanged);
            // 
            // chkUpUniVidNoTag
            // 
            this.chkUpUniVidNoTag.AutoSize = true;
            this.chkUpUniVidNoTag.Checked = true;
            this.chkUpUniVidNoTag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpUniVidNoTag.Location = new System.Drawing.Point(170, 80);
            this.chkUpUniVidNoTag.Name = "chkUpUniVidNoTag";
            this.chkUpUniVidNoTag.Size = new System.Drawing.Size(62, 17);
            this.chkUpUniVidNoTag.TabIndex = 5;
            this.chkUpUniVidNoTag.Text = "No Tag";
            this.chkUpUniVidNoTag.UseVisualStyleBackColor = true;
            // 
            // chkUpEponVidNoTag
            // 
            this.chkUpEponVidNoTag.AutoSize = true;
            this.chkUpEponVidNoTag.Checked = true;
            this.chkUpEponVidNoTag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpEponVidNoTag.Location = new System.Drawing.Point(170, 56);
            this.chkUpEponVidNoTag.Name = "chkUpEponVidNoTag";
            this.chkUpEponVidNoTag.Size = new System.Drawing.Size(62, 17);
            this.chkUpEponVidNoTag.TabIndex = 3;
            this.chkUpEponVidNoTag.Text = "No Tag";
            this.chkUpEponVidNoTag.UseVisualStyleBackColor = true;
            // 
            // numUpUniVid
            // 
            this.numUpUniVid.Location = new System.Drawing.Point(81, 79);
            this.numUpUniVid.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numUpUniVid.Name = "numUpUniVid";
            this.numUpUniVid.Size = new System.Drawing.Size(83, 20);
            this.numUpUniVid.SpecialValueCheckBox = this.chkUpUniVidNoTag;
            this.numUpUniVid.TabIndex = 4;
            this.numUpUniVid.ValueChanged += new System.EventHandler(this.numUpUniVid_ValueChanged);
            // 
            // numUpEponVid
            // 
            this.numUpEponVid.Location = new System.Drawing.Point(81, 55);
            this.numUpEponVid.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numUpEponVid.Name = "numUpEponVid";
            this.numUpEponVid.Size = new System.Drawing.Size(83, 20);
            this.numUpEponVid.SpecialValueCheckBox = this.chkUpEponVidNoTag;
            this.numUpEponVid.TabIndex = 2;
            this.numUpEponVid.ValueChanged += new System.EventHandler(this.numUpEponVid_ValueChanged);
            // 
            // numMaxGroups
            // 
            this.numMaxGroups.Location = new System.Drawing.Point(81, 3);
            this.numMaxGroups.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numMaxGroups.Name = "numMaxGroups";
            this.numMaxGroups.Size = new System.Drawing.Size(83, 20);
            this.numMaxGroups.TabIndex = 0;
            this.numMaxGroups.ValueChanged += new System.EventHandler(this.numMaxGroups_ValueChanged);
            // 
            // lblUpClasifQ
            // 
            this.lblUpClasifQ.AutoSize = true;
            this.lblUpClasifQ.Location = new System.Drawing.Point(-3, 153);
            this.lblUpClasifQ.Name = "lblUpClasifQ";
            this.lblUpClasifQ.Size = new System.Drawing.Size(154, 13);
            this.lblUpClasifQ.TabIndex = 0;
            this.lblUpClasifQ.Text = "Upstream Classification Queue:";
            // 
            // lblDnClasifQ
            // 
            this.lblDnClasifQ.AutoSize = true;
            this.lblDnClasifQ.Location = new System.Drawing.Point(-3, 129);
            this.lblDnClasifQ.Name = "lblDnClasifQ";
            this.lblDnClasifQ.Size = new System.Drawing.Size(168, 13);
            this.lblDnClasifQ.TabIndex = 0;
            this.lblDnClasifQ.Text = "Downstream Classification Queue:";
            // 
            // lblUpLink
            // 
            this.lblUpLink.AutoSize = true;
            this.lblUpLink.Location = new System.Drawing.Point(-3, 105);
            this.lblUpLink.Name = "lblUpLink";
            this.lblUpLink.Size = new System.Drawing.Size(76, 13);
            this.lblUpLink.TabIndex = 0;
            this.lblUpLink.Text = "Up Link Index:";
            // 
            // lblUpUniVid
            // 
            this.lblUpUniVid.AutoSize = true;
            this.lblUpUniVid.Location = new System.Drawing.Point(-3, 81);
            this.lblUpUniVid.Name = "lblUpUniVid";
            this.lblUpUniVid.Size = new System.Drawing.Size(67, 13);
            this.lblUpUniVid.TabIndex = 0;
            this.lblUpUniVid.Text = "Up UNI VID:";
            // 
            // lblUpEponVid
            // 
            this.lblUpEponVid.AutoSize = true;
            this.lblUpEponVid.Location = new System.Drawing.Point(-3, 57);
            this.lblUpEponVid.Name = "lblUpEponVid";
            this.lblUpEponVid.Size = new System.Drawing.Size(78, 13);
            this.lblUpEponVid.TabIndex = 0;
            this.lblUpEponVid.Text = "Up EPON VID:";
            // 
            // lblMaxGroups
            // 
            this.lblMaxGroups.AutoSize = true;
            this.lblMaxGroups.Location = new System.Drawing.Point(-3, 5);
            this.lblMaxGroups.Name = "lblMaxGroups";
            this.lblMaxGroups.Size = new System.Drawing.Size(67, 13);
            this.lblMaxGroups.TabIndex = 0;
            this.lblMaxGroups.Text = "Max Groups:";
            // 
            // lstPorts
            // 
            this.lstPorts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstPorts.FormattingEnabled = true;
            this.lstPorts.IntegralHeight = false;
            this.lstPorts.Location = new System.Drawing.Point(9, 19);
            this.lstPorts.Name = "lstPorts";
            this.lstPorts.Size = new System.Drawing.Size(72, 197);
            this.lstPorts.TabIndex = 0;
            this.lstPorts.SelectedIndexChanged += new System.EventHandler(this.lstPorts_SelectedIndexChanged);
            // 
            // numFrameRate
            // 
            this.numFrameRate.Location = new System.Drawing.Point(81, 29);
            this.numFrameRate.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numFrameRate.Name = "numFrameRate";
            this.numFrameRate.Size = new System.Drawing.Size(83, 20);
            this.numFrameRate.TabIndex = 10;
            this.numFrameRate.ValueChanged += new System.EventHandler(this.numFrameRate_ValueChanged);
            // 
            // lblFrameRate
            // 
            this.lblFrameRate.AutoSize = true;
            this.lblFrameRate.Location = new System.Drawing.Point(-3, 31);
            this.lblFrameRate.Name = "lblFrameRate";
            this.lblFrameRate.Size = new System.Drawing.Size(65, 13);
            this.lblFrameRate.TabIndex = 9;
            this.lblFrameRate.Text = "Frame Rate:";
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(168, 31);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(60, 13);
            this.lblUnits.TabIndex = 11;
            this.lblUnits.Text = "frames/sec";
            // 
            // OnuMulticastDomainsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpPorts);
            this.Controls.Add(this.grpParams);
            this.Controls.Add(this.btnDeleteDomain);
            this.Controls.Add(this.btnNewDomain);
            this.Controls.Add(this.lstDomains);
            this.Controls.Add(this.lblDomains);
            this.Name = "OnuMulticastDomainsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 380);
            this.grpParams.ResumeLayout(false);
            this.grpParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDnUniVid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDnEponVid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDnLink)).EndInit();
            this.grpPorts.ResumeLayout(false);
            this.grpPorts.PerformLayout();
            this.pnlPortParams.ResumeLayout(false);
            this.pnlPortParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpClasifQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDnClasifQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpUniVid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpEponVid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrameRate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Constructs a new Multicast domains panel
        /// </summary>
        /// <param name="template">Template for the ONU</param>
        public OnuMulticastDomainsPanel(OnuMulticastDomainsTemplate template)
        {
            // Only stores the template. InitializeComponent is not called here, so no child
            // control exists until FinishConstruction runs, and any method that touches controls
            // before then would meet null fields.
            this.template = template;
        }

        /// <summary>
        /// Initializes the panel
        /// </summary>
        public override void FinishConstruction()
        {
            // The controls are built first because the handler hookups below need lnkOpts and
            // lnkFwdQualifiers to exist.
            InitializeComponent();

            // Each name request from the options editor goes through the object overload, which
            // unboxes TargetValue to MulticastDomainOptions; a null name from the lookup is stored
            // as DisplayName unchanged.
            lnkOpts.NameRequested += delegate(object sender, SharedControls.EnumBitmapNameEventArgs e)
                { e.DisplayName = GetOptionsName((object)e.TargetValue); };
            // EnumType tells the editor which enum's values to offer; the NameRequested handler is
            // already attached when it is set.
            lnkOpts.EnumType = typeof(OnuMulticastDomainsTemplate.MulticastDomainOptions);

            // Same routing for the forwarding-qualifier editor, using the
            // OnuIgmpSnoopingParamsGroupFwdModes names from GetGroupForwardingName.
            lnkFwdQualifiers.NameRequested += delegate(object sender, SharedControls.EnumBitmapNameEventArgs e)
                { e.DisplayName = GetGroupForwardingName((object)e.TargetValue); };
            lnkFwdQualifiers.EnumType = typeof(OnuIgmpSnoopingParamsGroupFwdModes);
        }
 
        /// <summary>
        /// Whether to enable the Apply button
        /// </summary>
        public override bool CanApply { get { return true; } }

        /// <summary>
        /// Whether to enable the revert button
        /// </summary>
        public override bool CanRevert { get { return true; } }

        /// <summary>
        /// Sets or gets the template object for this panel
        /// </summary>
        public override DeviceTemplate Template
        {
            get { return this.template; }
            // The as cast stores null for any template that is not an OnuMulticastDomainsTemplate,
            // and RevertWidgets then returns without touching the controls.
            set { this.template = value as OnuMulticastDomainsTemplate; }
        }

        /// <summary>
        /// Reloads the controls from the current template object
        /// </summary>
        public override void RevertWidgets()
        {
            // Returning early keeps RevertWidgetsGui from running against a null template in
            // GetAllDomainIDs. Invoke below marshals the call to the thread that owns the control
            // and blocks until it finishes.
            if (template == null)
                return; // defensive

            // Needs to run on the GUI thread
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        /// <summary>
        /// Reloads the controls from the current template object
        /// </summary>
        private void RevertWidgetsGui()
        {
            // The counter nests. Here it goes to 1, and UpdateDomainsList raises it to 2 and back
            // to 1 around the list refill. UpdateParamsBox, UpdatePortsBox and UpdatePortParams
            // each raise it again, so no handler sees 0 until the decrement at the end of this
            // method.
            suspendEvents++;

            // Rebuilding clears the ListBox, so any earlier domain selection is lost and the
            // parameter and port boxes come back disabled until a domain is picked.
            UpdateDomainsList();

            suspendEvents--;
        }

        /// <summary>
        /// Called when the user views the panel
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();

            RevertIfDirty(); // To ensure things are up to date on new data
        }

        /// <summary>
        /// Sends a command to the ONU to set its multicast domains
        /// </summary>
        public override void DoApply()
        {
            base.DoApply();

            DoRevert();
        }

        /// <summary>
        /// Determines whether the ONU has a switch
        /// </summary>
        /// <returns>True if the ONU does not have an external switch, false if it does</returns>
        private bool IsNonSwitch()
        {
            // Reads the ONU information through template.Onu.Info.Info, so it needs a non-null
            // template; GetOptionsName uses it to give no name to the two auto-forwarding options
            // on ONUs with an external switch.
            return !template.Onu.Info.Info.HasExternalSwitch;
        }

        //##################################
        #region UPDATING AND UTILITY

        /// <summary>
        /// Repopulates the domains list
        /// </summary>
        private void UpdateDomainsList()
        {
            // Raised only around Items.Clear and the refill, so the selection change they cause
            // does not reach lstDomains_SelectedIndexChanged. It is lowered before the three
            // update calls, which raise it themselves.
            suspendEvents++;

            // BeginUpdate and EndUpdate keep the ListBox from repainting once per added item.
            lstDomains.BeginUpdate();

            lstDomains.Items.Clear();
            // One item per ID in the order GetAllDomainIDs returns them. An empty result leaves an
            // empty list, and after the updates below the boxes and the Delete button are
            // disabled.
            foreach (byte domID in template.GetAllDomainIDs())
            {
                lstDomains.Items.Add(new DomainListItem(domID));
            }


            lstDomains.EndUpdate();
            suspendEvents--;

            UpdateDomainButtons(); // Update button in case DomainID changed
            // These calls must follow the refill because each reads the new selection, which is
            // none right after Clear.
            UpdateParamsBox();
            UpdatePortsBox();
        }

        /// <summary>
        /// Updates the delete button to match the current selection
        /// </summary>
        private void UpdateDomainButtons()
        {
            // Delete is enabled only while the selected list item still resolves to a domain
            // through template.GetDomain.
            btnDeleteDomain.Enabled = GetSelectedDomain() != null;
        }

        /// <summary>
        /// Updates the MulticastDomain parameters box to match the current selection
        /// </summary>
        private void UpdateParamsBox()
        {
            suspendEvents++;

            OnuMulticastDomainsTemplate.MulticastDomain dom =
                GetSelectedDomain();
            // With no domain, the box is disabled and its controls reset to zero so values from
            // the previous domain are not shown; the raised counter keeps the handlers from
            // writing these zeros anywhere.
            if (dom == null)
            {
                grpParams.Enabled = false;
                numDnLink.Value = 0;
                numDnEponVid.Value = 0;
                numDnUniVid.Value = 0;
                lnkOpts.Value = (OnuMulticastDomainsTemplate.MulticastDomainOptions)0;
                lnkFwdQualifiers.Value = (OnuIgmpSnoopingParamsGroupFwdModes)0;
            }
            else
            {
                grpParams.Enabled = true;
                // These assignments fire ValueChanged, but the raised counter makes every handler
                // return before copying the same value back into dom.
                numDnLink.Value = dom.LinkIndex;
                numDnEponVid.Value = dom.EponVid;
                numDnUniVid.Value = dom.UniVid;
                lnkOpts.Value = dom.Options;
                lnkFwdQualifiers.Value = dom.ForwardingQualifiers;
            }

            suspendEvents--;
        }

        /// <summary>
        /// Updates the list of possible ports and some details
        /// </summary>
        private void UpdatePortsBox()
        {
            suspendEvents++;

            OnuMulticastDomainsTemplate.MulticastDomain dom = GetSelectedDomain();
            grpPorts.Enabled = (dom != null);

            lstPorts.BeginUpdate();
            lstPorts.Items.Clear();
            if (dom != null)
            {
                // One entry per user port, numbered from 0. With NumUserPorts of 4 the list holds
                // labels for ports 0, 1, 2 and 3; with 0 it stays empty. Every user port is listed
                // whether or not the domain includes it, and chkPortIncluded shows membership.
                for (ushort p = 0; p < this.template.Onu.Info.Info.NumUserPorts; ++p)
                {
                    lstPorts.Items.Add(new PortListItem(new PortLabel(PortType.User, p)));
                }
            }

            lstPorts.EndUpdate();
            suspendEvents--;

            // Called after the counter is lowered. The cleared port list has no selection, so
            // UpdatePortParams disables the port controls.
            UpdatePortParams();
        }

        /// <summary>
        /// Updates the port parameters to match the domain
        /// </summary>
        private void UpdatePortParams()
        {
            suspendEvents++;

            PortSelection sel = GetSelectedPort();

            // The checkbox is usable only once a port is selected, and its checked state mirrors
            // whether the domain already holds that port. Setting Checked fires CheckedChanged,
            // which the raised counter suppresses, so membership is not toggled here.
            chkPortIncluded.Enabled = sel.SelectionIsValid;
            chkPortIncluded.Checked = sel.SelectionHasPortTemplate;

            // A selected port that is not in the domain gets the same zeroed, disabled controls as
            // no selection at all.
            if (!sel.SelectionHasPortTemplate)
            {
                pnlPortParams.Enabled = false;

                numMaxGroups.Value = 0;
                numFrameRate.Value = 0;
                numUpEponVid.Value = 0;
                numUpUniVid.Value = 0;
                numUpLink.Value = 0;
                numDnClasifQ.Value = 0;
                numUpClasifQ.Value = 0;
            }
            else
            {
                pnlPortParams.Enabled = true;

                numMaxGroups.Value = sel.Port.MaxGroups;
                numFrameRate.Value = sel.Port.FrameRate;
                numUpEponVid.Value = sel.Port.EponVid;
                numUpUniVid.Value = sel.Port.UniVid;
                numUpLink.Value = sel.Port.LinkIndex;
                numDnClasifQ.Value = sel.Port.DownQueue;
                numUpClasifQ.Value = sel.Port.UpQueue;
            }

            suspendEvents--;
        }

        /// <summary>
        /// Gets the currently selected domain
        /// </summary>
        /// <returns>The selected domain, or null if no domain is selected</returns>
        private OnuMulticastDomainsTemplate.MulticastDomain GetSelectedDomain()
        {
            // The as cast yields null when nothing is selected, because SelectedItem is then null.
            DomainListItem item = lstDomains.SelectedItem 
                as DomainListItem;
            if (item == null)
                return null;

            // The domain is resolved by ID on each call rather than cached, so the result reflects
            // the template as it stands after Delete or New.
            return template.GetDomain(item.DomainID);
        }

        /// <summary>
        /// Gets the currently selected ports group
        /// </summary>
        /// <returns>The selected ports group</returns>
        private PortSelection GetSelectedPort()
        {
            OnuMulticastDomainsTemplate.MulticastDomain dom =
                GetSelectedDomain();
            // Both early returns give (null, null), which disables the Included checkbox and the
            // port controls.
            if (dom == null)
                return new PortSelection(null, null);

            PortListItem item = lstPorts.SelectedItem
                as PortListItem;
            if (item == null)
                return new PortSelection(null, null);

            // The port is found by the label's number narrowed to a byte, the same value used as
            // PortNumber when chkPortIncluded_CheckedChanged adds a port.
            OnuMulticastDomainsTemplate.MulticastDomainPort port =
                dom.GetPort((byte)item.Label.Number);
            if (port == null)
                return new PortSelection(item.Label, null);
            else
                return new PortSelection(item.Label, port);
        }

        #endregion

        //#########################################
        #region EVENTS


        /// <summary>
        /// Called when the selected domain changes
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void lstDomains_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during programmatic refills. A user selection runs the same three updates,
            // in the same order, as UpdateDomainsList.
            if (suspendEvents > 0)
                return;

            UpdateDomainButtons();
            UpdateParamsBox();
            UpdatePortsBox();
        }

        /// <summary>
        /// Called when the user clicks the Delete button to delete the selected domain
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void btnDeleteDomain_Click(object sender, EventArgs e)
        {
            OnuMulticastDomainsTemplate.MulticastDomain dom =
                GetSelectedDomain();
            if (dom == null)
                return; // No domain selected, defensive check

            template.Domains.Remove(dom);
            // The refresh after removal leaves no domain selected, so both boxes and the Delete
            // button end up disabled.
            UpdateDomainsList();
        }

        /// <summary>
        /// Called when the user clicks New to add a new domain
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void btnNewDomain_Click(object sender, EventArgs e)
        {
            // A new domain gets its ID from GetAvailableDomainID and L2Da as its only forwarding
            // qualifier; its other fields keep their defaults.
            byte id = template.GetAvailableDomainID();
            template.Domains.Add(new OnuMulticastDomainsTemplate.MulticastDomain()
            {
                DomainID = id,
                ForwardingQualifiers = OnuIgmpSnoopingParamsGroupFwdModes.L2Da,
            });
            // The refresh clears the selection, so the loop below reselects the new domain by ID.
            // Setting SelectedItem fires lstDomains_SelectedIndexChanged with the counter at 0,
            // which fills both boxes from the new domain.
            UpdateDomainsList();

            // Highlight the new domain
            foreach (DomainListItem item in lstDomains.Items)
            {
                if (item.DomainID == id)
                {
                    lstDomains.SelectedItem = item;
                    break; // defensive
                }
            }
        }

        /// <summary>
        /// Called when the user changes the downstream LinkIndex
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void numDnLink_ValueChanged(object sender, EventArgs e)
        {
            // Only user edits reach the template; refills set the counter first.
            if (suspendEvents > 0)
                return;

            OnuMulticastDomainsTemplate.MulticastDomain dom =
                GetSelectedDomain();
            if (dom == null)
                return; // No domain is selected, defensive

            // The designer sets this spinner's Maximum to 255, matching the byte cast of
            // LinkIndex.
            dom.LinkIndex = (byte)numDnLink.Value;
        }

        /// <summary>
        /// Called when the user changes the downstream EPON VID
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void numDnEponVid_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            OnuMulticastDomainsTemplate.MulticastDomain dom =
                GetSelectedDomain();
            if (dom == null)
                return; // No domain is selected, defensive

            // The designer's Maximum of 65535 matches the ushort range of EponVid.
            dom.EponVid = (ushort)numDnEponVid.Value;
        }

        /// <summary>
        /// Called when the user changes the downstream UNI VID
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void numDnUniVid_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            OnuMulticastDomainsTemplate.MulticastDomain dom =
                GetSelectedDomain();
            if (dom == null)
                return; // No domain is selected, defensive

            // Same 65535 maximum and ushort cast as the EPON VID, stored in the domain's UniVid.
            dom.UniVid = (ushort)numDnUniVid.Value;
        }

        /// <summary>
        /// Called when the user changes the options
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void lnkOpts_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            OnuMulticastDomainsTemplate.MulticastDomain dom =
                GetSelectedDomain();
            if (dom == null)
                return; // No domain is selected, defensive

            // The editor's Value is cast back to the options enum and replaces the domain's whole
            // options set in one assignment.
            dom.Options = (OnuMulticastDomainsTemplate.MulticastDomainOptions)lnkOpts.Value;
        }

        /// <summary>
        /// Called when the user changes the forwarding modes
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void lnkFwdQualifiers_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            OnuMulticastDomainsTemplate.MulticastDomain dom =
                GetSelectedDomain();
            if (dom == null)
                return; // No domain is selected, defensive

            // Replaces the whole qualifier set, so clearing every flag in the editor stores zero.
            dom.ForwardingQualifiers =
                (OnuIgmpSnoopingParamsGroupFwdModes)lnkFwdQualifiers.Value;
        }

        /// <summary>
        /// Called when the user selects a new port
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void lstPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            // Only the port controls change; the domain box and the port list stay as they are.
            UpdatePortParams();
        }

        /// <summary>
        /// Called when the user checks or unchecks the Port Included checkbox
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void chkPortIncluded_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            PortSelection sel = GetSelectedPort();
            // With no port selected nothing is added or removed, but the refresh at the end still
            // runs.
            if (sel.SelectionIsValid)
            {
                // Membership is toggled from the template's state, not from Checked: an included
                // port is removed and a missing one is added.
                if (sel.SelectionHasPortTemplate)
                {
                    GetSelectedDomain().Ports.Remove(sel.Port);
                }
                else
                {
                    // The new port carries only its number; its other settings start at their
                    // defaults, which UpdatePortParams below shows while enabling the port panel.
                    GetSelectedDomain().Ports.Add(
                        new OnuMulticastDomainsTemplate.MulticastDomainPort()
                        {
                            PortNumber = (byte)sel.Label.Number
                        });
                }
            }

            // Re-reading the selection makes the checkbox and the port panel match the template
            // after the toggle.
            UpdatePortParams();
        }

        /// <summary>
        /// Called when the user changes the max groups parameter
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void numMaxGroups_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            PortSelection sel = GetSelectedPort();
            // Writes only when the port belongs to the domain; otherwise the spinners are disabled
            // and zeroed, and there is no port object to update.
            if (sel.SelectionHasPortTemplate)
            {
                sel.Port.MaxGroups = (byte)numMaxGroups.Value;
            }
        }

        /// <summary>
        /// Called when the user changes the upstream EPON VID
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void numUpEponVid_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            PortSelection sel = GetSelectedPort();
            if (sel.SelectionHasPortTemplate)
            {
                // Upstream EPON VID is stored per port, unlike the downstream one, which belongs
                // to the domain.
                sel.Port.EponVid = (ushort)numUpEponVid.Value;
            }
        }

        /// <summary>
        /// Called when the user changes the upstream UNI VID
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void numUpUniVid_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            PortSelection sel = GetSelectedPort();
            if (sel.SelectionHasPortTemplate)
            {
                // Per-port upstream UNI VID, kept within ushort by the spinner's 65535 maximum.
                sel.Port.UniVid = (ushort)numUpUniVid.Value;
            }
        }

        /// <summary>
        /// Called when the user changes the upstream Link Index
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void numUpLink_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            PortSelection sel = GetSelectedPort();
            if (sel.SelectionHasPortTemplate)
            {
                // Per-port upstream link index, kept within byte by the spinner's 255 maximum.
                sel.Port.LinkIndex = (byte)numUpLink.Value;
            }
        }

        /// <summary>
        /// Called when the user changes the Downstream Clasification Queue
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void numDnClasifQ_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            PortSelection sel = GetSelectedPort();
            if (sel.SelectionHasPortTemplate)
            {
                // Queue numbers are stored per port, not per domain, and use the same 0 to 255
                // spinner range as the byte cast.
                sel.Port.DownQueue = (byte)numDnClasifQ.Value;
            }
        }

        /// <summary>
        /// Called when the user changes the Upstream Clasification Queue
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void numUpClasifQ_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            PortSelection sel = GetSelectedPort();
            if (sel.SelectionHasPortTemplate)
            {
                // Same byte range as the downstream queue, stored in the port's UpQueue.
                sel.Port.UpQueue = (byte)numUpClasifQ.Value;
            }
        }

        /// <summary>
        /// Called when the user changes the Frame Rate
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Event data</param>
        private void numFrameRate_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0)
                return;

            PortSelection sel = GetSelectedPort();
            if (sel.SelectionHasPortTemplate)
            {
                // FrameRate uses the 0 to 255 spinner range, and lblUnits labels it in frames per
                // second.
                sel.Port.FrameRate = (byte)numFrameRate.Value;
            }
        }
        #endregion
    }
}
