// Stand-in for the outside SourceGrid 4 library (not served by NuGet). Written from the
// project's callers: the virtual grid control. It asks its Columns/Rows objects for counts and
// sizes and GetCell for the cell at each position, draws the visible cells (header rows fixed at
// the top), scrolls, selects with mouse and keys, resizes header columns by dragging, runs cell
// editors and passes mouse and key events to the cells' and the grid's controllers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevAge.Drawing;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;

namespace SourceGrid
{
	/// <remarks>
	/// A plain Control (not a Panel or UserControl): those carry an AutoSizeMode property that would
	/// hide SourceGrid.AutoSizeMode from the callers' nested column and row classes.
	/// </remarks>
	public abstract class GridVirtual : Control
	{
		internal static readonly Size MeasureLimit = new Size(10000, 10000);
		private const int MinColumnWidth = 4;

		private readonly VScrollBar vScroll;
		private readonly HScrollBar hScroll;
		private ColumnsBase columns;
		private RowsBase rows;
		private int fixedRows;
		private int[] rowTops;
		private int scrollX;
		private int scrollY;
		private bool updatingScrollBars;
		private Cells.Editors.EditorBase editor;
		private int resizeColumn = -1;
		private int resizeStartX;
		private int resizeStartWidth;
		private bool resizeCursorShown;
		private Point lastMouseDown;
		private Position lastDragPosition = Position.Empty;
		private BorderStyle borderStyle = BorderStyle.None;

		protected GridVirtual()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			TabStop = true;
			BackColor = SystemColors.Window;

			vScroll = new VScrollBar { Visible = false, TabStop = false, Width = SystemInformation.VerticalScrollBarWidth };
			hScroll = new HScrollBar { Visible = false, TabStop = false, Height = SystemInformation.HorizontalScrollBarHeight };
			vScroll.ValueChanged += (s, e) => { if (!updatingScrollBars) ScrollTo(scrollX, vScroll.Value); };
			hScroll.ValueChanged += (s, e) => { if (!updatingScrollBars) ScrollTo(hScroll.Value, scrollY); };
			Controls.Add(vScroll);
			Controls.Add(hScroll);

			Selection = new global::SourceGrid.Selection.SelectionBase(this);
			Controller = new ControllerContainer();
			ToolTip = new System.Windows.Forms.ToolTip();
			MouseDownPosition = Position.Empty;
			MouseCellPosition = Position.Empty;
		}

