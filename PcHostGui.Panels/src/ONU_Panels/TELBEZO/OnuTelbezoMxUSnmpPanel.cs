/*
 * Keeps a set of SNMP settings (version, trap host address and port, SNMP port, security name, and
 * read and write communities) in step with an OnuTelbezoMxUSnmpTemplate. Change handlers push
 * widget values into the template. RevertWidgets marshals RevertWidgetsGui onto the UI thread to
 * pull template values back into the widgets. DoApply runs the base apply and then a revert, and
 * UserViewStarted calls RevertIfDirty after the base call. Panels made with the template
 * constructor get their widgets, and the v2c, Public and Private starting choices, only when
 * FinishConstruction runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using SharedControls;
using Utilities;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    /// <summary>
    /// Panel that edits an OnuTelbezoMxUSnmpTemplate; every widget change is written straight into the
    /// template, so the template holds the pending edit until apply or revert.
    /// </summary>
    public class OnuTelbezoMxUSnmpPanel : TemplatedControl
    {
        Label _lblSnmpVer;
        ComboBox _cboxSnmpVer;
        Label _lblTrapHostIp;
        Label _lblTrapPort;
        SpinnerWithUnits _spinTrapPort;
        Label _lblSnmpPort;
        SpinnerWithUnits _spinSnmpPort;
        Label _lblSecurityName;
        TextBox _txtSecurityName;
        Label _lblCommunityForRead;
        PopupControl.ComboBox _combCommunityForRead;
        Label _lblCommunityForWrite;
        PopupControl.ComboBox _combCommunityForWrite;

        Ipv4AddressControl Ipv4AddrCtlTrapHostIp;

        /// <summary>
        /// Null when the Template setter receives another template type; RevertWidgets then does
        /// nothing.
        /// </summary>
        OnuTelbezoMxUSnmpTemplate template;

        #region COMPONENT DESIGNER DEFAULTS
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this._lblSnmpVer = new System.Windows.Forms.Label();
            this._cboxSnmpVer = new System.Windows.Forms.ComboBox();
            this._lblTrapHostIp = new System.Windows.Forms.Label();
            this._lblTrapPort = new System.Windows.Forms.Label();
            this._spinTrapPort = new SharedControls.SpinnerWithUnits();
            this._lblSnmpPort = new System.Windows.Forms.Label();
            this._spinSnmpPort = new SharedControls.SpinnerWithUnits();
            this._lblSecurityName = new System.Windows.Forms.Label();
            this._txtSecurityName = new System.Windows.Forms.TextBox();
            this._lblCommunityForRead = new System.Windows.Forms.Label();
            this._combCommunityForRead = new PopupControl.ComboBox();
            this._lblCommunityForWrite = new System.Windows.Forms.Label();
            this._combCommunityForWrite = new PopupControl.ComboBox();
            this.Ipv4AddrCtlTrapHostIp = new Utilities.Ipv4AddressControl();
            
            Utilities.IpAddress i = new Utilities.IpAddress();
            this.SuspendLayout();
            // 
            // _lblSnmpVer
            // 
            this._lblSnmpVer.AutoSize = true;
            this._lblSnmpVer.Location = new System.Drawing.Point(38, 20);
            this._lblSnmpVer.Name = "_lblSnmpVer";
            this._lblSnmpVer.Size = new System.Drawing.Size(79, 13);
            this._lblSnmpVer.TabIndex = 0;
            this._lblSnmpVer.Text = "SNMP Version:";
            // 
            // _cboxSnmpVer
            // 
            this._cboxSnmpVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxSnmpVer.FormattingEnabled = true;
            this._cboxSnmpVer.Items.AddRange(new object[] {
            "SNMP v1",
            "SNMP v2c",
            "SNMP V3"});
            this._cboxSnmpVer.Location = new System.Drawing.Point(123, 17);
            this._cboxSnmpVer.Name = "_cboxSnmpVer";
            this._cboxSnmpVer.Size = new System.Drawing.Size(115, 21);
            this._cboxSnmpVer.TabIndex = 2;
            this._cboxSnmpVer.SelectedIndexChanged += new System.EventHandler(this._cboxSnmpVer_SelectedIndexChanged);
            // 
            // _lblTrapHostIp
            // 
            this._lblTrapHostIp.AutoSize = true;
            this._lblTrapHostIp.Location = new System.Drawing.Point(47, 50);
            this._lblTrapHostIp.Name = "_lblTrapHostIp";
            this._lblTrapHostIp.Size = new System.Drawing.Size(70, 13);
            this._lblTrapHostIp.TabIndex = 3;
            this._lblTrapHostIp.Text = "Trap Host IP:";
            // 
            // _lblTrapPort
            // 
            this._lblTrapPort.AutoSize = true;
            this._lblTrapPort.Location = new System.Drawing.Point(63, 80);
            this._lblTrapPort.Name = "_lblTrapPort";
            this._lblTrapPort.Size = new System.Drawing.Size(54, 13);
            this._lblTrapPort.TabIndex = 6;
            this._lblTrapPort.Text = "Trap Port:";
            // 
            // _spinTrapPort
            // 
            this._spinTrapPort.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spinTrapPort.Location = new System.Drawing.Point(123, 79);
            this._spinTrapPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._spinTrapPort.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinTrapPort.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this._spinTrapPort.Name = "_spinTrapPort";
            this._spinTrapPort.Size = new System.Drawing.Size(198, 21);
            this._spinTrapPort.TabIndex = 7;
            this._spinTrapPort.UnitsLabel = "(0-65535)";
            this._spinTrapPort.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinTrapPort.ValueChanged += new System.EventHandler(this._spinTrapPort_ValueChanged);
            // 
            // _lblSnmpPort
            // 
            this._lblSnmpPort.AutoSize = true;
            this._lblSnmpPort.Location = new System.Drawing.Point(54, 110);
            this._lblSnmpPort.Name = "_lblSnmpPort";
            this._lblSnmpPort.Size = new System.Drawing.Size(63, 13);
            this._lblSnmpPort.TabIndex = 8;
            this._lblSnmpPort.Text = "SNMP Port:";
            // 
            // _spinSnmpPort
            // 
            this._spinSnmpPort.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spinSnmpPort.Location = new System.Drawing.Point(123, 109);
            this._spinSnmpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._spinSnmpPort.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinSnmpPort.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this._spinSnmpPort.Name = "_spinSnmpPort";
            this._spinSnmpPort.Size = new System.Drawing.Size(198, 21);
            this._spinSnmpPort.TabIndex = 9;
            this._spinSnmpPort.UnitsLabel = "(0-65535)";
            this._spinSnmpPort.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinSnmpPort.ValueChanged += new System.EventHandler(this._spinSnmpPort_ValueChanged);
            // 
            // _lblSecurityName
            // 
            this._lblSecurityName.AutoSize = true;
            this._lblSecurityName.Location = new System.Drawing.Point(38, 142);
            this._lblSecurityName.Name = "_lblSecurityName";
            this._lblSecurityName.Size = new System.Drawing.Size(79, 13);
            this._lblSecurityName.TabIndex = 10;
            this._lblSecurityName.Text = "Security Name:";
            // 
            // _txtSecurityName
            // 
            this._txtSecurityName.Location = new System.Drawing.Point(123, 140);
            this._txtSecurityName.MaxLength = 32;
            this._txtSecurityName.Name = "_txtSecurityName";
            this._txtSecurityName.Size = new System.Drawing.Size(239, 20);
            this._txtSecurityName.TabIndex = 11;
            this._txtSecurityName.TextChanged += new System.EventHandler(this._txtSecurityName_TextChanged);
            // 
            // _lblCommunityForRead
            // 
            this._lblCommunityForRead.AutoSize = true;
            this._lblCommunityForRead.Location = new System.Drawing.Point(9, 173);
            this._lblCommunityForRead.Name = "_lblCommunityForRead";
            this._lblCommunityForRead.Size = new System.Drawing.Size(108, 13);
            this._lblCommunityForRead.TabIndex = 12;
            this._lblCommunityForRead.Text = "Community For Read:";
            // 
            // _combCommunityForRead
            // 
            this._combCommunityForRead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._combCommunityForRead.FormattingEnabled = true;
            this._combCommunityForRead.Items.AddRange(new object[] {
            "Public",
            "Private"});
            this._combCommunityForRead.Location = new System.Drawing.Point(123, 170);
            this._combCommunityForRead.MaxLength = 32;
            this._combCommunityForRead.Name = "_combCommunityForRead";
            this._combCommunityForRead.Size = new System.Drawing.Size(152, 21);
            this._combCommunityForRead.TabIndex = 13;
            this._combCommunityForRead.SelectedValueChanged += new System.EventHandler(this._combCommunityForRead_SelectedValueChanged);
            // 
            // _lblCommunityForWrite
            // 
            this._lblCommunityForWrite.AutoSize = true;
            this._lblCommunityForWrite.Location = new System.Drawing.Point(10, 209);
            this._lblCommunityForWrite.Name = "_lblCommunityForWrite";
            this._lblCommunityForWrite.Size = new System.Drawing.Size(107, 13);
            this._lblCommunityForWrite.TabIndex = 14;
            this._lblCommunityForWrite.Text = "Community For Write:";
            // 
            // _combCommunityForWrite
            // 
            this._combCommunityForWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._combCommunityForWrite.FormattingEnabled = true;
            this._combCommunityForWrite.Items.AddRange(new object[] {
            "Public",
            "Private"});
            this._combCommunityForWrite.Location = new System.Drawing.Point(123, 206);
            this._combCommunityForWrite.MaxLength = 32;
            this._combCommunityForWrite.Name = "_combCommunityForWrite";
            this._combCommunityForWrite.Size = new System.Drawing.Size(152, 21);
            this._combCommunityForWrite.TabIndex = 15;
            this._combCommunityForWrite.SelectedValueChanged += new System.EventHandler(this._combCommunityForWrite_SelectedValueChanged);
            //
            // Ipv4AddrCtlTrapHostIp
            //
            i.Address = 0x01020304;
            i.IpString = "1.2.3.4";
            this.Ipv4AddrCtlTrapHostIp.Address = i;
            this.Ipv4AddrCtlTrapHostIp.Location = new System.Drawing.Point(123, 49);
            this.Ipv4AddrCtlTrapHostIp.Name = "Ipv4AddrCtlTrapHostIp";
            this.Ipv4AddrCtlTrapHostIp.Size = new System.Drawing.Size(251, 22);
            this.Ipv4AddrCtlTrapHostIp.TabIndex = 5;
            this.Ipv4AddrCtlTrapHostIp.AddressChanged += new System.EventHandler(Ipv4AddrCtlTrapHostIp_AddressChanged);
            // 
            // OnuTelbezoMxUSnmpPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._combCommunityForWrite);
            this.Controls.Add(this._lblCommunityForWrite);
            this.Controls.Add(this._combCommunityForRead);
            this.Controls.Add(this._lblCommunityForRead);
            this.Controls.Add(this._txtSecurityName);
            this.Controls.Add(this._lblSecurityName);
            this.Controls.Add(this._spinSnmpPort);
            this.Controls.Add(this._lblSnmpPort);
            this.Controls.Add(this._spinTrapPort);
            this.Controls.Add(this._lblTrapPort);
            this.Controls.Add(this.Ipv4AddrCtlTrapHostIp);
            this.Controls.Add(this._lblTrapHostIp);
            this.Controls.Add(this._cboxSnmpVer);
            this.Controls.Add(this._lblSnmpVer);
            this.Name = "OnuTelbezoMxUSnmpPanel";
            this.Size = new System.Drawing.Size(513, 335);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion //COMPONENT DESIGNER DEFAULTS

        #region constructors
        /// <summary>
        /// Builds the widgets at once but leaves template null and skips the starting selections
        /// made in FinishConstruction.
        /// </summary>
        public OnuTelbezoMxUSnmpPanel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds no widgets here; FinishConstruction must run before the panel is shown, or every
        /// control field stays null.
        /// </summary>
        public OnuTelbezoMxUSnmpPanel(OnuTelbezoMxUSnmpTemplate template)
        {
            this.template = template;
        }
        #endregion // constructors

        public override void FinishConstruction()
        {
            InitializeComponent();
            // Setting the indexes raises the change handlers, which write these defaults into the
            // template when one is attached.
            _cboxSnmpVer.SelectedIndex = 1;
            // Index 0 is "Public" and index 1 is "Private", following the item order given in
            // InitializeComponent.
            _combCommunityForRead.SelectedIndex = 0;
            _combCommunityForWrite.SelectedIndex = 1;
        }

        #region Required Override Functions
        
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
            get
            {
                return template;
            }
            set
            {
                template = value as OnuTelbezoMxUSnmpTemplate;

            }
        }

        public override void RevertWidgets()
        {
            if (template == null) return;

            // Widget updates are marshalled to the UI thread because RevertWidgets may be called
            // from another thread; Invoke blocks until RevertWidgetsGui finishes.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // Combo index order must match the item list: 0 = v1, 1 = v2c, 2 = V3. An unknown
            // version clears the selection.
            switch (template.SnmpVersion)
            {
                case SnmpVersion.SNMPv1:
                    _cboxSnmpVer.SelectedIndex = 0;
                    break;
                case SnmpVersion.SNMPv2c:
                    _cboxSnmpVer.SelectedIndex = 1;
                    break;
                case SnmpVersion.SNMPv3:
                    _cboxSnmpVer.SelectedIndex = 2;
                    break;
                default:
                    _cboxSnmpVer.SelectedIndex = -1;
                    break;
            }

            // Each assignment below fires its change handler, which writes the same value back
            // into the template.
            Ipv4AddrCtlTrapHostIp.Address = template.TrapIP;
            _spinTrapPort.Value = template.TrapPort;
            _spinSnmpPort.Value = template.SnmpPort;
            _txtSecurityName.Text = template.SecurityName.ToString();
            // The combo is a drop-down list, so a community text not among "Public"/"Private" is
            // added as an item before it is selected.
            SelectCommunity(_combCommunityForRead, template.CommunityForRead.ToString());
            SelectCommunity(_combCommunityForWrite, template.CommunityForWrite.ToString());
        }

        /// <summary>
        /// Finds the text among the items. When it is absent, Add appends it and returns its index,
        /// so "abc" after "Public" and "Private" lands at index 2 and is then selected. Added items
        /// remain in the list for later reverts.
        /// </summary>
        private static void SelectCommunity(PopupControl.ComboBox combo, string community)
        {
            int index = combo.Items.IndexOf(community);
            if (index < 0)
            {
                index = combo.Items.Add(community);
            }
            combo.SelectedIndex = index;
        }

        /// <summary>
        /// Runs the base start-up first, then lets RevertIfDirty decide whether the widgets are
        /// reloaded.
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();
            // Reverting after apply reloads the widgets from the template, so the screen shows
            // what the template now holds.
            DoRevert();
        }
        #endregion //Required Override Functions


        /// <summary>
        /// Uses the same 0, 1, 2 order as RevertWidgetsGui; changing the item list means changing
        /// both switches.
        /// </summary>
        private void _cboxSnmpVer_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (_cboxSnmpVer.SelectedIndex)
            {
                case 0:    
                    template.SnmpVersion = SnmpVersion.SNMPv1;
                    break;
                case 1:
                    template.SnmpVersion = SnmpVersion.SNMPv2c;
                    break;
                case 2:
                    template.SnmpVersion = SnmpVersion.SNMPv3;
                    break;
                // An index of -1 (nothing selected) leaves the template version unchanged.
                default:
                    break;
            }
        }

        private void Ipv4AddrCtlTrapHostIp_AddressChanged(object sender, EventArgs e)
        {
            template.TrapIP = Ipv4AddrCtlTrapHostIp.Address;
        }

        private void _spinTrapPort_ValueChanged(object sender, EventArgs e)
        {
            // The cast cannot overflow because the spinner range is 0 to 65535, exactly the UInt16
            // range.
            template.TrapPort = (UInt16)_spinTrapPort.Value;
        }

        /// <summary>
        /// The 0 to 65535 spinner range keeps this UInt16 cast in range, as for the trap port.
        /// </summary>
        private void _spinSnmpPort_ValueChanged(object sender, EventArgs e)
        {
            template.SnmpPort = (UInt16)_spinSnmpPort.Value;  
        }

        /// <summary>
        /// MaxLength 32 on the text box caps what a user can type, so typed names reach the
        /// template at 32 characters or fewer.
        /// </summary>
        private void _txtSecurityName_TextChanged(object sender, EventArgs e)
        {
            template.SecurityName =(string)_txtSecurityName.Text;
        }

        /// <summary>
        /// Reads Text rather than SelectedItem, giving the shown entry, including one that
        /// SelectCommunity added.
        /// </summary>
        private void _combCommunityForRead_SelectedValueChanged(object sender, EventArgs e)
        {
            template.CommunityForRead = _combCommunityForRead.Text.ToString();
        }

        /// <summary>
        /// Same rule as the read community: the Text of the selected entry is stored.
        /// </summary>
        private void _combCommunityForWrite_SelectedValueChanged(object sender, EventArgs e)
        {
            template.CommunityForWrite = _combCommunityForWrite.Text.ToString();
        }
    }
}
