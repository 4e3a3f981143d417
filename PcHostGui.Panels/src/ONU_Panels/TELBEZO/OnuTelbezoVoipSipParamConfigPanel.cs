/*
 * Edits the SIP proxy, registration, outbound server and heartbeat settings of a template object
 * through a WinForms panel. Every widget change handler writes its widget's value straight into
 * the template held in _t, so edits reach the template as they are made. RevertWidgets copies the
 * template back into the widgets on the UI thread. With the template-taking constructor,
 * FinishConstruction must build the widgets before RevertWidgets or any handler runs, while the
 * parameterless constructor builds them at once. UserViewStarted refreshes the widgets only when
 * the template is dirty, and DoApply applies through the base class and then reloads the widgets.
 */
#region Using Directives

using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities;

#endregion

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
	/// <summary>
	/// Panel bound to one OnuTelbezoVoipSipParamConfigTemplate; it holds no setting values of its
	/// own beyond what the widgets show.
	/// </summary>
	public class OnuTelbezoVoipSipParamConfigPanel : TemplatedControl
	{
		private IContainer components;
		private GroupBox groupSipProxyParam;
		private Utilities.CompactIpV4Control compactSipProxyServIp;
		private Label lblSipProxyServIp;
		private Utilities.CompactIpV4Control compactBackupSipProxyServIp;
		private Label lblBackupSipProxyServIp;
		private SharedControls.SpinnerWithUnits spinBackupSipProxyServComPortNo;
		private SharedControls.SpinnerWithUnits spinSipProxyServComPortNo;
		private Label lblBackupSipProxyServComPortNo;
		private Label lblSipProxyServComPortNo;
		private Utilities.CompactIpV4Control compactActiveSipProxyServer;
		private Label lblActiveSipServer;
		private SharedControls.SpinnerWithUnits spinBackupSipRegServComPortNo;
		private SharedControls.SpinnerWithUnits spinSipRegServComPortNo;
		private Label lblBackupSipRegServComPortNo;
		private Label lblSipRegServComPortNo;
		private Utilities.CompactIpV4Control compactBackupSipRegServIp;
		private Label lblBackupSipRegServIp;
		private Utilities.CompactIpV4Control compactSipRegServIp;
		private Label lblSipRegServIp;
		private SharedControls.SpinnerWithUnits spinOutBoundServPortNo;
		private Label lblOutBoundServPortNo;
		private Utilities.CompactIpV4Control compactOutBoundServIp;
		private Label lblOutBoundServIp;
		private Label lblSipRegIntervalSIP;
		private SharedControls.SpinnerWithUnits spinSipRegIntervalSIP;
		private GroupBox groupHeartbeat;
		private Label lblHeartbeatSwitch;
		private ComboBox comboHeartbeatSwitch;
		private SharedControls.SpinnerWithUnits spinHeartbeatCycle;
		private Label lblHeartbeatCycle;
		private Label lblHeartbeatCount;
		private SharedControls.SpinnerWithUnits spinHeartbeatCount;

		#region Disposer

		/// <summary>
		/// base.Dispose also disposes the child controls added to Controls, so only the components
		/// container is released here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			IpAddress addr1 = new IpAddress();
			IpAddress addr2 = new IpAddress();
			IpAddress addr3 = new IpAddress();
			IpAddress addr4 = new IpAddress();
			IpAddress addr5 = new IpAddress();
			IpAddress addr6 = new IpAddress();

			this.groupSipProxyParam = new System.Windows.Forms.GroupBox();
			this.spinSipRegIntervalSIP = new SharedControls.SpinnerWithUnits();
			this.lblSipRegIntervalSIP = new System.Windows.Forms.Label();
			this.spinOutBoundServPortNo = new SharedControls.SpinnerWithUnits();
			this.lblOutBoundServPortNo = new System.Windows.Forms.Label();
			this.compactOutBoundServIp = new Utilities.CompactIpV4Control();
			this.lblOutBoundServIp = new System.Windows.Forms.Label();
			this.spinBackupSipRegServComPortNo = new SharedControls.SpinnerWithUnits();
			this.spinSipRegServComPortNo = new SharedControls.SpinnerWithUnits();
			this.lblBackupSipRegServComPortNo = new System.Windows.Forms.Label();
			this.lblSipRegServComPortNo = new System.Windows.Forms.Label();
			this.compactBackupSipRegServIp = new Utilities.CompactIpV4Control();
			this.lblBackupSipRegServIp = new System.Windows.Forms.Label();
			this.compactSipRegServIp = new Utilities.CompactIpV4Control();
			this.lblSipRegServIp = new System.Windows.Forms.Label();
			this.compactActiveSipProxyServer = new Utilities.CompactIpV4Control();
			this.lblActiveSipServer = new System.Windows.Forms.Label();
			this.spinBackupSipProxyServComPortNo = new SharedControls.SpinnerWithUnits();
			this.spinSipProxyServComPortNo = new SharedControls.SpinnerWithUnits();
			this.lblBackupSipProxyServComPortNo = new System.Windows.Forms.Label();
			this.lblSipProxyServComPortNo = new System.Windows.Forms.Label();
			this.compactBackupSipProxyServIp = new Utilities.CompactIpV4Control();
			this.lblBackupSipProxyServIp = new System.Windows.Forms.Label();
			this.compactSipProxyServIp = new Utilities.CompactIpV4Control();
			this.lblSipProxyServIp = new System.Windows.Forms.Label();
			this.groupHeartbeat = new System.Windows.Forms.GroupBox();
			this.spinHeartbeatCount = new SharedControls.SpinnerWithUnits();
			this.lblHeartbeatCount = new System.Windows.Forms.Label();
			this.spinHeartbeatCycle = new SharedControls.SpinnerWithUnits();
			this.lblHeartbeatCycle = new System.Windows.Forms.Label();
			this.comboHeartbeatSwitch = new System.Windows.Forms.ComboBox();
			this.lblHeartbeatSwitch = new System.Windows.Forms.Label();
			this.groupSipProxyParam.SuspendLayout();
			this.groupHeartbeat.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupSipProxyParam
			// 
			this.groupSipProxyParam.Controls.Add(this.spinSipRegIntervalSIP);
			this.groupSipProxyParam.Controls.Add(this.lblSipRegIntervalSIP);
			this.groupSipProxyParam.Controls.Add(this.spinOutBoundServPortNo);
			this.groupSipProxyParam.Controls.Add(this.lblOutBoundServPortNo);
			this.groupSipProxyParam.Controls.Add(this.compactOutBoundServIp);
			this.groupSipProxyParam.Controls.Add(this.lblOutBoundServIp);
			this.groupSipProxyParam.Controls.Add(this.spinBackupSipRegServComPortNo);
			this.groupSipProxyParam.Controls.Add(this.spinSipRegServComPortNo);
			this.groupSipProxyParam.Controls.Add(this.lblBackupSipRegServComPortNo);
			this.groupSipProxyParam.Controls.Add(this.lblSipRegServComPortNo);
			this.groupSipProxyParam.Controls.Add(this.compactBackupSipRegServIp);
			this.groupSipProxyParam.Controls.Add(this.lblBackupSipRegServIp);
			this.groupSipProxyParam.Controls.Add(this.compactSipRegServIp);
			this.groupSipProxyParam.Controls.Add(this.lblSipRegServIp);
			this.groupSipProxyParam.Controls.Add(this.compactActiveSipProxyServer);
			this.groupSipProxyParam.Controls.Add(this.lblActiveSipServer);
			this.groupSipProxyParam.Controls.Add(this.spinBackupSipProxyServComPortNo);
			this.groupSipProxyParam.Controls.Add(this.spinSipProxyServComPortNo);
			this.groupSipProxyParam.Controls.Add(this.lblBackupSipProxyServComPortNo);
			this.groupSipProxyParam.Controls.Add(this.lblSipProxyServComPortNo);
			this.groupSipProxyParam.Controls.Add(this.compactBackupSipProxyServIp);
			this.groupSipProxyParam.Controls.Add(this.lblBackupSipProxyServIp);
			this.groupSipProxyParam.Controls.Add(this.compactSipProxyServIp);
			this.groupSipProxyParam.Controls.Add(this.lblSipProxyServIp);
			this.groupSipProxyParam.Location = new System.Drawing.Point(3, 37);
			this.groupSipProxyParam.Name = "groupSipProxyParam";
			this.groupSipProxyParam.Size = new System.Drawing.Size(689, 278);
			this.groupSipProxyParam.TabIndex = 0;
			this.groupSipProxyParam.TabStop = false;
			this.groupSipProxyParam.Text = "SIP Proxy Parameters Configuration/Status";
			// 
			// spinSipRegIntervalSIP
			// 
			this.spinSipRegIntervalSIP.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinSipRegIntervalSIP.Location = new System.Drawing.Point(139, 243);
			this.spinSipRegIntervalSIP.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.spinSipRegIntervalSIP.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinSipRegIntervalSIP.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.spinSipRegIntervalSIP.Name = "spinSipRegIntervalSIP";
			this.spinSipRegIntervalSIP.Size = new System.Drawing.Size(531, 21);
			this.spinSipRegIntervalSIP.TabIndex = 25;
			this.spinSipRegIntervalSIP.UnitsLabel = "(Unit is seconds)";
			this.spinSipRegIntervalSIP.Value = new decimal(new int[] {
            3600,
            0,
            0,
            0});
			this.spinSipRegIntervalSIP.ValueChanged += new System.EventHandler(this.spinSipRegIntervalSIP_ValueChanged);
			// 
			// lblSipRegIntervalSIP
			// 
			this.lblSipRegIntervalSIP.AutoSize = true;
			this.lblSipRegIntervalSIP.Location = new System.Drawing.Point(6, 247);
			this.lblSipRegIntervalSIP.Name = "lblSipRegIntervalSIP";
			this.lblSipRegIntervalSIP.Size = new System.Drawing.Size(97, 13);
			this.lblSipRegIntervalSIP.TabIndex = 24;
			this.lblSipRegIntervalSIP.Text = "SipRegIntervalSIP:";
			// 
			// spinOutBoundServPortNo
			// 
			this.spinOutBoundServPortNo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinOutBoundServPortNo.Location = new System.Drawing.Point(482, 209);
			this.spinOutBoundServPortNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.spinOutBoundServPortNo.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinOutBoundServPortNo.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.spinOutBoundServPortNo.Name = "spinOutBoundServPortNo";
			this.spinOutBoundServPortNo.Size = new System.Drawing.Size(188, 21);
			this.spinOutBoundServPortNo.TabIndex = 23;
			this.spinOutBoundServPortNo.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinOutBoundServPortNo.ValueChanged += new System.EventHandler(this.spinOutBoundServPortNo_ValueChanged);
			// 
			// lblOutBoundServPortNo
			// 
			this.lblOutBoundServPortNo.AutoSize = true;
			this.lblOutBoundServPortNo.Location = new System.Drawing.Point(299, 215);
			this.lblOutBoundServPortNo.Name = "lblOutBoundServPortNo";
			this.lblOutBoundServPortNo.Size = new System.Drawing.Size(113, 13);
			this.lblOutBoundServPortNo.TabIndex = 22;
			this.lblOutBoundServPortNo.Text = "OutBoundServPortNo:";
			// 
			// compactOutBoundServIp
			// 
			this.compactOutBoundServIp.Location = new System.Drawing.Point(139, 209);
			this.compactOutBoundServIp.Name = "compactOutBoundServIp";
			this.compactOutBoundServIp.Size = new System.Drawing.Size(139, 20);
			this.compactOutBoundServIp.TabIndex = 21;
			addr1.Address = ((uint)(0u));
			addr1.IpString = "0.0.0.0";
			this.compactOutBoundServIp.Value = addr1;
			this.compactOutBoundServIp.ValueChanged += new System.EventHandler(this.compactOutBoundServIp_ValueChanged);
			// 
			// lblOutBoundServIp
			// 
			this.lblOutBoundServIp.AutoSize = true;
			this.lblOutBoundServIp.Location = new System.Drawing.Point(7, 212);
			this.lblOutBoundServIp.Name = "lblOutBoundServIp";
			this.lblOutBoundServIp.Size = new System.Drawing.Size(89, 13);
			this.lblOutBoundServIp.TabIndex = 20;
			this.lblOutBoundServIp.Text = "OutBoundServIp:";
			// 
			// spinBackupSipRegServComPortNo
			// 
			this.spinBackupSipRegServComPortNo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinBackupSipRegServComPortNo.Location = new System.Drawing.Point(481, 172);
			this.spinBackupSipRegServComPortNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.spinBackupSipRegServComPortNo.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinBackupSipRegServComPortNo.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.spinBackupSipRegServComPortNo.Name = "spinBackupSipRegServComPortNo";
			this.spinBackupSipRegServComPortNo.Size = new System.Drawing.Size(189, 21);
			this.spinBackupSipRegServComPortNo.TabIndex = 19;
			this.spinBackupSipRegServComPortNo.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinBackupSipRegServComPortNo.ValueChanged += new System.EventHandler(this.spinBackupSipRegServComPortNo_ValueChanged);
			// 
			// spinSipRegServComPortNo
			// 
			this.spinSipRegServComPortNo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinSipRegServComPortNo.Location = new System.Drawing.Point(482, 135);
			this.spinSipRegServComPortNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.spinSipRegServComPortNo.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinSipRegServComPortNo.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.spinSipRegServComPortNo.Name = "spinSipRegServComPortNo";
			this.spinSipRegServComPortNo.Size = new System.Drawing.Size(188, 21);
			this.spinSipRegServComPortNo.TabIndex = 18;
			this.spinSipRegServComPortNo.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinSipRegServComPortNo.ValueChanged += new System.EventHandler(this.spinSipRegServComPortNo_ValueChanged);
			// 
			// lblBackupSipRegServComPortNo
			// 
			this.lblBackupSipRegServComPortNo.AutoSize = true;
			this.lblBackupSipRegServComPortNo.Location = new System.Drawing.Point(296, 177);
			this.lblBackupSipRegServComPortNo.Name = "lblBackupSipRegServComPortNo";
			this.lblBackupSipRegServComPortNo.Size = new System.Drawing.Size(167, 13);
			this.lblBackupSipRegServComPortNo.TabIndex = 17;
			this.lblBackupSipRegServComPortNo.Text = "Backup SipProxyServComPortNo:";
			// 
			// lblSipRegServComPortNo
			// 
			this.lblSipRegServComPortNo.AutoSize = true;
			this.lblSipRegServComPortNo.Location = new System.Drawing.Point(299, 141);
			this.lblSipRegServComPortNo.Name = "lblSipRegServComPortNo";
			this.lblSipRegServComPortNo.Size = new System.Drawing.Size(121, 13);
			this.lblSipRegServComPortNo.TabIndex = 16;
			this.lblSipRegServComPortNo.Text = "SipRegServComPortNo:";
			// 
			// compactBackupSipRegServIp
			// 
			this.compactBackupSipRegServIp.Location = new System.Drawing.Point(139, 171);
			this.compactBackupSipRegServIp.Name = "compactBackupSipRegServIp";
			this.compactBackupSipRegServIp.Size = new System.Drawing.Size(139, 20);
			this.compactBackupSipRegServIp.TabIndex = 15;
			addr2.Address = ((uint)(0u));
			addr2.IpString = "0.0.0.0";
			this.compactBackupSipRegServIp.Value = addr2;
			this.compactBackupSipRegServIp.ValueChanged += new System.EventHandler(this.compactBackupSipRegServIp_ValueChanged);
			// 
			// lblBackupSipRegServIp
			// 
			this.lblBackupSipRegServIp.AutoSize = true;
			this.lblBackupSipRegServIp.Location = new System.Drawing.Point(5, 174);
			this.lblBackupSipRegServIp.Name = "lblBackupSipRegServIp";
			this.lblBackupSipRegServIp.Size = new System.Drawing.Size(116, 13);
			this.lblBackupSipRegServIp.TabIndex = 14;
			this.lblBackupSipRegServIp.Text = "Backup SipRegServIp:";
			// 
			// compactSipRegServIp
			// 
			this.compactSipRegServIp.Location = new System.Drawing.Point(139, 135);
			this.compactSipRegServIp.Name = "compactSipRegServIp";
			this.compactSipRegServIp.Size = new System.Drawing.Size(139, 20);
			this.compactSipRegServIp.TabIndex = 13;
			addr3.Address = ((uint)(0u));
			addr3.IpString = "0.0.0.0";
			this.compactSipRegServIp.Value = addr3;
			this.compactSipRegServIp.ValueChanged += new System.EventHandler(this.compactSipRegServIp_ValueChanged);
			// 
			// lblSipRegServIp
			// 
			this.lblSipRegServIp.AutoSize = true;
			this.lblSipRegServIp.Location = new System.Drawing.Point(7, 139);
			this.lblSipRegServIp.Name = "lblSipRegServIp";
			this.lblSipRegServIp.Size = new System.Drawing.Size(76, 13);
			this.lblSipRegServIp.TabIndex = 12;
			this.lblSipRegServIp.Text = "SipRegServIp:";
			// 
			// compactActiveSipProxyServer
			// 
			this.compactActiveSipProxyServer.Location = new System.Drawing.Point(140, 99);
			this.compactActiveSipProxyServer.Name = "compactActiveSipProxyServer";
			this.compactActiveSipProxyServer.Size = new System.Drawing.Size(139, 20);
			this.compactActiveSipProxyServer.TabIndex = 11;
			addr4.Address = ((uint)(0u));
			addr4.IpString = "0.0.0.0";
			this.compactActiveSipProxyServer.Value = addr4;
			this.compactActiveSipProxyServer.ValueChanged += new System.EventHandler(this.compactActiveSipProxyServer_ValueChanged);
			// 
			// lblActiveSipServer
			// 
			this.lblActiveSipServer.AutoSize = true;
			this.lblActiveSipServer.Location = new System.Drawing.Point(8, 102);
			this.lblActiveSipServer.Name = "lblActiveSipServer";
			this.lblActiveSipServer.Size = new System.Drawing.Size(112, 13);
			this.lblActiveSipServer.TabIndex = 10;
			this.lblActiveSipServer.Text = "ActiveSipProxyServer:";
			// 
			// spinBackupSipProxyServComPortNo
			// 
			this.spinBackupSipProxyServComPortNo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinBackupSipProxyServComPortNo.Location = new System.Drawing.Point(482, 60);
			this.spinBackupSipProxyServComPortNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.spinBackupSipProxyServComPortNo.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinBackupSipProxyServComPortNo.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.spinBackupSipProxyServComPortNo.Name = "spinBackupSipProxyServComPortNo";
			this.spinBackupSipProxyServComPortNo.Size = new System.Drawing.Size(188, 21);
			this.spinBackupSipProxyServComPortNo.TabIndex = 9;
			this.spinBackupSipProxyServComPortNo.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinBackupSipProxyServComPortNo.ValueChanged += new System.EventHandler(this.spinBackupSipProxyServComPortNo_ValueChanged);
			// 
			// spinSipProxyServComPortNo
			// 
			this.spinSipProxyServComPortNo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinSipProxyServComPortNo.Location = new System.Drawing.Point(482, 23);
			this.spinSipProxyServComPortNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.spinSipProxyServComPortNo.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinSipProxyServComPortNo.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.spinSipProxyServComPortNo.Name = "spinSipProxyServComPortNo";
			this.spinSipProxyServComPortNo.Size = new System.Drawing.Size(188, 21);
			this.spinSipProxyServComPortNo.TabIndex = 8;
			this.spinSipProxyServComPortNo.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinSipProxyServComPortNo.ValueChanged += new System.EventHandler(this.spinSipProxyServComPortNo_ValueChanged);
			// 
			// lblBackupSipProxyServComPortNo
			// 
			this.lblBackupSipProxyServComPortNo.AutoSize = true;
			this.lblBackupSipProxyServComPortNo.Location = new System.Drawing.Point(297, 64);
			this.lblBackupSipProxyServComPortNo.Name = "lblBackupSipProxyServComPortNo";
			this.lblBackupSipProxyServComPortNo.Size = new System.Drawing.Size(167, 13);
			this.lblBackupSipProxyServComPortNo.TabIndex = 7;
			this.lblBackupSipProxyServComPortNo.Text = "Backup SipProxyServComPortNo:";
			// 
			// lblSipProxyServComPortNo
			// 
			this.lblSipProxyServComPortNo.AutoSize = true;
			this.lblSipProxyServComPortNo.Location = new System.Drawing.Point(300, 28);
			this.lblSipProxyServComPortNo.Name = "lblSipProxyServComPortNo";
			this.lblSipProxyServComPortNo.Size = new System.Drawing.Size(127, 13);
			this.lblSipProxyServComPortNo.TabIndex = 6;
			this.lblSipProxyServComPortNo.Text = "SipProxyServComPortNo:";
			// 
			// compactBackupSipProxyServIp
			// 
			this.compactBackupSipProxyServIp.Location = new System.Drawing.Point(140, 59);
			this.compactBackupSipProxyServIp.Name = "compactBackupSipProxyServIp";
			this.compactBackupSipProxyServIp.Size = new System.Drawing.Size(139, 20);
			this.compactBackupSipProxyServIp.TabIndex = 5;
			addr5.Address = ((uint)(0u));
			addr5.IpString = "0.0.0.0";
			this.compactBackupSipProxyServIp.Value = addr5;
			this.compactBackupSipProxyServIp.ValueChanged += new System.EventHandler(this.compactBackupSipProxyServIp_ValueChanged);
			// 
			// lblBackupSipProxyServIp
			// 
			this.lblBackupSipProxyServIp.AutoSize = true;
			this.lblBackupSipProxyServIp.Location = new System.Drawing.Point(6, 62);
			this.lblBackupSipProxyServIp.Name = "lblBackupSipProxyServIp";
			this.lblBackupSipProxyServIp.Size = new System.Drawing.Size(122, 13);
			this.lblBackupSipProxyServIp.TabIndex = 4;
			this.lblBackupSipProxyServIp.Text = "Backup SipProxyServIp:";
			// 
			// compactSipProxyServIp
			// 
			this.compactSipProxyServIp.Location = new System.Drawing.Point(140, 23);
			this.compactSipProxyServIp.Name = "compactSipProxyServIp";
			this.compactSipProxyServIp.Size = new System.Drawing.Size(139, 20);
			this.compactSipProxyServIp.TabIndex = 3;
			addr6.Address = ((uint)(0u));
			addr6.IpString = "0.0.0.0";
			this.compactSipProxyServIp.Value = addr6;
			this.compactSipProxyServIp.ValueChanged += new System.EventHandler(this.compactSipProxyServIp_ValueChanged);
			// 
			// lblSipProxyServIp
			// 
			this.lblSipProxyServIp.AutoSize = true;
			this.lblSipProxyServIp.Location = new System.Drawing.Point(8, 26);
			this.lblSipProxyServIp.Name = "lblSipProxyServIp";
			this.lblSipProxyServIp.Size = new System.Drawing.Size(94, 13);
			this.lblSipProxyServIp.TabIndex = 2;
			this.lblSipProxyServIp.Text = "SIP Proxy Serv IP:";
			// 
			// groupHeartbeat
			// 
			this.groupHeartbeat.Controls.Add(this.spinHeartbeatCount);
			this.groupHeartbeat.Controls.Add(this.lblHeartbeatCount);
			this.groupHeartbeat.Controls.Add(this.spinHeartbeatCycle);
			this.groupHeartbeat.Controls.Add(this.lblHeartbeatCycle);
			this.groupHeartbeat.Controls.Add(this.comboHeartbeatSwitch);
			this.groupHeartbeat.Controls.Add(this.lblHeartbeatSwitch);
			this.groupHeartbeat.Location = new System.Drawing.Point(4, 320);
			this.groupHeartbeat.Name = "groupHeartbeat";
			this.groupHeartbeat.Size = new System.Drawing.Size(688, 109);
			this.groupHeartbeat.TabIndex = 3;
			this.groupHeartbeat.TabStop = false;
			this.groupHeartbeat.Text = "Group Heartbeat";
			// 
			// spinHeartbeatCount
			// 
			this.spinHeartbeatCount.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinHeartbeatCount.Location = new System.Drawing.Point(138, 76);
			this.spinHeartbeatCount.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.spinHeartbeatCount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinHeartbeatCount.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.spinHeartbeatCount.Name = "spinHeartbeatCount";
			this.spinHeartbeatCount.Size = new System.Drawing.Size(265, 21);
			this.spinHeartbeatCount.TabIndex = 11;
			this.spinHeartbeatCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.spinHeartbeatCount.ValueChanged += new System.EventHandler(this.spinHeartbeatCount_ValueChanged);
			// 
			// lblHeartbeatCount
			// 
			this.lblHeartbeatCount.AutoSize = true;
			this.lblHeartbeatCount.Location = new System.Drawing.Point(7, 81);
			this.lblHeartbeatCount.Name = "lblHeartbeatCount";
			this.lblHeartbeatCount.Size = new System.Drawing.Size(88, 13);
			this.lblHeartbeatCount.TabIndex = 10;
			this.lblHeartbeatCount.Text = "Heartbeat Count:";
			// 
			// spinHeartbeatCycle
			// 
			this.spinHeartbeatCycle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinHeartbeatCycle.Location = new System.Drawing.Point(139, 46);
			this.spinHeartbeatCycle.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.spinHeartbeatCycle.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinHeartbeatCycle.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.spinHeartbeatCycle.Name = "spinHeartbeatCycle";
			this.spinHeartbeatCycle.Size = new System.Drawing.Size(265, 21);
			this.spinHeartbeatCycle.TabIndex = 9;
			this.spinHeartbeatCycle.UnitsLabel = "(Unit is second)";
			this.spinHeartbeatCycle.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.spinHeartbeatCycle.Validating += new System.ComponentModel.CancelEventHandler(this.spinHeartbeatCycle_Validating);
			this.spinHeartbeatCycle.ValueChanged += new System.EventHandler(this.spinHeartbeatCycle_ValueChanged);
			// 
			// lblHeartbeatCycle
			// 
			this.lblHeartbeatCycle.AutoSize = true;
			this.lblHeartbeatCycle.Location = new System.Drawing.Point(7, 49);
			this.lblHeartbeatCycle.Name = "lblHeartbeatCycle";
			this.lblHeartbeatCycle.Size = new System.Drawing.Size(86, 13);
			this.lblHeartbeatCycle.TabIndex = 5;
			this.lblHeartbeatCycle.Text = "Heartbeat Cycle:";
			// 
			// comboHeartbeatSwitch
			// 
			this.comboHeartbeatSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboHeartbeatSwitch.FormattingEnabled = true;
			this.comboHeartbeatSwitch.Items.AddRange(new object[] {
            "Enable Heartbeat Switch",
            "Disable Heartbeat Switch"});
			this.comboHeartbeatSwitch.Location = new System.Drawing.Point(138, 15);
			this.comboHeartbeatSwitch.Name = "comboHeartbeatSwitch";
			this.comboHeartbeatSwitch.Size = new System.Drawing.Size(266, 21);
			this.comboHeartbeatSwitch.TabIndex = 4;
			this.comboHeartbeatSwitch.SelectedIndexChanged += new System.EventHandler(this.comboHeartbeatSwitch_SelectedIndexChanged);
			// 
			// lblHeartbeatSwitch
			// 
			this.lblHeartbeatSwitch.AutoSize = true;
			this.lblHeartbeatSwitch.Location = new System.Drawing.Point(7, 18);
			this.lblHeartbeatSwitch.Name = "lblHeartbeatSwitch";
			this.lblHeartbeatSwitch.Size = new System.Drawing.Size(92, 13);
			this.lblHeartbeatSwitch.TabIndex = 3;
			this.lblHeartbeatSwitch.Text = "Heartbeat Switch:";
			// 
			// OnuTelbezoVoipSipParamConfigPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupHeartbeat);
			this.Controls.Add(this.groupSipProxyParam);
			this.Name = "OnuTelbezoVoipSipParamConfigPanel";
			this.Size = new System.Drawing.Size(696, 460);
			this.groupSipProxyParam.ResumeLayout(false);
			this.groupSipProxyParam.PerformLayout();
			this.groupHeartbeat.ResumeLayout(false);
			this.groupHeartbeat.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region Constructors

		/// <summary>
		/// Builds the widgets at once but leaves _t null, so RevertWidgets returns early until a
		/// template is assigned through Template.
		/// </summary>
		public OnuTelbezoVoipSipParamConfigPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Controls are not built here. FinishConstruction creates them, so widgets exist only
		/// after the framework calls it.
		/// </summary>
		public OnuTelbezoVoipSipParamConfigPanel(OnuTelbezoVoipSipParamConfigTemplate pTemplate)
		{
			// Only the template is stored; until FinishConstruction runs, every widget field is
			// still null.
			_t = pTemplate;
		}

		#endregion

		#region FinishConstruction

		/// <summary>
		/// Called right after InitComponent.  Override it instead of putting
		/// code in the constructor.
		/// </summary>
		public override void FinishConstruction()
		{
			// This is the only place the widgets are created for the template-taking constructor.
			// Every handler and RevertWidgetsGui needs it to have run first.
			InitializeComponent();
		}

		#endregion

		#region CanApply / CanRevert

		/// <summary>
		/// Gets whether the info can be applied.
		/// </summary>
		public override bool CanApply
		{
			// Apply is offered whatever the widgets hold; no range or consistency check is made
			// here beyond the spinner limits.
			get { return true; }
		}

		/// <summary>
		/// Gets whether the info can be reverted.
		/// </summary>
		public override bool CanRevert
		{
			// Revert is offered at all times, since the widgets can always be reloaded from _t.
			get { return true; }
		}

		#endregion

		#region Template property

		/// <summary>
		/// Gets or sets the template used by this control.  The user interface is
		/// updated when the template object's properties are changed.
		/// </summary>
		public override DeviceTemplate Template
		{
			// Returns the typed template as the base DeviceTemplate, or null after a template of
			// another type was assigned.
			get { return this._t; }
			// A template of any other type becomes null through "as". RevertWidgets then does
			// nothing, and the change handlers would fail when they use _t.
			set { this._t = value as OnuTelbezoVoipSipParamConfigTemplate; }
		}

		/// <summary>
		/// Shared by every change handler and by RevertWidgetsGui; the handlers write into it
		/// directly rather than into a separate copy.
		/// </summary>
		private OnuTelbezoVoipSipParamConfigTemplate _t;

		#endregion

		#region RevertWidgets

		/// <summary>
		/// Override this to return the controls back to their original values.
		/// </summary>
		public override void RevertWidgets()
		{
			// Without a template there is nothing to copy into the widgets, so the call is skipped
			// rather than dereferencing null.
			if (_t == null)
			{
				return;
			}

			// Widget values must be set on the UI thread, so this call is marshalled there. Invoke
			// needs the control's handle to exist already.
			this.Invoke(new MethodInvoker(RevertWidgetsGui));
		}

		private void RevertWidgetsGui()
		{
			// Each assignment fires that widget's change handler, which writes the same value back
			// into _t. The heartbeat cycle is also written back on Validating.
			compactSipProxyServIp.Value = _t.SipProxyServIp;
			// Port values in the template are unsigned 16-bit, so they always lie inside the
			// spinner's 0–65535 range.
			spinSipProxyServComPortNo.Value = _t.SipProxyServComPort;
			compactBackupSipProxyServIp.Value = _t.BackupSipProxyServIp;
			spinBackupSipProxyServComPortNo.Value = _t.BackupSipProxyServComPort;
			compactActiveSipProxyServer.Value = _t.ActiveSipProxyServer;
			compactSipRegServIp.Value = _t.SipRegServIp;
			spinSipRegServComPortNo.Value = _t.SipRegServComPort;
			compactBackupSipRegServIp.Value = _t.BackupSipRegServIp;
			spinBackupSipRegServComPortNo.Value = _t.BackupSipRegServComPort;
			compactOutBoundServIp.Value = _t.OutBoundServIp;
			spinOutBoundServPortNo.Value = _t.OutBoundServPort;
			// The interval spinner's maximum is 4,294,967,295, the largest uint, so any interval
			// held by the template fits.
			spinSipRegIntervalSIP.Value = _t.SipRegInterval;
			// Index 0 is "Enable" and index 1 is "Disable", matching the order of the combo items.
			// If the items are reordered, this line and the handler must change together.
			comboHeartbeatSwitch.SelectedIndex = _t.DisableHeartbeatSwitch ? 1 : 0;
			// Both heartbeat values are unsigned 16-bit, matching their spinners' 0–65535 range.
			spinHeartbeatCycle.Value = _t.HeartbeatCycle;
			spinHeartbeatCount.Value = _t.HeartbeatCount;
		}
		
		#endregion

		#region UserViewStarted

		/// <summary>
		/// Called when this panel is selected.  Allows the ui to only
		/// programatically refresh its self when it is viewable.
		/// </summary>
		public override void UserViewStarted()
		{
			// The base class runs its own view handling first, then the widgets are refreshed.
			base.UserViewStarted();
			// The widgets are refreshed only when the panel becomes visible and the template
			// reports changes, not on every template update.
			RevertIfDirty();
		}

		#endregion

		#region DoApply

		/// <summary>
		/// Passes focus to the template and tells it to apply.
		/// </summary>
		public override void DoApply()
		{
			// The base class applies the template before the widgets are reloaded from it.
			base.DoApply();
			// After applying, the widgets are reloaded from the template so they show what was
			// applied.
			DoRevert();
		}

		#endregion

		#region Control Event Handlers
		
		private void compactSipProxyServIp_ValueChanged(object sender, EventArgs e)
		{
			_t.SipProxyServIp = compactSipProxyServIp.Value;
		}

		private void spinSipProxyServComPortNo_ValueChanged(object sender, EventArgs e)
		{
			// The spinner limits the value to 0–65535 with step 1, so the ushort cast keeps the
			// value whole. For example, 5060 becomes 5060.
			_t.SipProxyServComPort = (ushort)spinSipProxyServComPortNo.Value;
		}

		private void compactBackupSipProxyServIp_ValueChanged(object sender, EventArgs e)
		{
			_t.BackupSipProxyServIp = compactBackupSipProxyServIp.Value;
		}

		private void spinBackupSipProxyServComPortNo_ValueChanged(object sender, EventArgs e)
		{
			// Same rule as the main proxy port: the spinner keeps the value within 0–65535, so the
			// ushort cast never wraps.
			_t.BackupSipProxyServComPort = (ushort)spinBackupSipProxyServComPortNo.Value;
		}

		private void compactActiveSipProxyServer_ValueChanged(object sender, EventArgs e)
		{
			// Written like the other addresses, even though it is grouped with the proxy settings
			// as the active server.
			_t.ActiveSipProxyServer = compactActiveSipProxyServer.Value;
		}

		private void compactSipRegServIp_ValueChanged(object sender, EventArgs e)
		{
			_t.SipRegServIp = compactSipRegServIp.Value;
		}

		private void spinSipRegServComPortNo_ValueChanged(object sender, EventArgs e)
		{
			// The registration port follows the same 0–65535 spinner limit, so the cast keeps the
			// value unchanged.
			_t.SipRegServComPort = (ushort)spinSipRegServComPortNo.Value;
		}

		private void compactBackupSipRegServIp_ValueChanged(object sender, EventArgs e)
		{
			_t.BackupSipRegServIp = compactBackupSipRegServIp.Value;
		}

		private void spinBackupSipRegServComPortNo_ValueChanged(object sender, EventArgs e)
		{
			// Backup registration port; the spinner range makes the ushort cast lossless.
			_t.BackupSipRegServComPort = (ushort)spinBackupSipRegServComPortNo.Value;
		}

		private void compactOutBoundServIp_ValueChanged(object sender, EventArgs e)
		{
			_t.OutBoundServIp = compactOutBoundServIp.Value;
		}

		private void spinOutBoundServPortNo_ValueChanged(object sender, EventArgs e)
		{
			// Outbound port; its spinner also spans 0–65535, so for example 5060 is stored as
			// 5060.
			_t.OutBoundServPort = (ushort)spinOutBoundServPortNo.Value;
		}

		private void spinSipRegIntervalSIP_ValueChanged(object sender, EventArgs e)
		{
			// The decimal is truncated to uint. For example, 3600 seconds stays 3600.
			_t.SipRegInterval = (uint)spinSipRegIntervalSIP.Value;
		}

		private void comboHeartbeatSwitch_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any index other than 1, including -1 when nothing is selected, counts as enabled.
			_t.DisableHeartbeatSwitch = comboHeartbeatSwitch.SelectedIndex == 1;
		}

		/// <summary>
		/// The cycle reaches the template on every value change and again when the spinner is
		/// validated, usually on losing focus. An apply made while the
		/// spinner still has focus may run before this handler.
		/// </summary>
		private void spinHeartbeatCycle_Validating(object sender, CancelEventArgs e)
		{
			// Writes the same value as the ValueChanged handler; a repeated write leaves the
			// template unchanged.
			_t.HeartbeatCycle = (ushort)spinHeartbeatCycle.Value;
		}

		private void spinHeartbeatCycle_ValueChanged(object sender, EventArgs e)
		{
			// The spinner limits the cycle to 0–65535 seconds, so the ushort cast keeps it whole;
			// the default 60 is stored as 60.
			_t.HeartbeatCycle = (ushort)spinHeartbeatCycle.Value;
		}

		private void spinHeartbeatCount_ValueChanged(object sender, EventArgs e)
		{
			// The count is limited to 0–65535 by the spinner, so the cast does not wrap.
			_t.HeartbeatCount = (ushort)spinHeartbeatCount.Value;
		}
		
		#endregion
	}
}
