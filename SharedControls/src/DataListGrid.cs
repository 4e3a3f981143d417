using System;
using System.Collections.Generic;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Virtual;
using SourceGrid.Selection;

namespace SharedControls
{
	/// <summary>
	/// Information about the data grid's columns.
	/// </summary>
	public class DataListGridColumn
	{
		/// <summary>
		/// Gets or sets the name of the column.
		/// </summary>
		/// <value>The name of the column.</value>
		public string Name
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the width of the column.
		/// </summary>
		/// <value>The width of the column.</value>
		public int Width
		{
			get;
			set;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataListGridColumn"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="width">The width.</param>
		public DataListGridColumn(string name, int width)
		{
			Name = name;
			Width = width;
		}
	}

	/// <summary>
	/// Information about the data grid.
	/// </summary>
	public class DataListGridInfo
	{
		/// <summary>
		/// Gets the title of the grid.
		/// </summary>
		/// <value>The grid title.</value>
		public string GridTitle
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the columns of the grid.
		/// </summary>
		/// <value>The columns.</value>
		public List<DataListGridColumn> Columns
		{
			get;
			private set;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DataListGridInfo"/> class.
		/// </summary>
		/// <param name="gridTitle">The grid title.</param>
		/// <param name="columns">The columns.</param>
		public DataListGridInfo(string gridTitle, params DataListGridColumn[] columns)
		{
			GridTitle = gridTitle;

			Columns = new List<DataListGridColumn>();
			// The params array is copied into a new list, so later changes to the caller's array
			// do not affect Columns.
			Columns.AddRange(columns);
		}
	}

	/// <summary>
	/// A data grid for displaying lists of data.
	/// </summary>
	/// <typeparam name="T">The type of the data displayed.</typeparam>
	public class DataListGrid<T> : GridVirtual where T : IDataListGridItem
	{
		#region Properties
		/// <summary>
		/// Gets or sets the grid information.
		/// </summary>
		/// <value>The grid information.</value>
		public DataListGridInfo Info
		{
			get
			{
				return info;
			}
			set
			{
				info = value;
				// The grid is told the column count and widths changed, because it reads them from
				// Info on demand.
				Columns.ColumnsChanged();
			}
		}

		/// <summary>
		/// Gets or sets the list of data.
		/// </summary>
		/// <value>The list.</value>
		public IList<T> List
		{
			get
			{
				return lst;
			}
			set
			{
				lst = value;
				// The grid is told the row count changed, because it reads rows from List on
				// demand. Changes made inside the same list instance are not reported this way.
				Rows.RowsChanged();
			}
		}
		#endregion

		#region Member Variables
		private DataListGridInfo info;
		private IList<T> lst;
		private DataListHeaderCell headerCell;
		private DataListValueCell valueCell;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="DataListGrid{T}"/> class.
		/// </summary>
		public DataListGrid()
		{
			this.FixedRows = 1;
			this.SelectionMode = GridSelectionMode.Row;

			headerCell = new DataListHeaderCell(this);
			valueCell = new DataListValueCell(this);
		}
		#endregion
		
		#region Overrides
		/// <summary>
		/// Creates the columns collection object.
		/// </summary>
		/// <returns>The columns object.</returns>
		protected override ColumnsBase CreateColumnsObject()
		{
			return new DataListColumns(this);
		}

		/// <summary>
		/// Creates the rows collection object.
		/// </summary>
		/// <returns>The rows object.</returns>
		protected override RowsBase CreateRowsObject()
		{
			return new DataListRows(this);
		}

		/// <summary>
		/// Gets the cell at the specified location.
		/// </summary>
		/// <param name="row">The row to retrieve.</param>
		/// <param name="col">The column to retrieve.</param>
		/// <returns>The cell at the requested location.</returns>
		public override SourceGrid.Cells.ICellVirtual GetCell(int row, int col)
		{
			// The same two cell instances serve every position; the value models read the row and
			// column from the CellContext each time they are asked.
			if (row == 0)
				return headerCell;
			return valueCell;
		}
		#endregion

		#region Support Classes
		private class DataListHeaderCell : SourceGrid.Cells.Virtual.ColumnHeader
		{
			public DataListGrid<T> Grid
			{
				get;
				private set;
			}

			public DataListHeaderCell(DataListGrid<T> grid)
			{
				Grid = grid;
				this.Model.AddModel(new DataListHeaderCellModel());
				// Sorting is turned off because the header has no way to reorder the underlying
				// list.
				this.AutomaticSortEnabled = false;
			}
			
			private class DataListHeaderCellModel : IValueModel
			{
				#region IValueModel Members
				public object GetValue(CellContext cellContext)
				{
					var grid = cellContext.Grid as DataListGrid<T>;
					return grid.Info.Columns[cellContext.Position.Column].Name;
				}

				public void SetValue(CellContext cellContext, object p_Value)
				{
					// Cells are display-only; any attempt to edit one throws.
					throw new NotSupportedException();
				}
				#endregion
			}
		}

		private class DataListValueCell : CellVirtual
		{
			public DataListGrid<T> Grid
			{
				get;
				private set;
			}

			public DataListValueCell(DataListGrid<T> grid)
			{
				Grid = grid;
				this.Model.AddModel(new DataListValueCellModel());
			}
			
			private class DataListValueCellModel : IValueModel
			{
				#region IValueModel Members
				public object GetValue(CellContext cellContext)
				{
					var grid = cellContext.Grid as DataListGrid<T>;
					var pos = cellContext.Position;

					// Grid row 0 is the header (FixedRows = 1), so grid row r shows list item r -
					// 1. For example, grid row 3 shows List[2].
					return grid.List[pos.Row - 1].GetItemText(grid.info.GridTitle, pos.Column);
				}

				public void SetValue(CellContext cellContext, object p_Value)
				{
					throw new NotSupportedException();
				}	
				#endregion
			}
		}

		private class DataListColumns : ColumnsBase
		{
			public DataListColumns(DataListGrid<T> grid)
				: base(grid)
			{
			}

			public override int Count
			{
				get
				{
					var grid = Grid as DataListGrid<T>;

					// Both Info and List are required; if either is null the grid reports no
					// columns and no rows, so neither model is queried.
					if (grid.Info == null || grid.List == null)
						return 0;
					return grid.Info.Columns.Count;
				}
			}

			public override AutoSizeMode GetAutoSizeMode(int column)
			{
				return AutoSizeMode.EnableAutoSize | AutoSizeMode.EnableStretch;
			}

			public override int GetWidth(int column)
			{
				var grid = Grid as DataListGrid<T>;

				return grid.Info.Columns[column].Width;
			}

			public override void SetWidth(int column, int width)
			{
				var grid = Grid as DataListGrid<T>;

				// Widths are stored back into the shared DataListGridColumn objects, so a resize
				// changes the Info instance the caller passed in.
				grid.Info.Columns[column].Width = width;
				grid.Invalidate();
			}
		}

		private class DataListRows : RowsSimpleBase
		{
			public DataListRows(DataListGrid<T> grid)
				: base(grid)
			{
			}

			public override int Count
			{
				get
				{
					var grid = Grid as DataListGrid<T>;

					if (grid.Info == null || grid.List == null)
						return 0;
					// The extra 1 is the header row, so an empty list still shows the column
					// titles.
					return 1 + grid.List.Count;
				}
			}

			public override AutoSizeMode GetAutoSizeMode(int row)
			{
				return AutoSizeMode.EnableAutoSize | AutoSizeMode.EnableStretch;
			}
		}
		#endregion
	}
}