		#region Properties
		/// <summary>The frame around the grid (drawn by the window system, outside the client area).</summary>
		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				if (borderStyle == value)
					return;
				borderStyle = value;
				UpdateStyles();
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				const int WS_BORDER = 0x00800000;
				const int WS_EX_CLIENTEDGE = 0x00000200;
				CreateParams cp = base.CreateParams;
				cp.Style &= ~WS_BORDER;
				cp.ExStyle &= ~WS_EX_CLIENTEDGE;
				if (borderStyle == BorderStyle.Fixed3D)
					cp.ExStyle |= WS_EX_CLIENTEDGE;
				else if (borderStyle == BorderStyle.FixedSingle)
					cp.Style |= WS_BORDER;
				return cp;
			}
		}

		/// <summary>The columns object, made by CreateColumnsObject on first use.</summary>
		public ColumnsBase Columns
		{
			get { return columns ?? (columns = CreateColumnsObject()); }
		}

		/// <summary>The rows object, made by CreateRowsObject on first use.</summary>
		public RowsBase Rows
		{
			get { return rows ?? (rows = CreateRowsObject()); }
		}

		/// <summary>The number of top rows (headers) that stay in place while scrolling.</summary>
		public int FixedRows
		{
			get { return fixedRows; }
			set { fixedRows = Math.Max(0, value); OnCellsAreaChanged(); }
		}

		public GridSelectionMode SelectionMode
		{
			get { return Selection.SelectionMode; }
			set { Selection.SelectionMode = value; Invalidate(); }
		}

		public global::SourceGrid.Selection.SelectionBase Selection { get; private set; }

		/// <summary>Controllers that receive the events of every cell.</summary>
		public ControllerContainer Controller { get; private set; }

		public bool VScrollBarVisible { get; private set; }

		/// <summary>The tool tip that ToolTipText controllers show cell texts in.</summary>
		public System.Windows.Forms.ToolTip ToolTip { get; private set; }

		/// <summary>The cell the left or right button went down on (Empty when no button is down).</summary>
		public Position MouseDownPosition { get; private set; }

		/// <summary>The cell under the mouse (Empty when none).</summary>
		public Position MouseCellPosition { get; private set; }

		/// <summary>All cells of the grid.</summary>
		public Range CompleteRange
		{
			get { return new Range(0, 0, Rows.Count - 1, Columns.Count - 1); }
		}

		internal int DefaultRowHeight
		{
			get { return Font.Height + 6; }
		}

		/// <summary>The width the cells can use (without the vertical scroll bar).</summary>
		internal int ViewWidth
		{
			get { return ClientSize.Width - (VScrollBarVisible ? vScroll.Width : 0); }
		}

		private int ViewHeight
		{
			get { return ClientSize.Height - (hScroll.Visible ? hScroll.Height : 0); }
		}
		#endregion

		#region Cells and layout
		public abstract ICellVirtual GetCell(int row, int col);

		/// <summary>The cell at the position, or null outside the grid.</summary>
		public ICellVirtual GetCell(Position position)
		{
			if (position.Row < 0 || position.Column < 0 || position.Row >= Rows.Count || position.Column >= Columns.Count)
				return null;
			return GetCell(position.Row, position.Column);
		}

		protected abstract ColumnsBase CreateColumnsObject();

		protected abstract RowsBase CreateRowsObject();

		/// <summary>Makes the grid read the row and column sizes and counts again and redraw.</summary>
		public void OnCellsAreaChanged()
		{
			rowTops = null;
			UpdateScrollBars();
			Invalidate();
		}

		/// <summary>Sizes the auto-size columns, then rows, to their content.</summary>
		public void AutoSizeCells()
		{
			Columns.AutoSize();
			Rows.AutoSize();
			OnAutoSized();
			OnCellsAreaChanged();
		}

		internal virtual void OnAutoSized()
		{
		}

		/// <summary>The cell's rectangle in client coordinates (as scrolled).</summary>
		public Rectangle PositionToRectangle(Position position)
		{
			return RangeToRectangle(new Range(position, position));
		}

		internal Rectangle RangeToRectangle(Range range)
		{
			EnsureRowLayout();
			int[] lefts = ColumnLefts();
			int rowCount = rowTops.Length - 1;
			int colCount = lefts.Length - 1;
			if (range.IsEmpty || range.Start.Row >= rowCount || range.Start.Column >= colCount || range.End.Row < 0 || range.End.Column < 0)
				return Rectangle.Empty;
			int r0 = Math.Max(0, range.Start.Row), r1 = Math.Min(rowCount - 1, range.End.Row);
			int c0 = Math.Max(0, range.Start.Column), c1 = Math.Min(colCount - 1, range.End.Column);
			return new Rectangle(lefts[c0] - scrollX, RowY(r0), lefts[c1 + 1] - lefts[c0], rowTops[r1 + 1] - rowTops[r0]);
		}

		/// <summary>The size of the range's cells (no scrolling).</summary>
		public Size RangeToSize(Range range)
		{
			Rectangle rect = RangeToRectangle(range);
			return rect.Size;
		}

		public void InvalidateCell(Position position)
		{
			CellContext context = ContextAt(position);
			InvalidateRange(context.Cell != null ? context.CellRange : new Range(position, position));
		}

		public void InvalidateRange(Range range)
		{
			Rectangle rect = RangeToRectangle(range);
			if (rect.Width > 0 && rect.Height > 0)
				Invalidate(rect);
		}

		/// <summary>The position of the cell under the client point, or Position.Empty.</summary>
		public Position PositionAtPoint(Point point)
		{
			EnsureRowLayout();
			if (point.X < 0 || point.Y < 0 || point.X >= ViewWidth || point.Y >= ViewHeight)
				return Position.Empty;
			int fixedCount = Math.Min(fixedRows, rowTops.Length - 1);
			int row = point.Y < rowTops[fixedCount]
				? Find(rowTops, 0, fixedCount, point.Y)
				: Find(rowTops, fixedCount, rowTops.Length - 1, point.Y + scrollY);
			int[] lefts = ColumnLefts();
			int col = Find(lefts, 0, lefts.Length - 1, point.X + scrollX);
			return row < 0 || col < 0 ? Position.Empty : new Position(row, col);
		}

		/// <summary>The index i in [from, to) with edges[i] &lt;= value &lt; edges[i + 1], or -1.</summary>
		private static int Find(int[] edges, int from, int to, int value)
		{
			int lo = from, hi = to - 1, found = -1;
			while (lo <= hi)
			{
				int mid = (lo + hi) / 2;
				if (edges[mid] <= value)
				{
					found = mid;
					lo = mid + 1;
				}
				else
					hi = mid - 1;
			}
			return found >= 0 && value < edges[found + 1] ? found : -1;
		}

		/// <summary>The context of the cell covering the position (a spanned cell's own position).</summary>
		internal CellContext ContextAt(Position position)
		{
			ICellVirtual cell = GetCell(position);
			var placed = cell as ICell;
			if (placed != null && placed.Grid == this)
				position = placed.Range.Start;
			return new CellContext(this, position, cell);
		}

		private void EnsureRowLayout()
		{
			int count = Math.Max(0, Rows.Count);
			if (rowTops != null && rowTops.Length == count + 1)
				return;
			rowTops = new int[count + 1];
			for (int r = 0; r < count; r++)
				rowTops[r + 1] = rowTops[r] + Math.Max(0, Rows.GetHeight(r));
		}

		private int[] ColumnLefts()
		{
			int count = Math.Max(0, Columns.Count);
			var lefts = new int[count + 1];
			for (int c = 0; c < count; c++)
				lefts[c + 1] = lefts[c] + Math.Max(0, Columns.GetWidth(c));
			return lefts;
		}

		private int FixedHeight
		{
			get { return rowTops[Math.Min(fixedRows, rowTops.Length - 1)]; }
		}

		private int RowY(int row)
		{
			return row < fixedRows ? rowTops[row] : rowTops[row] - scrollY;
		}

		private void UpdateScrollBars()
		{
			if (updatingScrollBars)
				return;
			updatingScrollBars = true;
			try
			{
				EnsureRowLayout();
				int totalHeight = rowTops[rowTops.Length - 1];
				int fixedHeight = FixedHeight;
				// The vertical bar depends on the rows only, because fill columns read it for their width.
				VScrollBarVisible = totalHeight > ClientSize.Height;
				int viewWidth = ViewWidth;
				int[] lefts = ColumnLefts();
				int totalWidth = lefts[lefts.Length - 1];
				bool hVisible = totalWidth > viewWidth;
				int viewHeight = ClientSize.Height - (hVisible ? hScroll.Height : 0);

				int contentHeight = totalHeight - fixedHeight;
				int pageHeight = Math.Max(1, viewHeight - fixedHeight);
				scrollY = VScrollBarVisible ? Math.Max(0, Math.Min(scrollY, contentHeight - pageHeight)) : 0;
				vScroll.Visible = VScrollBarVisible;
				if (VScrollBarVisible)
				{
					vScroll.SetBounds(ClientSize.Width - vScroll.Width, 0, vScroll.Width, Math.Max(0, viewHeight));
					vScroll.Minimum = 0;
					vScroll.Maximum = Math.Max(0, contentHeight - 1);
					vScroll.LargeChange = pageHeight;
					vScroll.SmallChange = DefaultRowHeight;
					vScroll.Value = scrollY;
				}

				scrollX = hVisible ? Math.Max(0, Math.Min(scrollX, totalWidth - viewWidth)) : 0;
				hScroll.Visible = hVisible;
				if (hVisible)
				{
					hScroll.SetBounds(0, ClientSize.Height - hScroll.Height, Math.Max(0, viewWidth), hScroll.Height);
					hScroll.Minimum = 0;
					hScroll.Maximum = Math.Max(0, totalWidth - 1);
					hScroll.LargeChange = Math.Max(1, viewWidth);
					hScroll.SmallChange = 20;
					hScroll.Value = scrollX;
				}
			}
			finally
			{
				updatingScrollBars = false;
			}
		}

		private void ScrollTo(int x, int y)
		{
			EndEdit(true, false);
			scrollX = x;
			scrollY = y;
			UpdateScrollBars();
			Invalidate();
		}

		private void EnsureVisible(Position position)
		{
			EnsureRowLayout();
			if (position.Row < fixedRows || position.Row >= rowTops.Length - 1)
				return;
			int top = rowTops[position.Row], bottom = rowTops[position.Row + 1];
			int y = scrollY;
			if (top - y < FixedHeight)
				y = top - FixedHeight;
			else if (bottom - y > ViewHeight)
				y = bottom - ViewHeight;
			if (y != scrollY)
				ScrollTo(scrollX, y);
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (rowTops == null || rowTops.Length != Rows.Count + 1)
				UpdateScrollBars();
			int[] lefts = ColumnLefts();
			int rowCount = rowTops.Length - 1;
			if (rowCount == 0 || lefts.Length == 1)
				return;

			Graphics g = e.Graphics;
			int viewWidth = ViewWidth, viewHeight = ViewHeight;
			int fixedCount = Math.Min(fixedRows, rowCount);
			int fixedHeight = rowTops[fixedCount];
			var drawnSpans = new HashSet<ICellVirtual>();
			using (var cache = new GraphicsCache(g))
			{
				g.SetClip(new Rectangle(0, fixedHeight, viewWidth, Math.Max(0, viewHeight - fixedHeight)));
				int first = Find(rowTops, fixedCount, rowCount, fixedHeight + scrollY);
				for (int r = Math.Max(first, fixedCount); first >= 0 && r < rowCount && rowTops[r] - scrollY < viewHeight; r++)
					PaintRow(cache, r, lefts, viewWidth, drawnSpans);

				g.SetClip(new Rectangle(0, 0, viewWidth, Math.Min(fixedHeight, viewHeight)));
				for (int r = 0; r < fixedCount; r++)
					PaintRow(cache, r, lefts, viewWidth, drawnSpans);

				g.SetClip(new Rectangle(0, 0, viewWidth, viewHeight));
				foreach (Range range in Selection.GetSelectionRegion())
				{
					Rectangle rect = RangeToRectangle(range);
					if (rect.Width > 0 && rect.Height > 0)
						Selection.Border.Draw(cache, rect);
				}
				g.ResetClip();
			}
		}

		private void PaintRow(GraphicsCache cache, int row, int[] lefts, int viewWidth, HashSet<ICellVirtual> drawnSpans)
		{
			for (int c = 0; c < lefts.Length - 1; c++)
			{
				if (lefts[c + 1] - scrollX <= 0 || lefts[c + 1] == lefts[c])
					continue;
				if (lefts[c] - scrollX >= viewWidth)
					break;
				CellContext context = ContextAt(new Position(row, c));
				if (context.Cell == null)
					continue;
				Range range = context.CellRange;
				if (!range.IsSingleCell && !drawnSpans.Add(context.Cell))
					continue;
				Rectangle rect = RangeToRectangle(range);
				if (rect.Width <= 0 || rect.Height <= 0)
					continue;
				if (context.Cell.View != null)
					context.Cell.View.Draw(context, cache, rect);
				Color overlay = Selection.IsFocused(context.Position) ? Selection.FocusBackColor
					: Selection.IsSelectedCell(context.Position) ? Selection.BackColor : Color.Empty;
				if (overlay.A != 0)
					cache.Graphics.FillRectangle(cache.BrushsCache.GetBrush(overlay), rect);
			}
		}
		#endregion

		#region Controllers, selection and editing
		private void Dispatch(CellContext context, Action<IController> call)
		{
			if (context.Cell == null)
				return;
			foreach (IController controller in context.Cell.Controller.ToArray())
				call(controller);
			foreach (IController controller in Controller.ToArray())
				call(controller);
		}

		private bool CanReceiveFocus(CellContext context)
		{
			if (context.Cell == null)
				return false;
			foreach (IController controller in context.Cell.Controller.ToArray())
				if (!controller.CanReceiveFocus(context))
					return false;
			foreach (IController controller in Controller.ToArray())
				if (!controller.CanReceiveFocus(context))
					return false;
			return true;
		}

		/// <summary>Plain: the cell alone; Ctrl: toggles it; Shift: the range from the focused cell.</summary>
		private void SelectAt(Position position, Keys modifiers)
		{
			var selection = Selection;
			Position active = selection.ActivePosition;
			if (selection.EnableMultiSelection && (modifiers & Keys.Control) != 0)
			{
				selection.Focus(position);
				selection.SelectCell(position, !selection.IsSelectedCell(position));
			}
			else if (selection.EnableMultiSelection && (modifiers & Keys.Shift) != 0 && !active.IsEmpty)
			{
				selection.ResetSelection(true);
				selection.SelectRange(new Range(Math.Min(active.Row, position.Row), Math.Min(active.Column, position.Column),
					Math.Max(active.Row, position.Row), Math.Max(active.Column, position.Column)), true);
			}
			else
			{
				selection.ResetSelection(false);
				selection.Focus(position);
				selection.SelectCell(position, true);
			}
		}

		internal bool IsEditing(Position position)
		{
			return editor != null && editor.EditCellContext.Position == position;
		}

		private void BeginEdit(CellContext context)
		{
			if (context.Cell == null || context.Cell.Editor == null || !EndEdit(true, true))
				return;
			EnsureVisible(context.Position);
			editor = context.Cell.Editor;
			editor.StartEdit(context);
		}

		/// <summary>
		/// Ends the edit in progress, storing the value when apply is set. A value that cannot be
		/// stored keeps the editor open when keepOnFailure is set, else it is dropped.
		/// </summary>
		internal bool EndEdit(bool apply, bool keepOnFailure)
		{
			Cells.Editors.EditorBase current = editor;
			if (current == null)
				return true;
			if (apply && !current.SetCellValue(current.EditCellContext, current.GetEditedValue()) && keepOnFailure)
				return false;
			editor = null;
			bool hadFocus = ContainsFocus;
			current.StopEdit();
			InvalidateRange(current.EditCellContext.CellRange);
			if (hadFocus)
				Focus();
			return true;
		}

		private int ResizeColumnAt(Point point)
		{
			EnsureRowLayout();
			if (point.Y >= FixedHeight || point.X >= ViewWidth)
				return -1;
			Position position = PositionAtPoint(point);
			if (position.IsEmpty)
				return -1;
			int[] lefts = ColumnLefts();
			for (int c = 0; c < lefts.Length - 1; c++)
			{
				if (Math.Abs(point.X - (lefts[c + 1] - scrollX)) > 2)
					continue;
				var header = GetCell(position.Row, c) as IColumnHeaderCell;
				if (header != null && header.ResizeEnabled)
					return c;
			}
			return -1;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (CanFocus && !ContainsFocus)
				Focus();
			lastMouseDown = e.Location;
			if (e.Button == MouseButtons.Left)
			{
				int column = ResizeColumnAt(e.Location);
				if (column >= 0)
				{
					resizeColumn = column;
					resizeStartX = e.X;
					resizeStartWidth = Columns.GetWidth(column);
					Capture = true;
					return;
				}
			}
			CellContext context = ContextAt(PositionAtPoint(e.Location));
			MouseDownPosition = context.Cell == null ? Position.Empty : context.Position;
			lastDragPosition = MouseDownPosition;
			if (context.Cell == null)
				return;
			if (e.Button == MouseButtons.Left && CanReceiveFocus(context))
				SelectAt(context.Position, ModifierKeys);
			Dispatch(context, c => c.OnMouseDown(context, e));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (resizeColumn >= 0)
			{
				int width = Math.Max(MinColumnWidth, resizeStartWidth + e.X - resizeStartX);
				if (width != Columns.GetWidth(resizeColumn))
				{
					Columns.SetWidth(resizeColumn, width);
					OnCellsAreaChanged();
				}
				return;
			}

			CellContext context = ContextAt(PositionAtPoint(e.Location));
			Position position = context.Cell == null ? Position.Empty : context.Position;
			if (position != MouseCellPosition)
			{
				CellContext old = ContextAt(MouseCellPosition);
				MouseCellPosition = position;
				Dispatch(old, c => c.OnMouseLeave(old, EventArgs.Empty));
				Dispatch(context, c => c.OnMouseEnter(context, EventArgs.Empty));
			}
			Dispatch(context, c => c.OnMouseMove(context, e));

			if (e.Button == MouseButtons.None)
			{
				bool onEdge = ResizeColumnAt(e.Location) >= 0;
				if (onEdge)
				{
					Cursor = Cursors.VSplit;
					resizeCursorShown = true;
				}
				else if (resizeCursorShown)
				{
					Cursor = Cursors.Default;
					resizeCursorShown = false;
				}
			}
			else if (e.Button == MouseButtons.Left && !MouseDownPosition.IsEmpty && !position.IsEmpty
				&& position != lastDragPosition && Selection.EnableMultiSelection && CanReceiveFocus(context))
			{
				// Dragging selects from the focused cell to the cell under the mouse.
				lastDragPosition = position;
				SelectAt(position, Keys.Shift);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (resizeColumn >= 0)
			{
				resizeColumn = -1;
				Capture = false;
				OnCellsAreaChanged();
				return;
			}
			Position down = MouseDownPosition;
			MouseDownPosition = Position.Empty;
			CellContext over = ContextAt(PositionAtPoint(e.Location));
			CellContext context = down.IsEmpty ? over : ContextAt(down);
			if (context.Cell == null)
				return;
			Dispatch(context, c => c.OnMouseUp(context, e));
			if (e.Button == MouseButtons.Left && over.Cell != null && over.Position == down)
				Dispatch(context, c => c.OnClick(context, EventArgs.Empty));
			InvalidateRange(context.CellRange);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			CellContext old = ContextAt(MouseCellPosition);
			MouseCellPosition = Position.Empty;
			Dispatch(old, c => c.OnMouseLeave(old, EventArgs.Empty));
			if (resizeCursorShown)
			{
				Cursor = Cursors.Default;
				resizeCursorShown = false;
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			if (ResizeColumnAt(lastMouseDown) >= 0)
				return;
			CellContext context = ContextAt(PositionAtPoint(lastMouseDown));
			if (context.Cell == null)
				return;
			Dispatch(context, c => c.OnDoubleClick(context, EventArgs.Empty));
			if (context.Cell.Editor != null && CanReceiveFocus(context))
				BeginEdit(context);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (VScrollBarVisible)
				ScrollTo(scrollX, scrollY - e.Delta / 120 * SystemInformation.MouseWheelScrollLines * DefaultRowHeight);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			CellContext context = ContextAt(Selection.ActivePosition);
			if (context.Cell != null)
				foreach (IController controller in context.Cell.Controller.ToArray())
					controller.OnKeyDown(context, e);
			foreach (IController controller in Controller.ToArray())
				controller.OnKeyDown(context, e);
			if (e.Handled)
				return;
			switch (e.KeyCode)
			{
				case Keys.Up: MoveFocus(-1, 0); break;
				case Keys.Down: MoveFocus(1, 0); break;
				case Keys.Left: MoveFocus(0, -1); break;
				case Keys.Right: MoveFocus(0, 1); break;
				case Keys.F2:
					if (context.Cell != null && context.Cell.Editor != null && CanReceiveFocus(context))
						BeginEdit(context);
					break;
				default:
					return;
			}
			e.Handled = true;
		}

		/// <summary>Moves focus and selection by rows/columns (never into the fixed rows).</summary>
		private void MoveFocus(int rowDelta, int columnDelta)
		{
			int rowCount = Rows.Count, colCount = Columns.Count;
			if (rowCount <= fixedRows || colCount == 0)
				return;
			Position active = Selection.ActivePosition;
			Position target = active.IsEmpty
				? new Position(fixedRows, 0)
				: new Position(Math.Max(fixedRows, Math.Min(rowCount - 1, active.Row + rowDelta)),
					Math.Max(0, Math.Min(colCount - 1, active.Column + columnDelta)));
			CellContext context = ContextAt(target);
			if (context.Cell == null || !CanReceiveFocus(context))
				return;
			SelectAt(context.Position, ModifierKeys & Keys.Shift);
			EnsureVisible(context.Position);
		}
		#endregion

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScrollBars();
			Invalidate();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			OnCellsAreaChanged();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				ToolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
