/*
 * Edits the RSTP settings held in an ONU configuration template through a Windows Forms panel. The
 * template given to the constructor is kept, and the controls are only built in
 * FinishConstruction, where its type picks one of two layouts: a Velbenex STP template shows an
 * enable/disable radio pair with the root timers, while any other shows bridge priority, bridge
 * mode, root timers and per-port settings. RevertWidgets copies template values into the controls
 * on the UI thread with _suspendEvents set, so the copy is not written back. Each control handler
 * writes one template field while events are not suspended. The two port spinners edit the port
 * whose tab is selected, and changing tabs reloads them.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip.Structures;
using PcHostGui.Templates.ONU_Templates;
using PcHostGui.Templates.ONU_Templates.Velbenex;

namespace PcHostGui.Panels.ONU_Panels
{
	// ReSharper disable once InconsistentNaming
	/// <summary>
	/// Panel to set RSTP settings.
	/// </summary>
	public class OnuRstpConfigPanel : TemplatedControl
	{
		private System.ComponentModel.IContainer components;
		private OnuRstpConfigTemplate _t;
		private Panel PanelPortCtrls;
		private GroupBox GroupBoxRootControls;
		private Label LabelMaxAge;
		private Label LabelHelloTime;
		private Label LabelForwardDelay;
		private SharedControls.SpinnerWithUnits SpinnerMaxAge;
		private SharedControls.SpinnerWithUnits SpinnerHelloTime;
		private SharedControls.SpinnerWithUnits SpinnerForwardDelay;
		private GroupBox GroupBoxPorts;
		private SharedControls.SpinnerWithUnits SpinnerPortPri;
		private Label LabelPortPri;
		private SharedControls.SpinnerWithUnits SpinnerPortPathCost;
		private Label LabelPortPathCost;
		private TabControl TabControlPorts;
		private Panel PanelTopStandard;
		private ComboBox ComboBoxBridgeMode;
		private Label LabelBrigdeMode;
		private SharedControls.SpinnerWithUnits SpinnerBridgePri;
		private Label LabelBridgePri;
		private Panel PanelEnableDisable;
		private Label LabelEnabled;
		private RadioButton radioDisabled;
		private RadioButton radioEnabled;
		private bool _suspendEvents;

		/// <summary>
		/// Initializes a new instance of the <see cref="OnuRstpConfigPanel"/> class.
		/// </summary>
		public OnuRstpConfigPanel()
		{
			// Only this constructor builds the controls at once; the template constructor leaves
			// that to FinishConstruction.
			InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OnuRstpConfigPanel"/> class.
		/// </summary>
		/// <param name="pTemplate">The p template.</param>
		public OnuRstpConfigPanel(OnuRstpConfigTemplate pTemplate)
		{
			_t = pTemplate;
		}

		/// <summary>
		/// This is called by the main form after the properties are set
		/// </summary>
		public override void FinishConstruction()
		{
			// The controls must exist before the template type can choose which of them to hide.
			InitializeComponent();

			// Events are not suspended yet, so this raises
			// ComboBoxBridgeMode_SelectedIndexChanged, which writes mode 0 into the template.
			ComboBoxBridgeMode.SelectedIndex = 0;

			// PanelTopStandard and PanelEnableDisable share the same location, so hiding one
			// leaves the other in that spot.
			if (_t is OnuVelbenexStpControlTemplate)
			{
				PanelTopStandard.Visible = false;
				GroupBoxPorts.Visible = false;
			}
			else
			{
				PanelEnableDisable.Visible = false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Timer spinners use a Multiplier of 0.01 (decimal flags 131072 give scale 2), which
		/// matches their "x 10ms" label, so Maximum Age 600 is 6 seconds. Their ranges are
		/// 600–4000, 100–1000 and 400–3000. Bridge priority 0–65535 and port priority 0–255 fit the
		/// ushort and byte casts. Path cost's Maximum is built with a low word of -1, giving
		/// 4294967295 to fit the uint cast. Bridge mode items are cast to and from
		/// OnuRstpBridgeMode by position, so their order must match the enum. Only radioEnabled has
		/// a handler; checking radioDisabled unchecks it, which raises that handler.
		/// </summary>
		private void InitializeComponent()
		{
			GroupBoxRootControls = new GroupBox();
			SpinnerForwardDelay = new SharedControls.SpinnerWithUnits();
			SpinnerHelloTime = new SharedControls.SpinnerWithUnits();
			SpinnerMaxAge = new SharedControls.SpinnerWithUnits();
			LabelForwardDelay = new Label();
			LabelHelloTime = new Label();
			LabelMaxAge = new Label();
			GroupBoxPorts = new GroupBox();
			PanelPortCtrls = new Panel();
			LabelPortPathCost = new Label();
			SpinnerPortPri = new SharedControls.SpinnerWithUnits();
			LabelPortPri = new Label();
			SpinnerPortPathCost = new SharedControls.SpinnerWithUnits();
			TabControlPorts = new TabControl();
			PanelTopStandard = new Panel();
			ComboBoxBridgeMode = new ComboBox();
			LabelBrigdeMode = new Label();
			SpinnerBridgePri = new SharedControls.SpinnerWithUnits();
			LabelBridgePri = new Label();
			PanelEnableDisable = new Panel();
			radioDisabled = new RadioButton();
			radioEnabled = new RadioButton();
			LabelEnabled = new Label();
			GroupBoxRootControls.SuspendLayout();
			GroupBoxPorts.SuspendLayout();
			PanelPortCtrls.SuspendLayout();
			PanelTopStandard.SuspendLayout();
			PanelEnableDisable.SuspendLayout();
			SuspendLayout();
			// 
			// GroupBoxRootControls
			// 
			GroupBoxRootControls.Controls.Add(SpinnerForwardDelay);
			GroupBoxRootControls.Controls.Add(SpinnerHelloTime);
			GroupBoxRootControls.Controls.Add(SpinnerMaxAge);
			GroupBoxRootControls.Controls.Add(LabelForwardDelay);
			GroupBoxRootControls.Controls.Add(LabelHelloTime);
			GroupBoxRootControls.Controls.Add(LabelMaxAge);
			GroupBoxRootControls.Location = new System.Drawing.Point(8, 40);
			GroupBoxRootControls.Name = "GroupBoxRootControls";
			GroupBoxRootControls.Size = new System.Drawing.Size(360, 96);
			GroupBoxRootControls.TabIndex = 1;
			GroupBoxRootControls.TabStop = false;
			GroupBoxRootControls.Text = "Root Controls";
			// 
			// SpinnerForwardDelay
			// 
			SpinnerForwardDelay.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			SpinnerForwardDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			SpinnerForwardDelay.Location = new System.Drawing.Point(96, 64);
			SpinnerForwardDelay.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
			SpinnerForwardDelay.Minimum = new decimal(new int[] {
            400,
            0,
            0,
            0});
			SpinnerForwardDelay.Multiplier = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			SpinnerForwardDelay.Name = "SpinnerForwardDelay";
			SpinnerForwardDelay.Size = new System.Drawing.Size(256, 21);
			SpinnerForwardDelay.TabIndex = 2;
			SpinnerForwardDelay.UnitsLabel = "x 10ms = $total:2 sec";
			SpinnerForwardDelay.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
			SpinnerForwardDelay.ValueChanged += SpinnerForwardDelay_ValueChanged;
			// 
			// SpinnerHelloTime
			// 
			SpinnerHelloTime.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			SpinnerHelloTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			SpinnerHelloTime.Location = new System.Drawing.Point(96, 40);
			SpinnerHelloTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			SpinnerHelloTime.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			SpinnerHelloTime.Multiplier = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			SpinnerHelloTime.Name = "SpinnerHelloTime";
			SpinnerHelloTime.Size = new System.Drawing.Size(256, 21);
			SpinnerHelloTime.TabIndex = 1;
			SpinnerHelloTime.UnitsLabel = "x 10ms = $total:2 sec";
			SpinnerHelloTime.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			SpinnerHelloTime.ValueChanged += SpinnerHelloTime_ValueChanged;
			// 
			// SpinnerMaxAge
			// 
			SpinnerMaxAge.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			SpinnerMaxAge.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			SpinnerMaxAge.Location = new System.Drawing.Point(96, 16);
			SpinnerMaxAge.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
			SpinnerMaxAge.Minimum = new decimal(new int[] {
            600,
            0,
            0,
            0});
			SpinnerMaxAge.Multiplier = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			SpinnerMaxAge.Name = "SpinnerMaxAge";
			SpinnerMaxAge.Size = new System.Drawing.Size(256, 21);
			SpinnerMaxAge.TabIndex = 0;
			SpinnerMaxAge.UnitsLabel = "x 10ms = $total:2 sec";
			SpinnerMaxAge.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
			SpinnerMaxAge.ValueChanged += SpinnerMaxAge_ValueChanged;
			// 
			// LabelForwardDelay
			// 
			LabelForwardDelay.Location = new System.Drawing.Point(8, 64);
			LabelForwardDelay.Name = "LabelForwardDelay";
			LabelForwardDelay.Size = new System.Drawing.Size(88, 20);
			LabelForwardDelay.TabIndex = 0;
			LabelForwardDelay.Text = "Forward Delay:";
			LabelForwardDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelHelloTime
			// 
			LabelHelloTime.Location = new System.Drawing.Point(8, 40);
			LabelHelloTime.Name = "LabelHelloTime";
			LabelHelloTime.Size = new System.Drawing.Size(88, 20);
			LabelHelloTime.TabIndex = 0;
			LabelHelloTime.Text = "Hello Time:";
			LabelHelloTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelMaxAge
			// 
			LabelMaxAge.Location = new System.Drawing.Point(8, 16);
			LabelMaxAge.Name = "LabelMaxAge";
			LabelMaxAge.Size = new System.Drawing.Size(88, 20);
			LabelMaxAge.TabIndex = 0;
			LabelMaxAge.Text = "Maximum Age:";
			LabelMaxAge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GroupBoxPorts
			// 
			GroupBoxPorts.Controls.Add(PanelPortCtrls);
			GroupBoxPorts.Controls.Add(TabControlPorts);
			GroupBoxPorts.Location = new System.Drawing.Point(8, 144);
			GroupBoxPorts.Name = "GroupBoxPorts";
			GroupBoxPorts.Size = new System.Drawing.Size(360, 184);
			GroupBoxPorts.TabIndex = 2;
			GroupBoxPorts.TabStop = false;
			GroupBoxPorts.Text = "Ports";
			// 
			// PanelPortCtrls
			// 
			PanelPortCtrls.BackColor = System.Drawing.SystemColors.Window;
			PanelPortCtrls.Controls.Add(LabelPortPathCost);
			PanelPortCtrls.Controls.Add(SpinnerPortPri);
			PanelPortCtrls.Controls.Add(LabelPortPri);
			PanelPortCtrls.Controls.Add(SpinnerPortPathCost);
			PanelPortCtrls.Location = new System.Drawing.Point(20, 48);
			PanelPortCtrls.Name = "PanelPortCtrls";
			PanelPortCtrls.Size = new System.Drawing.Size(152, 48);
			PanelPortCtrls.TabIndex = 1;
			// 
			// LabelPortPathCost
			// 
			LabelPortPathCost.Location = new System.Drawing.Point(0, 24);
			LabelPortPathCost.Name = "LabelPortPathCost";
			LabelPortPathCost.Size = new System.Drawing.Size(64, 20);
			LabelPortPathCost.TabIndex = 0;
			LabelPortPathCost.Text = "Path Cost:";
			LabelPortPathCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerPortPri
			// 
			SpinnerPortPri.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			SpinnerPortPri.Location = new System.Drawing.Point(64, 0);
			SpinnerPortPri.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			SpinnerPortPri.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			SpinnerPortPri.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			SpinnerPortPri.Name = "SpinnerPortPri";
			SpinnerPortPri.Size = new System.Drawing.Size(88, 21);
			SpinnerPortPri.TabIndex = 0;
			SpinnerPortPri.UnitsLabelWidth = 0;
			SpinnerPortPri.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			SpinnerPortPri.ValueChanged += SpinnerPortPri_ValueChanged;
			// 
			// LabelPortPri
			// 
			LabelPortPri.Location = new System.Drawing.Point(0, 0);
			LabelPortPri.Name = "LabelPortPri";
			LabelPortPri.Size = new System.Drawing.Size(64, 20);
			LabelPortPri.TabIndex = 0;
			LabelPortPri.Text = "Priority:";
			LabelPortPri.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerPortPathCost
			// 
			SpinnerPortPathCost.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			SpinnerPortPathCost.Location = new System.Drawing.Point(64, 24);
			SpinnerPortPathCost.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			SpinnerPortPathCost.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			SpinnerPortPathCost.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			SpinnerPortPathCost.Name = "SpinnerPortPathCost";
			SpinnerPortPathCost.Size = new System.Drawing.Size(88, 21);
			SpinnerPortPathCost.TabIndex = 1;
			SpinnerPortPathCost.UnitsLabelWidth = 0;
			SpinnerPortPathCost.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			SpinnerPortPathCost.ValueChanged += SpinnerPortPathCost_ValueChanged;
			// 
			// TabControlPorts
			// 
			TabControlPorts.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			TabControlPorts.Location = new System.Drawing.Point(8, 16);
			TabControlPorts.Name = "TabControlPorts";
			TabControlPorts.SelectedIndex = 0;
			TabControlPorts.Size = new System.Drawing.Size(344, 160);
			TabControlPorts.TabIndex = 0;
			TabControlPorts.SelectedIndexChanged += TabControlPorts_SelectedIndexChanged;
			// 
			// PanelTopStandard
			// 
			PanelTopStandard.Controls.Add(ComboBoxBridgeMode);
			PanelTopStandard.Controls.Add(LabelBrigdeMode);
			PanelTopStandard.Controls.Add(SpinnerBridgePri);
			PanelTopStandard.Controls.Add(LabelBridgePri);
			PanelTopStandard.Location = new System.Drawing.Point(8, 7);
			PanelTopStandard.Name = "PanelTopStandard";
			PanelTopStandard.Size = new System.Drawing.Size(360, 27);
			PanelTopStandard.TabIndex = 0;
			// 
			// ComboBoxBridgeMode
			// 
			ComboBoxBridgeMode.DropDownStyle = ComboBoxStyle.DropDownList;
			ComboBoxBridgeMode.Items.AddRange(new object[] {
            "Disabled",
            "Pass Through",
            "Enabled",
            "IXTADOR Loop Detection"});
			ComboBoxBridgeMode.Location = new System.Drawing.Point(260, 3);
			ComboBoxBridgeMode.Name = "ComboBoxBridgeMode";
			ComboBoxBridgeMode.Size = new System.Drawing.Size(100, 21);
			ComboBoxBridgeMode.TabIndex = 1;
			ComboBoxBridgeMode.SelectedIndexChanged += ComboBoxBridgeMode_SelectedIndexChanged;
			// 
			// LabelBrigdeMode
			// 
			LabelBrigdeMode.AutoSize = true;
			LabelBrigdeMode.Location = new System.Drawing.Point(178, 6);
			LabelBrigdeMode.Name = "LabelBrigdeMode";
			LabelBrigdeMode.Size = new System.Drawing.Size(129, 13);
			LabelBrigdeMode.TabIndex = 0;
			LabelBrigdeMode.Text = "Bridge Mode:";
			LabelBrigdeMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerBridgePri
			// 
			SpinnerBridgePri.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			SpinnerBridgePri.Location = new System.Drawing.Point(84, 3);
			SpinnerBridgePri.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			SpinnerBridgePri.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			SpinnerBridgePri.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			SpinnerBridgePri.Name = "SpinnerBridgePri";
			SpinnerBridgePri.Size = new System.Drawing.Size(88, 21);
			SpinnerBridgePri.TabIndex = 0;
			SpinnerBridgePri.UnitsLabelWidth = 0;
			SpinnerBridgePri.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			SpinnerBridgePri.ValueChanged += SpinnerBridgePri_ValueChanged;
			// 
			// LabelBridgePri
			// 
			LabelBridgePri.AutoSize = true;
			LabelBridgePri.Location = new System.Drawing.Point(-1, 6);
			LabelBridgePri.Name = "LabelBridgePri";
			LabelBridgePri.Size = new System.Drawing.Size(114, 13);
			LabelBridgePri.TabIndex = 0;
			LabelBridgePri.Text = "Bridge Priority:";
			// 
			// PanelEnableDisable
			// 
			PanelEnableDisable.Controls.Add(radioDisabled);
			PanelEnableDisable.Controls.Add(radioEnabled);
			PanelEnableDisable.Controls.Add(LabelEnabled);
			PanelEnableDisable.Location = new System.Drawing.Point(8, 7);
			PanelEnableDisable.Name = "PanelEnableDisable";
			PanelEnableDisable.Size = new System.Drawing.Size(360, 27);
			PanelEnableDisable.TabIndex = 1;
			// 
			// radioDisabled
			// 
			radioDisabled.AutoSize = true;
			radioDisabled.Location = new System.Drawing.Point(157, 4);
			radioDisabled.Name = "radioDisabled";
			radioDisabled.Size = new System.Drawing.Size(85, 17);
			radioDisabled.TabIndex = 1;
			radioDisabled.TabStop = true;
			radioDisabled.Text = "Disabled";
			radioDisabled.UseVisualStyleBackColor = true;
			// 
			// radioEnabled
			// 
			radioEnabled.AutoSize = true;
			radioEnabled.Location = new System.Drawing.Point(84, 4);
			radioEnabled.Name = "radioEnabled";
			radioEnabled.Size = new System.Drawing.Size(83, 17);
			radioEnabled.TabIndex = 0;
			radioEnabled.TabStop = true;
			radioEnabled.Text = "Enabled";
			radioEnabled.UseVisualStyleBackColor = true;
			radioEnabled.CheckedChanged += radioEnabled_CheckedChanged;
			// 
			// LabelEnabled
			// 
			LabelEnabled.AutoSize = true;
			LabelEnabled.Location = new System.Drawing.Point(-1, 6);
			LabelEnabled.Name = "LabelEnabled";
			LabelEnabled.Size = new System.Drawing.Size(125, 13);
			LabelEnabled.TabIndex = 0;
			LabelEnabled.Text = "STP Enabled:";
			// 
			// OnuRstpConfigPanel
			// 
			Controls.Add(GroupBoxPorts);
			Controls.Add(GroupBoxRootControls);
			Controls.Add(PanelEnableDisable);
			Controls.Add(PanelTopStandard);
			Name = "OnuRstpConfigPanel";
			Padding = new Padding(4);
			Size = new System.Drawing.Size(496, 352);
			Load += OnuRstpConfigPanel_Load;
			GroupBoxRootControls.ResumeLayout(false);
			GroupBoxPorts.ResumeLayout(false);
			PanelPortCtrls.ResumeLayout(false);
			PanelTopStandard.ResumeLayout(false);
			PanelTopStandard.PerformLayout();
			PanelEnableDisable.ResumeLayout(false);
			PanelEnableDisable.PerformLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// If the contol is live, and connected to a device template.
		/// </summary>
		/// <value>The can apply.</value>
		public override bool CanApply
		{
			get { return true; }
		}

		/// <summary>
		/// Whether the template supports reverting.
		/// </summary>
		/// <value>The can revert.</value>
		public override bool CanRevert
		{
			get { return Template.HasRevert; }
		}

		/// <summary>
		/// Gets or sets the template.
		/// </summary>
		/// <value>The template.</value>
		public override DeviceTemplate Template
		{
			get { return _t; }
			// A template of any other type becomes null through the cast, and RevertWidgets then
			// does nothing.
			set { _t = value as OnuRstpConfigTemplate; }
		}

		/// <summary>
		/// the gui has been initialized, control is visible
		/// and can be set again
		/// </summary>
		public override void RevertWidgets()
		{
			if (_t == null)
			{
				return;
			}

			// Invoke runs RevertWidgetsGui synchronously on the thread that owns the control
			// handle.
			Invoke(new MethodInvoker(RevertWidgetsGui));
		}

		/// <summary>
		/// Reverts the widgets GUI.
		/// </summary>
		private void RevertWidgetsGui()
		{
			// Assigning control values below raises their change handlers; the flag stops those
			// values from being written back into the template.
			_suspendEvents = true;

			// Every mode other than Disabled, Pass Through included, shows as Enabled.
			if (_t.BridgeMode == OnuRstpBridgeMode.Disabled)
			{
				radioDisabled.Checked = true;
			}
			else
			{
				radioEnabled.Checked = true;
			}

			SpinnerBridgePri.Value = _t.BridgePri;
			ComboBoxBridgeMode.SelectedIndex = (int) _t.BridgeMode;

			SpinnerMaxAge.Value = _t.MaxAgeWhenRoot;
			SpinnerHelloTime.Value = _t.HelloTimeWhenRoot;
			SpinnerForwardDelay.Value = _t.ForwardDelayWhenRoot;

			// This is cleared before RepopulatePortCtrls, which saves and restores the flag
			// itself.
			_suspendEvents = false;

			RepopulatePortCtrls();
		}

		/// <summary>
		/// Reverts the template when it is connected and has unapplied changes.
		/// </summary>
		public override void UserViewStarted()
		{
			base.UserViewStarted();
			// When connected with unapplied edits, the template's own Revert is used; otherwise
			// the controls are refreshed from the values the template holds now.
			if ((_t != null) && (_t.IsConnected) && (_t.Dirty))
			{
				_t.Revert();
			}
			else
			{
				RevertWidgets();
			}
		}

		/// <summary>
		/// When Apply is pressed, this is called,
		/// it calls DoRevert()
		/// </summary>
		public override void DoApply()
		{
			base.DoApply();
			DoRevert();
		}

		/// <summary>
		/// Handles the Load event of the OnuRstpConfigPanel control.
		/// </summary>
		/// <param name="pSender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnuRstpConfigPanel_Load(object pSender, EventArgs e)
		{
			// Adding the first tab changes SelectedIndex, so events are suspended to keep the port
			// handler from running mid-build.
			if (_t != null)
			{
				_suspendEvents = true;

				// Tabs are numbered from 0: four user ports give "Port 0" to "Port 3". The tab
				// index is used directly as the index into _t.Ports.
				for (var i = 0; i < _t.Onu.Info.Info.NumUserPorts; i++)
				{
					var tab = new TabPage("Port " + i) {UseVisualStyleBackColor = true};
					TabControlPorts.TabPages.Add(tab);
				}

				_suspendEvents = false;
			}
		}

		/// <summary>
		/// Handles the ValueChanged event of the SpinnerBridgePri control.
		/// </summary>
		/// <param name="pSender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void SpinnerBridgePri_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents)
			{
				return;
			}
			_t.BridgePri = (ushort) SpinnerBridgePri.Value;
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the ComboBoxBridgeMode control.
		/// </summary>
		/// <param name="pSender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ComboBoxBridgeMode_SelectedIndexChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents)
			{
				return;
			}
			int index = ComboBoxBridgeMode.SelectedIndex;

			// SelectedIndex is -1 when nothing is selected; the template is then left alone.
			if (index >= 0)
			{
				_t.BridgeMode = (OnuRstpBridgeMode) (byte) index;
			}
		}

		/// <summary>
		/// Handles the ValueChanged event of the SpinnerMaxAge control.
		/// </summary>
		/// <param name="pSender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void SpinnerMaxAge_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents)
			{
				return;
			}
			// The spinner value is stored in its own 10 ms units; the multiplier only affects the
			// display text.
			_t.MaxAgeWhenRoot = (ushort) SpinnerMaxAge.Value;
		}

		/// <summary>
		/// Handles the ValueChanged event of the SpinnerHelloTime control.
		/// </summary>
		/// <param name="pSender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void SpinnerHelloTime_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents)
			{
				return;
			}
			_t.HelloTimeWhenRoot = (ushort) SpinnerHelloTime.Value;
		}

		/// <summary>
		/// Handles the ValueChanged event of the SpinnerForwardDelay control.
		/// </summary>
		/// <param name="pSender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void SpinnerForwardDelay_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents)
			{
				return;
			}
			_t.ForwardDelayWhenRoot = (ushort) SpinnerForwardDelay.Value;
		}

		/// <summary>
		/// Handles the ValueChanged event of the SpinnerPortPri control.
		/// </summary>
		/// <param name="pSender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void SpinnerPortPri_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents)
			{
				return;
			}
			int index = TabControlPorts.SelectedIndex;

			// The tab count comes from NumUserPorts, not from Ports.Count, so the index is checked
			// against both ends.
			if ((index >= 0) && (index < _t.Ports.Count))
			{
				_t.Ports[index].Priority = (byte) SpinnerPortPri.Value;
			}
		}

		/// <summary>
		/// Handles the ValueChanged event of the SpinnerPortPathCost control.
		/// </summary>
		/// <param name="pSender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void SpinnerPortPathCost_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents)
			{
				return;
			}
			int index = TabControlPorts.SelectedIndex;

			if ((index >= 0) && (index < _t.Ports.Count))
			{
				_t.Ports[index].PathCost = (uint) SpinnerPortPathCost.Value;
			}
		}

		/// <summary>
		/// Handles the CheckedChanged event of the radioEnabled control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void radioEnabled_CheckedChanged(object sender, EventArgs e)
		{
			if (_suspendEvents == true)
			{
				return;
			}
			// The radios can only write Enabled or Disabled.
			_t.BridgeMode = radioEnabled.Checked ? OnuRstpBridgeMode.Enabled : OnuRstpBridgeMode.Disabled;
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the TabControlPorts control.
		/// </summary>
		/// <param name="pSender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void TabControlPorts_SelectedIndexChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents)
			{
				return;
			}
			RepopulatePortCtrls();
		}

		/// <summary>
		/// Repopulates the port ctrls.
		/// </summary>
		private void RepopulatePortCtrls()
		{
			// Restoring the caller's flag keeps events suspended when this runs inside a suspended
			// section.
			bool oldSuspendEvents = _suspendEvents;
			_suspendEvents = true;
			int index = TabControlPorts.SelectedIndex;

			// With no valid tab, both spinners keep whatever values they last showed.
			if ((index >= 0) && (index < _t.Ports.Count))
			{
				SpinnerPortPri.Value = _t.Ports[index].Priority;
				SpinnerPortPathCost.Value = _t.Ports[index].PathCost;
			}
			_suspendEvents = oldSuspendEvents;
		}
	}
}
