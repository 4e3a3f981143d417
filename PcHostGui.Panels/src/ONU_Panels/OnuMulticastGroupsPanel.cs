/*
 * Edits the list of ONU multicast groups held by an OnuMulticastGroupsTemplate. The list view
 * shows a sorted view of template.Groups. Selecting a row clones that group into curGroup, and the
 * editors below the list change curGroup one field at a time. The Add/Delete/Change button writes
 * a clone of curGroup back into template.Groups, looked up by domain ID and destination address,
 * and then rebuilds the list. The Update helpers that push curGroup into the controls raise
 * suspendEvents, so the editors' change handlers return at once and data flows only from curGroup
 * to the controls while they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates.ONU_Templates;
using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace PcHostGui.Panels.ONU_Panels
{
    /// <summary>
    /// InitializeComponent runs only from FinishConstruction, so the constructor must not touch any
    /// control. Apply and revert come through the overridden base hooks, and an overlay covers the
    /// panel while no multicast domain exists.
    /// </summary>
    public class OnuMulticastGroupsPanel : TemplatedControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblJoinState;
        private System.Windows.Forms.ComboBox comboJoinState;
        private System.Windows.Forms.Button btnAddDelete;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ListView lstMain;
        private System.Windows.Forms.ColumnHeader colDomain;
        private System.Windows.Forms.ColumnHeader colLabel;
        private System.Windows.Forms.ColumnHeader colJoinState;
        private System.Windows.Forms.ColumnHeader colPorts;
        private System.Windows.Forms.Label lblDomain;
        private System.Windows.Forms.ComboBox comboDomain;
        private System.Windows.Forms.Label lblDA;
        /// <summary>
        /// ipDA and macDA sit at the same place, and UpdateDAControl makes exactly one of them
        /// visible.
        /// </summary>
        private GenericIPAddressControl ipDA;
        private System.Windows.Forms.Panel pnlDAType;
        private System.Windows.Forms.RadioButton radioDAIPv6;
        private System.Windows.Forms.RadioButton radioDAIPv4;
        private System.Windows.Forms.RadioButton radioDAMac;
        /// <summary>
        /// Edits a list of source addresses of a single family, chosen by EditIPv6. It is disabled
        /// while curGroup has no sources.
        /// </summary>
        private LinkMultiGenericIPEditor lnkSA;
        private System.Windows.Forms.Label lblSA;
        private System.Windows.Forms.Panel pnlSAType;
        private System.Windows.Forms.RadioButton radioSAIPv6;
        private System.Windows.Forms.RadioButton radioSAIPv4;
        private System.Windows.Forms.Label lblPorts;
        private System.Windows.Forms.LinkLabel lnkPorts;
        private Utilities.MacAddrControl macDA;
        private System.Windows.Forms.RadioButton radioSANone;
        private System.Windows.Forms.Label lblSAType;
        private System.Windows.Forms.Label lblDAType;

        /// <summary>
        /// Set by the constructor or by the Template setter. RevertWidgets does nothing while it is
        /// null.
        /// </summary>
        OnuMulticastGroupsTemplate template;
        /// <summary>
        /// The group being edited. It is never an object stored in template.Groups, because it
        /// comes from GetDefaultGroup or from a clone of the selected row. Edits therefore stay
        /// here until the Add/Delete button is pressed.
        /// </summary>
        OnuMulticastGroupsTemplate.MulticastGroup curGroup;

        /// <summary>
        /// Re-entrancy counter, not a flag, so nested updates nest correctly. While it is above
        /// zero every change handler returns at once, so filling controls from curGroup never
        /// writes back into curGroup or into the template.
        /// </summary>
        private int suspendEvents;

        #region IDisposable Pattern

        /// <summary>
        /// Only the designer container is disposed here. Child controls, including the overlay, are
        /// disposed by the base Control through its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Only the list anchors to all four sides and grows with the panel. The other controls
        /// anchor to the bottom. The initial radio checks (DA IPv4, SA None) and the button text
        /// are replaced once UpdateAllGroupControls runs. radioDAIPv4.Checked is set before its
        /// handler is attached, so no handler runs during setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblJoinState = new System.Windows.Forms.Label();
            this.comboJoinState = new System.Windows.Forms.ComboBox();
            this.btnAddDelete = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lstMain = new System.Windows.Forms.ListView();
            this.colDomain = new System.Windows.Forms.ColumnHeader();
            this.colLabel = new System.Windows.Forms.ColumnHeader();
            this.colJoinState = new System.Windows.Forms.ColumnHeader();
            this.colPorts = new System.Windows.Forms.ColumnHeader();
            this.lblDomain = new System.Windows.Forms.Label();
            this.comboDomain = new System.Windows.Forms.ComboBox();
            this.lblDA = new System.Windows.Forms.Label();
            this.ipDA = new GenericIPAddressControl();
            this.pnlDAType = new System.Windows.Forms.Panel();
            this.radioDAIPv6 = new System.Windows.Forms.RadioButton();
            this.radioDAIPv4 = new System.Windows.Forms.RadioButton();
            this.radioDAMac = new System.Windows.Forms.RadioButton();
            this.lnkSA = new LinkMultiGenericIPEditor();
            this.lblSA = new System.Windows.Forms.Label();
            this.pnlSAType = new System.Windows.Forms.Panel();
            this.radioSAIPv6 = new System.Windows.Forms.RadioButton();
            this.radioSAIPv4 = new System.Windows.Forms.RadioButton();
            this.radioSANone = new System.Windows.Forms.RadioButton();
            this.lblPorts = new System.Windows.Forms.Label();
            this.lnkPorts = new System.Windows.Forms.LinkLabel();
            this.macDA = new Utilities.MacAddrControl();
            this.lblSAType = new System.Windows.Forms.Label();
            this.lblDAType = new System.Windows.Forms.Label();
            this.pnlDAType.SuspendLayout();
            this.pnlSAType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblJoinState
            // 
            this.lblJoinState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblJoinState.Location = new System.Drawing.Point(256, 250);
            this.lblJoinState.Name = "lblJoinState";
            this.lblJoinState.Size = new System.Drawing.Size(85, 21);
            this.lblJoinState.TabIndex = 0;
            this.lblJoinState.Text = "Join State:";
            this.lblJoinState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboJoinState
            // 
            this.comboJoinState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.comboJoinState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboJoinState.Items.AddRange(new object[] {
            "Stateless",
            "Pinned",
            "Normal"});
            this.comboJoinState.Location = new System.Drawing.Point(347, 250);
            this.comboJoinState.Name = "comboJoinState";
            this.comboJoinState.Size = new System.Drawing.Size(142, 21);
            this.comboJoinState.TabIndex = 5;
            this.comboJoinState.SelectedIndexChanged += new System.EventHandler(this.comboJoinState_SelectedIndexChanged);
            // 
            // btnAddDelete
            // 
            this.btnAddDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddDelete.Location = new System.Drawing.Point(305, 322);
            this.btnAddDelete.Name = "btnAddDelete";
            this.btnAddDelete.Size = new System.Drawing.Size(88, 23);
            this.btnAddDelete.TabIndex = 8;
            this.btnAddDelete.Text = "ERROR";
            this.btnAddDelete.Click += new System.EventHandler(this.btnAddDelete_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(401, 323);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(88, 23);
            this.btnClear.TabIndex = 9;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lstMain
            // 
            this.lstMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDomain,
            this.colLabel,
            this.colJoinState,
            this.colPorts});
            this.lstMain.FullRowSelect = true;
            this.lstMain.HideSelection = false;
            this.lstMain.Location = new System.Drawing.Point(7, 7);
            this.lstMain.MultiSelect = false;
            this.lstMain.Name = "lstMain";
            this.lstMain.Size = new System.Drawing.Size(482, 237);
            this.lstMain.TabIndex = 0;
            this.lstMain.UseCompatibleStateImageBehavior = false;
            this.lstMain.View = System.Windows.Forms.View.Details;
            this.lstMain.SelectedIndexChanged += new System.EventHandler(this.lstMain_SelectedIndexChanged);
            // 
            // colDomain
            // 
            this.colDomain.Text = "Domain";
            this.colDomain.Width = 53;
            // 
            // colLabel
            // 
            this.colLabel.Text = "Group Label";
            this.colLabel.Width = 198;
            // 
            // colJoinState
            // 
            this.colJoinState.Text = "Join State";
            this.colJoinState.Width = 99;
            // 
            // colPorts
            // 
            this.colPorts.Text = "Ports";
            this.colPorts.Width = 122;
            // 
            // lblDomain
            // 
            this.lblDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDomain.Location = new System.Drawing.Point(7, 250);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new System.Drawing.Size(113, 21);
            this.lblDomain.TabIndex = 0;
            this.lblDomain.Text = "ONU Domain:";
            this.lblDomain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboDomain
            // 
            this.comboDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboDomain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDomain.Location = new System.Drawing.Point(126, 250);
            this.comboDomain.Name = "comboDomain";
            this.comboDomain.Size = new System.Drawing.Size(128, 21);
            this.comboDomain.TabIndex = 1;
            this.comboDomain.SelectedIndexChanged += new System.EventHandler(this.comboDomain_SelectedIndexChanged);
            // 
            // lblDA
            // 
            this.lblDA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDA.Location = new System.Drawing.Point(7, 275);
            this.lblDA.Name = "lblDA";
            this.lblDA.Size = new System.Drawing.Size(113, 20);
            this.lblDA.TabIndex = 0;
            this.lblDA.Text = "Dest Address:";
            this.lblDA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ipDA
            // 
            this.ipDA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ipDA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ipDA.IPv6Visible = false;
            this.ipDA.Location = new System.Drawing.Point(126, 275);
            this.ipDA.Name = "ipDA";
            this.ipDA.Size = new System.Drawing.Size(128, 20);
            this.ipDA.TabIndex = 2;
            this.ipDA.IPv6AddressChanged += new System.EventHandler(this.ipDA_IPv6AddressChanged);
            this.ipDA.IPv4AddressChanged += new System.EventHandler(this.ipDA_IPv4AddressChanged);
            // 
            // pnlDAType
            // 
            this.pnlDAType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDAType.Controls.Add(this.radioDAIPv6);
            this.pnlDAType.Controls.Add(this.radioDAIPv4);
            this.pnlDAType.Controls.Add(this.radioDAMac);
            this.pnlDAType.Location = new System.Drawing.Point(336, 275);
            this.pnlDAType.Name = "pnlDAType";
            this.pnlDAType.Size = new System.Drawing.Size(153, 20);
            this.pnlDAType.TabIndex = 6;
            // 
            // radioDAIPv6
            // 
            this.radioDAIPv6.AutoSize = true;
            this.radioDAIPv6.Location = new System.Drawing.Point(107, 2);
            this.radioDAIPv6.Name = "radioDAIPv6";
            this.radioDAIPv6.Size = new System.Drawing.Size(47, 17);
            this.radioDAIPv6.TabIndex = 2;
            this.radioDAIPv6.Text = "IPv6";
            this.radioDAIPv6.UseVisualStyleBackColor = true;
            this.radioDAIPv6.CheckedChanged += new System.EventHandler(this.radioDA_CheckedChanged);
            // 
            // radioDAIPv4
            // 
            this.radioDAIPv4.AutoSize = true;
            this.radioDAIPv4.Checked = true;
            this.radioDAIPv4.Location = new System.Drawing.Point(54, 2);
            this.radioDAIPv4.Name = "radioDAIPv4";
            this.radioDAIPv4.Size = new System.Drawing.Size(47, 17);
            this.radioDAIPv4.TabIndex = 1;
            this.radioDAIPv4.TabStop = true;
            this.radioDAIPv4.Text = "IPv4";
            this.radioDAIPv4.UseVisualStyleBackColor = true;
            this.radioDAIPv4.CheckedChanged += new System.EventHandler(this.radioDA_CheckedChanged);
            // 
            // radioDAMac
            // 
            this.radioDAMac.AutoSize = true;
            this.radioDAMac.Location = new System.Drawing.Point(0, 2);
            this.radioDAMac.Name = "radioDAMac";
            this.radioDAMac.Size = new System.Drawing.Size(48, 17);
            this.radioDAMac.TabIndex = 0;
            this.radioDAMac.Text = "MAC";
            this.radioDAMac.UseVisualStyleBackColor = true;
            this.radioDAMac.CheckedChanged += new System.EventHandler(this.radioDA_CheckedChanged);
            // 
            // lnkSA
            // 
            this.lnkSA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkSA.DefaultAddress = GenericIPEditorDefaultAddress.MulticastSource;
            this.lnkSA.EditIPv6 = false;
            this.lnkSA.Location = new System.Drawing.Point(126, 299);
            this.lnkSA.Name = "lnkSA";
            this.lnkSA.Size = new System.Drawing.Size(173, 20);
            this.lnkSA.TabIndex = 3;
            this.lnkSA.ValueChanged += new System.EventHandler(this.lnkSA_ValueChanged);
            // 
            // lblSA
            // 
            this.lblSA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSA.Location = new System.Drawing.Point(7, 299);
            this.lblSA.Name = "lblSA";
            this.lblSA.Size = new System.Drawing.Size(113, 20);
            this.lblSA.TabIndex = 0;
            this.lblSA.Text = "Source Address(es):";
            this.lblSA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlSAType
            // 
            this.pnlSAType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSAType.Controls.Add(this.radioSAIPv6);
            this.pnlSAType.Controls.Add(this.radioSAIPv4);
            this.pnlSAType.Controls.Add(this.radioSANone);
            this.pnlSAType.Location = new System.Drawing.Point(336, 299);
            this.pnlSAType.Name = "pnlSAType";
            this.pnlSAType.Size = new System.Drawing.Size(153, 20);
            this.pnlSAType.TabIndex = 7;
            // 
            // radioSAIPv6
            // 
            this.radioSAIPv6.AutoSize = true;
            this.radioSAIPv6.Enabled = false;
            this.radioSAIPv6.Location = new System.Drawing.Point(107, 2);
            this.radioSAIPv6.Name = "radioSAIPv6";
            this.radioSAIPv6.Size = new System.Drawing.Size(47, 17);
            this.radioSAIPv6.TabIndex = 2;
            this.radioSAIPv6.Text = "IPv6";
            this.radioSAIPv6.UseVisualStyleBackColor = true;
            this.radioSAIPv6.CheckedChanged += new System.EventHandler(this.radioSA_CheckedChanged);
            // 
            // radioSAIPv4
            // 
            this.radioSAIPv4.AutoSize = true;
            this.radioSAIPv4.Location = new System.Drawing.Point(54, 2);
            this.radioSAIPv4.Name = "radioSAIPv4";
            this.radioSAIPv4.Size = new System.Drawing.Size(47, 17);
            this.radioSAIPv4.TabIndex = 1;
            this.radioSAIPv4.Text = "IPv4";
            this.radioSAIPv4.UseVisualStyleBackColor = true;
            this.radioSAIPv4.CheckedChanged += new System.EventHandler(this.radioSA_CheckedChanged);
            // 
            // radioSANone
            // 
            this.radioSANone.AutoSize = true;
            this.radioSANone.Checked = true;
            this.radioSANone.Location = new System.Drawing.Point(0, 2);
            this.radioSANone.Name = "radioSANone";
            this.radioSANone.Size = new System.Drawing.Size(51, 17);
            this.radioSANone.TabIndex = 0;
            this.radioSANone.TabStop = true;
            this.radioSANone.Text = "None";
            this.radioSANone.UseVisualStyleBackColor = true;
            this.radioSANone.CheckedChanged += new System.EventHandler(this.radioSA_CheckedChanged);
            // 
            // lblPorts
            // 
            this.lblPorts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPorts.Location = new System.Drawing.Point(7, 323);
            this.lblPorts.Name = "lblPorts";
            this.lblPorts.Size = new System.Drawing.Size(113, 20);
            this.lblPorts.TabIndex = 0;
            this.lblPorts.Text = "Affected Ports:";
            this.lblPorts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lnkPorts
            // 
            this.lnkPorts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkPorts.AutoEllipsis = true;
            this.lnkPorts.Location = new System.Drawing.Point(126, 323);
            this.lnkPorts.Margin = new System.Windows.Forms.Padding(3);
            this.lnkPorts.Name = "lnkPorts";
            this.lnkPorts.Size = new System.Drawing.Size(173, 20);
            this.lnkPorts.TabIndex = 4;
            this.lnkPorts.TabStop = true;
            this.lnkPorts.Text = "(none)";
            this.lnkPorts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkPorts.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPorts_LinkClicked);
            // 
            // macDA
            // 
            this.macDA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.macDA.Location = new System.Drawing.Point(126, 275);
            this.macDA.Name = "macDA";
            this.macDA.Size = new System.Drawing.Size(128, 20);
            this.macDA.TabIndex = 2;
            this.macDA.Text = "000000000000";
            this.macDA.Visible = false;
            this.macDA.TextChanged += new System.EventHandler(this.macDA_TextChanged);
            // 
            // lblSAType
            // 
            this.lblSAType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSAType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSAType.Location = new System.Drawing.Point(302, 299);
            this.lblSAType.Name = "lblSAType";
            this.lblSAType.Size = new System.Drawing.Size(30, 20);
            this.lblSAType.TabIndex = 0;
            this.lblSAType.Text = "SA:";
            this.lblSAType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDAType
            // 
            this.lblDAType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDAType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDAType.Location = new System.Drawing.Point(302, 275);
            this.lblDAType.Name = "lblDAType";
            this.lblDAType.Size = new System.Drawing.Size(30, 20);
            this.lblDAType.TabIndex = 0;
            this.lblDAType.Text = "DA:";
            this.lblDAType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OnuMulticastGroupsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lnkPorts);
            this.Controls.Add(this.lnkSA);
            this.Controls.Add(this.lblDAType);
            this.Controls.Add(this.lblSAType);
            this.Controls.Add(this.lblPorts);
            this.Controls.Add(this.pnlSAType);
            this.Controls.Add(this.lblSA);
            this.Controls.Add(this.pnlDAType);
            this.Controls.Add(this.lblDA);
            this.Controls.Add(this.comboDomain);
            this.Controls.Add(this.lblDomain);
            this.Controls.Add(this.lblJoinState);
            this.Controls.Add(this.comboJoinState);
            this.Controls.Add(this.btnAddDelete);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lstMain);
            this.Controls.Add(this.macDA);
            this.Controls.Add(this.ipDA);
            this.Name = "OnuMulticastGroupsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.pnlDAType.ResumeLayout(false);
            this.pnlDAType.PerformLayout();
            this.pnlSAType.ResumeLayout(false);
            this.pnlSAType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Lists each set bit as a UNI number starting at bit 0. For example, 0x5 gives "UNI-0,
        /// UNI-2" and 0 gives "(none)". Bit 31 is matched through 1 &lt;&lt; 31, which is
        /// int.MinValue but still the same bit pattern.
        /// </summary>
        private static string GetPortBitmapString(uint portBmp)
        {
            List<int> bits = new List<int>();
            for (int k = 0; k < 32; ++k)
            {
                // The uint and int operands widen to long. The sign-extended high bits of 1 << 31
                // meet only zeros from the uint, so the test still sees only bit 31.
                if ((portBmp & (1 << k)) != 0)
                    bits.Add(k);
            }
            if (bits.Count == 0)
                return "(none)";
            // ConvertAll keeps the bits in ascending order. For example, 0x12 gives "UNI-1,
            // UNI-4".
            return string.Join(", ", bits.ConvertAll<string>((bit) => { return "UNI-" + bit; }).ToArray());
        }
        /// <summary>
        /// The starting group for an empty selection is domain 0, Normal join state, only UNI-0
        /// (bitmap 1), and the default user multicast IPv4 destination with no sources.
        /// </summary>
        private OnuMulticastGroupsTemplate.MulticastGroup GetDefaultGroup()
        {
            return new OnuMulticastGroupsTemplate.MulticastGroup()
            {
                DomainID = 0,
                JoinState = MulticastGroupJoinState.Normal,
                PortBitmap = 1,
                Label = new MulticastLabel(IpAddress.DefaultUserMulticast)
            };
        }

        /// <summary>
        /// curGroup is given a value now, so UpdateList and every Update helper always have a group
        /// to read, even before any row is selected.
        /// </summary>
        public OnuMulticastGroupsPanel(OnuMulticastGroupsTemplate template)
        {
            this.template = template;
            this.curGroup = GetDefaultGroup();
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }
        #endregion

        #region Revert and apply

        /// <summary>
        /// Always true, whatever template.Groups contains.
        /// </summary>
        public override bool CanApply
        {
            get { return true; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        public override DeviceTemplate Template
        {
            get { return template; }
            // The as-cast stores null for a template of any other type.
            set { template = value as OnuMulticastGroupsTemplate; }
        }

        public override void RevertWidgets()
        {
            // With no template there is nothing to show, so the Invoke is skipped.
            if (template == null) return;
            // Revert can be called from outside the UI thread. The widgets are rebuilt by
            // marshalling onto the control's thread.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        /// <summary>
        /// Runs on the UI thread. UpdateList rereads template.Groups and refills every editor from
        /// curGroup.
        /// </summary>
        private void RevertWidgetsGui()
        {
            UpdateList();
        }
        #endregion

        #region Generic functionality
        /// <summary>
        /// The domain combo items are rebuilt with recalcDomains true on every view start. Later
        /// calls with false, such as from UpdateList, then select from these domain IDs.
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();
            // Domains are loaded once so the overlay and the domain list have data. Both are built
            // from MulticastDomains right after this.
            if (!template.Onu.MulticastDomains.HasRevertedAtLeastOnce)
            {
                template.Onu.MulticastDomains.Revert();
            }

            UpdateOverlay();
            UpdateDomainChooser(true);
            RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();
            // Reverting after apply reloads the template so the list shows the state that was
            // applied.
            DoRevert();
        }
        #endregion

        #region Overlay
        private System.Windows.Forms.Label overlay;
        /// <summary>
        /// A full-size label is laid over the panel to block all input while no multicast domain
        /// exists. It is created once and then only hidden or shown again.
        /// </summary>
        private void UpdateOverlay()
        {
            // This check runs only from UserViewStarted. A domain created while the view is
            // showing leaves the overlay in place until the view starts again.
            if (template.Onu.MulticastDomains.Domains.Count > 0)
            {
                if (overlay != null)
                {
                    overlay.Visible = false;
                }
            }
            else
            {
                if (overlay == null)
                {
                    overlay = new System.Windows.Forms.Label();
                    overlay.Text = "To use this feature, you must first create at least one ONU multicast domain!";
                    overlay.TextAlign = ContentAlignment.MiddleCenter;
                    overlay.AutoSize = false;
                    // The size is copied once, at creation. The four-side anchor then keeps the
                    // label covering the panel when the panel is resized.
                    overlay.Size = this.Size;
                    overlay.Location = new Point(0, 0);
                    overlay.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
                    Controls.Add(overlay);
                    // The label is added last, so it is brought to the front to cover the designer
                    // controls.
                    overlay.BringToFront();
                }
                else
                {
                    overlay.Visible = true;
                }
            }
        }
        #endregion

        #region Main Panel
        /// <summary>
        /// Rebuilds the rows from template.Groups, restores the selection, then pushes curGroup
        /// into the editors. curGroup itself is kept, not replaced, so unsaved edits survive a
        /// rebuild. Only UpdateDomainChooser may change its DomainID.
        /// </summary>
        private void UpdateList()
        {
            ++suspendEvents;
            lstMain.BeginUpdate();
            lstMain.Items.Clear();
            // A sorted copy is built so the display order does not change the order of
            // template.Groups, which btnAddDelete_Click indexes into.
            var sortedGroups = new List<OnuMulticastGroupsTemplate.MulticastGroup>(template.Groups);
            // List.Sort uses the group type's default comparer. It is not a stable sort, so groups
            // that compare equal may swap rows between rebuilds.
            sortedGroups.Sort();
            foreach (OnuMulticastGroupsTemplate.MulticastGroup group in sortedGroups)
            {
                ListViewItem item = new ListViewItem(new string[]
                    {
                        group.DomainID.ToString(),
                        group.Label.ToString(),
                        TemplateCommon.GetNiceName(group.JoinState),
                        GetPortBitmapString(group.PortBitmap)
                    });
                // Tag holds the template's own object, not a copy. The reselect below depends on
                // this.
                item.Tag = group;
                lstMain.Items.Add(item);
            }
            lstMain.EndUpdate();

            // Reselects the row that matches the group being edited by domain and destination
            // address. This runs while events are still suspended, so the selection does not
            // replace curGroup with a fresh clone of the template's copy.
            OnuMulticastGroupsTemplate.MulticastGroup g = template.GetGroup(curGroup.DomainID, curGroup.Label.GetDestinationAddress());
            // When no stored group has curGroup's key, no row is selected and curGroup keeps its
            // unsaved values.
            if (g != null)
            {
                foreach (ListViewItem item in lstMain.Items)
                {
                    // Tag is typed object, so == here is reference equality with the instance
                    // GetGroup returned.
                    if (item.Tag == g)
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }

            // reinit our current selection
            --suspendEvents;
            // Runs after the decrement. Each helper it calls raises the counter itself where it
            // needs to.
            UpdateAllGroupControls();
        }
        #endregion

        #region Update Helpers
        /// <summary>
        /// The order matters. UpdateDomainChooser may change curGroup.DomainID, and
        /// UpdateAddDeleteButton runs last, so its lookup uses that final domain.
        /// </summary>
        private void UpdateAllGroupControls()
        {
            UpdateDomainChooser(false);
            UpdateJoinStateChooser();
            UpdateDAControl();
            UpdateDARadios();
            UpdateSAControl();
            UpdateSARadios();
            UpdatePortBitmapLink();
            UpdateAddDeleteButton();
        }

        /// <summary>
        /// recalcDomains true rebuilds the items from MulticastDomains, and false only reselects.
        /// With no items, nothing is selected and curGroup.DomainID is left unchanged.
        /// </summary>
        private void UpdateDomainChooser(bool recalcDomains)
        {
            ++suspendEvents;
            if (recalcDomains)
            {
                comboDomain.BeginUpdate();
                comboDomain.Items.Clear();
                foreach (byte domain in template.Onu.MulticastDomains.GetAllDomainIDs())
                {
                    comboDomain.Items.Add(domain);
                }
                comboDomain.EndUpdate();
            }

            if (comboDomain.Items.Count > 0)
            {
                int index = -1;
                for (int k = 0; k < comboDomain.Items.Count; ++k)
                {
                    // The items are boxed bytes, so the cast must be to byte exactly. For example,
                    // with domain IDs 0, 3 and 5 and a current DomainID of 3, index becomes 1.
                    if ((byte)comboDomain.Items[k] == curGroup.DomainID)
                    {
                        index = k;
                        break;
                    }
                }
                // If the current group's domain is no longer in the list, the first domain is
                // shown. Events are suspended, so curGroup.DomainID is set here to match what is
                // displayed.
                if (index < 0)
                {
                    index = 0;
                    curGroup.DomainID = (byte)comboDomain.Items[0];
                }
                comboDomain.SelectedIndex = index;
            }
            --suspendEvents;
        }

        private void UpdateJoinStateChooser()
        {
            ++suspendEvents;
            // SetJoinState throws for any join state other than the three combo entries.
            SetJoinState(curGroup.JoinState);
            --suspendEvents;
        }

        private void UpdateDAControl()
        {
            ++suspendEvents;
            MulticastLabel.ProtocolTypes t = curGroup.Label.ProtocolType;
            // ProtocolType is tested as a flag for Mac but compared exactly for the IP types. A
            // label with the Mac bit set shows the MAC editor whatever other bits it has, and any
            // other combination throws.
            if ((t & MulticastLabel.ProtocolTypes.L2) != 0)
            {
                macDA.Mac = curGroup.Label.MacDestAddress;
                macDA.Visible = true;
                ipDA.Visible = false;
            }
            else if (t == MulticastLabel.ProtocolTypes.IPv4)
            {
                ipDA.IPv4Address = curGroup.Label.IPv4DestAddress;
                ipDA.IPv6Visible = false;
                ipDA.Visible = true;
                macDA.Visible = false;
            }
            else if (t == MulticastLabel.ProtocolTypes.IPv6)
            {
                ipDA.IPv6Address = curGroup.Label.IPv6DestAddress;
                ipDA.IPv6Visible = true;
                ipDA.Visible = true;
                macDA.Visible = false;
            }
            else
            {
                throw new NotSupportedException();
            }
            --suspendEvents;
        }

        /// <summary>
        /// Uses the same tests as UpdateDAControl, so the checked radio always matches the visible
        /// editor. Checking a radio raises radioDA_CheckedChanged, and that handler returns because
        /// of the counter. Otherwise it would reset the destination to a default address.
        /// </summary>
        private void UpdateDARadios()
        {
            ++suspendEvents;
            MulticastLabel.ProtocolTypes t = curGroup.Label.ProtocolType;
            if ((t & MulticastLabel.ProtocolTypes.L2) != 0)
            {
                radioDAMac.Checked = true;
            }
            else if (t == MulticastLabel.ProtocolTypes.IPv4)
            {
                radioDAIPv4.Checked = true;
            }
            else if (t == MulticastLabel.ProtocolTypes.IPv6)
            {
                radioDAIPv6.Checked = true;
            }
            else
            {
                throw new NotSupportedException();
            }
            --suspendEvents;
        }

        private void UpdateSAControl()
        {
            ++suspendEvents;
            // IPv4 sources are tested first. radioSA_CheckedChanged clears both lists before
            // seeding one, so only one family is normally present.
            if (curGroup.Label.IPv4SourceAddresses.Count > 0)
            {
                lnkSA.Enabled = true;
                lnkSA.EditIPv6 = false;
                lnkSA.Value = curGroup.Label.IPv4SourceAddresses.ConvertAll<GenericIPAddress>((sa) => { return new GenericIPAddress(sa); });
            }
            else if (curGroup.Label.IPv6SourceAddresses.Count > 0)
            {
                lnkSA.Enabled = true;
                lnkSA.EditIPv6 = true;
                lnkSA.Value = curGroup.Label.IPv6SourceAddresses.ConvertAll<GenericIPAddress>((sa) => { return new GenericIPAddress(sa); });
            }
            else
            {
                lnkSA.Enabled = false;
                // An empty, disabled editor stands for no sources, which matches radioSANone.
                lnkSA.Value = new List<GenericIPAddress>();
            }
            --suspendEvents;
        }

        private void UpdateSARadios()
        {
            ++suspendEvents;
            // IPv4 sources are not allowed with an IPv6 destination, and IPv6 sources are not
            // allowed with an IPv4 destination. With a MAC destination both IP addresses are null,
            // so both source types stay enabled.
            radioSAIPv4.Enabled = (curGroup.Label.IPv6DestAddress == null);
            radioSAIPv6.Enabled = (curGroup.Label.IPv4DestAddress == null);
            // Uses the same order as UpdateSAControl: the IPv4 list first, then IPv6, otherwise
            // None.
            if (curGroup.Label.IPv4SourceAddresses.Count > 0)
            {
                radioSAIPv4.Checked = true;
            }
            else if (curGroup.Label.IPv6SourceAddresses.Count > 0)
            {
                radioSAIPv6.Checked = true;
            }
            else
            {
                radioSANone.Checked = true;
            }
            --suspendEvents;
        }

        /// <summary>
        /// No counter is raised here, because lnkPorts has only a LinkClicked handler and setting
        /// Text triggers nothing in this class.
        /// </summary>
        private void UpdatePortBitmapLink()
        {
            lnkPorts.Text = GetPortBitmapString(curGroup.PortBitmap);
        }

        /// <summary>
        /// The button label has three states. No group has this domain and destination: "Add
        /// Group". A group matches exactly: "Delete Group". A group with the same key differs in
        /// some field: "Change Group". This must use the same tests as btnAddDelete_Click or the
        /// label will not match what the click does.
        /// </summary>
        private void UpdateAddDeleteButton()
        {
            OnuMulticastGroupsTemplate.MulticastGroup g = template.GetGroup(curGroup.DomainID, curGroup.Label.GetDestinationAddress());
            if (g == null)
            {
                btnAddDelete.Text = "Add Group";
            }
            else if (curGroup.Equals(g))
            {
                btnAddDelete.Text = "Delete Group";
            }
            else
            {
                btnAddDelete.Text = "Change Group";
            }
        }
        #endregion

        #region Convenience Accessors

        private MulticastGroupJoinState GetJoinState()
        {
            // The indices must match the order of the comboJoinState items set in
            // InitializeComponent: 0 Stateless, 1 Pinned, 2 Normal. With no selection (-1) this
            // throws.
            switch (comboJoinState.SelectedIndex)
            {
                case 0:
                    return MulticastGroupJoinState.Stateless;
                case 1:
                    return MulticastGroupJoinState.Pinned;
                case 2:
                    return MulticastGroupJoinState.Normal;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// This is the inverse of GetJoinState, and both switches must stay in step with the combo
        /// items. Setting SelectedIndex raises comboJoinState_SelectedIndexChanged. The caller
        /// UpdateJoinStateChooser holds the counter, so that handler returns at once.
        /// </summary>
        private void SetJoinState(MulticastGroupJoinState state)
        {
            switch (state)
            {
                case MulticastGroupJoinState.Stateless:
                    comboJoinState.SelectedIndex = 0;
                    break;
                case MulticastGroupJoinState.Pinned:
                    comboJoinState.SelectedIndex = 1;
                    break;
                case MulticastGroupJoinState.Normal:
                    comboJoinState.SelectedIndex = 2;
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        private MulticastLabel GetCurrentLabel()
        {
            // Builds a label from the radio buttons and editors rather than from curGroup. The DA
            // and SA radios must have one button checked, or this throws.
            MulticastLabel ml = new MulticastLabel();
            if (radioDAMac.Checked)
            {
                ml.MacDestAddress = macDA.Mac;
            }
            else if (radioDAIPv4.Checked)
            {
                ml.IPv4DestAddress = ipDA.IPv4Address;
            }
            else if (radioDAIPv6.Checked)
            {
                ml.IPv6DestAddress = ipDA.IPv6Address;
            }
            else
            {
                throw new NotSupportedException();
            }

            // radioSANone takes priority over the other two. Otherwise each lnkSA entry is reduced
            // to the address of the checked family.
            if (!radioSANone.Checked)
            {
                if (radioSAIPv4.Checked)
                {
                    ml.IPv4SourceAddresses.AddRange(lnkSA.Value.ConvertAll<IpAddress>((ip) => { return ip.IPv4Address; }));
                }
                else if (radioSAIPv6.Checked)
                {
                    ml.IPv6SourceAddresses.AddRange(lnkSA.Value.ConvertAll<Ipv6Address>((ip) => { return ip.IPv6Address; }));
                }
                else
                {
                    throw new NotSupportedException();
                }
            }

            return ml;
        }
        #endregion

        #region Event Handlers
        private void lstMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;

            if (lstMain.SelectedItems.Count > 0)
            {
                // The list item's Tag is the template's own group object. Cloning it means edits
                // in the controls change only curGroup until Add/Change is pressed, and
                // UpdateAddDeleteButton can still compare the two.
                curGroup = (OnuMulticastGroupsTemplate.MulticastGroup)lstMain.SelectedItems[0].Tag;
                curGroup = (OnuMulticastGroupsTemplate.MulticastGroup)curGroup.Clone();
            }
            else
            {
                // Losing the selection discards any unsaved edits in curGroup and starts again
                // from GetDefaultGroup.
                curGroup = GetDefaultGroup();
            }
            UpdateAllGroupControls();
        }

        private void comboDomain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;

            // SelectedIndex is -1 when the combo is empty, and then nothing is written. Only the
            // key changes here, so only the button is refreshed. A different domain can turn
            // Delete into Add or Change.
            if (comboDomain.SelectedIndex >= 0)
            {
                curGroup.DomainID = (byte)comboDomain.SelectedItem;
                UpdateAddDeleteButton();
            }
        }

        private void ipDA_IPv4AddressChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            // The destination is part of the lookup key, so the button is refreshed after every
            // address edit. The IPv6 handler below does the same for the other family.
            curGroup.Label.IPv4DestAddress = ipDA.IPv4Address;
            UpdateAddDeleteButton();
        }

        private void ipDA_IPv6AddressChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            curGroup.Label.IPv6DestAddress = ipDA.IPv6Address;
            UpdateAddDeleteButton();
        }

        private void macDA_TextChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            // Reads the address back through macDA.Mac on each text change, then refreshes the
            // button, since the destination is part of the key.
            curGroup.Label.MacDestAddress = macDA.Mac;
            UpdateAddDeleteButton();
        }

        private void lnkSA_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            // Which source list to replace is chosen from the list that is already non-empty, not
            // from the radio buttons. radioSA_CheckedChanged always seeds one default entry, so
            // one list is non-empty whenever lnkSA is enabled. If both lists are empty, this
            // throws.
            if (curGroup.Label.IPv4SourceAddresses.Count > 0)
            {
                curGroup.Label.IPv4SourceAddresses = lnkSA.Value.ConvertAll<IpAddress>((sa) => { return sa.IPv4Address; });
            }
            else if (curGroup.Label.IPv6SourceAddresses.Count > 0)
            {
                curGroup.Label.IPv6SourceAddresses = lnkSA.Value.ConvertAll<Ipv6Address>((sa) => { return sa.IPv6Address; });
            }
            else
            {
                throw new NotSupportedException();
            }
            // Every control is refreshed, not just the button, so lnkSA and the SA radios show the
            // list as it is now stored in curGroup.
            UpdateAllGroupControls();
        }

        private void lnkPorts_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The port editor is sized from the ONU's user port count. OK writes the bitmap into
            // curGroup only. Cancel leaves it unchanged.
            OnuUniPortBitmapControl ctrl = new OnuUniPortBitmapControl(template.Onu.Info.Info.NumUserPorts);
            ctrl.Value = curGroup.PortBitmap;

            OKCancelPanel okCancel = new OKCancelPanel();
            okCancel.InstallControl(ctrl);
            PopupControl.ModalPopup pop = new PopupControl.ModalPopup(okCancel);
            okCancel.OKClicked += delegate(object sender2, EventArgs e2)
            {
                // ctrl and pop are captured by the delegate, so the bitmap is read when OK is
                // clicked. Only the link text and the button change, because the ports are not
                // part of the key.
                curGroup.PortBitmap = (uint)ctrl.Value;
                UpdatePortBitmapLink();
                UpdateAddDeleteButton();
                pop.Close();
            };
            okCancel.CancelClicked += delegate(object sender2, EventArgs e2)
            {
                pop.Close();
            };
            // No suspendEvents check is needed here, since this runs only on a user click. The
            // popup opens beside the link label.
            pop.Show(lnkPorts, ContentAlignment.TopRight);
        }

        private void comboJoinState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            curGroup.JoinState = GetJoinState();
            // Join state is not part of the GetGroup key, so this change can only move the button
            // between Delete and Change, never to or from Add.
            UpdateAddDeleteButton();
        }

        private void radioDA_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well as the one being
            // checked. Only the newly checked button acts, so the label is reset once, not twice.
            if (!((RadioButton)sender).Checked) return;
            if (suspendEvents > 0) return;

            if (sender == radioDAMac)
            {
                // Each branch nulls the other two destination fields before setting its own. This
                // leaves one destination family, which the exact IPv4 and IPv6 tests in
                // UpdateDAControl and UpdateDARadios rely on.
                curGroup.Label.IPv4DestAddress = null;
                curGroup.Label.IPv6DestAddress = null;
                // Switching to MAC keeps both source lists as they are.
                curGroup.Label.MacDestAddress = MacAddress.Default;
            }
            else if (sender == radioDAIPv4)
            {
                curGroup.Label.MacDestAddress = null;
                curGroup.Label.IPv6DestAddress = null;
                // Sources of the other IP family are dropped here so an IPv4 destination never
                // keeps IPv6 sources. Sources of the same family, or from a MAC destination, are
                // kept.
                curGroup.Label.IPv6SourceAddresses.Clear();
                curGroup.Label.IPv4DestAddress = IpAddress.DefaultUserMulticast;
            }
            else if (sender == radioDAIPv6)
            {
                curGroup.Label.MacDestAddress = null;
                curGroup.Label.IPv4DestAddress = null;
                curGroup.Label.IPv4SourceAddresses.Clear();
                curGroup.Label.IPv6DestAddress = Ipv6Address.DefaultUserMulticast;
            }
            else
            {
                throw new NotSupportedException();
            }
            // The new default destination changes the key. The row selection is left as it is, but
            // the button may now read Add Group.
            UpdateAllGroupControls();
        }

        private void radioSA_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked) return;
            if (suspendEvents > 0) return;

            // Both lists are cleared first so at most one source family is ever set. Choosing IPv4
            // or IPv6 seeds a single default address, which keeps lnkSA_ValueChanged able to tell
            // which list it is editing.
            curGroup.Label.IPv4SourceAddresses.Clear();
            curGroup.Label.IPv6SourceAddresses.Clear();
            if (sender == radioSANone)
            {
                // nothing
            }
            else if (sender == radioSAIPv4)
            {
                curGroup.Label.IPv4SourceAddresses.Add(IpAddress.Default);
            }
            else if (sender == radioSAIPv6)
            {
                curGroup.Label.IPv6SourceAddresses.Add(Ipv6Address.Default);
            }
            else
            {
                throw new NotSupportedException();
            }
            // lnkSA then shows either the single seeded entry, enabled, or an empty disabled list
            // for None.
            UpdateAllGroupControls();
        }

        private void btnAddDelete_Click(object sender, EventArgs e)
        {
            // The template gets a clone so later edits to curGroup do not leak into the stored
            // group. Pressing the button again with no edits finds an equal group and deletes it,
            // so the one button toggles between add and delete.
            OnuMulticastGroupsTemplate.MulticastGroup g = (OnuMulticastGroupsTemplate.MulticastGroup)curGroup.Clone();
            // This is the same key that UpdateAddDeleteButton passes to GetGroup, so the branch
            // taken matches the label shown. For example, editing only the port bitmap of a
            // selected group keeps the key, Equals fails, and the stored entry at that index is
            // replaced.
            int index = template.GetGroupIndex(curGroup.DomainID, curGroup.Label.GetDestinationAddress());
            if (index < 0)
            {
                template.Groups.Add(g);
            }
            else if (template.Groups[index].Equals(g))
            {
                template.Groups.RemoveAt(index);
            }
            else
            {
                template.Groups[index] = g;
            }
            // UpdateList reselects the row that matches curGroup's key. After a delete none
            // matches, so nothing is selected and curGroup keeps the deleted values, with the
            // button reading Add Group.
            UpdateList();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the template's list is cleared. curGroup stays as it was, so the controls keep
            // its values and the button then shows "Add Group".
            template.Groups.Clear();
            UpdateList();
        }
        #endregion
    }
}
