// Stand-in for the outside SourceGrid 4 library (not served by NuGet). Written from the
// project's callers: the column and row collections a grid asks for counts and sizes (virtual
// ones the callers implement, and the stored ones of the real-cell Grid).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid
{
	/// <summary>The columns of a grid: how many, and how wide each is.</summary>
	public abstract class ColumnsBase
	{
		protected ColumnsBase(GridVirtual grid)
		{
			Grid = grid;
		}

		public GridVirtual Grid { get; private set; }

		public abstract int Count { get; }

		public abstract int GetWidth(int column);

		public abstract void SetWidth(int column, int width);

		public virtual AutoSizeMode GetAutoSizeMode(int column)
		{
			return AutoSizeMode.Default;
		}

		/// <summary>Makes the grid take up the new widths (scroll range and drawing).</summary>
		public void PerformLayout()
		{
			Grid.OnCellsAreaChanged();
		}

		/// <summary>Tells the grid that the column count or widths changed.</summary>
		public void ColumnsChanged()
		{
			Grid.OnCellsAreaChanged();
		}

		/// <summary>
		/// Shares the free width of the grid out among the columns marked EnableStretch; does
		/// nothing when the columns already fill it.
		/// </summary>
		public void StretchToFit()
		{
			int count = Count;
			var stretchable = new List<int>();
			int total = 0;
			for (int c = 0; c < count; c++)
			{
				total += Math.Max(0, GetWidth(c));
				if ((GetAutoSizeMode(c) & AutoSizeMode.EnableStretch) != 0)
					stretchable.Add(c);
			}
			int free = Grid.ViewWidth - total;
			if (free <= 0 || stretchable.Count == 0)
				return;
			for (int i = 0; i < stretchable.Count; i++)
			{
				int share = free / stretchable.Count + (i < free % stretchable.Count ? 1 : 0);
				SetWidth(stretchable[i], GetWidth(stretchable[i]) + share);
			}
			PerformLayout();
		}

		/// <summary>Sets each EnableAutoSize column to the widest content among its cells.</summary>
		internal void AutoSize()
		{
			int rows = Grid.Rows.Count;
			for (int c = 0; c < Count; c++)
			{
				if ((GetAutoSizeMode(c) & AutoSizeMode.EnableAutoSize) == 0)
					continue;
				int width = 0;
				for (int r = 0; r < rows; r++)
				{
					CellContext context = Grid.ContextAt(new Position(r, c));
					if (context.Cell == null || context.Cell.View == null || context.CellRange.End.Column != context.CellRange.Start.Column)
						continue;
					width = Math.Max(width, context.Cell.View.Measure(context, GridVirtual.MeasureLimit).Width);
				}
				if (width > 0)
					SetWidth(c, width);
			}
		}
	}

	/// <summary>The rows of a grid: how many, and how high each is.</summary>
	public abstract class RowsBase
	{
		protected RowsBase(GridVirtual grid)
		{
			Grid = grid;
		}

		public GridVirtual Grid { get; private set; }

		public abstract int Count { get; }

		public abstract int GetHeight(int row);

		public abstract void SetHeight(int row, int height);

		public virtual AutoSizeMode GetAutoSizeMode(int row)
		{
			return AutoSizeMode.Default;
		}

		/// <summary>Tells the grid that the row count or heights changed.</summary>
		public void RowsChanged()
		{
			Grid.OnCellsAreaChanged();
		}

		/// <summary>Sets each EnableAutoSize row to the highest content among its cells.</summary>
		internal virtual void AutoSize()
		{
			for (int r = 0; r < Count; r++)
			{
				if ((GetAutoSizeMode(r) & AutoSizeMode.EnableAutoSize) == 0)
					continue;
				int height = MeasureRow(r);
				if (height > 0)
					SetHeight(r, height);
			}
		}

		internal int MeasureRow(int row)
		{
			int height = 0;
			ColumnsBase columns = Grid.Columns;
			for (int c = 0; c < columns.Count; c++)
			{
				CellContext context = Grid.ContextAt(new Position(row, c));
				if (context.Cell == null || context.Cell.View == null || context.CellRange.End.Row != context.CellRange.Start.Row)
					continue;
				var max = new Size(Math.Max(1, columns.GetWidth(c)), GridVirtual.MeasureLimit.Height);
				height = Math.Max(height, context.Cell.View.Measure(context, max).Height);
			}
			return height;
		}
	}

	/// <summary>Rows that all have one height (the callers supply Count).</summary>
	public abstract class RowsSimpleBase : RowsBase
	{
		private int rowHeight;

		protected RowsSimpleBase(GridVirtual grid)
			: base(grid)
		{
		}

		public override int GetHeight(int row)
		{
			if (rowHeight <= 0)
				rowHeight = Grid.DefaultRowHeight;
			return rowHeight;
		}

		/// <summary>Sets the height of every row.</summary>
		public override void SetHeight(int row, int height)
		{
			rowHeight = height;
			RowsChanged();
		}

		/// <summary>The one height becomes the highest content of any auto-sized row.</summary>
		internal override void AutoSize()
		{
			int height = 0;
			for (int r = 0; r < Count; r++)
				if ((GetAutoSizeMode(r) & AutoSizeMode.EnableAutoSize) != 0)
					height = Math.Max(height, MeasureRow(r));
			if (height > 0)
				SetHeight(0, height);
		}
	}

	/// <summary>A column of a Grid.</summary>
	public class ColumnInfo
	{
		internal ColumnInfo(int width)
		{
			Width = width;
			AutoSizeMode = AutoSizeMode.Default;
		}

		public int Index { get; internal set; }
		public int Width { get; set; }
		public AutoSizeMode AutoSizeMode { get; set; }
	}

	/// <summary>A row of a Grid, holding its cells.</summary>
	public class RowInfo
	{
		internal readonly List<Cells.ICell> Cells = new List<Cells.ICell>();

		internal RowInfo(int height)
		{
			Height = height;
			AutoSizeMode = AutoSizeMode.Default;
		}

		public int Index { get; internal set; }
		public int Height { get; set; }
		public AutoSizeMode AutoSizeMode { get; set; }
		public object Tag { get; set; }
	}

	/// <summary>The stored columns of a Grid.</summary>
	public class GridColumns : ColumnsBase
	{
		internal readonly List<ColumnInfo> List = new List<ColumnInfo>();

		internal GridColumns(Grid grid)
			: base(grid)
		{
		}

		public ColumnInfo this[int index]
		{
			get { return List[index]; }
		}

		public override int Count
		{
			get { return List.Count; }
		}

		public override int GetWidth(int column)
		{
			return List[column].Width;
		}

		public override void SetWidth(int column, int width)
		{
			List[column].Width = width;
			PerformLayout();
		}

		public override AutoSizeMode GetAutoSizeMode(int column)
		{
			return List[column].AutoSizeMode;
		}
	}

	/// <summary>The stored rows of a Grid.</summary>
	public class GridRows : RowsBase
	{
		internal readonly List<RowInfo> List = new List<RowInfo>();

		internal GridRows(Grid grid)
			: base(grid)
		{
		}

		public RowInfo this[int index]
		{
			get { return List[index]; }
		}

		public override int Count
		{
			get { return List.Count; }
		}

		public override int GetHeight(int row)
		{
			return List[row].Height;
		}

		public override void SetHeight(int row, int height)
		{
			List[row].Height = height;
			RowsChanged();
		}

		public override AutoSizeMode GetAutoSizeMode(int row)
		{
			return List[row].AutoSizeMode;
		}
	}
}
