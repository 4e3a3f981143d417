/*
 * Edits a link's bridging template through a mode list, an entry-limit spinner, a destination NNI
 * list and a queue summary. Five mode-specific sub-panels are stacked in PanelMain, and at most
 * one of them is shown. Reverting copies template values into the widgets on the UI thread while
 * _suspendEvents is set. The change handlers write widget values back into the template. A mode
 * change first resets the template's VLAN fields and then reverts, so the matching sub-panel is
 * redrawn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Panels.Link_Panels.Bridging;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Panels.Link_Panels
{
	public class LinkBridgingPanel : TemplatedControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label LabelMode;
		private System.Windows.Forms.Label LabelEntryLimit;
		private SharedControls.SpinnerWithUnits SpinnerEntryLimit;
		private System.Windows.Forms.Panel PanelMain;
		private System.Windows.Forms.ComboBox ComboBoxBridgeMode;
		private PcHostGui.Panels.Link_Panels.Bridging.StandardVlanPanel StandardVlanPanelMain;
		private PcHostGui.Panels.Link_Panels.Bridging.CrossConnectPanel CrossConnectPanelMain;
		private PcHostGui.Panels.Link_Panels.Bridging.TranslatedVlanPanel TranslatedVlanPanelMain;
		private PcHostGui.Panels.Link_Panels.Bridging.TransparentVlanPanel TransparentVlanPanelMain;
		private PcHostGui.Panels.Link_Panels.Bridging.PriorityVlanPanel PriorityVlanPanelMain;

		// GUI Helpers
		private bool _suspendEvents = false;
		private System.Windows.Forms.Label lblDestNni;
		private System.Windows.Forms.ComboBox comboDestNni;
		private System.Windows.Forms.Label lblCurQsData;
		private System.Windows.Forms.Label lblCurQs;

		// Template
		private LinkBridgingModeTemplate _t = null;

		public LinkBridgingPanel()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Controls are not created here; they stay null until FinishConstruction runs, which also
		/// needs the template's Link.Olt.Info to be reachable.
		/// </summary>
		public LinkBridgingPanel(LinkBridgingModeTemplate pTemplate)
		{
			this._t = pTemplate;
		}

		public override void FinishConstruction()
		{
			// Must have all other core functionality constructed first...
			InitializeComponent();

			// Ports are appended after the designer's "(Automatic)" item, so list index 0 means
			// automatic and index i+1 means NNI port i; with 2 ports, index 2 selects port 1.
			this.PopulateNniBox(_t.Link.Olt.Info.NumNniPorts);
		}

		public void PopulateNniBox(int numNniPorts)
		{
			for (ushort i = 0; i < numNniPorts; i++) {
				this.comboDestNni.Items.Add(new PortLabel(PortType.Nni, i).ToOltString());
			}
			// This can raise comboDestNni_SelectedIndexChanged; with a template present and events
			// not suspended, that sets ForceTrafficToNni to null.
			this.comboDestNni.SelectedIndex = 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.LabelMode = new System.Windows.Forms.Label();
			this.ComboBoxBridgeMode = new System.Windows.Forms.ComboBox();
			this.LabelEntryLimit = new System.Windows.Forms.Label();
			this.SpinnerEntryLimit = new SharedControls.SpinnerWithUnits();
			this.PanelMain = new System.Windows.Forms.Panel();
			this.PriorityVlanPanelMain = new PcHostGui.Panels.Link_Panels.Bridging.PriorityVlanPanel();
			this.TransparentVlanPanelMain = new PcHostGui.Panels.Link_Panels.Bridging.TransparentVlanPanel();
			this.TranslatedVlanPanelMain = new PcHostGui.Panels.Link_Panels.Bridging.TranslatedVlanPanel();
			this.CrossConnectPanelMain = new PcHostGui.Panels.Link_Panels.Bridging.CrossConnectPanel();
			this.StandardVlanPanelMain = new PcHostGui.Panels.Link_Panels.Bridging.StandardVlanPanel();
			this.lblDestNni = new System.Windows.Forms.Label();
			this.comboDestNni = new System.Windows.Forms.ComboBox();
			this.lblCurQsData = new System.Windows.Forms.Label();
			this.lblCurQs = new System.Windows.Forms.Label();
			this.PanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelMode
			// 
			this.LabelMode.Location = new System.Drawing.Point(4, 4);
			this.LabelMode.Name = "LabelMode";
			this.LabelMode.Size = new System.Drawing.Size(114, 20);
			this.LabelMode.TabIndex = 0;
			this.LabelMode.Text = "Bridging Mode:";
			this.LabelMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ComboBoxBridgeMode
			// 
			this.ComboBoxBridgeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxBridgeMode.Items.AddRange(new object[] {
				"Simple Bridged",
				"Dedicated Single VLAN",
				"Dedicated Double VLAN",
				"Shared VLAN",
				"Transparent VLAN",
				"Translated VLAN",
				"Link Cross-connect",
				"Priority VLAN",
				"Priority Copy Single VLAN",
				"Priority Copy Double VLAN",
				"Priority Copy Shared VLAN",
				"Priority Shared VLAN",
				"Priority Simple Bridge",
				"Trans. Pri. Shared VLAN",
				"Trans. Shared VLAN w/BCast",
		   "Double Tag Shared VLAN"});

			this.ComboBoxBridgeMode.Location = new System.Drawing.Point(115, 4);
			this.ComboBoxBridgeMode.Name = "ComboBoxBridgeMode";
			this.ComboBoxBridgeMode.Size = new System.Drawing.Size(281, 21);
			this.ComboBoxBridgeMode.TabIndex = 0;
			this.ComboBoxBridgeMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxBridgeMode_SelectedIndexChanged);
			// 
			// LabelEntryLimit
			// 
			this.LabelEntryLimit.Location = new System.Drawing.Point(4, 27);
			this.LabelEntryLimit.Name = "LabelEntryLimit";
			this.LabelEntryLimit.Size = new System.Drawing.Size(114, 21);
			this.LabelEntryLimit.TabIndex = 0;
			this.LabelEntryLimit.Text = "Entry Limit:";
			this.LabelEntryLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerEntryLimit
			// 
			this.SpinnerEntryLimit.Increment = new decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.SpinnerEntryLimit.Location = new System.Drawing.Point(115, 27);
			this.SpinnerEntryLimit.Maximum = new decimal(new int[] {
																	   4095,
																	   0,
																	   0,
																	   0});
			this.SpinnerEntryLimit.Minimum = new decimal(new int[] {
																	   0,
																	   0,
																	   0,
																	   0});
			this.SpinnerEntryLimit.Multiplier = new decimal(new int[] {
																		  10,
																		  0,
																		  0,
																		  65536});
			this.SpinnerEntryLimit.Name = "SpinnerEntryLimit";
			this.SpinnerEntryLimit.Size = new System.Drawing.Size(64, 21);
			this.SpinnerEntryLimit.TabIndex = 1;
			this.SpinnerEntryLimit.UnitsLabelWidth = 0;
			this.SpinnerEntryLimit.Value = new decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 0});
			this.SpinnerEntryLimit.ValueChanged += new System.EventHandler(this.SpinnerEntryLimit_ValueChanged);
		  // 
			// PanelMain
			// 
			this.PanelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.PanelMain.Controls.Add(this.PriorityVlanPanelMain);
			this.PanelMain.Controls.Add(this.TransparentVlanPanelMain);
			this.PanelMain.Controls.Add(this.TranslatedVlanPanelMain);
			this.PanelMain.Controls.Add(this.CrossConnectPanelMain);
			this.PanelMain.Controls.Add(this.StandardVlanPanelMain);
			this.PanelMain.Location = new System.Drawing.Point(4, 51);
			this.PanelMain.Name = "PanelMain";
			this.PanelMain.Size = new System.Drawing.Size(488, 244);
			this.PanelMain.TabIndex = 3;
			// 
			// PriorityVlanPanelMain
			// 
			this.PriorityVlanPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PriorityVlanPanelMain.ListVisible = false;
			this.PriorityVlanPanelMain.Location = new System.Drawing.Point(0, 0);
			this.PriorityVlanPanelMain.Name = "PriorityVlanPanelMain";
			this.PriorityVlanPanelMain.Size = new System.Drawing.Size(488, 244);
			this.PriorityVlanPanelMain.TabIndex = 4;
			this.PriorityVlanPanelMain.Template = null;
			this.PriorityVlanPanelMain.Visible = false;
			this.PriorityVlanPanelMain.VlanSelectVisible = true;
			// 
			// TransparentVlanPanelMain
			// 
			this.TransparentVlanPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TransparentVlanPanelMain.ListVisible = true;
			this.TransparentVlanPanelMain.Location = new System.Drawing.Point(0, 0);
			this.TransparentVlanPanelMain.Name = "TransparentVlanPanelMain";
			this.TransparentVlanPanelMain.Size = new System.Drawing.Size(488, 244);
			this.TransparentVlanPanelMain.TabIndex = 3;
			this.TransparentVlanPanelMain.Template = null;
			this.TransparentVlanPanelMain.Visible = false;
			// 
			// TranslatedVlanPanelMain
			// 
			this.TranslatedVlanPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TranslatedVlanPanelMain.ListVisible = true;
			this.TranslatedVlanPanelMain.Location = new System.Drawing.Point(0, 0);
			this.TranslatedVlanPanelMain.Name = "TranslatedVlanPanelMain";
			this.TranslatedVlanPanelMain.Size = new System.Drawing.Size(488, 244);
			this.TranslatedVlanPanelMain.TabIndex = 2;
			this.TranslatedVlanPanelMain.Template = null;
			this.TranslatedVlanPanelMain.Visible = false;
			// 
			// CrossConnectPanelMain
			// 
			this.CrossConnectPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CrossConnectPanelMain.Location = new System.Drawing.Point(0, 0);
			this.CrossConnectPanelMain.Name = "CrossConnectPanelMain";
			this.CrossConnectPanelMain.Size = new System.Drawing.Size(488, 244);
			this.CrossConnectPanelMain.StateMan = null;
			this.CrossConnectPanelMain.TabIndex = 1;
			this.CrossConnectPanelMain.Template = null;
			this.CrossConnectPanelMain.Visible = false;
			// 
			// StandardVlanPanelMain
			// 
			this.StandardVlanPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.StandardVlanPanelMain.ListVisible = false;
			this.StandardVlanPanelMain.Location = new System.Drawing.Point(0, 0);
			this.StandardVlanPanelMain.Name = "StandardVlanPanelMain";
			this.StandardVlanPanelMain.Size = new System.Drawing.Size(488, 244);
			this.StandardVlanPanelMain.TabIndex = 0;
			this.StandardVlanPanelMain.Template = null;
			this.StandardVlanPanelMain.Visible = false;
			// 
			// lblDestNni
			// 
			this.lblDestNni.AutoSize = true;
			this.lblDestNni.Location = new System.Drawing.Point(185, 31);
			this.lblDestNni.Name = "lblDestNni";
			this.lblDestNni.Size = new System.Drawing.Size(112, 13);
			this.lblDestNni.TabIndex = 0;
			this.lblDestNni.Text = "Destination NNI Port:";
			this.lblDestNni.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboDestNni
			// 
			this.comboDestNni.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDestNni.Items.AddRange(new object[] {
															"(Automatic)"});
			this.comboDestNni.Location = new System.Drawing.Point(314, 27);
			this.comboDestNni.Name = "comboDestNni";
			this.comboDestNni.Size = new System.Drawing.Size(82, 21);
			this.comboDestNni.TabIndex = 2;
			this.comboDestNni.SelectedIndexChanged += new System.EventHandler(this.comboDestNni_SelectedIndexChanged);
			// 
			// lblCurQsData
			// 
			this.lblCurQsData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lblCurQsData.Location = new System.Drawing.Point(112, 298);
			this.lblCurQsData.Name = "lblCurQsData";
			this.lblCurQsData.Size = new System.Drawing.Size(380, 21);
			this.lblCurQsData.TabIndex = 0;
			this.lblCurQsData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCurQs
			// 
			this.lblCurQs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblCurQs.Location = new System.Drawing.Point(4, 298);
			this.lblCurQs.Name = "lblCurQs";
			this.lblCurQs.Size = new System.Drawing.Size(105, 21);
			this.lblCurQs.TabIndex = 0;
			this.lblCurQs.Text = "Current Queues:";
			this.lblCurQs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LinkBridgingPanel
			// 
			this.Controls.Add(this.lblCurQsData);
			this.Controls.Add(this.lblCurQs);
			this.Controls.Add(this.comboDestNni);
			this.Controls.Add(this.lblDestNni);
			this.Controls.Add(this.PanelMain);
			this.Controls.Add(this.SpinnerEntryLimit);
			this.Controls.Add(this.LabelEntryLimit);
			this.Controls.Add(this.ComboBoxBridgeMode);
			this.Controls.Add(this.LabelMode);
			this.Name = "LinkBridgingPanel";
			this.Size = new System.Drawing.Size(496, 324);
			this.PanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region TemplatedControl Overrides

		public override bool CanApply
		{
			get
			{
				return true;
			}
		}
		public override bool CanRevert
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// The setter uses a type test, so a template of any other type leaves _t null, which makes
		/// reverts return early and handlers ignore input.
		/// </summary>
		public override DeviceTemplate Template
		{
			get
			{
				return _t;
			}
			set
			{
				_t = value as LinkBridgingModeTemplate;
			}
		}

		public override void RevertWidgets()
		{
			if (_t == null) {
				return;
			}
			// Invoke runs the widget updates on the control's UI thread and blocks until they
			// finish.
			this.Invoke(new MethodInvoker(this.RevertWidgetsGui));
		}

		private void RevertWidgetsGui()
		{
			_suspendEvents = true;
			this.SpinnerEntryLimit.Value = _t.EntryLimit;
			// The combo item order must match the BridgingMode numbering, because the enum value
			// is used directly as the index; a value outside the list leaves the previous
			// selection.
			int index = (int)_t.BridgeMode;
			if (index >= 0 && index < this.ComboBoxBridgeMode.Items.Count)
			{
				this.ComboBoxBridgeMode.SelectedIndex = index;
			}

			// Set the NNI box
			if (!_t.ForceTrafficToNni.HasValue) {
				this.comboDestNni.SelectedIndex = 0;
			} else {
				// Adds one to skip the "(Automatic)" entry, so port 0 selects index 1.
				this.comboDestNni.SelectedIndex = _t.ForceTrafficToNni.Value + 1;
			}

			this.UpdateCurrentQueues();

			// Now determine which panel to display.
			Control pControl = null;
			// SimpleBridged, and any mode not listed, leaves pControl null, so every sub-panel
			// ends up hidden.
			switch (_t.BridgeMode)
			{
				// Standard VLAN/Bridging
				case BridgingMode.DedicatedSingle:
				case BridgingMode.DedicatedDouble:
				case BridgingMode.PriorityCopySingle:
				case BridgingMode.PriorityCopyDouble:
					this.StandardVlanPanelMain.ListVisible = false;
					pControl = this.StandardVlanPanelMain;
					break;

				case BridgingMode.Shared:
				case BridgingMode.PriorityCopyShared:
				case BridgingMode.TransparentSharedWithBroadcast:
				case BridgingMode.DoubleTagShared:
					this.StandardVlanPanelMain.ListVisible = true;
					pControl = this.StandardVlanPanelMain;
					break;

				// Transparent VLAN
				case BridgingMode.Transparent:
					pControl = this.TransparentVlanPanelMain;
					break;

				// Translated VLAN
				case BridgingMode.Translated:
					pControl = this.TranslatedVlanPanelMain;
					break;

				// Link Cross-connect
				case BridgingMode.LinkCrossConnect:
					pControl = this.CrossConnectPanelMain;
					break;

				// Standard Priority VLAN/Bridging
				case BridgingMode.Prioritized:
					this.PriorityVlanPanelMain.ListVisible = false;
					this.PriorityVlanPanelMain.VlanSelectVisible = true;
					pControl = this.PriorityVlanPanelMain;
					break;

				// Priority Bridging
				case BridgingMode.PrioritySimpleBridged:
					this.PriorityVlanPanelMain.ListVisible = false;
					this.PriorityVlanPanelMain.VlanSelectVisible = false;
					pControl = this.PriorityVlanPanelMain;
					break;

				// Priority VLAN that has entry upstream
				case BridgingMode.PriorityShared:
				case BridgingMode.TransparentPriorityShared:
					this.PriorityVlanPanelMain.ListVisible = true;
					this.PriorityVlanPanelMain.VlanSelectVisible = true;
					pControl = this.PriorityVlanPanelMain;
					break;

				case BridgingMode.SimpleBridged:
					break;
			}

			// Make sure we found a control to display...
			if (pControl != null)
			{
				// All sub-panels fill the same parent, so the chosen one is brought to the front
				// as well as made visible.
				pControl.BringToFront();
				pControl.Visible = true;
			}

			// Hide all non-applicable controls...
			foreach (Control pHideControl in this.PanelMain.Controls)
			{
				// Hides every other child of PanelMain, including the one shown for the previous
				// mode.
				if (pHideControl != pControl)
				{
					pHideControl.Visible = false;
				}
			}

			// Populate the selected control...
			if (this.StandardVlanPanelMain == pControl)
			{
				this.StandardVlanPanelMain.Template = _t;
				this.StandardVlanPanelMain.RefreshControl();
				this.StandardVlanPanelMain.RefreshList();
			}
			else if (this.CrossConnectPanelMain == pControl)
			{
				this.CrossConnectPanelMain.Template = _t;
				// Only the cross-connect panel also receives the state manager.
				this.CrossConnectPanelMain.StateMan = this.StateManager;
				this.CrossConnectPanelMain.RefreshControl();
			}
			else if (this.TranslatedVlanPanelMain == pControl)
			{
				this.TranslatedVlanPanelMain.Template = _t;
				this.TranslatedVlanPanelMain.RefreshControl();
			}
			else if (this.TransparentVlanPanelMain == pControl)
			{
				this.TransparentVlanPanelMain.Template = _t;
				this.TransparentVlanPanelMain.RefreshControl();
			}
			else if (this.PriorityVlanPanelMain == pControl)
			{
				this.PriorityVlanPanelMain.Template = _t;
				this.PriorityVlanPanelMain.RefreshControl();
				this.PriorityVlanPanelMain.RefreshList();
			}
			// Handlers respond to user edits again only after all widgets hold template values.
			this._suspendEvents = false;
		}

		public override void UserViewStarted()
		{
			base.UserViewStarted();

			// Update the GUI to reflect the most current status
			if (_t != null)
			{
				this.RevertIfDirty();
			}
		}

		public override void DoApply()
		{
			base.DoApply ();
			
			// Revert to refresh the Queue data
			this.DoRevert();
		}

		#endregion

		private void UpdateCurrentQueues() {
			this.lblCurQsData.Text = String.Format("Up: {0}, Down: {1}, Mcast: {2}", GetQueueDisplay(this._t.UpstreamQueue),
				GetQueueDisplay(this._t.DownstreamQueue), GetQueueDisplay(this._t.MulticastQueue));
		}

		private static string GetQueueDisplay(OltQueueLabel queue) {
			// Rounds the endpoint down to an even number and names the pair member A for even and
			// B for odd; endpoint 8195 with queue 3 shows as "8194.B #3 (User)".
			ushort portSet = (ushort)(queue.PathEndpointID / 2 * 2);
			char letter = (queue.PathEndpointID % 2 == 0) ? 'A' : 'B';
			return String.Format("{0}.{1} #{2} ({3})", portSet, letter, queue.QueueIndex,
				GetQueueType(queue));
		}

		private static string GetQueueType(OltQueueLabel queue) {
			// User covers 8192 to 16382 and Auto covers 512 to 8190; anything else, such as 100 or
			// 8191, is reported as System.
			if (queue.PathEndpointID >= 8192 && queue.PathEndpointID <= 16382) {
				return "User";
			}
			else if (queue.PathEndpointID >= 512 && queue.PathEndpointID <= 8190) {
				return "Auto";
			}
			else {
				return "System";
			}
		}

		#region Event Handlers

		private void ComboBoxBridgeMode_SelectedIndexChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents)
			{
				return;
			}
			if (this._t != null)
			{
				// Simplify the logic by clearing everything we can...
				this._t.VlanTags = new List<UInt16>();
				// Both tag lists and both flags are cleared before the new mode is set, so no
				// state carries over from the old mode.
				this._t.TranslatedVlanTags = new List<UInt16>();
				this._t.PriVlanSet = false;
				this._t.CrossConnected = false;

				// The list index goes through byte into BridgingMode, which mirrors the index
				// mapping used when reverting.
				this._t.BridgeMode = (BridgingMode)(byte)this.ComboBoxBridgeMode.SelectedIndex;

				// Are we switching into priority bridging mode?  If so,
				//  populate the flag to "true"...
				if (this._t.IsPriorityBridgeMode)
				{
					// Priority modes are checked first, so they only set PriVlanSet, even if they
					// are also VLAN-based.
					this._t.PriVlanSet = true;
				}

				// Are we switching to a "link cross connect" mode?  If so,
				//  populate the flag to "true"...
				else if (this._t.BridgeMode == BridgingMode.LinkCrossConnect)
				{
					this._t.CrossConnected = true;
				}

				else if ( (this._t.BridgeMode != BridgingMode.SimpleBridged)   &&
					(this._t.BridgeMode != BridgingMode.Transparent) &&
					(this._t.BridgeMode != BridgingMode.Translated)  )
				{
					// Remaining VLAN modes start with one tag of value 1 in both the VLAN and
					// translated lists.
					_t.VlanTags.Add(1);
					_t.TranslatedVlanTags.Add(1);
				}

				// Redraws the panel from the updated template, so the sub-panel for the new mode
				// appears; this call resets _suspendEvents itself.
				this.RevertWidgets();
			}
		}

		private void comboDestNni_SelectedIndexChanged(object sender, EventArgs e) {
			if (this._suspendEvents) {
				return;
			}
			if (this._t != null) {
				if (this.comboDestNni.SelectedIndex == 0) {
					this._t.ForceTrafficToNni = null;
				} else {
					// Index 0 is "(Automatic)", so index n maps to NNI port n-1.
					this._t.ForceTrafficToNni = (ushort)(this.comboDestNni.SelectedIndex - 1);
				}
			}
		}

		private void SpinnerEntryLimit_ValueChanged(object sender, EventArgs e)
		{
			if (_suspendEvents)
			{
				return;
			}
			if (this._t != null)
			{
				// The spinner range of 0 to 4095 fits in a ushort; the cast drops any fraction.
				this._t.EntryLimit = (ushort)this.SpinnerEntryLimit.Value;
			}
		}

		#endregion
	}
}
