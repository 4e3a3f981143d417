/*
 * Displays and edits one broadcast-queue value per UNI port, held in the template's QueuePerPort
 * list, through a two-column virtual grid. The panel creates its grid only in FinishConstruction.
 * The grid reads its row count and cell values straight from the panel's current template, so
 * edits in the queue column write directly into that list. Reverting asks the grid to re-read its
 * rows on the UI thread, and applying runs the base apply and then DoRevert.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages;
using SourceGrid;
using System.Drawing;
using SharedControls;
using PcHostGui.Templates.ONU_Templates;
using SourceGrid.Selection;
using SourceGrid.Cells;
using PcHostGui.Templates;
using SourceGrid.Cells.Virtual;
using System.Collections;
using SourceGrid.Cells.Models;
using SharedControls.SourceGridHelpers;

namespace PcHostGui.Panels.ONU_Panels
{
	public class OnuBroadcastQueuePanel : TemplatedControl
	{
		OnuBroadcastQueueTemplate template;
		private IContainer components;
		private Panel pnlMain;
		PortGrid grid;

		/// <summary>
		/// Only stores the template; grid and pnlMain stay null until FinishConstruction runs.
		/// </summary>
		public OnuBroadcastQueuePanel(OnuBroadcastQueueTemplate template)
		{
			this.template = template;
		}

		public override void FinishConstruction()
		{
			InitializeComponent();
			// The grid is given the panel, not the template, so it reads panel.template on every
			// access and picks up a template assigned later without being rebuilt.
			grid = new PortGrid(this);
			grid.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlMain.Controls.Add(grid);
		}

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
			get
			{
				return template;
			}
			set
			{
				// The as cast turns a template of any other type into null, which makes
				// RevertWidgets return early and leaves the grid with only its header row.
				template = value as OnuBroadcastQueueTemplate;
			}
		}

		public override void RevertWidgets()
		{
			if (template == null) return;
			// Invoke runs the refresh on the thread that owns the control's handle and waits for
			// it to finish.
			this.Invoke(new MethodInvoker(RevertWidgetsGui));
		}

		void RevertWidgetsGui()
		{
			// Signalling a rows change makes the virtual grid re-read the row count and values
			// from the template.
			this.grid.Rows.RowsChanged();
		}

		public override void UserViewStarted()
		{
			base.UserViewStarted();
			RevertIfDirty();
		}

		public override void DoApply()
		{
			base.DoApply();
			DoRevert();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			this.pnlMain = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlMain.Location = new System.Drawing.Point(7, 7);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(482, 366);
			this.pnlMain.TabIndex = 0;
			// 
			// OnuBroadcastQueuePanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pnlMain);
			this.Name = "OnuBroadcastQueuePanel";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.Size = new System.Drawing.Size(496, 380);
			this.ResumeLayout(false);

		}
		#endregion

		class PortGrid : GridVirtual
		{
			public OnuBroadcastQueuePanel Panel { get; private set; }
			public OnuBroadcastQueueTemplate Template { get { return Panel.template; } }

			SourceGrid.Cells.ColumnHeader portHdr = new SourceGrid.Cells.ColumnHeader("UNI Port");
			SourceGrid.Cells.ColumnHeader queueHdr = new SourceGrid.Cells.ColumnHeader("Broadcast Queue (255 to Disable)");
			PortNameCell portCell = new PortNameCell();
			QueueCell queueCell = new QueueCell();

			public PortGrid(OnuBroadcastQueuePanel panel)
			{
				this.Panel = panel;
				SelectionMode = GridSelectionMode.Column;
			}

			protected override ColumnsBase CreateColumnsObject()
			{
				return new FillScreenColumns(this, 2, new double[] { 0.35 });
			}
			protected override RowsBase CreateRowsObject()
			{
				return new PortGridRows(this);
			}
			/// <summary>
			/// Row 0 is the header row. Every data row reuses the same two cell instances, which
			/// work out their values from the cell position they are asked about.
			/// </summary>
			public override ICellVirtual GetCell(int row, int col)
			{

				if (row == 0)
				{
					if (col == 0)
					{
						return portHdr;
					}
					return queueHdr;
				}

				if (col == 0)
				{
					return portCell;
				}
				return queueCell;
			}
			class PortGridRows : RowsSimpleBase
			{
				public OnuBroadcastQueueTemplate Template
				{
					get
					{
						return ((PortGrid)Grid).Template;
					}
				}
				public PortGridRows(PortGrid grid)
					: base(grid)
				{
				}
				public override int Count
				{
					get
					{
						// One header row plus one row per list entry, so a list of 4 ports gives 5
						// rows.
						if (Template != null) return Template.QueuePerPort.Count + 1;
						return 1;
					}
				}
				public override SourceGrid.AutoSizeMode GetAutoSizeMode(int row)
				{
					return SourceGrid.AutoSizeMode.EnableAutoSize | SourceGrid.AutoSizeMode.EnableStretch;
				}
			}
			class PortNameCell : CellVirtual
			{
				public PortNameCell()
				{
					Model.AddModel(new PortNameCellModel());
				}
				private class PortNameCellModel : IValueModel
				{
					public object GetValue(CellContext cellContext)
					{
						var position = cellContext.Position;
						// Data row r shows UNI port r - 1, so row 1 is port 0.
						return new PortLabel(PortType.UNI, (ushort)(position.Row - 1)).ToOnuString();
					}
					public void SetValue(CellContext cellContext, object value)
					{
						// Port names are display-only, so writing one is rejected.
						throw new NotSupportedException();
					}
				}
			}
			class QueueCell : CellVirtual
			{
				public QueueCell()
					: base(typeof(byte))
				{
					Editor = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(byte));
					Model.AddModel(new QueueCellModel());
				}
				class QueueCellModel : IValueModel
				{
					public object GetValue(CellContext cellContext)
					{
						OnuBroadcastQueueTemplate template = ((PortGrid)cellContext.Grid).Template;
						// Row r reads list index r - 1. Because Count ties the number of rows to
						// the list length, the index stays in range whenever the template is set.
						return template.QueuePerPort[cellContext.Position.Row - 1];
					}
					public void SetValue(CellContext cellContext, object value)
					{
						OnuBroadcastQueueTemplate template = ((PortGrid)cellContext.Grid).Template;
						// The cast expects the editor to have produced a boxed byte value.
						template.QueuePerPort[cellContext.Position.Row - 1] = (byte)value;
					}
				}
			}
		}
	}
}
