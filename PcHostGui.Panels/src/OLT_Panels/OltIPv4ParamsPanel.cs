using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using System.Windows.Forms;

namespace PcHostGui.Panels.OLT_Panels
{
	public class OltIPv4ParamsPanel : TemplatedControl
	{
		public class ModesEnumEditor : SharedControls.EnumBitmapControl<OltIPv4DhcpModeBits>
		{
			public ModesEnumEditor()
				: base()
			{
			}
		}

		#region ::Construction::

		public OltIPv4ParamsPanel(PcHostGui.Templates.OLT_Templates.OltIPv4ParamsTemplate template)
		{
			this.template = template;
		}

		public override void FinishConstruction()
		{
			InitializeComponent();
		}

		#endregion //::Construction::

#region ::Properties::

		public override bool CanApply { get { return true; } }
		public override bool CanRevert { get { return true; } }

		public override PcHostGui.Templates.DeviceTemplate Template
		{
			get { return template; }

			// A template of any other type leaves this panel with a null template, which
			// RevertWidgets then skips.
			set { template = value as PcHostGui.Templates.OLT_Templates.OltIPv4ParamsTemplate; }
		}

		#endregion //::Properties::

		#region ::Operation::

		public override void RevertWidgets()
		{
			// A panel created without a template has nothing to show.
			if (template == null)
				return; //This handles intentional creation (constructor / class registration (only to signal UI creation)) with no params.

			// Invoke runs the widget updates on the GUI thread, since this may be called from
			// another thread.
			Invoke(new MethodInvoker(delegate { RevertWidgetsGui(); }));
		}

		// Called ONLY on the GUI thread...
		void RevertWidgetsGui()
		{
			// The counter makes the ValueChanged handlers ignore the assignments below, so
			// reverting does not write the same values back into the template.
			++suspendEvents;

			bmpSelectorMain.Value = template.Mode;
			SafeSet(numMaxClients, template.MaxLearnedClients);
			SafeSet(numTimerUpdateInterval, template.TimerUpdateInterval);
			SafeSet(numServerRespTimeout, template.ServerResponseTimeout);
			SafeSet(numMaxLeaseTime, template.MaxLeaseTime);

			--suspendEvents;
		}

		/// <summary>
		/// NumericUpDown throws when Value is outside Minimum..Maximum, so template values are
		/// clamped first; a stored 300 in a control capped at 255 shows as 255.
		/// </summary>
		static void SafeSet(NumericUpDown num, decimal value)
		{
			if (value < num.Minimum)
				value = num.Minimum;
			if (value > num.Maximum)
				value = num.Maximum;
			num.Value = value;
		}

		public override void UserViewStarted()
		{
			base.UserViewStarted();
			// A template changed while the panel was hidden is reloaded so the widgets match it.
			if (template != null)
				RevertIfDirty();
		}

		public override void DoApply()
		{
			base.DoApply();

			// After applying, the widgets are reloaded from the template so they show what was
			// applied.
			DoRevert();
		}
		#endregion //::Operation::

		#region ::Control Events::

		PcHostGui.Templates.OLT_Templates.OltIPv4ParamsTemplate template;

		private int suspendEvents = 0;

		/// <summary>
		/// Handlers are attached before Populate so names and enabled states are available as the
		/// entries are built.
		/// </summary>
		private void OltIPv4ParamsPanel_Load(object sender, EventArgs e)
		{
			bmpSelectorMain.NameRequested += EnumNameRequested;
			bmpSelectorMain.EnabledStateRequested += EnumEnabledStateRequested;
			bmpSelectorMain.Populate();
		}

		private static void EnumNameRequested(object sender, SharedControls.EnumBitmapNameEventArgs<OltIPv4DhcpModeBits> e)
		{
			e.DisplayName = GetEnumName(e.TargetValue);
		}

		private static string GetEnumName(OltIPv4DhcpModeBits mode)
		{
			IEnumDescriptor typeDesc = (IEnumDescriptor)PcHostGui.Templates.OltConnection.MessageManagement.GetCustomTypeDescriptor(typeof(OltIPv4DhcpModeBits));
			IEnumEntryDescriptor entry = typeDesc.GetEntries().FirstOrDefault(e => ((OltIPv4DhcpModeBits)e.Value) == mode);
			// Returns null when the enum descriptor has no entry for the mode.
			return (entry != null) ? entry.Description : null;
		}

