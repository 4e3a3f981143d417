/*
 * Finds the first connected OLT in the connection data, keeps a Network model of its EPON ports,
 * ONUs and links, and shows that model in a virtual SourceGrid whose cells work out their text and
 * colour on demand from the row and column. The grid reads the network and OLT through getter
 * lambdas, so it always sees the form's current fields. A rescan repopulates the model, refreshes
 * stats, tells the grid that the row count changed and updates the toolbar labels; a refresh only
 * re-reads stats and repaints. The column, clear-stats and auto-clear menus are rebuilt every time
 * they open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells.Controllers;
using Ixnedex.Host.Messages;
using Ixnedex.PcHostGui.Plugin;
using Utilities;

namespace OpticalMonitoringChartPlugin
{
	public partial class MainForm : Form
	{
		private OltCommunicationLib.OltCommunication olt;
		private NetworkGrid grid;
		private Network network;
		/// <summary>
		/// Index of the EPON port whose errored-frame count the toolbar label shows; starts at 0
		/// and the menu only sets 0 or 1.
		/// </summary>
		private int curErrFramesEponPort;
		/// <summary>
		/// Index of the EPON port whose idle power the toolbar label shows; it is handled the same
		/// way as the errored-frames index.
		/// </summary>
		private int curIdlePowerEponPort;

		#region Code-Flow/Logic
		/// <summary>
		/// Order matters: InitializeComponent must run before the grid is added to pnlGrid, and the
		/// first rescan fills the model before AutoSizeCells measures the cells.
		/// </summary>
		public MainForm(IConnectionData data)
		{
			olt = GetOlt(data);
			network = new Network();
			InitializeComponent();
			// The lambdas read the fields when they are called, so after ChangeConnectionData
			// assigns a new olt the grid's OltComm returns the new one without being rebuilt.
			grid = new NetworkGrid(() => network, () => olt);
			grid.Dock = DockStyle.Fill;
			pnlGrid.Controls.Add(grid);
			RescanNetwork(true);
			grid.AutoSizeCells();
		}

		/// <summary>
		/// If the new data has no connected OLT, olt becomes null and the rescan clears the
		/// network.
		/// </summary>
		public void ChangeConnectionData(IConnectionData data)
		{
			olt = GetOlt(data);
			RescanNetwork(true);
		}

		/// <summary>
		/// wipeDeadOnus is passed straight to Repopulate; a full rescan passes true to
		/// RefreshStats, while RefreshValues passes false.
		/// </summary>
		private void RescanNetwork(bool wipeDeadOnus)
		{
			if (olt == null)
			{
				network.Clear();
			}
			else
			{
				network.Repopulate(olt, wipeDeadOnus);
				network.RefreshStats(olt, true);
			}
			// The grid's row count is computed from the network, so RowsChanged must be called
			// after the model changes shape or the grid keeps its old row count.
			grid.Rows.RowsChanged();
			RefreshOltLabels();
		}

		/// <summary>
		/// Only values change here, not the row structure, so the grid is repainted without
		/// signalling a row change.
		/// </summary>
		private void RefreshValues()
		{
			network.RefreshStats(olt, false);
			grid.Refresh();
			RefreshOltLabels();
		}

		private void RefreshOltLabels()
		{
			RefreshErroredFramesLabel();
			RefreshIdlePowerLabel();
		}

		private void RefreshErroredFramesLabel()
		{
			// The label is blanked when the selected port does not exist, e.g. index 1 on an OLT
			// with a single port; the menu checks still follow the index.
			if (curErrFramesEponPort < network.Olt.EponPorts.Count)
			{
				tsLblErrFrames.Text = string.Format("OLT Errored Frames: {0}", network.Olt.EponPorts[curErrFramesEponPort].ErroredFrames);
			}
			else
			{
				tsLblErrFrames.Text = "";
			}
			mnuErrFramesPon0.Checked = curErrFramesEponPort == 0;
			mnuErrFramesPon1.Checked = curErrFramesEponPort == 1;
		}

		private void RefreshIdlePowerLabel()
		{
			if (curIdlePowerEponPort < network.Olt.EponPorts.Count)
			{
				tsLblIdlePower.Text = string.Format("OLT Idle Power: {0}", FormatDbm(network.Olt.EponPorts[curIdlePowerEponPort].IdlePowerDbm));
			}
			else
			{
				tsLblIdlePower.Text = "";
			}
			mnuIdlePowerPon0.Checked = curIdlePowerEponPort == 0;
			mnuIdlePowerPon1.Checked = curIdlePowerEponPort == 1;
		}
		#endregion

		#region Event-Handlers
		// Preferences Menu
		private void mnuErrFramesPon0_Click(object sender, EventArgs e)
		{
			curErrFramesEponPort = 0;
			RefreshErroredFramesLabel();
		}

		private void mnuErrFramesPon1_Click(object sender, EventArgs e)
		{
			curErrFramesEponPort = 1;
			RefreshErroredFramesLabel();
		}

		private void mnuIdlePowerPon0_Click(object sender, EventArgs e)
		{
			curIdlePowerEponPort = 0;
			RefreshIdlePowerLabel();
		}

		private void mnuIdlePowerPon1_Click(object sender, EventArgs e)
		{
			curIdlePowerEponPort = 1;
			RefreshIdlePowerLabel();
		}

		private void mnuSetLargeChange_Click(object sender, EventArgs e)
		{
			// The dialog allows 1 to 100 in steps of 1 and starts at the current value; a result
			// of -1 is treated as no change. Invalidate repaints the grid so PrepareView
			// recomputes the cell colours.
			var newLargeChange = NumericInputForm.Show(
				this,
				"Enter a \"large change\" delta value in dBm:",
				"Enter a \"Large Change\"",
				1, 100, 1,
				Global.LargeChangeDbm);
			if (newLargeChange != -1)
			{
				Global.LargeChangeDbm = newLargeChange;
				grid.Invalidate();
			}
		}

		private void mnuSetBadOnuDiff_Click(object sender, EventArgs e)
		{
			// The range is 0 to 100 in steps of 0.1, so -1 can never be a valid entry and serves
			// as the no-change result.
			var newBadOnuDiff = NumericInputForm.Show(
				this,
				"Enter how close an ONUs idle power must be to the OLT RX power in dBm:",
				"Enter a \"Bad ONU\" Difference",
				0, 100, 0.1M,
				Global.BadOnuDiffDbm);
			if (newBadOnuDiff != -1)
			{
				Global.BadOnuDiffDbm = newBadOnuDiff;
				grid.Invalidate();
			}
		}

		// Toolstrip Buttons
		private void tsBtnRescan_ButtonClick(object sender, EventArgs e)
		{
			// The plain button behaves like the "retain" menu item and keeps deregistered ONUs.
			RescanNetwork(false);
		}

		private void mnuRescanRetainDeregOnus_Click(object sender, EventArgs e)
		{
			RescanNetwork(false);
		}

		private void mnuRescanDeleteDeregOnus_Click(object sender, EventArgs e)
		{
			RescanNetwork(true);
		}

		private void tsBtnRefresh_Click(object sender, EventArgs e)
		{
			RefreshValues();
		}

		// Stats Submenu
		private void mnuShowColumns_DropDownOpening(object sender, EventArgs e)
		{
			// The submenu is rebuilt on every opening so its check marks match the current
			// collapsed state; each item keeps its column index in Tag, and a click toggles that
			// column.
			mnuShowColumns.DropDownItems.Clear();
			for (int i = 0; i < grid.Columns.Count; i++)
			{
				var item = new ToolStripMenuItem(grid.GetColumnName(i));
				item.Checked = !grid.IsColumnCollapsed(i);
				item.Tag = i;
				item.Click += (sender2, e2) =>
				{
					var idx = (int)((ToolStripMenuItem)sender2).Tag;
					grid.SetColumnCollapsed(idx, !grid.IsColumnCollapsed(idx));
				};
				mnuShowColumns.DropDownItems.Add(item);
			}
		}

		private void tsBtnResetStats_ButtonClick(object sender, EventArgs e)
		{
			network.ClearAllStats(olt);
		}

		/// <summary>
		/// Routes through the split button so both entry points share one handler.
		/// </summary>
		private void mnuClearStatsAll_Click(object sender, EventArgs e)
		{
			tsBtnResetStats.PerformButtonClick();
		}

		private void mnuClearStats_DropDownOpening(object sender, EventArgs e)
		{
			// Every item after the first (the designer's "All Stats") is removed before
			// rebuilding, so repeated openings don't stack duplicates.
			while (mnuClearStats.DropDownItems.Count > 1)
			{
				mnuClearStats.DropDownItems.RemoveAt(mnuClearStats.DropDownItems.Count - 1);
			}
			foreach (ClearableStats value in Enum.GetValues(typeof(ClearableStats)))
			{
				switch (value)
				{
					// None has nothing to clear and All already has its fixed item, so neither
					// gets a generated entry.
					case ClearableStats.None:
					case ClearableStats.All:
						break;
					default:
					{
						var item = new ToolStripMenuItem(value.ToString());
						item.Tag = value;
						item.Click += (sender2, e2) =>
						{
							var v = (ClearableStats)((ToolStripMenuItem)sender2).Tag;
							network.ClearStats(olt, v);
						};
						mnuClearStats.DropDownItems.Add(item);
						break;
					}
				}
			}
		}

		private void mnuAutoClearStats_DropDownOpening(object sender, System.EventArgs e)
		{
			// The whole submenu, including the designer's placeholder, is replaced; each item's
			// check shows Global.IsAutoClear, and a click flips it through SwapAutoClear, which
			// the next opening reflects.
			mnuAutoClearStats.DropDownItems.Clear();
			foreach (ClearableStats value in Enum.GetValues(typeof(ClearableStats)))
			{
				switch (value)
				{
					case ClearableStats.None:
					case ClearableStats.All:
						break;
					default:
						var item = new ToolStripMenuItem(value.ToString());
						item.Checked = Global.IsAutoClear(value);
						item.Tag = value;
						item.Click += (sender2, e2) =>
						{
							var v = (ClearableStats)((ToolStripMenuItem)sender2).Tag;
							Global.SwapAutoClear(v);
						};
						mnuAutoClearStats.DropDownItems.Add(item);
						break;
				}
			}
		}

		// Font
		private void mnuFontNormal_Click(object sender, System.EventArgs e)
		{
			// The three font items act like radio buttons; Big and Bigger add 2.5 and 5 points to
			// the default size, e.g. a default of 8.25 gives 10.75 and 13.25.
			mnuFontNormal.Checked = true;
			mnuFontBig.Checked = false;
			mnuFontBigger.Checked = false;
			SetFont(Control.DefaultFont);
		}

		private void mnuFontBig_Click(object sender, System.EventArgs e)
		{
			mnuFontNormal.Checked = false;
			mnuFontBig.Checked = true;
			mnuFontBigger.Checked = false;
			SetFont(new Font(Control.DefaultFont.FontFamily, Control.DefaultFont.Size + 2.5f));
		}

		private void mnuFontBigger_Click(object sender, System.EventArgs e)
		{
			mnuFontNormal.Checked = false;
			mnuFontBig.Checked = false;
			mnuFontBigger.Checked = true;
			SetFont(new Font(Control.DefaultFont.FontFamily, Control.DefaultFont.Size + 5.0f));
		}

		private void SetFont(Font font)
		{
			this.Font = font;
			// The toolstrip's font is set explicitly as well as the form's.
			this.tsMain.Font = font;
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Returns the OltComm of the first connection flagged Connected, or null when data is null
		/// or no connection is connected.
		/// </summary>
		private static OltCommunicationLib.OltCommunication GetOlt(IConnectionData data)
		{
			if (data == null)
			{
				return null;
			}
			var oltConn = data.OltConnections.FirstOrDefault(o => o.Connected);
			if (oltConn != null)
			{
				return oltConn.OltComm;
			}
			return null;
		}

		/// <summary>
		/// Null gives "N/A"; otherwise one decimal place, e.g. -18.46 gives "-18.5 dBm".
		/// </summary>
		private static string FormatDbm(decimal? dbm)
		{
			if (!dbm.HasValue)
			{
				return "N/A";
			}
			return string.Format("{0:F1} dBm", dbm);
		}
		#endregion

		#region NetworkGrid
		/// <summary>
		/// Row 0 returns the header cells; every other row shares one NetworkGridCell instance,
		/// whose model and view work from the cell's position.
		/// </summary>
		private class NetworkGrid : GridVirtual
		{
			private ValueGetter<Network> networkGetter;
			public Network Network { get { return networkGetter(); } }
			private ValueGetter<OltCommunicationLib.OltCommunication> oltCommGetter;
			public OltCommunicationLib.OltCommunication OltComm { get { return oltCommGetter(); } }

			/// <summary>
			/// The order of these headers fixes the column indices 0 to 10 used by the GetValue
			/// switches.
			/// </summary>
			private SourceGrid.Cells.ColumnHeader[] headerCells = new SourceGrid.Cells.ColumnHeader[]
				{
					new SourceGrid.Cells.ColumnHeader("ONU"),
					new SourceGrid.Cells.ColumnHeader("MAC Address"),
					new SourceGrid.Cells.ColumnHeader("Distance from OLT"),
					new SourceGrid.Cells.ColumnHeader("ONU Rx Initial"),
					new SourceGrid.Cells.ColumnHeader("ONU Rx Current"),
					new SourceGrid.Cells.ColumnHeader("OLT Rx Initial"),
					new SourceGrid.Cells.ColumnHeader("OLT Rx Current"),
					new SourceGrid.Cells.ColumnHeader("ONU 8B/10B"),
					new SourceGrid.Cells.ColumnHeader("OLT 8B/10B"),
					new SourceGrid.Cells.ColumnHeader("TX Frames"),
					new SourceGrid.Cells.ColumnHeader("RX Frames"),
				};
			private NetworkGridCell cell = new NetworkGridCell();

			public NetworkGrid(ValueGetter<Network> networkGetter, ValueGetter<OltCommunicationLib.OltCommunication> oltCommGetter)
			{
				this.networkGetter = networkGetter;
				this.oltCommGetter = oltCommGetter;
				FixedRows = 1;
				SelectionMode = GridSelectionMode.Row;
			}

			public bool IsColumnCollapsed(int idx)
			{
				return ((NetworkGridColumns)Columns).IsColumnCollapsed(idx);
			}

			public void SetColumnCollapsed(int idx, bool collapsed)
			{
				((NetworkGridColumns)Columns).SetColumnCollapsed(idx, collapsed);
			}

			public string GetColumnName(int idx)
			{
				// Reads the header cell's Value as its display text.
				return (string)headerCells[idx].Value;
			}

			public override SourceGrid.Cells.ICellVirtual GetCell(int row, int col)
			{
				if (row == 0)
				{
					return headerCells[col];
				}
				return cell;
			}

			protected override ColumnsBase CreateColumnsObject()
			{
				return new NetworkGridColumns(this);
			}

			protected override RowsBase CreateRowsObject()
			{
				return new NetworkGridRows(this);
			}

			#region NetworkGridColumns
			private class NetworkGridColumns : ColumnsBase
			{
				/// <summary>
				/// Fixed at 11; it has to match headerCells and the GetValue cases.
				/// </summary>
				public override int Count { get { return 11; } }
				/// <summary>
				/// Holds widths set by the grid; they stay stored while a column is collapsed, so
				/// expanding a column brings its width back.
				/// </summary>
				private Dictionary<int, int> columnWidths = new Dictionary<int, int>();
				private HashSet<int> collapsedColumns = new HashSet<int>();

				public NetworkGridColumns(NetworkGrid grid)
					: base(grid)
				{
				}

				public bool IsColumnCollapsed(int idx)
				{
					return collapsedColumns.Contains(idx);
				}

				public void SetColumnCollapsed(int idx, bool collapsed)
				{
					if (collapsed)
					{
						collapsedColumns.Add(idx);
					}
					else
					{
						collapsedColumns.Remove(idx);
					}
					PerformLayout();
				}

				public override SourceGrid.AutoSizeMode GetAutoSizeMode(int column)
				{
					return SourceGrid.AutoSizeMode.EnableAutoSize | SourceGrid.AutoSizeMode.EnableStretch;
				}

				/// <summary>
				/// A collapsed column reports width 0, which hides it; otherwise it uses the stored
				/// width, or 50 if none was set.
				/// </summary>
				public override int GetWidth(int column)
				{
					if (collapsedColumns.Contains(column))
					{
						return 0;
					}
					if (columnWidths.ContainsKey(column))
					{
						return columnWidths[column];
					}
					return 50;
				}

				public override void SetWidth(int column, int width)
				{
					columnWidths[column] = width;
					PerformLayout();
				}
			}
			#endregion

			#region NetworkGridRows
			private class NetworkGridRows : RowsSimpleBase
			{
				public override int Count
				{
					get
					{
						var grid = (NetworkGrid)Grid;
						// One header row plus, for each ONU, one row for itself and one per link;
						// e.g. one ONU with 2 links and another with none gives 1 + 3 + 1 = 5.
						return 1 + grid.Network.Olt.EponPorts.Sum(e => e.Onus.Sum(o => 1 + o.Links.Count));
					}
				}

				public NetworkGridRows(NetworkGrid grid) : base(grid) { }

				public override SourceGrid.AutoSizeMode GetAutoSizeMode(int column)
				{
					return SourceGrid.AutoSizeMode.EnableAutoSize | SourceGrid.AutoSizeMode.EnableStretch;
				}
			}
			#endregion

			#region NetworkGridCell
			private class NetworkGridCell : SourceGrid.Cells.Virtual.CellVirtual
			{
				public NetworkGridCell()
					: base()
				{
					Model.AddModel(new NetworkGridCellModel());
					View = new NetworkGridCellView();
					AddController(new NetworkGridCellController());
				}

				/// <summary>
				/// Walks the ONUs in order, counting each ONU and then its links, starting at 1 to
				/// skip the header: with ONU A (links L1, L2) and ONU B, row 1 is A, rows 2 and 3
				/// are L1 and L2, and row 4 is B. Returns null when the row is past the end. The
				/// walk runs for every cell each time it is drawn or read.
				/// </summary>
				private object GetNetworkEntry(CellContext cellContext)
				{
					var grid = (NetworkGrid)cellContext.Grid;
					var rowIndex = cellContext.Position.Row;
					OnuEntry onu = null;
					LinkEntry link = null;
					int cur = 1;
					foreach (var o in grid.Network.Olt.GetAllOnus())
					{
						if (cur == rowIndex)
						{
							onu = o;
							break;
						}
						cur++;
						foreach (var l in o.Links)
						{
							if (cur == rowIndex)
							{
								link = l;
								break;
							}
							cur++;
						}
						if (link != null)
						{
							break;
						}
					}
					object cellEntry = onu;
					if (onu == null)
					{
						cellEntry = link;
					}
					return cellEntry;
				}

				#region NetworkGridCellController
				private class NetworkGridCellController : ControllerBase
				{
					public NetworkGridCellController()
						: base()
					{

					}

					/// <summary>
					/// Only a right-click on an ONU row does anything: it selects just that row and
					/// opens a menu of laser-off actions, each carrying the ONU in its Tag and
					/// using the OLT read at click time.
					/// </summary>
					public override void OnMouseUp(CellContext sender, MouseEventArgs e)
					{
						base.OnMouseUp(sender, e);
						if (e.Button == MouseButtons.Right)
						{
							var cellEntry = ((NetworkGridCell)sender.Cell).GetNetworkEntry(sender);
							var onu = cellEntry as OnuEntry;
							var olt = ((NetworkGrid)sender.Grid).OltComm;
							if (onu != null)
							{
								sender.Grid.Selection.ResetSelection(false);
								sender.Grid.Selection.SelectRow(sender.Position.Row, true);
								var context = new ContextMenuStrip();
								var laserOff30 = new ToolStripMenuItem("Turn Laser Off (30 Seconds)");
								laserOff30.Tag = onu;
								laserOff30.Click += (sender2, e2) => ((OnuEntry)((ToolStripMenuItem)sender2).Tag).SendLaserOff(olt, new TimeSpan(0, 0, 30));
								context.Items.Add(laserOff30);
								var laserOffForever = new ToolStripMenuItem("Turn Laser Off (Forever)");
								laserOffForever.Tag = onu;
								laserOffForever.Click += (sender2, e2) => ((OnuEntry)((ToolStripMenuItem)sender2).Tag).SendLaserOff(olt, null);
								context.Items.Add(laserOffForever);
								var laserOffCustom = new ToolStripMenuItem("Turn Laser Off...");
								laserOffCustom.Tag = onu;
								laserOffCustom.Click += (sender2, e2) =>
								{
									// Asks for 0 to 65535 seconds; -1 means the user cancelled,
									// and any other value fits the ushort cast and becomes a
									// TimeSpan of that many seconds.
									var input =
										NumericInputForm.Show(
											"How long do you want to turn the laser off for?",
											"Choose Laser Shutdown Time", 0, ushort.MaxValue, 1);
									if (input == -1)
									{
										return;
									}
									var time = (ushort)input;
									((OnuEntry)((ToolStripMenuItem)sender2).Tag).SendLaserOff(olt, new TimeSpan(0, 0, time));
								};
								context.Items.Add(laserOffCustom);
								context.Show(Cursor.Position);
							}
						}
					}
				}
				#endregion

				#region NetworkGridCellView
				private class NetworkGridCellView : SourceGrid.Cells.Views.Cell
				{
					public NetworkGridCellView()
						: base()
					{
					}

					/// <summary>
					/// Link rows check the bad-link test first, so pink outranks yellow; ONU rows
					/// are only yellow or white. A row with no entry throws.
					/// </summary>
					protected override void PrepareView(CellContext cellContext)
					{
						base.PrepareView(cellContext);
						var grid = (NetworkGrid)cellContext.Grid;
						var cellEntry = ((NetworkGridCell)cellContext.Cell).GetNetworkEntry(cellContext);
						var onu = cellEntry as OnuEntry;
						var link = cellEntry as LinkEntry;
						if (onu != null)
						{
							if (onu.RxPowerHasChangedALot)
							{
								BackColor = Color.Yellow;
							}
							else
							{
								BackColor = Color.White;
							}
						}
						else if (link != null)
						{
							if (grid.Network.IsLinkABadGuy(link))
							{
								BackColor = Color.FromArgb(255, 180, 180);
							}
							else if (link.RxPowerHasChangedALot)
							{
								BackColor = Color.Yellow;
							}
							else
							{
								BackColor = Color.White;
							}
						}
						else
						{
							throw new NotSupportedException();
						}
					}
				}
				#endregion

				#region NetworkGridCellModel
				private class NetworkGridCellModel : SourceGrid.Cells.Models.IValueModel
				{
					public NetworkGridCellModel()
					{
					}

					/// <summary>
					/// ONU rows fill columns 0 to 4 and 7, link rows fill columns 1, 5, 6 and 8 to
					/// 10, and the rest are empty strings, so ONU and OLT data sit in separate
					/// columns.
					/// </summary>
					public object GetValue(CellContext cellContext)
					{
						var grid = (NetworkGrid)cellContext.Grid;
						var cellEntry = ((NetworkGridCell)cellContext.Cell).GetNetworkEntry(cellContext);
						var onu = cellEntry as OnuEntry;
						var link = cellEntry as LinkEntry;
						if (onu != null)
						{
							switch (cellContext.Position.Column)
							{
								case 0:
									return onu.GetDisplayIndex().ToString();
								case 1:
									return onu.Mac.ToString();
								case 2:
									return String.Format("{0:F2} km", onu.DistanceFromOlt);
								case 3:
									return FormatDbm(onu.RxPowerInitialDbm);
								case 4:
									return FormatDbm(onu.RxPowerCurrentDbm);
								case 5:
									return "";
								case 6:
									return "";
								case 7:
									return onu.LineCodeErrors.ToString();
								case 8:
									return "";
								case 9:
									return "";
								case 10:
									return "";
								default:
									throw new NotSupportedException();
							}
						}
						else if (link != null)
						{
							switch (cellContext.Position.Column)
							{
								case 0:
									return "";
								case 1:
									return link.Mac.ToString();
								case 2:
									return "";
								case 3:
									return "";
								case 4:
									return "";
								case 5:
									return FormatDbm(link.OltRxPowerInitialDbm);
								case 6:
									return FormatDbm(link.OltRxPowerCurrentDbm);
								case 7:
									return "";
								case 8:
									return link.OltLineCodeErrors.ToString();
								case 9:
									return link.TxFrames.ToString();
								case 10:
									return link.RxFrames.ToString();
								default:
									throw new NotSupportedException();
							}
						}
						else
						{
							throw new NotSupportedException();
						}
					}

					/// <summary>
					/// Cells can't be edited; any attempt to store a value throws.
					/// </summary>
					public void SetValue(CellContext cellContext, object value)
					{
						throw new NotSupportedException();
					}
				}
				#endregion
			}
			#endregion
		}
		#endregion
	}
}
