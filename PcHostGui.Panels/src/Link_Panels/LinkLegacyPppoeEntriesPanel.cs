/*
 * Shows a link's PPPoE entries read-only in a three-column grid that is added inside grpMain after
 * the designer controls exist. Reverting rebuilds the grid's columns and rows from the template on
 * the UI thread. The clear link asks the template to clear its entries and reverts only if that
 * succeeds. Apply is disabled, since nothing here is editable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.Link_Templates;
using SharedControls;
using Ixnedex.Host.HostLibs.HostExtensions;
using Utilities;

namespace PcHostGui.Panels.Link_Panels {
	public partial class LinkLegacyPppoeEntriesPanel : TemplatedControl {
		private LinkLegacyPppoeEntriesTemplate template;
		private DataListGrid<ListItem> grid;

		public LinkLegacyPppoeEntriesPanel( LinkLegacyPppoeEntriesTemplate template ) {
			this.template = template;
		}

		public override void FinishConstruction() {
			InitializeComponent();

			// Created after InitializeComponent, because grpMain must exist before the grid can be
			// docked inside it.
			grid = new DataListGrid<ListItem>();
			grid.Dock = DockStyle.Fill;
			grpMain.Controls.Add( grid );
		}

		public override bool CanApply {
			get { return false; }
		}

		public override bool CanRevert {
			get { return true; }
		}

		public override DeviceTemplate Template {
			get { return template; }
			set { template = value as LinkLegacyPppoeEntriesTemplate; }
		}

		public override void RevertWidgets() {
			if( template == null ) {
				return;
			}
			Invoke( new MethodInvoker( RevertWidgetsGui ) );
		}


		private void RevertWidgetsGui() {
			grid.Info = GetGridInfo();
			grid.List = GetList();
		}

		public override void UserViewStarted() {
			base.UserViewStarted();
			RevertIfDirty();
		}

		private DataListGridInfo GetGridInfo() {
			return new DataListGridInfo(
				"",
				new DataListGridColumn( "Client MAC", 100 ),
				new DataListGridColumn( "Session ID", 100 ),
				new DataListGridColumn( "VID", 100 )
				);
		}

		private List<ListItem> GetList() {
			// Builds one row per template entry; each row keeps a reference to its entry.
			return template.Entries.ConvertAll( e => new ListItem( e ) );
		}

		private void lnkClear_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e ) {
			// The grid is refreshed only when ClearEntries reports success; otherwise it keeps the
			// old rows.
			if( template.ClearEntries() ) {
				DoRevert();
			}
		}

		private class ListItem : IDataListGridItem {
			public LinkLegacyPppoeEntriesTemplate.Entry Entry { get; private set; }

			public ListItem( LinkLegacyPppoeEntriesTemplate.Entry entry ) {
				Entry = entry;
			}

			/// <summary>
			/// Column indexes follow the column order in GetGridInfo: 0 is the client MAC, 1 the
			/// session ID and 2 the VID. Any other index throws.
			/// </summary>
			public string GetItemText( string gridTitle, int columnIndex ) {
				switch( columnIndex ) {
					case 0:
						return Entry.ClientMac.ToString();
					case 1:
						return Entry.SessionID.ToString();
					case 2:
						return Entry.Vid.ToString();
					default:
						throw new NotSupportedException();
				}
			}
		}
	}
}