		private static void EnumEnabledStateRequested(object sender, SharedControls.EnumBitmapEnableEventArgs<OltIPv4DhcpModeBits> e)
		{
			// A mode stays enabled only if every direct and transitive dependency is set; one
			// unset dependency disables it. Example: Option82InsertionWithStoredClientID needs
			// RouterModeOption82Insertion, which needs BridgeMacPlusOption82, which needs
			// Disabled.
			foreach (var dep in GetEnumDependenciesDeep(e.TargetValue))
				if (!e.IsSet(dep))
					e.ShouldEnable = false;
		}

		/// <summary>
		/// Yields dependencies depth first, so a shared ancestor can appear more than once; callers
		/// only test membership, so duplicates are harmless. The dependency table must stay acyclic
		/// or this recursion never ends.
		/// </summary>
		private static IEnumerable<OltIPv4DhcpModeBits> GetEnumDependenciesDeep(OltIPv4DhcpModeBits mode)
		{
			var deps = GetEnumDependencies(mode);

			foreach (var dep in deps)
			{
				yield return dep;

				foreach (var dep2 in GetEnumDependenciesDeep(dep))
					yield return dep2;
			}
		}

		/// <summary>
		/// Modes not listed here, and the default case, have no dependencies and are always
		/// enabled.
		/// </summary>
		private static OltIPv4DhcpModeBits[] GetEnumDependencies(OltIPv4DhcpModeBits mode)
		{
			switch (mode)
			{
#if NEVER_DEFINED_OLD_DHCP_MODE_BITS // these DHCP mode names belong to another version of OltIPv4DhcpModeBits (Ixnedex.Host.Messages has none of them)
				case OltIPv4DhcpModeBits.Disabled:
				case OltIPv4DhcpModeBits.Reserved21:
				case OltIPv4DhcpModeBits.Reserved22:
					return new OltIPv4DhcpModeBits[] { };

				case OltIPv4DhcpModeBits.BridgeMacOnly:
				case OltIPv4DhcpModeBits.BridgeMacPlusOption82:
				case OltIPv4DhcpModeBits.MulticastClientsOnly:
				case OltIPv4DhcpModeBits.CvlanClientsOnly:
				case OltIPv4DhcpModeBits.LinkLocalRouterModeNoOption82Insertion:
				case OltIPv4DhcpModeBits.LinkLocalRouteModeOption82Insertion:
				case OltIPv4DhcpModeBits.CvlanClientsPlusOption82:
				case OltIPv4DhcpModeBits.RelayAgentOption82Insertion:
					return new[] { OltIPv4DhcpModeBits.Disabled };

				case OltIPv4DhcpModeBits.MulticastClientsWithOption82:
					return new[] { OltIPv4DhcpModeBits.BridgeMacPlusOption82, OltIPv4DhcpModeBits.MulticastClientsOnly };

				case OltIPv4DhcpModeBits.RouterModeNoOption82Insertion:
				case OltIPv4DhcpModeBits.RouterModeOption82Insertion:
					return new[] { OltIPv4DhcpModeBits.BridgeMacPlusOption82 };

				case OltIPv4DhcpModeBits.GIAddrInsertion:
				case OltIPv4DhcpModeBits.MulticastClientsPlusOption82:
				case OltIPv4DhcpModeBits.MulticastClientsWithoutOption82:
				case OltIPv4DhcpModeBits.MulticastGIAddrInsertion:
					return new[] { OltIPv4DhcpModeBits.MulticastClientsOnly };

				case OltIPv4DhcpModeBits.CvlanClientsWithoutOption82:
					return new[] { OltIPv4DhcpModeBits.CvlanClientsOnly };

				case OltIPv4DhcpModeBits.Option82InsertionWithStoredClientID:
				case OltIPv4DhcpModeBits.Option82InsertionWithStoredRemoteID:
				case OltIPv4DhcpModeBits.Option82InsertionWithStoredCircuitID:
				case OltIPv4DhcpModeBits.Option82InsertionWithStoredSubscriberID:
					return new[] { OltIPv4DhcpModeBits.RouterModeOption82Insertion };

#endif
				default:
					return new OltIPv4DhcpModeBits[] { };
			}
		}

