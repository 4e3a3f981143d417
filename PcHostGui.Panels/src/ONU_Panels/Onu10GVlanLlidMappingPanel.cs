/*
 * A settings panel edits one mapping template: a match mode, two flag bits, a default link and
 * queue, and a list of VLAN tags that each map to a link and queue. RevertWidgetsGui copies the
 * template into the widgets. The change handlers write edits straight back into the same template
 * object, except while the suspendEvents counter is above zero. The tag, link and queue editors do
 * not touch the template by themselves; only the Add and Delete clicks change the VLAN list, and
 * both then rebuild the widgets from the template.
 */
using Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates;

namespace PcHostGui.Panels.ONU_Panels
{
	public class Onu10GVlanLlidMappingPanel : TemplatedControl
	{
		/// <summary>
		/// Wraps a mapping so the list box shows it as a four-digit hex tag with its link and
		/// queue, e.g. tag 100 with link 2, queue 3 shows "0x0064 -&gt; (2, 3)".
		/// </summary>
		private class ListItem
		{
			/// <summary>
			/// Holds the template's own entry, not a copy of its fields, so ToString formats
			/// whatever values that entry has when the list box asks for the text.
			/// </summary>
			public Onu10GVlanLlidMappingVlanLinkQueue Vlan
			{
				get;
				private set;
			}

			public ListItem( Onu10GVlanLlidMappingVlanLinkQueue vlan )
			{
				Vlan = vlan;
			}

