/*
 * Shows a device template's table entries as read-only grid rows of byte address, field name and
 * value. The constructor builds a grid holding only a fixed header row. RevertWidgets then
 * marshals onto the control's thread and rebuilds every data row from the template's TableEntries.
 * UserViewStarted starts that path through RevertIfDirty whenever a template is set. CanApply
 * reports false while CanRevert reports true.
 */
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;
using SourceGrid.Cells.Controllers;
using System.Collections.Generic;
namespace PcHostGui.Panels.OLT_Panels
{
	public class OltOpticalMonitoringLaserInfoPanel : TemplatedControl
	{
		SourceGrid.Grid grid;
		private OltOpticalMonitoringLaserInfoTemplate template;

		private System.ComponentModel.IContainer components;

		public OltOpticalMonitoringLaserInfoPanel(OltOpticalMonitoringLaserInfoTemplate template)
		{
			this.template = template;

			this.grid = new SourceGrid.Grid();
			this.grid.SelectionMode = SourceGrid.GridSelectionMode.Row;
			this.grid.FixedRows = 1;
			this.grid.Redim(1, 3);
			this.grid.SetCell(0, 0, new SourceGrid.Cells.ColumnHeader("Data Address"));
			this.grid.SetCell(0, 1, new SourceGrid.Cells.ColumnHeader("Name of Field"));
			this.grid.SetCell(0, 2, new SourceGrid.Cells.ColumnHeader("Value"));
			this.grid.Dock = DockStyle.Fill;

			this.Controls.Add(this.grid);
		}

		public override void FinishConstruction()
		{
			this.InitializeComponent();
		}

		public override bool CanApply
		{
			get
			{
				return (false);
			}
		}

		public override bool CanRevert
		{
			get
			{
				return (true);
			}
		}

		public override PcHostGui.Templates.DeviceTemplate Template
		{
			get
			{
				return (this.template);
			}
			set
			{
				// The as cast stores null for a template of any other type, which makes
				// RevertWidgets and UserViewStarted skip the rebuild.
				this.template = value as OltOpticalMonitoringLaserInfoTemplate;
			}
		}
		#region Gui Synchronization

		public override void RevertWidgets()
		{
			if (this.template == null)
				return;

			// Invoke runs the rebuild synchronously on the thread that owns the control, so grid
			// cells are only changed there.
			this.Invoke(new MethodInvoker(this.RevertWidgetsGui));
		}
		private void RevertWidgetsGui()
		{
			List<OltOpticalMonitoringLaserInfoTemplate.Entry> physicalLayerEntries = this.template.TableEntries;

			// A single non-balloon controller is shared by the address and name cells of every row
			// to show the field description as a tooltip.
			SourceGrid.Cells.Controllers.ToolTipText tipController = new SourceGrid.Cells.Controllers.ToolTipText();
			tipController.IsBalloon = false;

			// Count plus one keeps header row 0 and cuts rows left from a longer earlier list, so
			// entry r goes to row r+1.
			this.grid.Redim(physicalLayerEntries.Count + 1, 3);
			for (int r = 0; r < physicalLayerEntries.Count; ++r)
			{

				OltOpticalMonitoringLaserInfoTemplate.Entry entry = physicalLayerEntries[r];
				string dataAddress;
				// For ByteStart 10 and ByteLength 4 the address reads "10-13", while length 1 or 0
				// shows just "10".
				if (entry.ByteLength > 1)
				{
					dataAddress = string.Format("{0}-{1}",
							 entry.ByteStart, entry.ByteStart + entry.ByteLength - 1);
				}
				else
				{
					dataAddress = entry.ByteStart.ToString();
				}

				SourceGrid.Cells.Cell cell;

				cell = new SourceGrid.Cells.Cell(dataAddress);
				cell.ToolTipText = entry.FieldDescription;
				this.grid.SetCell(r + 1, 0, cell);
				this.grid[r + 1, 0].AddController(tipController);

				cell = new SourceGrid.Cells.Cell(physicalLayerEntries[r].FieldName);
				cell.ToolTipText = entry.FieldDescription;
				this.grid.SetCell(r + 1, 1, cell);
				this.grid[r + 1, 1].AddController(tipController);

				this.grid.SetCell(r + 1, 2, new SourceGrid.Cells.Cell(physicalLayerEntries[r].Value));
			}

			// Sizing runs after all rows are filled so the columns fit the new text.
			this.grid.AutoSizeCells();
		}  
		#endregion


		public override void UserViewStarted()
		{
			base.UserViewStarted();
			if(this.template != null)
			{
				this.RevertIfDirty();
			}
		}

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();

			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "OltOpticalMonitoringLaserInfoPanel";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.Size = new System.Drawing.Size(496, 352);

			this.ResumeLayout(false);

		}
		#endregion
	}
}