		private void bmpSelectorMain_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
				return;

			template.Mode = bmpSelectorMain.Value;
		}

		private void numMaxClients_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
				return;

			// Each cast fits the control's Maximum: 8192 fits ushort, 60 and 255 fit byte.
			template.MaxLearnedClients = (ushort)numMaxClients.Value;
		}

		private void numTimerUpdateInterval_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
				return;

			template.TimerUpdateInterval = (byte)numTimerUpdateInterval.Value;
		}

		private void numServerRespTimeout_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
				return;

			template.ServerResponseTimeout = (byte)numServerRespTimeout.Value;
		}

		private void numMaxLeaseTime_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
				return;

			// The lease-time control's Maximum comes from an all-ones low word, so its range
			// matches uint.
			template.MaxLeaseTime = (uint)numMaxLeaseTime.Value;
		}

		#endregion //::Control Events::

		#region ::Clean-up::

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#endregion //::Clean-up::

		#region ::Generated Windows-Forms Designer::

		System.ComponentModel.IContainer components;
		private ModesEnumEditor bmpSelectorMain;
		private System.Windows.Forms.GroupBox grpMode;
		private System.Windows.Forms.GroupBox grpCfg;
		private System.Windows.Forms.Label lblMaxClients;
		private System.Windows.Forms.Label lblWarning;
		private System.Windows.Forms.NumericUpDown numMaxClients;
		private System.Windows.Forms.Label lblServerRespTimeout;
		private System.Windows.Forms.Label lblTimerUpdateInterval;
		private System.Windows.Forms.NumericUpDown numTimerUpdateInterval;
		private System.Windows.Forms.NumericUpDown numServerRespTimeout;
		private System.Windows.Forms.Label lblServerRespTimeoutUnits;
		private System.Windows.Forms.Label lblTimerUpdateIntervalUnits;
		private System.Windows.Forms.NumericUpDown numMaxLeaseTime;
		private System.Windows.Forms.Label lblMaxLeaseTime;
		private System.Windows.Forms.Label label2;
		private void InitializeComponent()
		{
			this.grpMode = new System.Windows.Forms.GroupBox();
			this.bmpSelectorMain = new PcHostGui.Panels.OLT_Panels.OltIPv4ParamsPanel.ModesEnumEditor();
			this.grpCfg = new System.Windows.Forms.GroupBox();
			this.numMaxLeaseTime = new System.Windows.Forms.NumericUpDown();
			this.lblMaxLeaseTime = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.numTimerUpdateInterval = new System.Windows.Forms.NumericUpDown();
			this.numServerRespTimeout = new System.Windows.Forms.NumericUpDown();
			this.lblServerRespTimeout = new System.Windows.Forms.Label();
			this.lblTimerUpdateInterval = new System.Windows.Forms.Label();
			this.numMaxClients = new System.Windows.Forms.NumericUpDown();
			this.lblMaxClients = new System.Windows.Forms.Label();
			this.lblServerRespTimeoutUnits = new System.Windows.Forms.Label();
			this.lblTimerUpdateIntervalUnits = new System.Windows.Forms.Label();
			this.lblWarning = new System.Windows.Forms.Label();
			this.grpMode.SuspendLayout();
			this.grpCfg.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMaxLeaseTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTimerUpdateInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numServerRespTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaxClients)).BeginInit();
			this.SuspendLayout();
			// 
			// grpMode
			// 
			this.grpMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpMode.Controls.Add(this.bmpSelectorMain);
			this.grpMode.Location = new System.Drawing.Point(7, 7);
			this.grpMode.Name = "grpMode";
			this.grpMode.Size = new System.Drawing.Size(482, 186);
			this.grpMode.TabIndex = 0;
			this.grpMode.TabStop = false;
			this.grpMode.Text = "IPv4 Mode";
			// 
			// bmpSelectorMain
			// 
			this.bmpSelectorMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.bmpSelectorMain.AutoScroll = true;
			this.bmpSelectorMain.Location = new System.Drawing.Point(8, 16);
			this.bmpSelectorMain.Name = "bmpSelectorMain";
			this.bmpSelectorMain.Size = new System.Drawing.Size(466, 162);
			this.bmpSelectorMain.TabIndex = 0;
			this.bmpSelectorMain.ValueChanged += new System.EventHandler(this.bmpSelectorMain_ValueChanged);
			// 
			// grpCfg
			// 
			this.grpCfg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpCfg.Controls.Add(this.numMaxLeaseTime);
			this.grpCfg.Controls.Add(this.lblMaxLeaseTime);
			this.grpCfg.Controls.Add(this.label2);
			this.grpCfg.Controls.Add(this.numTimerUpdateInterval);
			this.grpCfg.Controls.Add(this.numServerRespTimeout);
			this.grpCfg.Controls.Add(this.lblServerRespTimeout);
			this.grpCfg.Controls.Add(this.lblTimerUpdateInterval);
			this.grpCfg.Controls.Add(this.numMaxClients);
			this.grpCfg.Controls.Add(this.lblMaxClients);
			this.grpCfg.Controls.Add(this.lblServerRespTimeoutUnits);
			this.grpCfg.Controls.Add(this.lblTimerUpdateIntervalUnits);
			this.grpCfg.Location = new System.Drawing.Point(7, 199);
			this.grpCfg.Name = "grpCfg";
			this.grpCfg.Size = new System.Drawing.Size(482, 126);
			this.grpCfg.TabIndex = 1;
			this.grpCfg.TabStop = false;
			this.grpCfg.Text = "IPv4 Configuration";
			// 
			// numMaxLeaseTime
			// 
			this.numMaxLeaseTime.Location = new System.Drawing.Point(178, 95);
			this.numMaxLeaseTime.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.numMaxLeaseTime.Name = "numMaxLeaseTime";
			this.numMaxLeaseTime.Size = new System.Drawing.Size(66, 20);
			this.numMaxLeaseTime.TabIndex = 3;
			this.numMaxLeaseTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numMaxLeaseTime.ValueChanged += new System.EventHandler(this.numMaxLeaseTime_ValueChanged);
			// 
			// lblMaxLeaseTime
			// 
			this.lblMaxLeaseTime.AutoSize = true;
			this.lblMaxLeaseTime.Location = new System.Drawing.Point(6, 97);
			this.lblMaxLeaseTime.Name = "lblMaxLeaseTime";
			this.lblMaxLeaseTime.Size = new System.Drawing.Size(145, 13);
			this.lblMaxLeaseTime.TabIndex = 0;
			this.lblMaxLeaseTime.Text = "Maximum DHCP Lease Time:";
			this.lblMaxLeaseTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(245, 97);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(24, 13);
			this.label2.TabIndex = 11;
			this.label2.Text = "sec";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numTimerUpdateInterval
			// 
			this.numTimerUpdateInterval.Location = new System.Drawing.Point(178, 43);
			this.numTimerUpdateInterval.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.numTimerUpdateInterval.Name = "numTimerUpdateInterval";
			this.numTimerUpdateInterval.Size = new System.Drawing.Size(69, 20);
			this.numTimerUpdateInterval.TabIndex = 1;
			this.numTimerUpdateInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numTimerUpdateInterval.ValueChanged += new System.EventHandler(this.numTimerUpdateInterval_ValueChanged);
			// 
			// numServerRespTimeout
			// 
			this.numServerRespTimeout.Location = new System.Drawing.Point(178, 69);
			this.numServerRespTimeout.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numServerRespTimeout.Name = "numServerRespTimeout";
			this.numServerRespTimeout.Size = new System.Drawing.Size(66, 20);
			this.numServerRespTimeout.TabIndex = 2;
			this.numServerRespTimeout.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numServerRespTimeout.ValueChanged += new System.EventHandler(this.numServerRespTimeout_ValueChanged);
			// 
			// lblServerRespTimeout
			// 
			this.lblServerRespTimeout.AutoSize = true;
			this.lblServerRespTimeout.Location = new System.Drawing.Point(6, 71);
			this.lblServerRespTimeout.Name = "lblServerRespTimeout";
			this.lblServerRespTimeout.Size = new System.Drawing.Size(166, 13);
			this.lblServerRespTimeout.TabIndex = 0;
			this.lblServerRespTimeout.Text = "DHCP Server Response Timeout:";
			this.lblServerRespTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTimerUpdateInterval
			// 
			this.lblTimerUpdateInterval.AutoSize = true;
			this.lblTimerUpdateInterval.Location = new System.Drawing.Point(6, 45);
			this.lblTimerUpdateInterval.Name = "lblTimerUpdateInterval";
			this.lblTimerUpdateInterval.Size = new System.Drawing.Size(145, 13);
			this.lblTimerUpdateInterval.TabIndex = 0;
			this.lblTimerUpdateInterval.Text = "DHCP Timer Update Interval:";
			this.lblTimerUpdateInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numMaxClients
			// 
			this.numMaxClients.Location = new System.Drawing.Point(178, 17);
			this.numMaxClients.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
			this.numMaxClients.Name = "numMaxClients";
			this.numMaxClients.Size = new System.Drawing.Size(93, 20);
			this.numMaxClients.TabIndex = 0;
			this.numMaxClients.ValueChanged += new System.EventHandler(this.numMaxClients_ValueChanged);
			// 
			// lblMaxClients
			// 
			this.lblMaxClients.AutoSize = true;
			this.lblMaxClients.Location = new System.Drawing.Point(6, 19);
			this.lblMaxClients.Name = "lblMaxClients";
			this.lblMaxClients.Size = new System.Drawing.Size(148, 13);
			this.lblMaxClients.TabIndex = 0;
			this.lblMaxClients.Text = "Maximum Bound Clients / IPs:";
			this.lblMaxClients.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblServerRespTimeoutUnits
			// 
			this.lblServerRespTimeoutUnits.AutoSize = true;
			this.lblServerRespTimeoutUnits.Location = new System.Drawing.Point(247, 45);
			this.lblServerRespTimeoutUnits.Name = "lblServerRespTimeoutUnits";
			this.lblServerRespTimeoutUnits.Size = new System.Drawing.Size(24, 13);
			this.lblServerRespTimeoutUnits.TabIndex = 0;
			this.lblServerRespTimeoutUnits.Text = "sec";
			this.lblServerRespTimeoutUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTimerUpdateIntervalUnits
			// 
			this.lblTimerUpdateIntervalUnits.AutoSize = true;
			this.lblTimerUpdateIntervalUnits.Location = new System.Drawing.Point(245, 71);
			this.lblTimerUpdateIntervalUnits.Name = "lblTimerUpdateIntervalUnits";
			this.lblTimerUpdateIntervalUnits.Size = new System.Drawing.Size(24, 13);
			this.lblTimerUpdateIntervalUnits.TabIndex = 0;
			this.lblTimerUpdateIntervalUnits.Text = "sec";
			this.lblTimerUpdateIntervalUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblWarning
			// 
			this.lblWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWarning.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lblWarning.Location = new System.Drawing.Point(12, 328);
			this.lblWarning.Name = "lblWarning";
			this.lblWarning.Size = new System.Drawing.Size(312, 20);
			this.lblWarning.TabIndex = 0;
			this.lblWarning.Text = "Warning: the OLT must be disabled to change these settings.";
			this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// OltIPv4ParamsPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grpMode);
			this.Controls.Add(this.grpCfg);
			this.Controls.Add(this.lblWarning);
			this.Name = "OltIPv4ParamsPanel";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.Size = new System.Drawing.Size(496, 352);
			this.Load += new System.EventHandler(this.OltIPv4ParamsPanel_Load);
			this.grpMode.ResumeLayout(false);
			this.grpCfg.ResumeLayout(false);
			this.grpCfg.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMaxLeaseTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTimerUpdateInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numServerRespTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaxClients)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion //::Generated Windows-Forms Designer::
	}
}