			public override string ToString()
			{
				return string.Format(
					"0x{0:X4} -> ({1}, {2})",
					Vlan.VlanTag.ToU16(),
					Vlan.LinkQueue.Link,
					Vlan.LinkQueue.Queue );
			}
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblMatchMode;
		private System.Windows.Forms.Label lblFlags;
		private System.Windows.Forms.Label lblDefaultDestLink;
		private System.Windows.Forms.Label lblDefaultDestQueue;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblVlanVlan;
		private System.Windows.Forms.Label lblVlanQueue;
		private System.Windows.Forms.Label lblVlanLink;
		private System.Windows.Forms.GroupBox grpVlans;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.ListBox lstVlans;
        private System.Windows.Forms.ComboBox comboMatchMode;
		private System.Windows.Forms.CheckBox chkDropUnknown;
		private System.Windows.Forms.CheckBox chkStripVlan;
		private System.Windows.Forms.NumericUpDown numDefaultDestLink;
		private System.Windows.Forms.NumericUpDown numDefaultDestQueue;
		private System.Windows.Forms.NumericUpDown numVlanQueue;
		private System.Windows.Forms.NumericUpDown numVlanLink;
		private VlanControl vlanMain;
		private System.Windows.Forms.Button btnDelete;
		private Templates.ONU_Templates.Onu10GVlanLlidMappingTemplate template;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates the controls and wires every event handler. Until FinishConstruction calls this,
		/// none of the widget fields exist. Each link and queue spinner is capped at 255, and the
		/// tag editor allows VIDs from 1 to 4095.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblMatchMode = new System.Windows.Forms.Label();
			this.lblFlags = new System.Windows.Forms.Label();
			this.lblDefaultDestLink = new System.Windows.Forms.Label();
			this.lblDefaultDestQueue = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblVlanLink = new System.Windows.Forms.Label();
			this.lblVlanQueue = new System.Windows.Forms.Label();
			this.grpVlans = new System.Windows.Forms.GroupBox();
			this.lstVlans = new System.Windows.Forms.ListBox();
			this.numVlanQueue = new System.Windows.Forms.NumericUpDown();
			this.numVlanLink = new System.Windows.Forms.NumericUpDown();
			this.vlanMain = new Utilities.VlanControl();
			this.lblVlanVlan = new System.Windows.Forms.Label();
			this.btnAdd = new System.Windows.Forms.Button();
			this.comboMatchMode = new System.Windows.Forms.ComboBox();
			this.chkDropUnknown = new System.Windows.Forms.CheckBox();
			this.chkStripVlan = new System.Windows.Forms.CheckBox();
			this.numDefaultDestLink = new System.Windows.Forms.NumericUpDown();
			this.numDefaultDestQueue = new System.Windows.Forms.NumericUpDown();
			this.btnDelete = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.grpVlans.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numVlanQueue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numVlanLink)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDefaultDestLink)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDefaultDestQueue)).BeginInit();
			this.SuspendLayout();
			// 
			// lblMatchMode
			// 
			this.lblMatchMode.AutoSize = true;
			this.lblMatchMode.Location = new System.Drawing.Point( 7, 10 );
			this.lblMatchMode.Name = "lblMatchMode";
			this.lblMatchMode.Size = new System.Drawing.Size( 70, 13 );
			this.lblMatchMode.TabIndex = 0;
			this.lblMatchMode.Text = "Match Mode:";
			// 
			// lblFlags
			// 
			this.lblFlags.AutoSize = true;
			this.lblFlags.Location = new System.Drawing.Point( 7, 35 );
			this.lblFlags.Name = "lblFlags";
			this.lblFlags.Size = new System.Drawing.Size( 35, 13 );
			this.lblFlags.TabIndex = 0;
			this.lblFlags.Text = "Flags:";
			// 
			// lblDefaultDestLink
			// 
			this.lblDefaultDestLink.AutoSize = true;
			this.lblDefaultDestLink.Location = new System.Drawing.Point( 7, 59 );
			this.lblDefaultDestLink.Name = "lblDefaultDestLink";
			this.lblDefaultDestLink.Size = new System.Drawing.Size( 123, 13 );
			this.lblDefaultDestLink.TabIndex = 0;
			this.lblDefaultDestLink.Text = "Default Destination Link:";
			// 
			// lblDefaultDestQueue
			// 
			this.lblDefaultDestQueue.AutoSize = true;
			this.lblDefaultDestQueue.Location = new System.Drawing.Point( 7, 85 );
			this.lblDefaultDestQueue.Name = "lblDefaultDestQueue";
			this.lblDefaultDestQueue.Size = new System.Drawing.Size( 135, 13 );
			this.lblDefaultDestQueue.TabIndex = 0;
			this.lblDefaultDestQueue.Text = "Default Destination Queue:";
			// 
			// panel1
			// 
			this.panel1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.panel1.Controls.Add( this.numVlanQueue );
			this.panel1.Controls.Add( this.numVlanLink );
			this.panel1.Controls.Add( this.vlanMain );
			this.panel1.Controls.Add( this.lblVlanVlan );
			this.panel1.Controls.Add( this.lblVlanQueue );
			this.panel1.Controls.Add( this.lblVlanLink );
			this.panel1.Location = new System.Drawing.Point( 227, 19 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size( 249, 173 );
			this.panel1.TabIndex = 1;
			// 
			// lblVlanLink
			// 
			this.lblVlanLink.AutoSize = true;
			this.lblVlanLink.Location = new System.Drawing.Point( 3, 56 );
			this.lblVlanLink.Name = "lblVlanLink";
			this.lblVlanLink.Size = new System.Drawing.Size( 86, 13 );
			this.lblVlanLink.TabIndex = 0;
			this.lblVlanLink.Text = "Destination Link:";
			// 
			// lblVlanQueue
			// 
			this.lblVlanQueue.AutoSize = true;
			this.lblVlanQueue.Location = new System.Drawing.Point( 3, 82 );
			this.lblVlanQueue.Name = "lblVlanQueue";
			this.lblVlanQueue.Size = new System.Drawing.Size( 98, 13 );
			this.lblVlanQueue.TabIndex = 0;
			this.lblVlanQueue.Text = "Destination Queue:";
			// 
			// grpVlans
			// 
			this.grpVlans.Controls.Add( this.btnDelete );
			this.grpVlans.Controls.Add( this.btnAdd );
			this.grpVlans.Controls.Add( this.lstVlans );
			this.grpVlans.Controls.Add( this.panel1 );
			this.grpVlans.Location = new System.Drawing.Point( 7, 112 );
			this.grpVlans.Name = "grpVlans";
			this.grpVlans.Size = new System.Drawing.Size( 482, 233 );
			this.grpVlans.TabIndex = 5;
			this.grpVlans.TabStop = false;
			this.grpVlans.Text = "VLANs:";
			// 
			// lstVlans
			// 
			this.lstVlans.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.lstVlans.FormattingEnabled = true;
			this.lstVlans.IntegralHeight = false;
			this.lstVlans.Location = new System.Drawing.Point( 6, 19 );
			this.lstVlans.Name = "lstVlans";
			this.lstVlans.Size = new System.Drawing.Size( 215, 173 );
			this.lstVlans.TabIndex = 0;
			this.lstVlans.SelectedIndexChanged += new System.EventHandler( this.lstVlans_SelectedIndexChanged );
			// 
			// numVlanQueue
			// 
			this.numVlanQueue.Location = new System.Drawing.Point( 107, 80 );
			this.numVlanQueue.Maximum = new decimal( new int[] {
            255,
            0,
            0,
            0} );
			this.numVlanQueue.Name = "numVlanQueue";
			this.numVlanQueue.Size = new System.Drawing.Size( 120, 20 );
			this.numVlanQueue.TabIndex = 2;
			this.numVlanQueue.ValueChanged += new System.EventHandler( this.numVlanQueue_ValueChanged );
			// 
			// numVlanLink
			// 
			this.numVlanLink.Location = new System.Drawing.Point( 107, 54 );
			this.numVlanLink.Maximum = new decimal( new int[] {
            255,
            0,
            0,
            0} );
			this.numVlanLink.Name = "numVlanLink";
			this.numVlanLink.Size = new System.Drawing.Size( 120, 20 );
			this.numVlanLink.TabIndex = 1;
			this.numVlanLink.ValueChanged += new System.EventHandler( this.numVlanLink_ValueChanged );
			// 
			// vlanMain
			// 
			this.vlanMain.IntCos = 0;
			this.vlanMain.IntMaxVid = 4095;
			this.vlanMain.IntMinVid = 1;
			this.vlanMain.IntValue = 1;
			this.vlanMain.IntVid = 1;
			this.vlanMain.Location = new System.Drawing.Point( 107, 3 );
			this.vlanMain.Name = "vlanMain";
			this.vlanMain.Size = new System.Drawing.Size( 120, 36 );
			this.vlanMain.TabIndex = 0;
			this.vlanMain.ValueChanged += new System.EventHandler( this.vlanMain_ValueChanged );
			// 
			// lblVlanVlan
			// 
			this.lblVlanVlan.AutoSize = true;
			this.lblVlanVlan.Location = new System.Drawing.Point( 3, 17 );
			this.lblVlanVlan.Name = "lblVlanVlan";
			this.lblVlanVlan.Size = new System.Drawing.Size( 60, 13 );
			this.lblVlanVlan.TabIndex = 0;
			this.lblVlanVlan.Text = "VLAN Tag:";
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnAdd.Location = new System.Drawing.Point( 320, 198 );
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size( 75, 23 );
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler( this.btnAdd_Click );
			// 
            // comboMatchMode
			// 
            this.comboMatchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMatchMode.FormattingEnabled = true;
            this.comboMatchMode.Items.AddRange( new object[] {
            "DA",
            "VID",
            "CoS",
            "VID+CoS"} );
            this.comboMatchMode.Location = new System.Drawing.Point( 144, 7 );
            this.comboMatchMode.Name = "comboMatchMode";
            this.comboMatchMode.Size = new System.Drawing.Size( 155, 21 );
            this.comboMatchMode.TabIndex = 0;
            this.comboMatchMode.SelectedIndexChanged += new System.EventHandler( this.comboMatchMode_SelectedIndexChanged );
			// 
			// chkDropUnknown
			// 
			this.chkDropUnknown.AutoSize = true;
			this.chkDropUnknown.Location = new System.Drawing.Point( 144, 34 );
			this.chkDropUnknown.Name = "chkDropUnknown";
			this.chkDropUnknown.Size = new System.Drawing.Size( 150, 17 );
			this.chkDropUnknown.TabIndex = 1;
			this.chkDropUnknown.Text = "Drop Untagged/Unknown";
			this.chkDropUnknown.UseVisualStyleBackColor = true;
			this.chkDropUnknown.CheckedChanged += new System.EventHandler( this.chkDropUnknown_CheckedChanged );
			// 
			// chkStripVlan
			// 
			this.chkStripVlan.AutoSize = true;
			this.chkStripVlan.Location = new System.Drawing.Point( 300, 34 );
			this.chkStripVlan.Name = "chkStripVlan";
			this.chkStripVlan.Size = new System.Drawing.Size( 100, 17 );
			this.chkStripVlan.TabIndex = 2;
			this.chkStripVlan.Text = "Strip VLAN Tag";
			this.chkStripVlan.UseVisualStyleBackColor = true;
			this.chkStripVlan.CheckedChanged += new System.EventHandler( this.chkStripVlan_CheckedChanged );
			// 
			// numDefaultDestLink
			// 
			this.numDefaultDestLink.Location = new System.Drawing.Point( 144, 57 );
			this.numDefaultDestLink.Maximum = new decimal( new int[] {
            255,
            0,
            0,
            0} );
			this.numDefaultDestLink.Name = "numDefaultDestLink";
			this.numDefaultDestLink.Size = new System.Drawing.Size( 120, 20 );
			this.numDefaultDestLink.TabIndex = 3;
			this.numDefaultDestLink.ValueChanged += new System.EventHandler( this.numDefaultDestLink_ValueChanged );
			// 
			// numDefaultDestQueue
			// 
			this.numDefaultDestQueue.Location = new System.Drawing.Point( 144, 83 );
			this.numDefaultDestQueue.Maximum = new decimal( new int[] {
            255,
            0,
            0,
            0} );
			this.numDefaultDestQueue.Name = "numDefaultDestQueue";
			this.numDefaultDestQueue.Size = new System.Drawing.Size( 120, 20 );
			this.numDefaultDestQueue.TabIndex = 4;
			this.numDefaultDestQueue.ValueChanged += new System.EventHandler( this.numDefaultDestQueue_ValueChanged );
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnDelete.Location = new System.Drawing.Point( 401, 198 );
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size( 75, 23 );
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler( this.btnDelete_Click );
			// 
			// Onu10GVlanLlidMappingPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this.numDefaultDestQueue );
			this.Controls.Add( this.numDefaultDestLink );
			this.Controls.Add( this.chkStripVlan );
			this.Controls.Add( this.chkDropUnknown );
			this.Controls.Add( this.comboMatchMode );
			this.Controls.Add( this.grpVlans );
			this.Controls.Add( this.lblDefaultDestQueue );
			this.Controls.Add( this.lblDefaultDestLink );
			this.Controls.Add( this.lblFlags );
			this.Controls.Add( this.lblMatchMode );
			this.Name = "Onu10GVlanLlidMappingPanel";
			this.Padding = new System.Windows.Forms.Padding( 4 );
			this.Size = new System.Drawing.Size( 496, 352 );
			this.panel1.ResumeLayout( false );
			this.panel1.PerformLayout();
			this.grpVlans.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.numVlanQueue ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.numVlanLink ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.numDefaultDestLink ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.numDefaultDestQueue ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		/// <summary>
		/// Only stores the template. The controls are built later in FinishConstruction, so nothing
		/// here may touch a widget.
		/// </summary>
		public Onu10GVlanLlidMappingPanel( Templates.ONU_Templates.Onu10GVlanLlidMappingTemplate template )
		{
			this.template = template;
		}

		public override void FinishConstruction()
		{
			InitializeComponent();
		}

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


		public override DeviceTemplate Template
		{
			get
			{
				return this.template;
			}
			set
			{
				// A template of any other type becomes null through the as cast, and RevertWidgets
				// then returns without loading anything.
				this.template = value as Templates.ONU_Templates.Onu10GVlanLlidMappingTemplate;
			}
		}

		public override void RevertWidgets()
		{
			if ( template == null )
				return;

			// Invoke marshals onto the UI thread, since RevertWidgets may be called from another
			// thread.
			Invoke( (System.Windows.Forms.MethodInvoker)RevertWidgetsGui );
		}

		/// <summary>
		/// Every value-change handler returns at once while this is positive. This stops
		/// programmatic widget updates from being written back into the template. The Add and
		/// Delete clicks do not check it.
		/// </summary>
		int suspendEvents = 0;

		private void RevertWidgetsGui()
		{
			// suspendEvents is a counter rather than a flag, so nested suppressions work:
			// btnAdd_Click calls this while a handler may already be running, and each level must
			// be undone before handlers write to the template again.
			suspendEvents++;

            // The combo items are listed in the same order as Onu10GVlanLlidMappingMatchMode
            // values, so the index and the enum cast into each other directly; reordering either
            // breaks the mapping both ways.
            comboMatchMode.SelectedIndex = (int) template.MatchMode;
			chkDropUnknown.Checked = ( template.Flags & Onu10GVlanLlidMappingFlags.DropUntagged ) != 0;
			chkStripVlan.Checked = ( template.Flags & Onu10GVlanLlidMappingFlags.StripVlan ) != 0;
			// The handlers cast these values back with (byte). The 255 maximum set on the spinners
			// keeps every value they can hold within a byte.
			numDefaultDestLink.Value = template.DefaultDestination.Link;
			numDefaultDestQueue.Value = template.DefaultDestination.Queue;

			lstVlans.BeginUpdate();
			// The list is rebuilt in template.Vlans order, so a list index is also a
			// template.Vlans index; the select and delete handlers rely on that.
			lstVlans.Items.Clear();

			foreach ( var vlan in template.Vlans )
			{
				lstVlans.Items.Add( new ListItem( vlan ) );
			}

			lstVlans.EndUpdate();

			// UpdateAddButton does not check suspendEvents, so the button label is refreshed here
			// even while handlers are suppressed.
			UpdateAddButton();

			suspendEvents--;
		}

		public override void UserViewStarted()
		{
			base.UserViewStarted();
			RevertIfNeverReverted();
		}

		public override void DoApply()
		{
			base.DoApply();
			// Reverting after apply reloads the widgets from the template just applied.
			DoRevert();
		}

		private void comboMatchMode_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( suspendEvents > 0 )
				return;

			template.MatchMode = (Onu10GVlanLlidMappingMatchMode) comboMatchMode.SelectedIndex;
		}

		private void chkDropUnknown_CheckedChanged( object sender, EventArgs e )
		{
			if ( suspendEvents > 0 )
				return;

			// Only the one bit is set or cleared, so the other flag keeps its state. For example,
			// with both flags set, unchecking Drop leaves just StripVlan.
			if ( chkDropUnknown.Checked )
				template.Flags |= Onu10GVlanLlidMappingFlags.DropUntagged;
			else
				template.Flags &= ~Onu10GVlanLlidMappingFlags.DropUntagged;
		}

		private void chkStripVlan_CheckedChanged( object sender, EventArgs e )
		{
			if ( suspendEvents > 0 )
				return;

			if ( chkStripVlan.Checked )
				template.Flags |= Onu10GVlanLlidMappingFlags.StripVlan;
			else
				template.Flags &= ~Onu10GVlanLlidMappingFlags.StripVlan;
		}

		private void numDefaultDestLink_ValueChanged( object sender, EventArgs e )
		{
			if ( suspendEvents > 0 )
				return;

			template.DefaultDestination.Link = (byte) numDefaultDestLink.Value;
		}

		private void numDefaultDestQueue_ValueChanged( object sender, EventArgs e )
		{
			if ( suspendEvents > 0 )
				return;

			template.DefaultDestination.Queue = (byte) numDefaultDestQueue.Value;
		}

		private void lstVlans_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( suspendEvents > 0 )
				return;

			// When the selection is cleared, SelectedIndex is -1. The editors then keep their last
			// values, and only the button label is recomputed.
			if ( lstVlans.SelectedIndex >= 0 )
			{
				suspendEvents++;
				// Loading the selection into the editors is wrapped in suspendEvents so that each
				// value change does not recompute the button label; it is recomputed once below.
				vlanMain.Value = template.Vlans[lstVlans.SelectedIndex].VlanTag.ToU16();
				numVlanLink.Value = template.Vlans[lstVlans.SelectedIndex].LinkQueue.Link;
				numVlanQueue.Value = template.Vlans[lstVlans.SelectedIndex].LinkQueue.Queue;
				suspendEvents--;
			}

			UpdateAddButton();
		}

		private void vlanMain_ValueChanged( object sender, EventArgs e )
		{
			if ( suspendEvents > 0 )
				return;

			UpdateAddButton();
		}

		private void numVlanLink_ValueChanged( object sender, EventArgs e )
		{
			if ( suspendEvents > 0 )
				return;

			UpdateAddButton();
		}

		private void numVlanQueue_ValueChanged( object sender, EventArgs e )
		{
			if ( suspendEvents > 0 )
				return;

			UpdateAddButton();
		}

		private void btnAdd_Click( object sender, EventArgs e )
		{
			// The lookup below depends on VlanTag.Equals, so two tags built from the same editor
			// value find the same entry.
			var vlanTag = new VlanTag( vlanMain.Value );

			// A mapping is keyed by its VLAN tag: an existing tag is updated in place rather than
			// added twice, which is why the button reads "Change" then.
			var vlan = template.Vlans.FirstOrDefault( ( v ) => v.VlanTag.Equals( vlanTag ) );
			// A tag with no mapping gets a new entry appended at the end of template.Vlans, so it
			// appears last in the rebuilt list.
			if ( vlan == null )
			{
				vlan = new Onu10GVlanLlidMappingVlanLinkQueue() { VlanTag = vlanTag };
				template.Vlans.Add( vlan );
			}

			vlan.LinkQueue.Link = (byte) numVlanLink.Value;
			vlan.LinkQueue.Queue = (byte) numVlanQueue.Value;

			// The list is rebuilt so the changed or new entry shows its new link and queue, and
			// the selection is cleared.
			RevertWidgetsGui();
		}

		private void btnDelete_Click( object sender, EventArgs e )
		{
			// With no selection, SelectedIndex is -1 and nothing is removed.
			if ( lstVlans.SelectedIndex >= 0 )
			{
				// The list index and the template index agree here for the same reason as in the
				// selection handler. The rebuild that follows keeps them in step for the next
				// delete.
				template.Vlans.RemoveAt( lstVlans.SelectedIndex );
				RevertWidgetsGui();
			}
		}

		/// <summary>
		/// Labels the add button "Change" when the tag in the editor already has a mapping, and
		/// "Add" otherwise.
		/// </summary>
		private void UpdateAddButton()
		{
			var vlanTag = new VlanTag( vlanMain.Value );

			var vlan = template.Vlans.FirstOrDefault( ( v ) => v.VlanTag.Equals( vlanTag ) );
			// This uses the same Equals lookup as btnAdd_Click, so the label predicts what a click
			// will do. For example, if tag 0x0064 is already mapped to (2, 3), the button reads
			// "Change" and a click rewrites that entry's link and queue instead of adding a second
			// one.
			btnAdd.Text = ( vlan != null ) ? "Change" : "Add";
		}
	}
}
