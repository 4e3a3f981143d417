/*
 * Binds a voice-over-IP global parameter template to a set of WinForms widgets in both directions.
 * Each widget's change handler writes its value straight into the template. RevertWidgets reloads
 * every widget from the template on the GUI thread, then enables or disables the IP and PPPoE
 * groups according to the voice IP mode. The three combo handlers also trigger a full reload, so a
 * mode change greys out or restores groups at once. With the template-taking constructor, the
 * widgets exist only after FinishConstruction. A template must be bound before any handler runs,
 * since none of them checks for null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.HostLibs;
using Utilities;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    /// <summary>
    /// Edits voice IP mode, static addressing, PPPoE login and voice VLAN settings through an
    /// OnuTelbezoVoipGlobalParamConfigTemplate.
    /// </summary>
    public class OnuTelbezoVoipGlobalParamsConfigPanel : TemplatedControl
    {
        #region construction/destructuion/Initialization
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblVoipMode;
        private System.Windows.Forms.ComboBox comboVoipMode;
        private System.Windows.Forms.GroupBox groupIpConfig;
        private Utilities.CompactIpV4Control compactIpAddr;
        private System.Windows.Forms.Label lblIpAddr;
        private Utilities.CompactIpV4Control compactDefaultGw;
        private System.Windows.Forms.Label lblDefaultGw;
        private Utilities.CompactIpV4Control compactNetMask;
        private System.Windows.Forms.Label lblNetMask;
        private System.Windows.Forms.GroupBox groupOtherParam;
        private System.Windows.Forms.ComboBox comboxTagFlag;
        private System.Windows.Forms.Label lblTaggedFlag;
        private System.Windows.Forms.Label lblSVlan;
        private SharedControls.SpinnerWithUnits spinVoiceCVlan;
        private System.Windows.Forms.Label lblVoiceCVlan;
        private SharedControls.SpinnerWithUnits spinVoicePri;
        private System.Windows.Forms.Label lblPriority;
        private SharedControls.SpinnerWithUnits spinVoiceSVlan;
        private System.Windows.Forms.GroupBox groupPppoeParam;
        private System.Windows.Forms.TextBox textPppoePassword;
        private System.Windows.Forms.Label lblPppoePassword;
        private System.Windows.Forms.TextBox textPppoeUserName;
        private System.Windows.Forms.Label lblPppoeUsername;
        private System.Windows.Forms.Label lblPppoeMode;
        private System.Windows.Forms.ComboBox comboPppoeMode;
        /// <summary>
        /// The bound template that every change handler writes into. It is null until it is set by
        /// the constructor or the Template setter.
        /// </summary>
        private OnuTelbezoVoipGlobalParamConfigTemplate _t;
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            IpAddress ip_tmp = new IpAddress();
            IpAddress nm_tmp = new IpAddress();
            IpAddress gw_tmp = new IpAddress();
            this.lblVoipMode = new System.Windows.Forms.Label();
            this.comboVoipMode = new System.Windows.Forms.ComboBox();
            this.groupIpConfig = new System.Windows.Forms.GroupBox();
            this.compactDefaultGw = new Utilities.CompactIpV4Control();
            this.lblDefaultGw = new System.Windows.Forms.Label();
            this.compactNetMask = new Utilities.CompactIpV4Control();
            this.lblNetMask = new System.Windows.Forms.Label();
            this.compactIpAddr = new Utilities.CompactIpV4Control();
            this.lblIpAddr = new System.Windows.Forms.Label();
            this.groupOtherParam = new System.Windows.Forms.GroupBox();
            this.spinVoicePri = new SharedControls.SpinnerWithUnits();
            this.lblPriority = new System.Windows.Forms.Label();
            this.spinVoiceSVlan = new SharedControls.SpinnerWithUnits();
            this.lblSVlan = new System.Windows.Forms.Label();
            this.spinVoiceCVlan = new SharedControls.SpinnerWithUnits();
            this.lblVoiceCVlan = new System.Windows.Forms.Label();
            this.comboxTagFlag = new System.Windows.Forms.ComboBox();
            this.lblTaggedFlag = new System.Windows.Forms.Label();
            this.groupPppoeParam = new System.Windows.Forms.GroupBox();
            this.textPppoePassword = new System.Windows.Forms.TextBox();
            this.lblPppoePassword = new System.Windows.Forms.Label();
            this.textPppoeUserName = new System.Windows.Forms.TextBox();
            this.lblPppoeUsername = new System.Windows.Forms.Label();
            this.lblPppoeMode = new System.Windows.Forms.Label();
            this.comboPppoeMode = new System.Windows.Forms.ComboBox();
            this.groupIpConfig.SuspendLayout();
            this.groupOtherParam.SuspendLayout();
            this.groupPppoeParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblVoipMode
            // 
            this.lblVoipMode.AutoSize = true;
            this.lblVoipMode.Location = new System.Drawing.Point(9, 13);
            this.lblVoipMode.Name = "lblVoipMode";
            this.lblVoipMode.Size = new System.Drawing.Size(80, 13);
            this.lblVoipMode.TabIndex = 0;
            this.lblVoipMode.Text = "Voice IP Mode:";
            // 
            // comboVoipMode
            // 
            this.comboVoipMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVoipMode.FormattingEnabled = true;
            this.comboVoipMode.Items.AddRange(new object[] {
            "Static IP Address",
            "DHCP Mode",
            "PPPoE/PPPoE+"});
            this.comboVoipMode.Location = new System.Drawing.Point(111, 9);
            this.comboVoipMode.Name = "comboVoipMode";
            this.comboVoipMode.Size = new System.Drawing.Size(193, 21);
            this.comboVoipMode.TabIndex = 1;
            this.comboVoipMode.SelectedIndexChanged += new System.EventHandler(this.comboVoipMode_SelectedIndexChanged);
            // 
            // groupIpConfig
            // 
            this.groupIpConfig.Controls.Add(this.compactDefaultGw);
            this.groupIpConfig.Controls.Add(this.lblDefaultGw);
            this.groupIpConfig.Controls.Add(this.compactNetMask);
            this.groupIpConfig.Controls.Add(this.lblNetMask);
            this.groupIpConfig.Controls.Add(this.compactIpAddr);
            this.groupIpConfig.Controls.Add(this.lblIpAddr);
            this.groupIpConfig.Location = new System.Drawing.Point(3, 34);
            this.groupIpConfig.Name = "groupIpConfig";
            this.groupIpConfig.Size = new System.Drawing.Size(420, 114);
            this.groupIpConfig.TabIndex = 2;
            this.groupIpConfig.TabStop = false;
            this.groupIpConfig.Text = "IAD IP Configuration";
            // 
            // compactDefaultGw
            // 
            this.compactDefaultGw.Location = new System.Drawing.Point(135, 87);
            this.compactDefaultGw.Name = "compactDefaultGw";
            this.compactDefaultGw.Size = new System.Drawing.Size(118, 20);
            this.compactDefaultGw.TabIndex = 6;
            ip_tmp.Address = ( UInt32 )0;
            ip_tmp.IpString = "0.0.0.0";
            this.compactDefaultGw.Value = ip_tmp;
            this.compactDefaultGw.ValueChanged += new System.EventHandler(this.compactDefaultGw_ValueChanged);
            // 
            // lblDefaultGw
            // 
            this.lblDefaultGw.AutoSize = true;
            this.lblDefaultGw.Location = new System.Drawing.Point(7, 93);
            this.lblDefaultGw.Name = "lblDefaultGw";
            this.lblDefaultGw.Size = new System.Drawing.Size(104, 13);
            this.lblDefaultGw.TabIndex = 5;
            this.lblDefaultGw.Text = "IAD Default Gatway:";
            // 
            // compactNetMask
            // 
            this.compactNetMask.Location = new System.Drawing.Point(135, 56);
            this.compactNetMask.Name = "compactNetMask";
            this.compactNetMask.Size = new System.Drawing.Size(118, 20);
            this.compactNetMask.TabIndex = 4;
            nm_tmp.Address = ( UInt32 )0;
            nm_tmp.IpString = "0.0.0.0";
            this.compactNetMask.Value = nm_tmp;
            this.compactNetMask.ValueChanged += new System.EventHandler(this.compactNetMask_ValueChanged);
            // 
            // lblNetMask
            // 
            this.lblNetMask.AutoSize = true;
            this.lblNetMask.Location = new System.Drawing.Point(7, 61);
            this.lblNetMask.Name = "lblNetMask";
            this.lblNetMask.Size = new System.Drawing.Size(77, 13);
            this.lblNetMask.TabIndex = 3;
            this.lblNetMask.Text = "IAD Net Mask:";
            // 
            // compactIpAddr
            // 
            this.compactIpAddr.Location = new System.Drawing.Point(135, 24);
            this.compactIpAddr.Name = "compactIpAddr";
            this.compactIpAddr.Size = new System.Drawing.Size(118, 20);
            this.compactIpAddr.TabIndex = 2;
            gw_tmp.Address = ( UInt32 )0;
            gw_tmp.IpString = "0.0.0.0";
            this.compactIpAddr.Value = gw_tmp;
            this.compactIpAddr.ValueChanged += new System.EventHandler(this.compactIpAddr_ValueChanged);
            // 
            // lblIpAddr
            // 
            this.lblIpAddr.AutoSize = true;
            this.lblIpAddr.Location = new System.Drawing.Point(7, 27);
            this.lblIpAddr.Name = "lblIpAddr";
            this.lblIpAddr.Size = new System.Drawing.Size(82, 13);
            this.lblIpAddr.TabIndex = 1;
            this.lblIpAddr.Text = "IAD IP Address:";
            // 
            // groupOtherParam
            // 
            this.groupOtherParam.Controls.Add(this.spinVoicePri);
            this.groupOtherParam.Controls.Add(this.lblPriority);
            this.groupOtherParam.Controls.Add(this.spinVoiceSVlan);
            this.groupOtherParam.Controls.Add(this.lblSVlan);
            this.groupOtherParam.Controls.Add(this.spinVoiceCVlan);
            this.groupOtherParam.Controls.Add(this.lblVoiceCVlan);
            this.groupOtherParam.Controls.Add(this.comboxTagFlag);
            this.groupOtherParam.Controls.Add(this.lblTaggedFlag);
            this.groupOtherParam.Location = new System.Drawing.Point(3, 274);
            this.groupOtherParam.Name = "groupOtherParam";
            this.groupOtherParam.Size = new System.Drawing.Size(420, 141);
            this.groupOtherParam.TabIndex = 4;
            this.groupOtherParam.TabStop = false;
            this.groupOtherParam.Text = "Others Parameters";
            // 
            // spinVoicePri
            // 
            this.spinVoicePri.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinVoicePri.Location = new System.Drawing.Point(108, 105);
            this.spinVoicePri.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinVoicePri.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinVoicePri.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinVoicePri.Name = "spinVoicePri";
            this.spinVoicePri.Size = new System.Drawing.Size(239, 21);
            this.spinVoicePri.TabIndex = 9;
            this.spinVoicePri.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinVoicePri.ValueChanged += new System.EventHandler(this.spinVoicePri_ValueChanged);
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.Location = new System.Drawing.Point(7, 109);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(71, 13);
            this.lblPriority.TabIndex = 8;
            this.lblPriority.Text = "Voice Priority:";
            // 
            // spinVoiceSVlan
            // 
            this.spinVoiceSVlan.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinVoiceSVlan.Location = new System.Drawing.Point(109, 75);
            this.spinVoiceSVlan.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.spinVoiceSVlan.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinVoiceSVlan.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinVoiceSVlan.Name = "spinVoiceSVlan";
            this.spinVoiceSVlan.Size = new System.Drawing.Size(239, 21);
            this.spinVoiceSVlan.TabIndex = 7;
            this.spinVoiceSVlan.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinVoiceSVlan.ValueChanged += new System.EventHandler(this.spinVoiceSVlan_ValueChanged);
            // 
            // lblSVlan
            // 
            this.lblSVlan.AutoSize = true;
            this.lblSVlan.Location = new System.Drawing.Point(7, 80);
            this.lblSVlan.Name = "lblSVlan";
            this.lblSVlan.Size = new System.Drawing.Size(68, 13);
            this.lblSVlan.TabIndex = 6;
            this.lblSVlan.Text = "Voice SVlan:";
            // 
            // spinVoiceCVlan
            // 
            this.spinVoiceCVlan.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinVoiceCVlan.Location = new System.Drawing.Point(109, 44);
            this.spinVoiceCVlan.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.spinVoiceCVlan.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinVoiceCVlan.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinVoiceCVlan.Name = "spinVoiceCVlan";
            this.spinVoiceCVlan.Size = new System.Drawing.Size(239, 21);
            this.spinVoiceCVlan.TabIndex = 5;
            this.spinVoiceCVlan.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinVoiceCVlan.ValueChanged += new System.EventHandler(this.spinVoiceCVlan_ValueChanged);
            // 
            // lblVoiceCVlan
            // 
            this.lblVoiceCVlan.AutoSize = true;
            this.lblVoiceCVlan.Location = new System.Drawing.Point(7, 49);
            this.lblVoiceCVlan.Name = "lblVoiceCVlan";
            this.lblVoiceCVlan.Size = new System.Drawing.Size(68, 13);
            this.lblVoiceCVlan.TabIndex = 4;
            this.lblVoiceCVlan.Text = "Voice CVlan:";
            // 
            // comboxTagFlag
            // 
            this.comboxTagFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboxTagFlag.FormattingEnabled = true;
            this.comboxTagFlag.Items.AddRange(new object[] {
            "Pass Through",
            "Tag Mode",
            "Vlan Stacking"});
            this.comboxTagFlag.Location = new System.Drawing.Point(109, 15);
            this.comboxTagFlag.Name = "comboxTagFlag";
            this.comboxTagFlag.Size = new System.Drawing.Size(145, 21);
            this.comboxTagFlag.TabIndex = 3;
            this.comboxTagFlag.SelectedIndexChanged += new System.EventHandler(this.comboxTagFlag_SelectedIndexChanged);
            // 
            // lblTaggedFlag
            // 
            this.lblTaggedFlag.AutoSize = true;
            this.lblTaggedFlag.Location = new System.Drawing.Point(7, 18);
            this.lblTaggedFlag.Name = "lblTaggedFlag";
            this.lblTaggedFlag.Size = new System.Drawing.Size(70, 13);
            this.lblTaggedFlag.TabIndex = 2;
            this.lblTaggedFlag.Text = "Tagged Flag:";
            // 
            // groupPppoeParam
            // 
            this.groupPppoeParam.Controls.Add(this.textPppoePassword);
            this.groupPppoeParam.Controls.Add(this.lblPppoePassword);
            this.groupPppoeParam.Controls.Add(this.textPppoeUserName);
            this.groupPppoeParam.Controls.Add(this.lblPppoeUsername);
            this.groupPppoeParam.Controls.Add(this.lblPppoeMode);
            this.groupPppoeParam.Controls.Add(this.comboPppoeMode);
            this.groupPppoeParam.Location = new System.Drawing.Point(3, 154);
            this.groupPppoeParam.Name = "groupPppoeParam";
            this.groupPppoeParam.Size = new System.Drawing.Size(420, 118);
            this.groupPppoeParam.TabIndex = 5;
            this.groupPppoeParam.TabStop = false;
            this.groupPppoeParam.Text = "PPPoE Parameters Config";
            // 
            // textPppoePassword
            // 
            this.textPppoePassword.Location = new System.Drawing.Point(106, 78);
            this.textPppoePassword.MaxLength = 32;
            this.textPppoePassword.Name = "textPppoePassword";
            this.textPppoePassword.PasswordChar = '*';
            this.textPppoePassword.Size = new System.Drawing.Size(180, 20);
            this.textPppoePassword.TabIndex = 5;
            this.textPppoePassword.TextChanged += new System.EventHandler(this.textPppoePassword_TextChanged);
            // 
            // lblPppoePassword
            // 
            this.lblPppoePassword.AutoSize = true;
            this.lblPppoePassword.Location = new System.Drawing.Point(6, 82);
            this.lblPppoePassword.Name = "lblPppoePassword";
            this.lblPppoePassword.Size = new System.Drawing.Size(93, 13);
            this.lblPppoePassword.TabIndex = 4;
            this.lblPppoePassword.Text = "PPPoE Password:";
            // 
            // textPppoeUserName
            // 
            this.textPppoeUserName.Location = new System.Drawing.Point(105, 48);
            this.textPppoeUserName.MaxLength = 32;
            this.textPppoeUserName.Name = "textPppoeUserName";
            this.textPppoeUserName.Size = new System.Drawing.Size(180, 20);
            this.textPppoeUserName.TabIndex = 3;
            this.textPppoeUserName.TextChanged += new System.EventHandler(this.textPppoeUserName_TextChanged);
            // 
            // lblPppoeUsername
            // 
            this.lblPppoeUsername.AutoSize = true;
            this.lblPppoeUsername.Location = new System.Drawing.Point(6, 52);
            this.lblPppoeUsername.Name = "lblPppoeUsername";
            this.lblPppoeUsername.Size = new System.Drawing.Size(100, 13);
            this.lblPppoeUsername.TabIndex = 2;
            this.lblPppoeUsername.Text = "PPPoE User Name:";
            // 
            // lblPppoeMode
            // 
            this.lblPppoeMode.AutoSize = true;
            this.lblPppoeMode.Location = new System.Drawing.Point(6, 23);
            this.lblPppoeMode.Name = "lblPppoeMode";
            this.lblPppoeMode.Size = new System.Drawing.Size(74, 13);
            this.lblPppoeMode.TabIndex = 1;
            this.lblPppoeMode.Text = "PPPoE Mode:";
            // 
            // comboPppoeMode
            // 
            this.comboPppoeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPppoeMode.FormattingEnabled = true;
            this.comboPppoeMode.Items.AddRange(new object[] {
            "Auto Mode",
            "CHAP (Challenge Handshake Authentication Protocol)",
            "PAP (Password Authentication Protocol)",
            "Reserved"});
            this.comboPppoeMode.Location = new System.Drawing.Point(105, 20);
            this.comboPppoeMode.Name = "comboPppoeMode";
            this.comboPppoeMode.Size = new System.Drawing.Size(145, 21);
            this.comboPppoeMode.TabIndex = 0;
            this.comboPppoeMode.SelectedIndexChanged += new System.EventHandler(this.comboPppoeMode_SelectedIndexChanged);
            // 
            // OnuTelbezoVoipGlobalParamsConfigPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupPppoeParam);
            this.Controls.Add(this.groupOtherParam);
            this.Controls.Add(this.groupIpConfig);
            this.Controls.Add(this.comboVoipMode);
            this.Controls.Add(this.lblVoipMode);
            this.Name = "OnuTelbezoVoipGlobalParamsConfigPanel";
            this.Size = new System.Drawing.Size(479, 457);
            this.groupIpConfig.ResumeLayout(false);
            this.groupIpConfig.PerformLayout();
            this.groupOtherParam.ResumeLayout(false);
            this.groupOtherParam.PerformLayout();
            this.groupPppoeParam.ResumeLayout(false);
            this.groupPppoeParam.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Builds the widgets at once. The template must then come through the Template setter
        /// before RevertWidgets shows anything.
        /// </summary>
        public OnuTelbezoVoipGlobalParamsConfigPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// As with the parameterless form, widgets only exist after FinishConstruction has run.
        /// </summary>
        public OnuTelbezoVoipGlobalParamsConfigPanel( OnuTelbezoVoipGlobalParamConfigTemplate pTemplate )
        {
            // Only stores the template, and the widget fields stay null here, so
            // FinishConstruction has to run before any widget is touched.
            this._t = pTemplate;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        #endregion

        #region TemplatedControl Members

        /// <summary>
        /// Apply and revert are offered regardless of the template's state or whether anything was
        /// edited.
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
            get { return this._t; }
            // The as-cast turns a template of any other type into null, after which RevertWidgets
            // does nothing.
            set { this._t = value as OnuTelbezoVoipGlobalParamConfigTemplate; }
        }

        /// <summary>
        /// Widget updates are marshalled to the GUI thread. A panel with no template bound shows
        /// nothing.
        /// </summary>
        public override void RevertWidgets()
        {
            if( this._t == null )
                return;

            // Invoke blocks the caller until the reload has finished on the GUI thread, so the
            // widgets are current when this returns.
            Invoke( new MethodInvoker( RevertWidgetsGui ) );
        }

        #endregion

        #region GUI (thread) specific code

        /// <summary>
        /// Combo indexes are cast straight from the template's enums. Item order must therefore
        /// match enum order: Static, DHCP, PPPoE for the mode, and Pass Through, Tag, Stacking for
        /// the tag flag.
        /// </summary>
        private void RevertWidgetsGui()
        {
            // Assigning a different index raises comboVoipMode_SelectedIndexChanged, which writes
            // the same mode back and reloads once more. On that nested pass this index already
            // matches, so this combo raises no further event.
            this.comboVoipMode.SelectedIndex = (int)this._t.VoipMode;

            this.compactIpAddr.Value = this._t.IadIPAddress;
            this.compactNetMask.Value = this._t.IadNetMask;
            this.compactDefaultGw.Value = this._t.IadDefaultGW;

            this.comboPppoeMode.SelectedIndex = (int)this._t.PppoeMode;
            this.textPppoeUserName.Text = this._t.PppoeUserName;
            this.textPppoePassword.Text = this._t.PppoePassword;

            this.comboxTagFlag.SelectedIndex = ( int )this._t.TaggedFlag;
            // The template's ushort and byte values convert implicitly to the spinners' decimal
            // Value.
            this.spinVoiceCVlan.Value = this._t.VoiceCVlan;
            this.spinVoiceSVlan.Value = this._t.VoiceSVlan;
            this.spinVoicePri.Value = this._t.VoicePri;

            // All groups are enabled first so that a group disabled by the previous mode comes
            // back. A mode not listed below leaves every group enabled.
            groupIpConfig.Enabled = true;
            groupPppoeParam.Enabled = true;
            groupOtherParam.Enabled = true;

            // Static uses the IP group only, DHCP needs neither group, and PPPoE uses the login
            // group only. The VLAN group always stays enabled.
            switch (this._t.VoipMode)
            {
                case Telbezo21VoiceIPMode.StaticIP:
                    {
                        groupPppoeParam.Enabled = false;
                        break;
                    }
                case Telbezo21VoiceIPMode.Dhcp:
                    {
                        groupIpConfig.Enabled = false;
                        groupPppoeParam.Enabled = false;
                        break;
                    }
                case Telbezo21VoiceIPMode.Pppoe:
                    {
                        this.groupIpConfig.Enabled = false;
                        break;
                    }
            }
        }

        #endregion

        #region UI Logic

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }

        /// <summary>
        /// After applying, the panel reloads its widgets so they show the template state that was
        /// just applied.
        /// </summary>
        public override void DoApply()
        {
            base.DoApply();
            DoRevert();
        }

        private void compactIpAddr_ValueChanged( object sender, EventArgs e )
        {
            // The control's whole address value replaces the template's field, and the mask and
            // gateway handlers below do the same for theirs.
            this._t.IadIPAddress = this.compactIpAddr.Value;
        }

        private void compactNetMask_ValueChanged( object sender, EventArgs e )
        {
            this._t.IadNetMask = this.compactNetMask.Value;
        }

        private void compactDefaultGw_ValueChanged( object sender, EventArgs e )
        {
            this._t.IadDefaultGW = this.compactDefaultGw.Value;
        }

        private void comboVoipMode_SelectedIndexChanged( object sender, EventArgs e )
        {
            // An index outside 0 to 2, such as -1 with nothing selected, leaves the stored mode
            // unchanged.
            switch (this.comboVoipMode.SelectedIndex)
            {
                case 0: this._t.VoipMode = Telbezo21VoiceIPMode.StaticIP; break;
                case 1: this._t.VoipMode = Telbezo21VoiceIPMode.Dhcp; break;
                case 2: this._t.VoipMode = Telbezo21VoiceIPMode.Pppoe; break;
            }

            // Reloading the widgets here makes the group enabling follow the newly chosen mode at
            // once.
            RevertWidgetsGui();
        }

        /// <summary>
        /// The list has four items, but only indexes 0 to 2 are mapped. Choosing Reserved (index 3)
        /// leaves PppoeMode unchanged. The reload that follows then sets the combo to the index
        /// cast from the stored mode, so the selection snaps back.
        /// </summary>
        private void comboPppoeMode_SelectedIndexChanged( object sender, EventArgs e )
        {
            switch (this.comboPppoeMode.SelectedIndex)
            {
                case 0: this._t.PppoeMode = TelbezoPppoeMode.Auto; break;
                case 1: this._t.PppoeMode = TelbezoPppoeMode.Chap; break;
                case 2: this._t.PppoeMode = TelbezoPppoeMode.Pap; break;
            }

            RevertWidgetsGui();
        }

        private void spinVoiceCVlan_ValueChanged( object sender, EventArgs e )
        {
            // The spinner is bounded to 0 to 4095, so the ushort cast cannot overflow.
            this._t.VoiceCVlan = ( ushort )this.spinVoiceCVlan.Value;
        }

        private void spinVoiceSVlan_ValueChanged( object sender, EventArgs e )
        {
            // Like the CVlan spinner, this one is bounded to 0 to 4095, so the cast cannot
            // overflow.
            this._t.VoiceSVlan = ( ushort )this.spinVoiceSVlan.Value;
        }

        private void spinVoicePri_ValueChanged( object sender, EventArgs e )
        {
            // With its 0 to 100 bounds, the value fits in a byte.
            this._t.VoicePri = ( byte )this.spinVoicePri.Value;
        }

        private void textPppoeUserName_TextChanged( object sender, EventArgs e )
        {
            // Each keystroke updates the template. MaxLength caps typed input at 32 characters,
            // but text loaded from the template in RevertWidgetsGui is not cut to that length.
            this._t.PppoeUserName = this.textPppoeUserName.Text;
        }

        private void textPppoePassword_TextChanged( object sender, EventArgs e )
        {
            // PasswordChar only masks what is displayed, and the template receives the text
            // exactly as typed.
            this._t.PppoePassword = this.textPppoePassword.Text;
        }

        private void comboxTagFlag_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Indexes map in item order, and an unmatched index keeps the stored flag.
            switch (this.comboxTagFlag.SelectedIndex)
            {
                case 0: this._t.TaggedFlag = Telbezo21VoiceTaggingMode.PassThrough; break;
                case 1: this._t.TaggedFlag = Telbezo21VoiceTaggingMode.Tag; break;
                case 2: this._t.TaggedFlag = Telbezo21VoiceTaggingMode.VlanStacking; break;
            }
            // The widgets are reloaded from the template after the tagging mode changes.
            RevertWidgetsGui();
        }

        #endregion
    }
}
