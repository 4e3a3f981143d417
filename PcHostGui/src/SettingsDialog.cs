/*
 * Presents a tabbed dialog that edits settings through its controls. On load, LoadSettings copies
 * Settings.Current into the checkboxes, spinners and combo boxes, and OK copies them back through
 * SaveSettings, so Cancel leaves Settings.Current as it was. Each enabling checkbox has a
 * CheckedChanged handler that calls a matching UpdateEnabled method, and LoadSettings also calls
 * these methods directly. Two values live in fields rather than controls, the extra suppressed
 * message IDs and the authentication database; each is edited in a child dialog and kept only when
 * that dialog returns OK. Default reloads the controls from Settings.Default without saving
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Utilities;

namespace PcHostGui
{
    /// <summary>
    /// Nothing reaches a Settings object until OK is clicked, so every edit, Default included, is
    /// provisional while the dialog is open.
    /// </summary>
    public class SettingsDialog : Form
    {
        #region Properties

        /// <summary>
        /// Working copy of the authentication database, taken in LoadSettings, swapped by the
        /// Secrets dialog on OK and written back by SaveSettings.
        /// </summary>
        private AuthDb authDb;

        /// <summary>
        /// Working list of additionally suppressed message IDs, replaced by LoadSettings and by the
        /// chooser; its count drives the link label text.
        /// </summary>
        private List<ushort> supressedMsgIDs = new List<ushort>();

        #endregion

        #region Designer Stuff

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets the spinner ranges that SafeSet clamps to, for example retries 1 to 10 and key
        /// exchange timer 0 to 3600 sec. The item order of the three plain combo boxes must match
        /// the enum order that LoadSettings and SaveSettings cast to and from.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabsMain = new System.Windows.Forms.TabControl();
            this.tabCore = new System.Windows.Forms.TabPage();
            this.grpRegWait = new System.Windows.Forms.GroupBox();
            this.lblRegWaitHint = new System.Windows.Forms.Label();
            this.numRegSubsequentWait = new SharedControls.SpinnerWithUnits();
            this.lblRegSubsequentWait = new System.Windows.Forms.Label();
            this.numRegInitialWait = new SharedControls.SpinnerWithUnits();
            this.lblRegInitialWait = new System.Windows.Forms.Label();
            this.lblRegWait = new System.Windows.Forms.Label();
            this.numAuditAlarms = new SharedControls.SpinnerWithUnits();
            this.chkAuditAlarms = new System.Windows.Forms.CheckBox();
            this.numRetryMessages = new SharedControls.SpinnerWithUnits();
            this.chkRetryMessages = new System.Windows.Forms.CheckBox();
            this.tabOltBringup = new System.Windows.Forms.TabPage();
            this.numAutoDiscPeriod = new SharedControls.SpinnerWithUnits();
            this.comboAutoOamExtSets = new System.Windows.Forms.ComboBox();
            this.chkAutoVlanStuffing = new System.Windows.Forms.CheckBox();
            this.chkAutoEnableOlt = new System.Windows.Forms.CheckBox();
            this.lblOltBringupDiscovery = new System.Windows.Forms.Label();
            this.chkAutoDiscPeriod = new System.Windows.Forms.CheckBox();
            this.chkAutoOamExtSets = new System.Windows.Forms.CheckBox();
            this.tabLinkBringup = new System.Windows.Forms.TabPage();
            this.grpLinkReg = new System.Windows.Forms.GroupBox();
            this.chkAutoSetKet = new System.Windows.Forms.CheckBox();
            this.chkAutoEnableLink = new System.Windows.Forms.CheckBox();
            this.lblLinkBringupDiscovery = new System.Windows.Forms.Label();
            this.numAutoSetKet = new SharedControls.SpinnerWithUnits();
            this.grpOnuReg = new System.Windows.Forms.GroupBox();
            this.chkCheckForGreenPonOnOnuBringup = new System.Windows.Forms.CheckBox();
            this.lblOnuBringup = new System.Windows.Forms.Label();
            this.btnLinkSecrets = new System.Windows.Forms.Button();
            this.chkAuthenticateLinks = new System.Windows.Forms.CheckBox();
            this.tabConsole = new System.Windows.Forms.TabPage();
            this.chkLogOamDebug = new System.Windows.Forms.CheckBox();
            this.lnkSupressedMsgIDs = new System.Windows.Forms.LinkLabel();
            this.chkLogAutoAlarms = new System.Windows.Forms.CheckBox();
            this.chkBufCap = new System.Windows.Forms.CheckBox();
            this.numBufCap = new SharedControls.SpinnerWithUnits();
            this.chkShowTimestamps = new System.Windows.Forms.CheckBox();
            this.chkLogGpio = new System.Windows.Forms.CheckBox();
            this.chkLogStats = new System.Windows.Forms.CheckBox();
            this.chkLogAlarmAudits = new System.Windows.Forms.CheckBox();
            this.tabUI = new System.Windows.Forms.TabPage();
            this.chkShowOnuSpeeds = new System.Windows.Forms.CheckBox();
            this.lblAlarmDisplay = new System.Windows.Forms.Label();
            this.comboAlarmDisplay = new System.Windows.Forms.ComboBox();
            this.chkEnumerateDevices = new System.Windows.Forms.CheckBox();
            this.lblSlaViewMode = new System.Windows.Forms.Label();
            this.comboSlaViewMode = new System.Windows.Forms.ComboBox();
            this.comboNotApplied = new System.Windows.Forms.ComboBox();
            this.chkRememberWinSize = new System.Windows.Forms.CheckBox();
            this.chkRememberWinPos = new System.Windows.Forms.CheckBox();
            this.chkRememberSelTabs = new System.Windows.Forms.CheckBox();
            this.lblNotApplied = new System.Windows.Forms.Label();
            this.btnDefault = new System.Windows.Forms.Button();
            this.chkShowLegacyFeatures = new System.Windows.Forms.CheckBox();
            this.tabsMain.SuspendLayout();
            this.tabCore.SuspendLayout();
            this.grpRegWait.SuspendLayout();
            this.tabOltBringup.SuspendLayout();
            this.tabLinkBringup.SuspendLayout();
            this.grpLinkReg.SuspendLayout();
            this.grpOnuReg.SuspendLayout();
            this.tabConsole.SuspendLayout();
            this.tabUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(254, 238);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(335, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tabsMain
            // 
            this.tabsMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabsMain.Controls.Add(this.tabCore);
            this.tabsMain.Controls.Add(this.tabOltBringup);
            this.tabsMain.Controls.Add(this.tabLinkBringup);
            this.tabsMain.Controls.Add(this.tabConsole);
            this.tabsMain.Controls.Add(this.tabUI);
            this.tabsMain.Location = new System.Drawing.Point(12, 12);
            this.tabsMain.Name = "tabsMain";
            this.tabsMain.SelectedIndex = 0;
            this.tabsMain.Size = new System.Drawing.Size(398, 220);
            this.tabsMain.TabIndex = 0;
            // 
            // tabCore
            // 
            this.tabCore.Controls.Add(this.grpRegWait);
            this.tabCore.Controls.Add(this.numAuditAlarms);
            this.tabCore.Controls.Add(this.chkAuditAlarms);
            this.tabCore.Controls.Add(this.numRetryMessages);
            this.tabCore.Controls.Add(this.chkRetryMessages);
            this.tabCore.Location = new System.Drawing.Point(4, 22);
            this.tabCore.Name = "tabCore";
            this.tabCore.Size = new System.Drawing.Size(390, 194);
            this.tabCore.TabIndex = 2;
            this.tabCore.Text = "Core";
            this.tabCore.UseVisualStyleBackColor = true;
            // 
            // grpRegWait
            // 
            this.grpRegWait.Controls.Add(this.lblRegWaitHint);
            this.grpRegWait.Controls.Add(this.numRegSubsequentWait);
            this.grpRegWait.Controls.Add(this.lblRegSubsequentWait);
            this.grpRegWait.Controls.Add(this.numRegInitialWait);
            this.grpRegWait.Controls.Add(this.lblRegInitialWait);
            this.grpRegWait.Controls.Add(this.lblRegWait);
            this.grpRegWait.Location = new System.Drawing.Point(6, 54);
            this.grpRegWait.Name = "grpRegWait";
            this.grpRegWait.Size = new System.Drawing.Size(379, 124);
            this.grpRegWait.TabIndex = 4;
            this.grpRegWait.TabStop = false;
            this.grpRegWait.Text = "Wait for Registration";
            // 
            // lblRegWaitHint
            // 
            this.lblRegWaitHint.Location = new System.Drawing.Point(6, 87);
            this.lblRegWaitHint.Margin = new System.Windows.Forms.Padding(3);
            this.lblRegWaitHint.Name = "lblRegWaitHint";
            this.lblRegWaitHint.Size = new System.Drawing.Size(367, 31);
            this.lblRegWaitHint.TabIndex = 0;
            this.lblRegWaitHint.Text = "(After the initial wait, we continually wait for the subsequent wait time until no" +
                " registrations are seen)";
            // 
            // numRegSubsequentWait
            // 
            this.numRegSubsequentWait.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRegSubsequentWait.Location = new System.Drawing.Point(104, 60);
            this.numRegSubsequentWait.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numRegSubsequentWait.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numRegSubsequentWait.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numRegSubsequentWait.Name = "numRegSubsequentWait";
            this.numRegSubsequentWait.Size = new System.Drawing.Size(151, 21);
            this.numRegSubsequentWait.TabIndex = 1;
            this.numRegSubsequentWait.UnitsLabel = "ms";
            this.numRegSubsequentWait.UnitsLabelWidth = 60;
            this.numRegSubsequentWait.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblRegSubsequentWait
            // 
            this.lblRegSubsequentWait.AutoSize = true;
            this.lblRegSubsequentWait.Location = new System.Drawing.Point(6, 63);
            this.lblRegSubsequentWait.Margin = new System.Windows.Forms.Padding(3);
            this.lblRegSubsequentWait.Name = "lblRegSubsequentWait";
            this.lblRegSubsequentWait.Size = new System.Drawing.Size(92, 13);
            this.lblRegSubsequentWait.TabIndex = 0;
            this.lblRegSubsequentWait.Text = "Subsequent Wait:";
            // 
            // numRegInitialWait
            // 
            this.numRegInitialWait.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRegInitialWait.Location = new System.Drawing.Point(104, 38);
            this.numRegInitialWait.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numRegInitialWait.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numRegInitialWait.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numRegInitialWait.Name = "numRegInitialWait";
            this.numRegInitialWait.Size = new System.Drawing.Size(151, 21);
            this.numRegInitialWait.TabIndex = 0;
            this.numRegInitialWait.UnitsLabel = "ms";
            this.numRegInitialWait.UnitsLabelWidth = 60;
            this.numRegInitialWait.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblRegInitialWait
            // 
            this.lblRegInitialWait.AutoSize = true;
            this.lblRegInitialWait.Location = new System.Drawing.Point(6, 40);
            this.lblRegInitialWait.Margin = new System.Windows.Forms.Padding(3);
            this.lblRegInitialWait.Name = "lblRegInitialWait";
            this.lblRegInitialWait.Size = new System.Drawing.Size(59, 13);
            this.lblRegInitialWait.TabIndex = 0;
            this.lblRegInitialWait.Text = "Initial Wait:";
            // 
            // lblRegWait
            // 
            this.lblRegWait.AutoSize = true;
            this.lblRegWait.Location = new System.Drawing.Point(6, 19);
            this.lblRegWait.Margin = new System.Windows.Forms.Padding(3);
            this.lblRegWait.Name = "lblRegWait";
            this.lblRegWait.Size = new System.Drawing.Size(319, 13);
            this.lblRegWait.TabIndex = 0;
            this.lblRegWait.Text = "Amount of time to wait for links to register after the OLT is enabled:";
            // 
            // numAuditAlarms
            // 
            this.numAuditAlarms.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAuditAlarms.Location = new System.Drawing.Point(117, 27);
            this.numAuditAlarms.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numAuditAlarms.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numAuditAlarms.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numAuditAlarms.Name = "numAuditAlarms";
            this.numAuditAlarms.Size = new System.Drawing.Size(151, 21);
            this.numAuditAlarms.TabIndex = 3;
            this.numAuditAlarms.UnitsLabel = "ms";
            this.numAuditAlarms.UnitsLabelWidth = 60;
            this.numAuditAlarms.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // chkAuditAlarms
            // 
            this.chkAuditAlarms.AutoSize = true;
            this.chkAuditAlarms.Location = new System.Drawing.Point(6, 29);
            this.chkAuditAlarms.Name = "chkAuditAlarms";
            this.chkAuditAlarms.Size = new System.Drawing.Size(87, 17);
            this.chkAuditAlarms.TabIndex = 2;
            this.chkAuditAlarms.Text = "Audit Alarms:";
            this.chkAuditAlarms.UseVisualStyleBackColor = true;
            this.chkAuditAlarms.CheckedChanged += new System.EventHandler(this.chkAuditAlarms_CheckedChanged);
            // 
            // numRetryMessages
            // 
            this.numRetryMessages.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRetryMessages.Location = new System.Drawing.Point(117, 4);
            this.numRetryMessages.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numRetryMessages.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRetryMessages.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numRetryMessages.Name = "numRetryMessages";
            this.numRetryMessages.Size = new System.Drawing.Size(151, 21);
            this.numRetryMessages.TabIndex = 1;
            this.numRetryMessages.UnitsLabel = "times";
            this.numRetryMessages.UnitsLabelWidth = 60;
            this.numRetryMessages.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkRetryMessages
            // 
            this.chkRetryMessages.AutoSize = true;
            this.chkRetryMessages.Location = new System.Drawing.Point(6, 6);
            this.chkRetryMessages.Name = "chkRetryMessages";
            this.chkRetryMessages.Size = new System.Drawing.Size(105, 17);
            this.chkRetryMessages.TabIndex = 0;
            this.chkRetryMessages.Text = "Retry Messages:";
            this.chkRetryMessages.UseVisualStyleBackColor = true;
            this.chkRetryMessages.CheckedChanged += new System.EventHandler(this.chkRetryMessages_CheckedChanged);
            // 
            // tabOltBringup
            // 
            this.tabOltBringup.Controls.Add(this.numAutoDiscPeriod);
            this.tabOltBringup.Controls.Add(this.comboAutoOamExtSets);
            this.tabOltBringup.Controls.Add(this.chkAutoVlanStuffing);
            this.tabOltBringup.Controls.Add(this.chkAutoEnableOlt);
            this.tabOltBringup.Controls.Add(this.lblOltBringupDiscovery);
            this.tabOltBringup.Controls.Add(this.chkAutoDiscPeriod);
            this.tabOltBringup.Controls.Add(this.chkAutoOamExtSets);
            this.tabOltBringup.Location = new System.Drawing.Point(4, 22);
            this.tabOltBringup.Name = "tabOltBringup";
            this.tabOltBringup.Size = new System.Drawing.Size(390, 194);
            this.tabOltBringup.TabIndex = 0;
            this.tabOltBringup.Text = "OLT Bringup";
            this.tabOltBringup.UseVisualStyleBackColor = true;
            // 
            // numAutoDiscPeriod
            // 
            this.numAutoDiscPeriod.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAutoDiscPeriod.Location = new System.Drawing.Point(174, 68);
            this.numAutoDiscPeriod.Maximum = new decimal(new int[] {
            65540,
            0,
            0,
            0});
            this.numAutoDiscPeriod.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numAutoDiscPeriod.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numAutoDiscPeriod.Name = "numAutoDiscPeriod";
            this.numAutoDiscPeriod.Size = new System.Drawing.Size(151, 21);
            this.numAutoDiscPeriod.TabIndex = 4;
            this.numAutoDiscPeriod.UnitsLabel = "ms";
            this.numAutoDiscPeriod.UnitsLabelWidth = 30;
            this.numAutoDiscPeriod.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // comboAutoOamExtSets
            // 
            this.comboAutoOamExtSets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAutoOamExtSets.FormattingEnabled = true;
            this.comboAutoOamExtSets.Items.AddRange(new object[] {
            "Ixnedex Only",
            "Ixnedex/TELBEZO",
            "All Vendor OAM"});
            this.comboAutoOamExtSets.Location = new System.Drawing.Point(174, 45);
            this.comboAutoOamExtSets.Name = "comboAutoOamExtSets";
            this.comboAutoOamExtSets.Size = new System.Drawing.Size(121, 21);
            this.comboAutoOamExtSets.TabIndex = 2;
            // 
            // chkAutoVlanStuffing
            // 
            this.chkAutoVlanStuffing.AutoSize = true;
            this.chkAutoVlanStuffing.Location = new System.Drawing.Point(6, 93);
            this.chkAutoVlanStuffing.Name = "chkAutoVlanStuffing";
            this.chkAutoVlanStuffing.Size = new System.Drawing.Size(129, 17);
            this.chkAutoVlanStuffing.TabIndex = 5;
            this.chkAutoVlanStuffing.Text = "Enable VLAN Stuffing";
            this.chkAutoVlanStuffing.UseVisualStyleBackColor = true;
            // 
            // chkAutoEnableOlt
            // 
            this.chkAutoEnableOlt.AutoSize = true;
            this.chkAutoEnableOlt.Location = new System.Drawing.Point(6, 24);
            this.chkAutoEnableOlt.Name = "chkAutoEnableOlt";
            this.chkAutoEnableOlt.Size = new System.Drawing.Size(83, 17);
            this.chkAutoEnableOlt.TabIndex = 0;
            this.chkAutoEnableOlt.Text = "Enable OLT";
            this.chkAutoEnableOlt.UseVisualStyleBackColor = true;
            // 
            // lblOltBringupDiscovery
            // 
            this.lblOltBringupDiscovery.AutoSize = true;
            this.lblOltBringupDiscovery.Location = new System.Drawing.Point(3, 5);
            this.lblOltBringupDiscovery.Margin = new System.Windows.Forms.Padding(3);
            this.lblOltBringupDiscovery.Name = "lblOltBringupDiscovery";
            this.lblOltBringupDiscovery.Size = new System.Drawing.Size(283, 13);
            this.lblOltBringupDiscovery.TabIndex = 0;
            this.lblOltBringupDiscovery.Text = "When an OLT is discovered, perform the following actions:";
            // 
            // chkAutoDiscPeriod
            // 
            this.chkAutoDiscPeriod.AutoSize = true;
            this.chkAutoDiscPeriod.Location = new System.Drawing.Point(6, 70);
            this.chkAutoDiscPeriod.Name = "chkAutoDiscPeriod";
            this.chkAutoDiscPeriod.Size = new System.Drawing.Size(128, 17);
            this.chkAutoDiscPeriod.TabIndex = 3;
            this.chkAutoDiscPeriod.Text = "Set Discovery Period:";
            this.chkAutoDiscPeriod.UseVisualStyleBackColor = true;
            this.chkAutoDiscPeriod.CheckedChanged += new System.EventHandler(this.chkAutoDiscPeriod_CheckedChanged);
            // 
            // chkAutoOamExtSets
            // 
            this.chkAutoOamExtSets.AutoSize = true;
            this.chkAutoOamExtSets.Location = new System.Drawing.Point(6, 47);
            this.chkAutoOamExtSets.Name = "chkAutoOamExtSets";
            this.chkAutoOamExtSets.Size = new System.Drawing.Size(162, 17);
            this.chkAutoOamExtSets.TabIndex = 1;
            this.chkAutoOamExtSets.Text = "Enable OAM Extension Sets:";
            this.chkAutoOamExtSets.UseVisualStyleBackColor = true;
            this.chkAutoOamExtSets.CheckedChanged += new System.EventHandler(this.chkAutoOamExtSets_CheckedChanged);
            // 
            // tabLinkBringup
            // 
            this.tabLinkBringup.Controls.Add(this.grpLinkReg);
            this.tabLinkBringup.Controls.Add(this.grpOnuReg);
            this.tabLinkBringup.Controls.Add(this.btnLinkSecrets);
            this.tabLinkBringup.Controls.Add(this.chkAuthenticateLinks);
            this.tabLinkBringup.Location = new System.Drawing.Point(4, 22);
            this.tabLinkBringup.Name = "tabLinkBringup";
            this.tabLinkBringup.Size = new System.Drawing.Size(390, 194);
            this.tabLinkBringup.TabIndex = 1;
            this.tabLinkBringup.Text = "ONU/Link Bringup";
            this.tabLinkBringup.UseVisualStyleBackColor = true;
            // 
            // grpLinkReg
            // 
            this.grpLinkReg.Controls.Add(this.chkAutoSetKet);
            this.grpLinkReg.Controls.Add(this.chkAutoEnableLink);
            this.grpLinkReg.Controls.Add(this.lblLinkBringupDiscovery);
            this.grpLinkReg.Controls.Add(this.numAutoSetKet);
            this.grpLinkReg.Location = new System.Drawing.Point(6, 29);
            this.grpLinkReg.Name = "grpLinkReg";
            this.grpLinkReg.Size = new System.Drawing.Size(379, 92);
            this.grpLinkReg.TabIndex = 2;
            this.grpLinkReg.TabStop = false;
            this.grpLinkReg.Text = "Link Registration";
            // 
            // chkAutoSetKet
            // 
            this.chkAutoSetKet.AutoSize = true;
            this.chkAutoSetKet.Location = new System.Drawing.Point(9, 61);
            this.chkAutoSetKet.Name = "chkAutoSetKet";
            this.chkAutoSetKet.Size = new System.Drawing.Size(146, 17);
            this.chkAutoSetKet.TabIndex = 1;
            this.chkAutoSetKet.Text = "Set Key Exchange Timer:";
            this.chkAutoSetKet.UseVisualStyleBackColor = true;
            this.chkAutoSetKet.CheckedChanged += new System.EventHandler(this.chkAutoSetKet_CheckedChanged);
            // 
            // chkAutoEnableLink
            // 
            this.chkAutoEnableLink.AutoSize = true;
            this.chkAutoEnableLink.Location = new System.Drawing.Point(9, 38);
            this.chkAutoEnableLink.Name = "chkAutoEnableLink";
            this.chkAutoEnableLink.Size = new System.Drawing.Size(159, 17);
            this.chkAutoEnableLink.TabIndex = 0;
            this.chkAutoEnableLink.Text = "Enable Link (Includes SLAs)";
            this.chkAutoEnableLink.UseVisualStyleBackColor = true;
            // 
            // lblLinkBringupDiscovery
            // 
            this.lblLinkBringupDiscovery.AutoSize = true;
            this.lblLinkBringupDiscovery.Location = new System.Drawing.Point(6, 19);
            this.lblLinkBringupDiscovery.Margin = new System.Windows.Forms.Padding(3);
            this.lblLinkBringupDiscovery.Name = "lblLinkBringupDiscovery";
            this.lblLinkBringupDiscovery.Size = new System.Drawing.Size(272, 13);
            this.lblLinkBringupDiscovery.TabIndex = 0;
            this.lblLinkBringupDiscovery.Text = "When a link is discovered, perform the following actions:";
            // 
            // numAutoSetKet
            // 
            this.numAutoSetKet.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAutoSetKet.Location = new System.Drawing.Point(161, 61);
            this.numAutoSetKet.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numAutoSetKet.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAutoSetKet.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numAutoSetKet.Name = "numAutoSetKet";
            this.numAutoSetKet.Size = new System.Drawing.Size(151, 21);
            this.numAutoSetKet.TabIndex = 2;
            this.numAutoSetKet.UnitsLabel = "sec";
            this.numAutoSetKet.UnitsLabelWidth = 30;
            this.numAutoSetKet.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // grpOnuReg
            // 
            this.grpOnuReg.Controls.Add(this.chkCheckForGreenPonOnOnuBringup);
            this.grpOnuReg.Controls.Add(this.lblOnuBringup);
            this.grpOnuReg.Location = new System.Drawing.Point(6, 127);
            this.grpOnuReg.Name = "grpOnuReg";
            this.grpOnuReg.Size = new System.Drawing.Size(379, 61);
            this.grpOnuReg.TabIndex = 3;
            this.grpOnuReg.TabStop = false;
            this.grpOnuReg.Text = "ONU Registration";
            // 
            // chkCheckForGreenPonOnOnuBringup
            // 
            this.chkCheckForGreenPonOnOnuBringup.AutoSize = true;
            this.chkCheckForGreenPonOnOnuBringup.Location = new System.Drawing.Point(9, 38);
            this.chkCheckForGreenPonOnOnuBringup.Name = "chkCheckForGreenPonOnOnuBringup";
            this.chkCheckForGreenPonOnOnuBringup.Size = new System.Drawing.Size(218, 17);
            this.chkCheckForGreenPonOnOnuBringup.TabIndex = 0;
            this.chkCheckForGreenPonOnOnuBringup.Text = "Query ONU for Green PON configuration";
            this.chkCheckForGreenPonOnOnuBringup.UseVisualStyleBackColor = true;
            // 
            // lblOnuBringup
            // 
            this.lblOnuBringup.AutoSize = true;
            this.lblOnuBringup.Location = new System.Drawing.Point(6, 19);
            this.lblOnuBringup.Margin = new System.Windows.Forms.Padding(3);
            this.lblOnuBringup.Name = "lblOnuBringup";
            this.lblOnuBringup.Size = new System.Drawing.Size(286, 13);
            this.lblOnuBringup.TabIndex = 0;
            this.lblOnuBringup.Text = "When an ONU is discovered, perform the following actions:";
            // 
            // btnLinkSecrets
            // 
            this.btnLinkSecrets.Enabled = false;
            this.btnLinkSecrets.Location = new System.Drawing.Point(126, 3);
            this.btnLinkSecrets.Name = "btnLinkSecrets";
            this.btnLinkSecrets.Size = new System.Drawing.Size(80, 20);
            this.btnLinkSecrets.TabIndex = 1;
            this.btnLinkSecrets.Text = "Secrets";
            this.btnLinkSecrets.Click += new System.EventHandler(this.btnLinkSecrets_Click);
            // 
            // chkAuthenticateLinks
            // 
            this.chkAuthenticateLinks.AutoSize = true;
            this.chkAuthenticateLinks.Location = new System.Drawing.Point(6, 6);
            this.chkAuthenticateLinks.Name = "chkAuthenticateLinks";
            this.chkAuthenticateLinks.Size = new System.Drawing.Size(114, 17);
            this.chkAuthenticateLinks.TabIndex = 0;
            this.chkAuthenticateLinks.Text = "Authenticate Links";
            this.chkAuthenticateLinks.UseVisualStyleBackColor = true;
            this.chkAuthenticateLinks.CheckedChanged += new System.EventHandler(this.chkAuthenticateLinks_CheckedChanged);
            // 
            // tabConsole
            // 
            this.tabConsole.Controls.Add(this.chkLogOamDebug);
            this.tabConsole.Controls.Add(this.lnkSupressedMsgIDs);
            this.tabConsole.Controls.Add(this.chkLogAutoAlarms);
            this.tabConsole.Controls.Add(this.chkBufCap);
            this.tabConsole.Controls.Add(this.numBufCap);
            this.tabConsole.Controls.Add(this.chkShowTimestamps);
            this.tabConsole.Controls.Add(this.chkLogGpio);
            this.tabConsole.Controls.Add(this.chkLogStats);
            this.tabConsole.Controls.Add(this.chkLogAlarmAudits);
            this.tabConsole.Location = new System.Drawing.Point(4, 22);
            this.tabConsole.Name = "tabConsole";
            this.tabConsole.Size = new System.Drawing.Size(390, 194);
            this.tabConsole.TabIndex = 3;
            this.tabConsole.Text = "Message Log";
            this.tabConsole.UseVisualStyleBackColor = true;
            // 
            // chkLogOamDebug
            // 
            this.chkLogOamDebug.AutoSize = true;
            this.chkLogOamDebug.Location = new System.Drawing.Point(156, 75);
            this.chkLogOamDebug.Name = "chkLogOamDebug";
            this.chkLogOamDebug.Size = new System.Drawing.Size(157, 17);
            this.chkLogOamDebug.TabIndex = 7;
            this.chkLogOamDebug.Text = "Log OAM Debug Messages";
            // 
            // lnkSupressedMsgIDs
            // 
            this.lnkSupressedMsgIDs.AutoSize = true;
            this.lnkSupressedMsgIDs.Location = new System.Drawing.Point(3, 98);
            this.lnkSupressedMsgIDs.Margin = new System.Windows.Forms.Padding(3);
            this.lnkSupressedMsgIDs.Name = "lnkSupressedMsgIDs";
            this.lnkSupressedMsgIDs.Size = new System.Drawing.Size(46, 13);
            this.lnkSupressedMsgIDs.TabIndex = 8;
            this.lnkSupressedMsgIDs.TabStop = true;
            this.lnkSupressedMsgIDs.Text = "ERROR";
            this.lnkSupressedMsgIDs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSupressedMsgIDs_LinkClicked);
            // 
            // chkLogAutoAlarms
            // 
            this.chkLogAutoAlarms.AutoSize = true;
            this.chkLogAutoAlarms.Location = new System.Drawing.Point(156, 29);
            this.chkLogAutoAlarms.Name = "chkLogAutoAlarms";
            this.chkLogAutoAlarms.Size = new System.Drawing.Size(140, 17);
            this.chkLogAutoAlarms.TabIndex = 3;
            this.chkLogAutoAlarms.Text = "Log Autonomous Alarms";
            // 
            // chkBufCap
            // 
            this.chkBufCap.AutoSize = true;
            this.chkBufCap.Location = new System.Drawing.Point(6, 6);
            this.chkBufCap.Name = "chkBufCap";
            this.chkBufCap.Size = new System.Drawing.Size(125, 17);
            this.chkBufCap.TabIndex = 0;
            this.chkBufCap.Text = "Limit Buffer Capacity:";
            this.chkBufCap.CheckedChanged += new System.EventHandler(this.chkBufCap_CheckedChanged);
            // 
            // numBufCap
            // 
            this.numBufCap.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBufCap.Location = new System.Drawing.Point(137, 4);
            this.numBufCap.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numBufCap.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBufCap.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numBufCap.Name = "numBufCap";
            this.numBufCap.Size = new System.Drawing.Size(151, 21);
            this.numBufCap.TabIndex = 1;
            this.numBufCap.UnitsLabel = "messages";
            this.numBufCap.UnitsLabelWidth = 60;
            this.numBufCap.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkShowTimestamps
            // 
            this.chkShowTimestamps.AutoSize = true;
            this.chkShowTimestamps.Location = new System.Drawing.Point(6, 75);
            this.chkShowTimestamps.Name = "chkShowTimestamps";
            this.chkShowTimestamps.Size = new System.Drawing.Size(144, 17);
            this.chkShowTimestamps.TabIndex = 6;
            this.chkShowTimestamps.Text = "Show Timestamps in Log";
            // 
            // chkLogGpio
            // 
            this.chkLogGpio.AutoSize = true;
            this.chkLogGpio.Location = new System.Drawing.Point(6, 52);
            this.chkLogGpio.Name = "chkLogGpio";
            this.chkLogGpio.Size = new System.Drawing.Size(142, 17);
            this.chkLogGpio.TabIndex = 4;
            this.chkLogGpio.Text = "Log GPIO Change Alerts";
            // 
            // chkLogStats
            // 
            this.chkLogStats.AutoSize = true;
            this.chkLogStats.Location = new System.Drawing.Point(156, 52);
            this.chkLogStats.Name = "chkLogStats";
            this.chkLogStats.Size = new System.Drawing.Size(138, 17);
            this.chkLogStats.TabIndex = 5;
            this.chkLogStats.Text = "Log Statistics Gathering";
            // 
            // chkLogAlarmAudits
            // 
            this.chkLogAlarmAudits.AutoSize = true;
            this.chkLogAlarmAudits.Location = new System.Drawing.Point(6, 29);
            this.chkLogAlarmAudits.Name = "chkLogAlarmAudits";
            this.chkLogAlarmAudits.Size = new System.Drawing.Size(105, 17);
            this.chkLogAlarmAudits.TabIndex = 2;
            this.chkLogAlarmAudits.Text = "Log Alarm Audits";
            // 
            // tabUI
            // 
            this.tabUI.Controls.Add(this.chkShowLegacyFeatures);
            this.tabUI.Controls.Add(this.chkShowOnuSpeeds);
            this.tabUI.Controls.Add(this.lblAlarmDisplay);
            this.tabUI.Controls.Add(this.comboAlarmDisplay);
            this.tabUI.Controls.Add(this.chkEnumerateDevices);
            this.tabUI.Controls.Add(this.lblSlaViewMode);
            this.tabUI.Controls.Add(this.comboSlaViewMode);
            this.tabUI.Controls.Add(this.comboNotApplied);
            this.tabUI.Controls.Add(this.chkRememberWinSize);
            this.tabUI.Controls.Add(this.chkRememberWinPos);
            this.tabUI.Controls.Add(this.chkRememberSelTabs);
            this.tabUI.Controls.Add(this.lblNotApplied);
            this.tabUI.Location = new System.Drawing.Point(4, 22);
            this.tabUI.Name = "tabUI";
            this.tabUI.Size = new System.Drawing.Size(390, 194);
            this.tabUI.TabIndex = 4;
            this.tabUI.Text = "UI Settings";
            this.tabUI.UseVisualStyleBackColor = true;
            // 
            // chkShowOnuSpeeds
            // 
            this.chkShowOnuSpeeds.AutoSize = true;
            this.chkShowOnuSpeeds.Location = new System.Drawing.Point(183, 29);
            this.chkShowOnuSpeeds.Name = "chkShowOnuSpeeds";
            this.chkShowOnuSpeeds.Size = new System.Drawing.Size(119, 17);
            this.chkShowOnuSpeeds.TabIndex = 4;
            this.chkShowOnuSpeeds.Text = "Show ONU Speeds";
            // 
            // lblAlarmDisplay
            // 
            this.lblAlarmDisplay.AutoSize = true;
            this.lblAlarmDisplay.Location = new System.Drawing.Point(4, 132);
            this.lblAlarmDisplay.Name = "lblAlarmDisplay";
            this.lblAlarmDisplay.Size = new System.Drawing.Size(73, 13);
            this.lblAlarmDisplay.TabIndex = 0;
            this.lblAlarmDisplay.Text = "Alarm Display:";
            this.lblAlarmDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboAlarmDisplay
            // 
            this.comboAlarmDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAlarmDisplay.FormattingEnabled = true;
            this.comboAlarmDisplay.Items.AddRange(new object[] {
            "Display Icon Always",
            "Hide User Port LoS Alarms",
            "Hide User Port LoS Alarms, Except Port 0"});
            this.comboAlarmDisplay.Location = new System.Drawing.Point(124, 129);
            this.comboAlarmDisplay.Name = "comboAlarmDisplay";
            this.comboAlarmDisplay.Size = new System.Drawing.Size(206, 21);
            this.comboAlarmDisplay.TabIndex = 8;
            // 
            // chkEnumerateDevices
            // 
            this.chkEnumerateDevices.AutoSize = true;
            this.chkEnumerateDevices.Location = new System.Drawing.Point(183, 6);
            this.chkEnumerateDevices.Name = "chkEnumerateDevices";
            this.chkEnumerateDevices.Size = new System.Drawing.Size(119, 17);
            this.chkEnumerateDevices.TabIndex = 3;
            this.chkEnumerateDevices.Text = "Enumerate Devices";
            // 
            // lblSlaViewMode
            // 
            this.lblSlaViewMode.AutoSize = true;
            this.lblSlaViewMode.Location = new System.Drawing.Point(4, 105);
            this.lblSlaViewMode.Name = "lblSlaViewMode";
            this.lblSlaViewMode.Size = new System.Drawing.Size(86, 13);
            this.lblSlaViewMode.TabIndex = 0;
            this.lblSlaViewMode.Text = "SLA View Mode:";
            this.lblSlaViewMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboSlaViewMode
            // 
            this.comboSlaViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSlaViewMode.FormattingEnabled = true;
            this.comboSlaViewMode.Items.AddRange(new object[] {
            "No Preference (Ask Me)",
            "No Preference (Don\'t Ask)",
            "Simple Mode",
            "Advanced Mode"});
            this.comboSlaViewMode.Location = new System.Drawing.Point(124, 102);
            this.comboSlaViewMode.Name = "comboSlaViewMode";
            this.comboSlaViewMode.Size = new System.Drawing.Size(206, 21);
            this.comboSlaViewMode.TabIndex = 7;
            // 
            // comboNotApplied
            // 
            this.comboNotApplied.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNotApplied.FormattingEnabled = true;
            this.comboNotApplied.Items.AddRange(new object[] {
            "Ask",
            "Apply and Continue",
            "Discard and Continue"});
            this.comboNotApplied.Location = new System.Drawing.Point(124, 75);
            this.comboNotApplied.Name = "comboNotApplied";
            this.comboNotApplied.Size = new System.Drawing.Size(206, 21);
            this.comboNotApplied.TabIndex = 6;
            // 
            // chkRememberWinSize
            // 
            this.chkRememberWinSize.AutoSize = true;
            this.chkRememberWinSize.Location = new System.Drawing.Point(6, 52);
            this.chkRememberWinSize.Name = "chkRememberWinSize";
            this.chkRememberWinSize.Size = new System.Drawing.Size(147, 17);
            this.chkRememberWinSize.TabIndex = 2;
            this.chkRememberWinSize.Text = "Remember Window Sizes";
            // 
            // chkRememberWinPos
            // 
            this.chkRememberWinPos.AutoSize = true;
            this.chkRememberWinPos.Location = new System.Drawing.Point(6, 29);
            this.chkRememberWinPos.Name = "chkRememberWinPos";
            this.chkRememberWinPos.Size = new System.Drawing.Size(164, 17);
            this.chkRememberWinPos.TabIndex = 1;
            this.chkRememberWinPos.Text = "Remember Window Positions";
            // 
            // chkRememberSelTabs
            // 
            this.chkRememberSelTabs.AutoSize = true;
            this.chkRememberSelTabs.Location = new System.Drawing.Point(6, 6);
            this.chkRememberSelTabs.Name = "chkRememberSelTabs";
            this.chkRememberSelTabs.Size = new System.Drawing.Size(149, 17);
            this.chkRememberSelTabs.TabIndex = 0;
            this.chkRememberSelTabs.Text = "Remember Selected Tabs";
            // 
            // lblNotApplied
            // 
            this.lblNotApplied.AutoSize = true;
            this.lblNotApplied.Location = new System.Drawing.Point(4, 78);
            this.lblNotApplied.Name = "lblNotApplied";
            this.lblNotApplied.Size = new System.Drawing.Size(114, 13);
            this.lblNotApplied.TabIndex = 0;
            this.lblNotApplied.Text = "\'Not Applied\' Behavior:";
            this.lblNotApplied.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDefault
            // 
            this.btnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDefault.Location = new System.Drawing.Point(12, 238);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 1;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // chkShowLegacyFeatures
            // 
            this.chkShowLegacyFeatures.AutoSize = true;
            this.chkShowLegacyFeatures.Location = new System.Drawing.Point(183, 52);
            this.chkShowLegacyFeatures.Name = "chkShowLegacyFeatures";
            this.chkShowLegacyFeatures.Size = new System.Drawing.Size(135, 17);
            this.chkShowLegacyFeatures.TabIndex = 5;
            this.chkShowLegacyFeatures.Text = "Show Legacy Features";
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(422, 273);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.tabsMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SettingsDialog";
            this.Text = "System Settings";
            this.Load += new System.EventHandler(this.SettingsDialog_Load);
            this.tabsMain.ResumeLayout(false);
            this.tabCore.ResumeLayout(false);
            this.tabCore.PerformLayout();
            this.grpRegWait.ResumeLayout(false);
            this.grpRegWait.PerformLayout();
            this.tabOltBringup.ResumeLayout(false);
            this.tabOltBringup.PerformLayout();
            this.tabLinkBringup.ResumeLayout(false);
            this.tabLinkBringup.PerformLayout();
            this.grpLinkReg.ResumeLayout(false);
            this.grpLinkReg.PerformLayout();
            this.grpOnuReg.ResumeLayout(false);
            this.grpOnuReg.PerformLayout();
            this.tabConsole.ResumeLayout(false);
            this.tabConsole.PerformLayout();
            this.tabUI.ResumeLayout(false);
            this.tabUI.PerformLayout();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tabsMain;
        private System.Windows.Forms.TabPage tabOltBringup;
        private System.Windows.Forms.TabPage tabLinkBringup;
        private System.Windows.Forms.TabPage tabCore;
        private System.Windows.Forms.TabPage tabConsole;
        private System.Windows.Forms.TabPage tabUI;
        private System.Windows.Forms.Label lblOltBringupDiscovery;
        private System.Windows.Forms.CheckBox chkAutoEnableOlt;
        private System.Windows.Forms.CheckBox chkAutoVlanStuffing;
        private System.Windows.Forms.ComboBox comboAutoOamExtSets;
        private System.Windows.Forms.CheckBox chkAutoOamExtSets;
        private SharedControls.SpinnerWithUnits numAutoDiscPeriod;
        private System.Windows.Forms.CheckBox chkAutoDiscPeriod;
        private System.Windows.Forms.CheckBox chkAuthenticateLinks;
        private System.Windows.Forms.Button btnLinkSecrets;
        private SharedControls.SpinnerWithUnits numRetryMessages;
        private System.Windows.Forms.CheckBox chkRetryMessages;
        private SharedControls.SpinnerWithUnits numAuditAlarms;
        private System.Windows.Forms.CheckBox chkAuditAlarms;
        private System.Windows.Forms.CheckBox chkShowTimestamps;
        private System.Windows.Forms.CheckBox chkLogGpio;
        private System.Windows.Forms.CheckBox chkLogStats;
        private System.Windows.Forms.CheckBox chkLogAlarmAudits;
        private System.Windows.Forms.CheckBox chkRememberWinSize;
        private System.Windows.Forms.CheckBox chkRememberWinPos;
        private System.Windows.Forms.CheckBox chkRememberSelTabs;
        private System.Windows.Forms.ComboBox comboNotApplied;
        private System.Windows.Forms.Label lblNotApplied;
        private SharedControls.SpinnerWithUnits numBufCap;
        private System.Windows.Forms.CheckBox chkBufCap;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.ComboBox comboSlaViewMode;
        private System.Windows.Forms.Label lblSlaViewMode;
        private System.Windows.Forms.CheckBox chkEnumerateDevices;
        private System.Windows.Forms.CheckBox chkLogAutoAlarms;
        private System.Windows.Forms.Label lblAlarmDisplay;
        private System.Windows.Forms.ComboBox comboAlarmDisplay;
        private System.Windows.Forms.LinkLabel lnkSupressedMsgIDs;
        private System.Windows.Forms.CheckBox chkShowOnuSpeeds;
        private System.Windows.Forms.GroupBox grpLinkReg;
        private System.Windows.Forms.GroupBox grpOnuReg;
        private System.Windows.Forms.CheckBox chkAutoSetKet;
        private System.Windows.Forms.CheckBox chkAutoEnableLink;
        private System.Windows.Forms.Label lblLinkBringupDiscovery;
        private SharedControls.SpinnerWithUnits numAutoSetKet;
        private System.Windows.Forms.CheckBox chkCheckForGreenPonOnOnuBringup;
        private System.Windows.Forms.Label lblOnuBringup;
        private System.Windows.Forms.GroupBox grpRegWait;
        private System.Windows.Forms.Label lblRegSubsequentWait;
        private SharedControls.SpinnerWithUnits numRegInitialWait;
        private System.Windows.Forms.Label lblRegInitialWait;
        private System.Windows.Forms.Label lblRegWait;
        private System.Windows.Forms.Label lblRegWaitHint;
        private SharedControls.SpinnerWithUnits numRegSubsequentWait;
        private System.Windows.Forms.CheckBox chkLogOamDebug;
        private System.Windows.Forms.CheckBox chkShowLegacyFeatures;

        #endregion

        public SettingsDialog()
        {
            InitializeComponent();
        }

        #region Private Methods

        private void SettingsDialog_Load(object sender, EventArgs e)
        {
            // Runs on Load, after the constructor, so the link label's placeholder text is
            // replaced before the dialog is shown.
            LoadSettings(Settings.Current);
        }
        
        /// <summary>
        /// Also called by the Default button with Settings.Default, so it must set every control
        /// and both fields, not just the ones that differ.
        /// </summary>
        private void LoadSettings(Settings settings)
        {
            chkAutoEnableOlt.Checked = settings.EnableOltAfterBoot;

            chkAutoOamExtSets.Checked = settings.AutoOamExtensionSets != Settings.AutoExtensionSetBehavior.None;
            // Setting Checked to the value it already has raises no CheckedChanged, so the
            // explicit call keeps the combo's state in step either way.
            UpdateEnabledAutoOamExtSets();
            // This must come after UpdateEnabledAutoOamExtSets, which resets the index to 0. An
            // enum value of 3 gives index 2, the last entry; SaveSettings adds the 1 back.
            if(chkAutoOamExtSets.Checked)
                comboAutoOamExtSets.SelectedIndex = (int)settings.AutoOamExtensionSets - 1;

            chkAutoDiscPeriod.Checked = settings.SetDiscPeriodOnOltBringup;
            UpdateEnabledAutoDiscPeriod();
            // The period is loaded even when the box is unchecked, so the disabled spinner still
            // shows the stored value. A stored 5 is shown as 10, the minimum.
            SafeSet(numAutoDiscPeriod, settings.SetDiscPeriodOnOltBringupTo);

            chkAutoVlanStuffing.Checked = settings.EnableVlanStuffingOnOltBringup;

            chkAuthenticateLinks.Checked = settings.AuthenticateLinks;
            UpdateEnabledAuthenticateLinks();
            chkAutoEnableLink.Checked = settings.EnableLinkOnDiscovery;
            chkAutoSetKet.Checked = settings.SetKeyExchangeTimerOnDiscovery;
            SafeSet(numAutoSetKet, settings.KeyExchangeTimer);
            UpdateEnabledAutoSetKet();
            chkCheckForGreenPonOnOnuBringup.Checked = settings.QueryGreenPonOnOnuDiscovery;

            // Zero retries means the feature is off. UpdateEnabledRetryMessages sets the value to
            // 1, so SafeSet has to follow it: a stored 25 becomes 1, then is clamped to 10.
            chkRetryMessages.Checked = settings.NumRetries != 0;
            UpdateEnabledRetryMessages();
            if(chkRetryMessages.Checked)
                SafeSet(numRetryMessages, settings.NumRetries);

            chkAuditAlarms.Checked = settings.AuditAlarms;
            UpdateEnabledAuditAlarms();
            SafeSet(numAuditAlarms, settings.AuditAlarmsPeriod);

            SafeSet(numRegInitialWait, settings.LinkBringupWaitInitialMs);
            SafeSet(numRegSubsequentWait, settings.LinkBringupWaitSubsequentMs);

            // A capacity of 0 means no limit, with the same pattern as retries; SafeSet caps the
            // value at 9999999.
            chkBufCap.Checked = settings.BufferCapacity != 0;
            UpdateEnabledBufCap();
            if(chkBufCap.Checked)
                SafeSet(numBufCap, settings.BufferCapacity);

            chkShowTimestamps.Checked = settings.ShowTimestamps;
            chkLogAlarmAudits.Checked = settings.LogAlarmAudits;
            chkLogAutoAlarms.Checked = settings.LogAutoAlarms;
            chkLogStats.Checked = settings.LogStatsGathering;
            chkLogGpio.Checked = settings.LogGpioChangeAlerts;
            chkLogOamDebug.Checked = settings.LogOamDebugMessages;
            
            // This list is what the chooser starts from and what SaveSettings writes back.
            supressedMsgIDs = settings.SupressedMessageIDs;
            UpdateSupressedIDsLink();

            chkEnumerateDevices.Checked = settings.EnumerateDevices;
            chkShowOnuSpeeds.Checked = settings.ShowOnuSpeeds;

            chkRememberSelTabs.Checked = settings.RememberSelectedTabs;
            chkRememberWinPos.Checked = settings.RememberWindowPositions;
            chkRememberWinSize.Checked = settings.RememberWindowSizes;
            // Each index is the enum value cast directly, so the combo items must stay in enum
            // order.
            comboNotApplied.SelectedIndex = (int)settings.NotAppliedWarning;
            comboSlaViewMode.SelectedIndex = (int)settings.SlaViewMode;
            comboAlarmDisplay.SelectedIndex = (int)settings.AlarmDisplay;

            chkShowLegacyFeatures.Checked = settings.ShowLegacyFeatures;

            authDb = settings.AuthDb;
        }

        private void UpdateSupressedIDsLink()
        {
            // Picks the singular or plural wording; the zero case has its own text rather than a
            // count.
            if(supressedMsgIDs.Count == 0)
            {
                lnkSupressedMsgIDs.Text = "No Additionally Supressed Messages";
            }
            else if(supressedMsgIDs.Count == 1)
            {
                lnkSupressedMsgIDs.Text = string.Format("1 Additionally Supressed Message");
            }
            else
            {
                lnkSupressedMsgIDs.Text = string.Format("{0} Additionally Supressed Messages", supressedMsgIDs.Count);
            }
        }

        /// <summary>
        /// Reverses LoadSettings. Spinner values are cast to int, which drops any fractional part.
        /// </summary>
        private void SaveSettings(Settings settings)
        {
            settings.EnableOltAfterBoot = chkAutoEnableOlt.Checked;
            // Index 0 is stored as enum value 1, since value 0 (None) means the box is unchecked.
            if(chkAutoOamExtSets.Checked)
                settings.AutoOamExtensionSets = (Settings.AutoExtensionSetBehavior)(comboAutoOamExtSets.SelectedIndex + 1);
            else
                settings.AutoOamExtensionSets = Settings.AutoExtensionSetBehavior.None;
            settings.SetDiscPeriodOnOltBringup = chkAutoDiscPeriod.Checked;
            // The period is saved even when unchecked, so turning the option on later restores it.
            // Key exchange timer and audit period do the same.
            settings.SetDiscPeriodOnOltBringupTo = (int)numAutoDiscPeriod.Value;
            settings.EnableVlanStuffingOnOltBringup = chkAutoVlanStuffing.Checked;
            
            settings.AuthenticateLinks = chkAuthenticateLinks.Checked;
            settings.EnableLinkOnDiscovery = chkAutoEnableLink.Checked;
            settings.SetKeyExchangeTimerOnDiscovery = chkAutoSetKet.Checked;
            settings.KeyExchangeTimer = (int)numAutoSetKet.Value;
            settings.QueryGreenPonOnOnuDiscovery = chkCheckForGreenPonOnOnuBringup.Checked;

            // Writes 0 when unchecked, the sentinel that LoadSettings reads back as off.
            if(chkRetryMessages.Checked)
                settings.NumRetries = (int)numRetryMessages.Value;
            else
                settings.NumRetries = 0;

            settings.AuditAlarms = chkAuditAlarms.Checked;
            settings.AuditAlarmsPeriod = (int)numAuditAlarms.Value;

            settings.LinkBringupWaitInitialMs = (int)numRegInitialWait.Value;
            settings.LinkBringupWaitSubsequentMs = (int)numRegSubsequentWait.Value;

            if(chkBufCap.Checked)
                settings.BufferCapacity = (int)numBufCap.Value;
            else
                settings.BufferCapacity = 0;
            settings.ShowTimestamps = chkShowTimestamps.Checked;
            settings.LogAlarmAudits = chkLogAlarmAudits.Checked;
            settings.LogAutoAlarms = chkLogAutoAlarms.Checked;
            settings.LogStatsGathering = chkLogStats.Checked;
            settings.LogGpioChangeAlerts = chkLogGpio.Checked;
            settings.LogOamDebugMessages = chkLogOamDebug.Checked;
            settings.SupressedMessageIDs = supressedMsgIDs;

            settings.EnumerateDevices = chkEnumerateDevices.Checked;
            settings.ShowOnuSpeeds = chkShowOnuSpeeds.Checked;

            settings.RememberSelectedTabs = chkRememberSelTabs.Checked;
            settings.RememberWindowPositions = chkRememberWinPos.Checked;
            settings.RememberWindowSizes = chkRememberWinSize.Checked;
            settings.NotAppliedWarning = (Settings.NotAppliedBehavior)comboNotApplied.SelectedIndex;
            settings.SlaViewMode = (Settings.ViewMode)comboSlaViewMode.SelectedIndex;
            settings.AlarmDisplay = (Settings.AlarmDisplayMode)comboAlarmDisplay.SelectedIndex;

            settings.ShowLegacyFeatures = chkShowLegacyFeatures.Checked;

            settings.AuthDb = authDb;
        }

        /// <summary>
        /// Each check resets the choice to the first entry, and unchecking clears it to -1 so the
        /// disabled combo shows nothing.
        /// </summary>
        private void UpdateEnabledAutoOamExtSets()
        {
            if(chkAutoOamExtSets.Checked)
            {
                comboAutoOamExtSets.Enabled = true;
                comboAutoOamExtSets.SelectedIndex = 0;
            }
            else
            {
                comboAutoOamExtSets.Enabled = false;
                comboAutoOamExtSets.SelectedIndex = -1;
            }
        }

        private void UpdateEnabledAutoDiscPeriod()
        {
            numAutoDiscPeriod.Enabled = chkAutoDiscPeriod.Checked;
        }

        private void UpdateEnabledAuthenticateLinks()
        {
            btnLinkSecrets.Enabled = chkAuthenticateLinks.Checked;
        }

        private void UpdateEnabledAutoSetKet()
        {
            numAutoSetKet.Enabled = chkAutoSetKet.Checked;
        }

        private void UpdateEnabledRetryMessages()
        {
            // The order of assignments keeps Value at or above Minimum at every step: raise Value
            // to 1 before raising Minimum, and lower Minimum to 0 before setting Value to 0.
            if(chkRetryMessages.Checked)
            {
                numRetryMessages.Enabled = true;
                numRetryMessages.Value = 1;
                numRetryMessages.Minimum = 1;
            }
            else
            {
                numRetryMessages.Enabled = false;
                numRetryMessages.Minimum = 0;
                numRetryMessages.Value = 0;
            }
        }

        private void UpdateEnabledAuditAlarms()
        {
            numAuditAlarms.Enabled = chkAuditAlarms.Checked;
        }

        private void UpdateEnabledBufCap()
        {
            // Uses the same ordering as UpdateEnabledRetryMessages, so the spinner shows 0 while
            // the limit is off.
            if(chkBufCap.Checked)
            {
                numBufCap.Enabled = true;
                numBufCap.Value = 1;
                numBufCap.Minimum = 1;
            }
            else
            {
                numBufCap.Enabled = false;
                numBufCap.Minimum = 0;
                numBufCap.Value = 0;
            }
        }

        #endregion

        #region Control Events

        private void chkAutoOamExtSets_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabledAutoOamExtSets();
        }

        private void chkAutoDiscPeriod_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabledAutoDiscPeriod();
        }

        private void chkAuthenticateLinks_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabledAuthenticateLinks();
        }

        private void chkAutoSetKet_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabledAutoSetKet();
        }

        private void chkRetryMessages_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabledRetryMessages();
        }

        private void chkAuditAlarms_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabledAuditAlarms();
        }

        private void chkBufCap_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabledBufCap();
        }

        private void btnLinkSecrets_Click(object sender, EventArgs e)
        {
            // The button is enabled only while Authenticate Links is checked. The database edited
            // here is kept only if this child dialog returns OK.
            FormAuthDb formAuthDb = new FormAuthDb();
            formAuthDb.AuthDb = authDb;
            if (formAuthDb.ShowDialog(this) == DialogResult.OK)
            {
                authDb = formAuthDb.AuthDb;
            }
        }

        private void lnkSupressedMsgIDs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The chooser starts with the current IDs checked. On OK its getter builds a new list,
            // and the link text is refreshed to show the new count.
            MessageIDChooserBox chooser = new MessageIDChooserBox();
            chooser.SelectedMessageIDs = supressedMsgIDs;
            OKCancelDialog dlg = new OKCancelDialog("Select Additional Message IDs to Suppress", chooser);
            if(dlg.ShowDialog(this) == DialogResult.OK)
            {
                supressedMsgIDs = chooser.SelectedMessageIDs;
                UpdateSupressedIDsLink();
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Fills the controls only; Settings.Current changes only if OK follows.
            LoadSettings(Settings.Default);
        }

        /// <summary>
        /// btnOK carries DialogResult.OK, so the settings are saved here and the form then closes
        /// with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveSettings(Settings.Current);
        }

        #endregion

        #region Static Helpers
        /// <summary>
        /// A checked list of every visible message ID; idxToID translates between item positions
        /// and IDs in both directions.
        /// </summary>
        private class MessageIDChooserBox : CheckedListBox
        {
            public List<ushort> SelectedMessageIDs
            {
                get
                {
                    List<ushort> retval = new List<ushort>();
                    // CheckedIndices are walked in list order, so the result is ordered by
                    // position, not by the order of the list that was assigned.
                    foreach(int i in CheckedIndices)
                    {
                        retval.Add(idxToID[i]);
                    }
                    return retval;
                }
                set
                {
                    // BeginUpdate and EndUpdate hold back repainting while every item's check
                    // state is rewritten.
                    BeginUpdate();
                    for(int i = 0; i < Items.Count; ++i)
                    {
                        // Items whose IDs are not in the value are unchecked. IDs in the value
                        // that have no item are ignored.
                        SetItemChecked(i, value.Contains(idxToID[i]));
                    }
                    EndUpdate();

                    //  move the selected index to the first selected message ID (if one exists) so it shows up
                    if(value.Count > 0)
                    {
                        // value[0] is the first ID in the list, not necessarily the lowest
                        // position; if no item has that ID, the selection stays unchanged.
                        foreach(KeyValuePair<int, ushort> pair in idxToID)
                        {
                            if(pair.Value == value[0])
                            {
                                SelectedIndex = pair.Key;
                                break;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Keys are item indices, filled in the constructor in the same order as Items.
            /// </summary>
            private Dictionary<int, ushort> idxToID = new Dictionary<int, ushort>();

            public MessageIDChooserBox()
            {
                CheckOnClick = true;
                IntegralHeight = false;
                Size = new Size(200, 300);

                foreach(ushort id in PcHostGuiCommon.GetAllVisibleMessageIDs(true))
                {
                    // Items.Count is read before Add, so the key equals the index the new item
                    // receives; the first ID gets key 0.
                    idxToID[Items.Count] = id;
                    Items.Add(string.Format("{0} - {1}", id, PcHostGuiCommon.GetHostMessageName(id)));
                }
            }
        }

        /// <summary>
        /// Clamps rather than assigning directly. For example, with a range of 100 to 60000, a
        /// value of 50 becomes 100 and 70000 becomes 60000.
        /// </summary>
        private static void SafeSet(SharedControls.SpinnerWithUnits spin, decimal value)
        {
            if(value < spin.Minimum)
                value = spin.Minimum;
            if(value > spin.Maximum)
                value = spin.Maximum;
            spin.Value = value;
        }


        #endregion
    }
}
