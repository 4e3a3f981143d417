/*
 * A WinForms panel showing two read-only grids, one for IPv6 dynamic bind log entries and one for
 * unbind entries, with the newest entry at the top. FinishConstruction must run before the view
 * starts, because it creates the grids that the refresh and the event handlers fill. Starting the
 * view reloads both grids from the StateManager logs and subscribes to their EntryAdded and
 * EntriesCleared events; stopping the view unsubscribes. Link labels toggle each log's Paused flag
 * or clear the log.
 */
using System;
using System.Windows.Forms;

using SharedControls;
using Utilities;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
	public class OltIPv6BindLogPanel : TemplatedControl
	{
		#region Private Members
		/// <summary>
		/// The Template setter casts with `as`, so assigning a template of any other type leaves
		/// this null.
		/// </summary>
		private OltIPv6BindLogTemplate template;

		/// <summary>
		/// Both grids stay null until FinishConstruction creates them.
		/// </summary>
		BindLogGrid gridBinds;
		BindLogGrid gridUnbinds;
		#endregion

		#region Constructors
		public OltIPv6BindLogPanel(OltIPv6BindLogTemplate template)
		{
			this.template = template;
		}
		#endregion

		#region Load
		/// <summary>
		/// InitializeComponent must come first because it creates grpBinds and grpUnbinds, which
		/// host the grids.
		/// </summary>
		public override void FinishConstruction()
		{
			InitializeComponent();

			gridBinds = new BindLogGrid() { Dock = DockStyle.Fill };
			grpBinds.Controls.Add(gridBinds);

			gridUnbinds = new BindLogGrid() { Dock = DockStyle.Fill };
			grpUnbinds.Controls.Add(gridUnbinds);
		}
		#endregion

		#region Widget access
		/// <summary>
		/// The panel only displays logs, so there is nothing to apply or revert.
		/// </summary>
		public override bool CanApply { get { return false; } }
		public override bool CanRevert { get { return false; } }

		public override Templates.DeviceTemplate Template
		{
			get { return template; }
			set { template = value as OltIPv6BindLogTemplate; }
		}

	#region UserViewStarted
		/// <summary>
		/// RefreshPanel loads the existing entries first, and the attached handlers then add later
		/// entries on top of them.
		/// </summary>
		public override void UserViewStarted()
		{
			base.UserViewStarted();

			RefreshPanel();
			AttachHandlers();
		}
	#endregion

	#region UserViewStopped
		public override void UserViewStopped()
		{
			base.UserViewStopped();

			// While the view is stopped, the grids get no updates; the next UserViewStarted
			// rebuilds them from scratch.
			DetachHandlers();
		}
	#endregion

	#region AttachHandlers
		private void AttachHandlers()
		{
			if (StateManager != null)
			{
				StateManager.Logs.IPv6BindLog.EntryAdded += IPv6BindLog_EntryAdded;
				StateManager.Logs.IPv6BindLog.EntriesCleared += IPv6BindLog_EntriesCleared;

				StateManager.Logs.IPv6UnbindLog.EntryAdded += IPv6UnbindLog_EntryAdded;
				StateManager.Logs.IPv6UnbindLog.EntriesCleared += IPv6UnbindLog_EntriesCleared;
			}
		}
	#endregion

	#region DetachHandlers
		private void DetachHandlers()
		{
			if (StateManager != null)
			{
				StateManager.Logs.IPv6BindLog.EntryAdded -= IPv6BindLog_EntryAdded;
				StateManager.Logs.IPv6BindLog.EntriesCleared -= IPv6BindLog_EntriesCleared;

				StateManager.Logs.IPv6UnbindLog.EntryAdded -= IPv6UnbindLog_EntryAdded;
				StateManager.Logs.IPv6UnbindLog.EntriesCleared -= IPv6UnbindLog_EntriesCleared;
			}
		}
	#endregion

	#region RefreshPanel
		/// <summary>
		/// Each entry is inserted at index 0, which reverses the log's order: A,B,C from
		/// GetAllEntries shows as C,B,A. This matches EntryAdded, which also puts each new row at
		/// the top. Clearing first keeps repeated view starts from duplicating rows.
		/// </summary>
		private void RefreshPanel()
		{
			if (StateManager != null)
			{
				UpdateLinkText();

				gridBinds.List.Clear();
				foreach (var entry in StateManager.Logs.IPv6BindLog.GetAllEntries())
				{
					gridBinds.List.Insert(0, new BindLogGridItem(entry));
				}
				gridBinds.Refresh();

				gridUnbinds.List.Clear();
				foreach (var entry in StateManager.Logs.IPv6UnbindLog.GetAllEntries())
				{
					gridUnbinds.List.Insert(0, new BindLogGridItem(entry));
				}
				gridUnbinds.Refresh();
			}
		}
	#endregion

	#region IPv6BindLog_EntryAdded
		/// <summary>
		/// The new entry becomes the first row, and Refresh redraws the grid so it appears.
		/// </summary>
		void IPv6BindLog_EntryAdded(object sender, SimpleEventArgs<IPv6DynamicBindLogEntry> e)
		{
			gridBinds.List.Insert(0, new BindLogGridItem(e.Item));
			gridBinds.Refresh();
		}
	#endregion

	#region IPv6BindLog_EntriesCleared
		void IPv6BindLog_EntriesCleared(object sender, EventArgs e)
		{
			gridBinds.List.Clear();
			gridBinds.Refresh();
		}
	#endregion

	#region IPv6UnbindLog_EntryAdded
		private void IPv6UnbindLog_EntryAdded(object sender, SimpleEventArgs<IPv6DynamicBindLogEntry> e)
		{
			gridUnbinds.List.Insert(0, new BindLogGridItem(e.Item));
			gridUnbinds.Refresh();
		}
	#endregion

	#region IPv6UnbindLog_EntriesCleared
		private void IPv6UnbindLog_EntriesCleared(object sender, EventArgs e)
		{
			gridUnbinds.List.Clear();
			gridUnbinds.Refresh();
		}
	#endregion

	#region lnkPauseBinds_LinkClicked
		private void lnkPauseBinds_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (StateManager != null)
			{
				// The flag lives on the log itself, not on the panel. UpdateLinkText then rereads
				// it to show "(Resume)" or "(Pause)".
				StateManager.Logs.IPv6BindLog.Paused = !StateManager.Logs.IPv6BindLog.Paused;
			}

			UpdateLinkText();
		}
	#endregion

	#region lnkClearBinds_LinkClicked
		private void lnkClearBinds_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (StateManager != null)
			{
				// The grid is not emptied here; it empties when the log raises EntriesCleared, and
				// that reaches this panel only while its handlers are attached.
				StateManager.Logs.IPv6BindLog.Clear();
			}
		}
	#endregion

	#region lnkPauseUnbinds_LinkClicked
		private void lnkPauseUnbinds_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (StateManager != null)
			{
				StateManager.Logs.IPv6UnbindLog.Paused = !StateManager.Logs.IPv6UnbindLog.Paused;
			}

			UpdateLinkText();
		}
	#endregion

	#region lnkClearUnbinds_LinkClicked
		private void lnkClearUnbinds_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (StateManager != null)
			{
				StateManager.Logs.IPv6UnbindLog.Clear();
			}
		}
	#endregion

		/// <summary>
		/// The designer sets the pause links to "ERROR". That text is replaced on the first
		/// refresh, but it stays if StateManager is null.
		/// </summary>
		private void UpdateLinkText()
		{
			if (StateManager != null)
			{
				lnkPauseBinds.Text = StateManager.Logs.IPv6BindLog.Paused ? "(Resume)" : "(Pause)";
				lnkPauseUnbinds.Text = StateManager.Logs.IPv6UnbindLog.Paused ? "(Resume)" : "(Pause)";
			}
		}

		#endregion


		#region Private sub-classes
		/// <summary>
		/// The column order here must match the indexes 0 to 5 in BindLogGridItem.GetItemText.
		/// </summary>
		class BindLogGrid : DataListGrid<BindLogGridItem>
		{
			#region Constructor
			public BindLogGrid()
			{
				Info = GetGridInfo();
				List = new System.Collections.Generic.List<BindLogGridItem>();
			}
			#endregion

			#region GetGridInfo
			private DataListGridInfo GetGridInfo()
			{
				return new DataListGridInfo
				(
					"",
					new []
					{
						new DataListGridColumn("Time",100),
						new DataListGridColumn("Dest", 60),
						new DataListGridColumn("DUID", 140),
						new DataListGridColumn("IP Address", 120),
						new DataListGridColumn("Link MAC", 100),
						new DataListGridColumn("Forwarding MAC", 100),
					}
				);
			}
			#endregion
		}

		class BindLogGridItem : IDataListGridItem
		{
			public IPv6DynamicBindLogEntry Entry { get; private set; }

			public BindLogGridItem(IPv6DynamicBindLogEntry entry)
			{
				Entry = entry;
			}

			/// <summary>
			/// gridTitle is ignored. Any index past 5 throws NotSupportedException, so adding a
			/// column also needs a new case.
			/// </summary>
			public string GetItemText(string gridTitle, int columnIndex)
			{
				switch (columnIndex)
				{
					case 0: return Entry.Time.ToString();
					case 1: return Entry.DestID.ToString();
					case 2: return Entry.Duid.ToString();
					case 3: return GetIPString();
					case 4: return Entry.LinkMac.ToString();
					case 5: return Entry.ForwardingMac.ToString();

					default: throw new NotSupportedException();
				}
			}

			/// <summary>
			/// The prefix is appended only when PrefixLength is positive: a length of 64 renders as
			/// "&lt;address&gt; /64", while 0 shows the bare address.
			/// </summary>
			private string GetIPString()
			{
				var ip = Entry.ClientAddress.ToString();

				if (Entry.PrefixLength > 0)
					ip = ip + " /" + Entry.PrefixLength;

				return ip;
			}
		}
		#endregion

		#region Designer Stuff
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.SplitContainer splitMain;
		private System.Windows.Forms.GroupBox grpBinds;
		private System.Windows.Forms.GroupBox grpUnbinds;
		private System.Windows.Forms.LinkLabel lnkPauseBinds;
		private System.Windows.Forms.LinkLabel lnkClearBinds;
		private System.Windows.Forms.LinkLabel lnkPauseUnbinds;
		private System.Windows.Forms.LinkLabel lnkClearUnbinds;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a horizontal split with binds above and unbinds below, each pane at least 100
		/// pixels. The pause and clear links are anchored top-right in each group box header, and
		/// layout is suspended while the controls are set up.
		/// </summary>
		private void InitializeComponent()
		{
			this.splitMain = new System.Windows.Forms.SplitContainer();
			this.grpBinds = new System.Windows.Forms.GroupBox();
			this.grpUnbinds = new System.Windows.Forms.GroupBox();
			this.lnkClearUnbinds = new System.Windows.Forms.LinkLabel();
			this.lnkPauseUnbinds = new System.Windows.Forms.LinkLabel();
			this.lnkPauseBinds = new System.Windows.Forms.LinkLabel();
			this.lnkClearBinds = new System.Windows.Forms.LinkLabel();
			this.splitMain.Panel1.SuspendLayout();
			this.splitMain.Panel2.SuspendLayout();
			this.splitMain.SuspendLayout();
			this.grpBinds.SuspendLayout();
			this.grpUnbinds.SuspendLayout();
			this.SuspendLayout();
			//
			// splitMain
			//
			this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitMain.Location = new System.Drawing.Point(0, 0);
			this.splitMain.Name = "splitMain";
			this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			// splitMain.Panel1
			//
			this.splitMain.Panel1.Controls.Add(this.grpBinds);
			this.splitMain.Panel1MinSize = 100;
			//
			// splitMain.Panel2
			//
			this.splitMain.Panel2.Controls.Add(this.grpUnbinds);
			this.splitMain.Panel2MinSize = 100;
			this.splitMain.Size = new System.Drawing.Size(496, 352);
			this.splitMain.SplitterDistance = 173;
			this.splitMain.TabIndex = 1;
			//
			// grpBinds
			//
			this.grpBinds.Controls.Add(this.lnkPauseBinds);
			this.grpBinds.Controls.Add(this.lnkClearBinds);
			this.grpBinds.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpBinds.Location = new System.Drawing.Point(0, 0);
			this.grpBinds.Name = "grpBinds";
			this.grpBinds.Size = new System.Drawing.Size(496, 173);
			this.grpBinds.TabIndex = 0;
			this.grpBinds.TabStop = false;
			this.grpBinds.Text = "Dynamic Binds";
			//
			// grpUnbinds
			//
			this.grpUnbinds.Controls.Add(this.lnkPauseUnbinds);
			this.grpUnbinds.Controls.Add(this.lnkClearUnbinds);
			this.grpUnbinds.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpUnbinds.Location = new System.Drawing.Point(0, 0);
			this.grpUnbinds.Name = "grpUnbinds";
			this.grpUnbinds.Size = new System.Drawing.Size(496, 175);
			this.grpUnbinds.TabIndex = 0;
			this.grpUnbinds.TabStop = false;
			this.grpUnbinds.Text = "Dynamic Unbinds";
			//
			// lnkClearUnbinds
			//
			this.lnkClearUnbinds.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lnkClearUnbinds.AutoSize = true;
			this.lnkClearUnbinds.Location = new System.Drawing.Point(453, 0);
			this.lnkClearUnbinds.Name = "lnkClearUnbinds";
			this.lnkClearUnbinds.Size = new System.Drawing.Size(124, 13);
			this.lnkClearUnbinds.TabIndex = 0;
			this.lnkClearUnbinds.TabStop = true;
			this.lnkClearUnbinds.Text = "(Clear)";
			this.lnkClearUnbinds.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkClearUnbinds_LinkClicked);
			//
			// lnkPauseUnbinds
			//
			this.lnkPauseUnbinds.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lnkPauseUnbinds.AutoSize = true;
			this.lnkPauseUnbinds.Location = new System.Drawing.Point(395, 0);
			this.lnkPauseUnbinds.Name = "lnkPauseUnbinds";
			this.lnkPauseUnbinds.Size = new System.Drawing.Size(46, 13);
			this.lnkPauseUnbinds.TabIndex = 1;
			this.lnkPauseUnbinds.TabStop = true;
			this.lnkPauseUnbinds.Text = "ERROR";
			this.lnkPauseUnbinds.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPauseUnbinds_LinkClicked);
			//
			// lnkPauseBinds
			//
			this.lnkPauseBinds.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lnkPauseBinds.AutoSize = true;
			this.lnkPauseBinds.Location = new System.Drawing.Point(395, 0);
			this.lnkPauseBinds.Name = "lnkPauseBinds";
			this.lnkPauseBinds.Size = new System.Drawing.Size(46, 13);
			this.lnkPauseBinds.TabIndex = 1;
			this.lnkPauseBinds.TabStop = true;
			this.lnkPauseBinds.Text = "ERROR";
			this.lnkPauseBinds.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPauseBinds_LinkClicked);
			//
			// lnkClearBinds
			//
			this.lnkClearBinds.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lnkClearBinds.AutoSize = true;
			this.lnkClearBinds.Location = new System.Drawing.Point(453, 0);
			this.lnkClearBinds.Name = "lnkClearBinds";
			this.lnkClearBinds.Size = new System.Drawing.Size(124, 13);
			this.lnkClearBinds.TabIndex = 2;
			this.lnkClearBinds.TabStop = true;
			this.lnkClearBinds.Text = "(Clear)";
			this.lnkClearBinds.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkClearBinds_LinkClicked);
			//
			// OltIPv6BindLogPanel
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.splitMain);
			this.Name = "OltIPv6BindLogPanel";
			this.Size = new System.Drawing.Size(496, 352);
			this.splitMain.Panel1.ResumeLayout(false);
			this.splitMain.Panel2.ResumeLayout(false);
			this.splitMain.ResumeLayout(false);
			this.grpBinds.ResumeLayout(false);
			this.grpBinds.PerformLayout();
			this.grpUnbinds.ResumeLayout(false);
			this.grpUnbinds.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
