// Stand-in for the outside SourceGrid 4 library (not served by NuGet). Written from the
// project's callers: the grid that stores one cell per position (cells may span rows and
// columns), with stored column widths and row heights, and sorting on header clicks.
using System;
using System.Collections.Generic;
using SourceGrid.Cells;

namespace SourceGrid
{
	public class Grid : GridVirtual
	{
		private const int DefaultColumnWidth = 50;
		private int sortColumn = -1;
		private bool sortAscending;

		public Grid()
		{
		}

		/// <summary>How far (rows and columns) back a spanning cell is looked for from an empty position.</summary>
		public static int MaxSpan { get; set; } = 32;

		protected override ColumnsBase CreateColumnsObject()
		{
			return new GridColumns(this);
		}

		protected override RowsBase CreateRowsObject()
		{
			return new GridRows(this);
		}

		public new GridColumns Columns
		{
			get { return (GridColumns)base.Columns; }
		}

		public new GridRows Rows
		{
			get { return (GridRows)base.Rows; }
		}

		public int ColumnsCount
		{
			get { return Columns.Count; }
			set { Redim(RowsCount, value); }
		}

		public int RowsCount
		{
			get { return Rows.Count; }
			set { Redim(value, ColumnsCount); }
		}

		/// <summary>Whether the stretchable columns are widened to fill the width (also on resize).</summary>
		public bool AutoStretchColumnsToFitWidth { get; set; }

		/// <summary>Sets the number of rows and columns; cells outside the new size are dropped.</summary>
		public void Redim(int rowsCount, int columnsCount)
		{
			rowsCount = Math.Max(0, rowsCount);
			columnsCount = Math.Max(0, columnsCount);
			List<ColumnInfo> cols = Columns.List;
			List<RowInfo> rowList = Rows.List;
			while (rowList.Count > rowsCount)
			{
				foreach (ICell cell in rowList[rowList.Count - 1].Cells)
					Unbind(cell);
				rowList.RemoveAt(rowList.Count - 1);
			}
			while (rowList.Count < rowsCount)
				rowList.Add(new RowInfo(DefaultRowHeight) { Index = rowList.Count });
			while (cols.Count > columnsCount)
				cols.RemoveAt(cols.Count - 1);
			while (cols.Count < columnsCount)
				cols.Add(new ColumnInfo(DefaultColumnWidth) { Index = cols.Count });
			foreach (RowInfo row in rowList)
			{
				while (row.Cells.Count > columnsCount)
				{
					Unbind(row.Cells[row.Cells.Count - 1]);
					row.Cells.RemoveAt(row.Cells.Count - 1);
				}
				while (row.Cells.Count < columnsCount)
					row.Cells.Add(null);
			}
			OnCellsAreaChanged();
		}

		/// <summary>The cell placed at the position (null for an empty or spanned-over position).</summary>
		public ICell this[int row, int col]
		{
			get { return Rows.List[row].Cells[col]; }
			set { SetCell(row, col, value); }
		}

		/// <summary>Places a cell (a Cell) at the position, replacing the one there; null empties it.</summary>
		public void SetCell(int row, int col, ICell cell)
		{
			RowInfo rowInfo = Rows.List[row];
			Unbind(rowInfo.Cells[col]);
			rowInfo.Cells[col] = null;
			if (cell != null)
			{
				var placed = cell as Cell;
				if (placed == null)
					throw new ArgumentException("Only SourceGrid.Cells.Cell objects can be placed in a Grid.", "cell");
				if (placed.Grid != null && placed.Row != null && placed.Column != null)
					placed.Grid.SetCell(placed.Row.Index, placed.Column.Index, null);
				placed.Bind(this, rowInfo, Columns.List[col]);
				rowInfo.Cells[col] = placed;
			}
			Invalidate();
		}

		private static void Unbind(ICell cell)
		{
			var placed = cell as Cell;
			if (placed != null)
				placed.Bind(null, null, null);
		}

		/// <summary>The cell at the position, or the cell whose span covers it.</summary>
		public override ICellVirtual GetCell(int row, int col)
		{
			if (row < 0 || col < 0 || row >= RowsCount || col >= ColumnsCount)
				return null;
			ICell cell = Rows.List[row].Cells[col];
			if (cell != null)
				return cell;
			var position = new Position(row, col);
			for (int r = row; r >= Math.Max(0, row - MaxSpan); r--)
				for (int c = col; c >= Math.Max(0, col - MaxSpan); c--)
				{
					ICell other = Rows.List[r].Cells[c];
					if (other != null && other.Range.Contains(position))
						return other;
				}
			return null;
		}

		internal override void OnAutoSized()
		{
			if (AutoStretchColumnsToFitWidth)
				Columns.StretchToFit();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (AutoStretchColumnsToFitWidth && ColumnsCount > 0)
			{
				Columns.AutoSize();
				Columns.StretchToFit();
			}
		}

		/// <summary>
		/// Sorts the rows below the fixed rows by the values in the column, ascending, or descending
		/// when the same column is sorted again. Rows holding spanning cells are not sorted.
		/// </summary>
		internal void SortByColumn(int column)
		{
			List<RowInfo> rowList = Rows.List;
			int first = Math.Min(FixedRows, rowList.Count);
			for (int r = first; r < rowList.Count; r++)
				foreach (ICell cell in rowList[r].Cells)
					if (cell != null && (cell.RowSpan > 1 || cell.ColumnSpan > 1))
						return;

			sortAscending = column == sortColumn ? !sortAscending : true;
			sortColumn = column;
			var keyed = new List<KeyValuePair<object, RowInfo>>();
			for (int r = first; r < rowList.Count; r++)
			{
				ICell cell = rowList[r].Cells[column];
				object key = cell == null || cell.Model.ValueModel == null ? null
					: cell.Model.ValueModel.GetValue(new CellContext(this, new Position(r, column), cell));
				keyed.Add(new KeyValuePair<object, RowInfo>(key, rowList[r]));
			}
			var order = new List<int>();
			for (int i = 0; i < keyed.Count; i++)
				order.Add(i);
			order.Sort((a, b) =>
			{
				int result = CompareValues(keyed[a].Key, keyed[b].Key);
				if (!sortAscending)
					result = -result;
				return result != 0 ? result : a.CompareTo(b);
			});
			for (int i = 0; i < order.Count; i++)
				rowList[first + i] = keyed[order[i]].Value;
			for (int r = 0; r < rowList.Count; r++)
				rowList[r].Index = r;
			Selection.ResetSelection(false);
			OnCellsAreaChanged();
		}

		private static int CompareValues(object a, object b)
		{
			if (a == null || b == null)
				return a == null ? (b == null ? 0 : -1) : 1;
			if (a.GetType() == b.GetType() && a is IComparable)
				return ((IComparable)a).CompareTo(b);
			return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
		}
	}
}
