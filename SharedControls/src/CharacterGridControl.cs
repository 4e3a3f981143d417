using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SharedControls
{
	/// <summary>
	/// A control that simulates a character screen with a set of lines.
	/// </summary>
	[DefaultEvent("DataChanged")]
	public class CharacterGridControl : UserControl
	{
		#region Constants

		private static readonly Color DefaultCursorBGColor = Color.DarkGray;
		private static readonly Color DefaultCursorFGColor = Color.White;
		private static readonly Color DefaultSelectionBGColor = Color.DarkBlue;
		private static readonly Color DefaultSelectionFGColor = Color.White;

		#endregion

		#region Member Variables

		// Cell size.
		private Size cellSize = Size.Empty;

		// Screen scroll position.
		private int topRow = 0;
		private int leftColumn = 0;

		// Colors.
		Color cursorBGColor = DefaultCursorBGColor;
		Color cursorFGColor = DefaultCursorFGColor;
		Color selectionBGColor = DefaultSelectionBGColor;
		Color selectionFGColor = DefaultSelectionFGColor;

		// Blink variables.
		bool cursorBlinkOn = false;

		// Primary variables.
		List<string> lines = new List<string>();
		Point cursor = Point.Empty;
		bool cursorVisible = true;
		Point selectionStart = new Point(-1, -1);
		Point selectionEnd = new Point(-1, -1);

		// Last screen locations.
		Point lastMouseOver = new Point(-1, -1);

		// Saved variables.
		Point savedCursor = Point.Empty;

		// Block updating.
		bool blockUpdates = false;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates a new character grid control.
		/// </summary>
		public CharacterGridControl()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
			// This goes to base.Font directly because the Font override's setter discards values.
			base.Font = GetTerminalFont();
			// The font must be set before this call because the cell size is measured with it, and
			// the cell size must be set before InitializeComponent, because any bounds change runs
			// SetBoundsCore, which divides by the cell width and height.
			cellSize = GetCellSize();

			InitializeComponent();
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// The cursor cell's background color.
		/// </summary>
		[Category("Appearance"),
		Description("Background color of the cursor cell.")]
		public Color CursorBackColor
		{
			get { return cursorBGColor; }
			set
			{
				cursorBGColor = value;
				InvalidateIfNotBlocked();
			}
		}

		/// <summary>
		/// THe cursors cell's foreground color.
		/// </summary>
		[Category("Appearance"),
		Description("Foreground color of the cursor cell.")]
		public Color CursorForeColor
		{
			get { return cursorFGColor; }
			set
			{
				cursorFGColor = value;
				InvalidateIfNotBlocked();
			}
		}

		/// <summary>
		/// The selection cell's background color.
		/// </summary>
		[Category("Appearance"),
		Description("Background color of the selected cells.")]
		public Color SelectionBackColor
		{
			get { return selectionBGColor; }
			set
			{
				selectionBGColor = value;
				InvalidateIfNotBlocked();
			}
		}

		/// <summary>
		/// THe selection cells' foreground color.
		/// </summary>
		[Category("Appearance"),
		Description("Foreground color of the selected cells.")]
		public Color SelectionForeColor
		{
			get { return selectionFGColor; }
			set
			{
				selectionFGColor = value;
				InvalidateIfNotBlocked();
			}
		}

		/// <summary>
		/// The list of lines (character strings) contained in this grid.
		/// </summary>
		[Category("Data"),
		Description("The actual character grid data as an array of lines.")]
		public string[] Lines
		{
			get { return lines.ToArray(); }
			set
			{
				// The list is copied from the array, so later changes to the caller's array do not
				// show here. A null value throws. The getter also returns a copy.
				lines = new List<string>(value);
				InvalidateIfNotBlocked();
				OnDataChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// The top row currently displayed.
		/// </summary>
		[Category("Data"),
		Description("Pointer to the top row currently displayed."),
		DefaultValue("0")]
		public int TopRow
		{
			get { return topRow; }
			set
			{
				// The value is not clamped. Rows outside the data simply draw as empty, because
				// GetCharAt returns null for them.
				topRow = value;
				InvalidateIfNotBlocked();
			}
		}

		/// <summary>
		/// The left column currently displayed.
		/// </summary>
		[Category("Data"),
		Description("Pointer to the left column currently displayed."),
		DefaultValue("0")]
		public int LeftColumn
		{
			get { return leftColumn; }
			set
			{
				leftColumn = value;
				InvalidateIfNotBlocked();
			}
		}

		/// <summary>
		/// The cursor position.
		/// </summary>
		[Category("Data"),
		Description("Location of the cursor character.")]
		public Point CursorLocation
		{
			get { return cursor; }
			set
			{
				// The value is not checked. The edit methods do nothing while CursorIsValid is
				// false, although InsertChar still raises DataChanged.
				cursor = value;
				InvalidateIfNotBlocked();
			}
		}

		/// <summary>
		/// The selection start.
		/// </summary>
		[Category("Data"),
		Description("Location of the start of the selection.")]
		public Point SelectionStart
		{
			get { return selectionStart; }
			set
			{
				selectionStart = value;
				InvalidateIfNotBlocked();
			}
		}

		/// <summary>
		/// The selection end.
		/// </summary>
		[Category("Data"),
		Description("Location of the end of the selection.")]
		public Point SelectionEnd
		{
			get { return selectionEnd; }
			set
			{
				selectionEnd = value;
				InvalidateIfNotBlocked();
			}
		}

		/// <summary>
		/// Used by the designer to know not to save this value.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Font Font
		{
			get { return base.Font; }
			// Assignments are ignored so the font can never drift from the cell size, which is
			// measured only once in the constructor.
			set { }
		}

		/// <summary>
		/// The size of the cells.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Size CellSize
		{
			get { return cellSize; }
		}

		/// <summary>
		/// The number of cells this control takes up in the x and y
		/// direction.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Size ControlSizeInCells
		{
			get
			{
				return new Size(Width / cellSize.Width,
								Height / cellSize.Height);
			}
		}

		/// <summary>
		/// The width of the textarea in cells.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int TotalWidthInCells
		{
			get
			{
				// Cursor is 0 based.
				int width = cursor.X + 1;
				foreach (string line in lines)
				{
					if (line.Length > width)
						width = line.Length;
				}
				return width;
			}
		}

		/// <summary>
		/// The height of the textarea in cells.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int TotalHeightInCells
		{
			get
			{
				// Cursory is 0 based.
				return Math.Max(cursor.Y + 1, lines.Count);
			}
		}

		/// <summary>
		/// Determines if the cursor is drawn on the screen.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CursorVisible
		{
			get { return cursorVisible; }
			set
			{
				cursorVisible = value;
				InvalidateIfNotBlocked();
			}
		}

		/// <summary>
		/// Determines if the cursor is at a valid location.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CursorIsValid
		{
			get
			{
				if (cursor.Y < 0 || cursor.X < 0)
					return false;

				// One after the last line is valid.
				if (cursor.X == 0 && cursor.Y == lines.Count)
					return true;

				if (cursor.Y >= lines.Count)
					return false;

				// X may equal the line length. That position appends to the line.
				return cursor.X <= lines[cursor.Y].Length;
			}
		}

		/// <summary>
		/// Important for documents, block screen updates while loading or saving.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool BlockScreenUpdates
		{
			get { return blockUpdates; }
			// Turning blocking off does not repaint by itself. The caller must invalidate.
			set { blockUpdates = value; }
		}

		#endregion

		#region Public Events

		/// <summary>
		/// Event raised when the data changes.
		/// </summary>
		[Category("Data"),
		Description("Called whenever the internal data changes.")]
		public event EventHandler DataChanged;

		/// <summary>
		/// Event raised when the grid is clicked.
		/// </summary>
		[Category("Action"),
		Description("Called whenever the grid is clicked.")]
		public event EventHandler<GridMouseEventArgs> GridMouseDown;

		/// <summary>
		/// Event raised when the grid is unclicked.
		/// </summary>
		[Category("Action"),
		Description("Called whenever the grid is unclicked.")]
		public event EventHandler<GridMouseEventArgs> GridMouseUp;

		/// <summary>
		/// Event raised when the mouse moves from one grid cell to another.
		/// </summary>
		[Category("Action"),
		Description("Called whenever the mouse moves from one grid cell to another.")]
		public event EventHandler<GridMouseEventArgs> GridMouseMove;

		#endregion

		#region Public Methods

		/// <summary>
		/// Clears all the data.
		/// </summary>
		public void ClearAll()
		{
			lines.Clear();
			// This does not invalidate. The screen only changes on the next full repaint.
			cursor = new Point(0, 0);
			OnDataChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Inserts a character at the cursor's position.
		/// </summary>
		public void InsertChar(char ch)
		{
			if (CursorIsValid)
			{
				if (cursor.Y == lines.Count)
				{
					// At the end of the list we can accept
					// completely empty lines.

					if (ch == '\n')
					{
						lines.Add(string.Empty);
						// The new empty line leaves the cursor at column 0 one past the last line,
						// which is still a valid cursor.
						cursor = new Point(0, cursor.Y + 1);
					}
					else
					{
						lines.Add(ch.ToString());
						OffsetCursor(1, 0);
					}
				}
				else
				{
					if (cursor.X == lines[cursor.Y].Length)
					{
						// At the end of the line can add infinitely.

						if (ch == '\n')
						{
							lines.Insert(cursor.Y + 1, string.Empty);
							cursor = new Point(0, cursor.Y + 1);
						}
						else
						{
							lines[cursor.Y] += ch;
							OffsetCursor(1, 0);
						}
					}
					else
					{
						// Can't just add infinitely or insert new chars
						// without a bunch of space (default) padding.

						if (ch == '\n')
						{
							// Break line.
							string newLine = lines[cursor.Y].Substring(0, cursor.X);
							// Example: "hello" with X = 2 becomes "he", and "llo" moves to the
							// next row.
							string carriedLine = lines[cursor.Y].Substring(cursor.X);
							lines[cursor.Y] = newLine;
							lines.Insert(cursor.Y + 1, carriedLine);
							cursor = new Point(0, cursor.Y + 1);
						}
						else
						{
							// Middle of a line insert.
							lines[cursor.Y] = lines[cursor.Y].Substring(0, cursor.X) +
											  ch + lines[cursor.Y].Substring(cursor.X);
							OffsetCursor(1, 0);
						}
					}
				}
			}
			// This is raised even when the cursor is invalid and nothing was changed.
			// OverwriteChar, by contrast, raises it only on a valid cursor.
			OnDataChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Overwrites a character at the cursor's position.
		/// </summary>
		public void OverwriteChar(char ch)
		{
			if (CursorIsValid)
			{
				if (cursor.Y == lines.Count)
				{
					// At the end of the list we can accept
					// completely empty lines.

					if (ch == '\n')
					{
						lines.Add(string.Empty);
						cursor = new Point(0, cursor.Y + 1);
					}
					else
					{
						// Overwrite never advances the cursor for normal characters. The caller
						// moves it.
						lines.Add(ch.ToString());
					}
				}
				else
				{
					if (cursor.X == lines[cursor.Y].Length)
					{
						// At the end of the line can add infinitely.

						if (ch == '\n')
						{
							// This moves to the next row without adding a line. If this was the
							// last line, the cursor lands on the valid position one past the end.
							cursor = new Point(0, cursor.Y + 1);
						}
						else
						{
							lines[cursor.Y] += ch;
						}
					}
					else
					{
						// Can't just add infinitely or insert new chars
						// without a bunch of space (default) padding.

						if (ch == '\n')
						{
							// Break line.
							ClearLineFromCursor();
							cursor = new Point(0, cursor.Y + 1);
						}
						else
						{
							// Middle of a line insert.
							lines[cursor.Y] = lines[cursor.Y].Substring(0, cursor.X) +
											  ch + lines[cursor.Y].Substring(cursor.X + 1);
						}
					}
				}
				
				OnDataChanged(EventArgs.Empty);
			}
		}

		public void DoBackspace()
		{
			// A valid cursor with X > 0 cannot be on the row one past the last line, because that
			// row only allows X == 0. So lines[cursor.Y] exists here.
			if (CursorIsValid && cursor.X > 0)
			{
				string line = lines[cursor.Y];

				if (cursor.X == line.Length)
				{
					// THe cursor is at the end of the line.
					lines[cursor.Y] = line.Substring(0, line.Length - 1);
				}
				else
				{
					// Throw in a space to fill the gap.
					lines[cursor.Y] = line.Substring(0, cursor.X - 1) + " " +
									  line.Substring(cursor.X);
				}

				// Point is a struct, and Offset changes it in place only because cursor is a
				// field. Calling it on the CursorLocation property would change a copy.
				cursor.Offset(-1, 0);

				OnDataChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Updates the cursor.
		/// </summary>
		public void OffsetCursor(int x, int y)
		{
			cursor.Offset(x, y);
			InvalidateIfNotBlocked();
		}

		/// <summary>
		/// Clears the rest of the document.
		/// 
		/// NOTE: Cursor move may or may not be necessary.
		/// </summary>
		public void ClearFromCursor()
		{
			if (CursorIsValid)
			{
				// This removes every row below the cursor row. Example: 5 lines with Y = 1 removes
				// 3 lines starting at row 2.
				if (cursor.Y < lines.Count)
					lines.RemoveRange(cursor.Y + 1, lines.Count - cursor.Y - 1);
				ClearLineFromCursor();
			}
		}

		/// <summary>
		/// Clears the document up to the cursor.
		/// 
		/// NOTE: Cursor move may or may not be necessary.
		/// </summary>
		public void ClearToCursor()
		{
			if (CursorIsValid)
			{
				for (int i = 0; i < cursor.Y; i++)
					lines[i] = string.Empty;
				ClearLineToCursor();
			}
		}

		/// <summary>
		/// Clears the line from the cursor to the end of the line.
		/// </summary>
		public void ClearLineFromCursor()
		{
			if (CursorIsValid)
			{
				int length = Math.Max(cursor.X, 0);
                // The cursor's own character is removed. For example, "abcdef" with X = 2 becomes
                // "ab".
                if (cursor.Y < lines.Count)
                    lines[cursor.Y] = lines[cursor.Y].Substring(0, length);
				OnDataChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Clears the line from the beginning of the line to the cursor.
		/// </summary>
		public void ClearLineToCursor()
		{
			if (CursorIsValid && cursor.Y < lines.Count)
			{
				if (lines[cursor.Y].Length <= cursor.X)
				{
					lines[cursor.Y] = string.Empty;
				}
				else
				{
					char[] chars = lines[cursor.Y].ToCharArray();
					// Columns 0 through X inclusive become spaces and the line length is kept. For
					// example, "abcdef" with X = 2 becomes "   def".
					for (int i = 0; i <= cursor.X; i++)
						chars[i] = ' ';
					lines[cursor.Y] = new string(chars);
				}
				OnDataChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Copies the selected text.
		/// </summary>
		public void CopySelectedText()
		{
			StringBuilder sb = new StringBuilder();

			for (int y = 0; y < lines.Count; y++)
			{
				string line = lines[y];
				
				// Get the characters.
				for (int x = 0; x < line.Length; x++)
				{
					if (IsCellInSelection(new Point(x, y)))
						sb.Append(line[x]);
				}

				// Only add a return when there are selected characters at the end of
				// this line and selected chars at the beginning of the next line.
				if (IsCellInSelection(new Point(line.Length - 1, y)) &&
					IsCellInSelection(new Point(0, y + 1)))
				{
					sb.Append(Environment.NewLine);
				}
			}

			// Clipboard.SetText throws on an empty string, and it needs an STA thread.
			if (sb.Length > 0)
				Clipboard.SetText(sb.ToString());
		}

		/// <summary>
		/// Saves the cursor position.
		/// </summary>
		public void SaveCursorPosition()
		{
			savedCursor = cursor;
		}

		/// <summary>
		/// Loads the cursor position.
		/// </summary>
		public void LoadCursorPosition()
		{
			// The restored position is not revalidated against the current lines.
			cursor = savedCursor;
			InvalidateIfNotBlocked();
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Ensure that the size is always in a multiple of the cell size.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width,
											  int height, BoundsSpecified specified)
		{
			// The size is truncated, not rounded to the nearest cell. With 7x13 cells, 100x50
			// becomes 98x39, so there is never a partial cell at the edge.
			Size newSize = RoundToCellSize(new Size(width, height));
			base.SetBoundsCore(x, y, newSize.Width, newSize.Height, specified);
		}

		/// <summary>
		/// Draws the screen.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Brush forebrush = new SolidBrush(ForeColor);
			Brush cursorFgBrush = new SolidBrush(cursorFGColor);
			Brush cursorBgBrush = new SolidBrush(cursorBGColor);
			Brush selectionFgBrush = new SolidBrush(selectionFGColor);
			Brush selectionBgBrush = new SolidBrush(selectionBGColor);

			e.Graphics.Clear(BackColor);

			Size visibleSize = ControlSizeInCells;

			// We are drawing graphically similar grid information together
			// so we have to pepare it first.

			// Backgrounds are drawn first.

			// Foregrounds are drawn second.



			Dictionary<Point, Brush> backgrounds = new Dictionary<Point, Brush>();
			Dictionary<Point, Brush> foregrounds = new Dictionary<Point, Brush>();
			Dictionary<Point, char> chars = new Dictionary<Point, char>();



			for (int l = topRow; l < topRow + visibleSize.Height; l++)
			{
				for (int c = leftColumn; c < leftColumn + visibleSize.Width; c++)
				{
					Point cell = new Point(c, l);
					Brush background = null;
					Brush foreground = forebrush;
					char? ch = GetCharAt(c, l);

					if (IsCellInSelection(cell))
					{
						background = selectionBgBrush;
						foreground = selectionFgBrush;
					}

					// The cursor colors override the selection colors. The background is only
					// filled in the blink-on phase, but the character always uses the cursor
					// foreground color.
					if (cursorVisible && cell.Equals(CursorLocation))
					{
						if (cursorBlinkOn)
							background = cursorBgBrush;
						foreground = cursorFgBrush;
					}

					// With no background brush, the cell keeps the BackColor that was cleared
					// above.
					if (background != null)
						backgrounds[cell] = background;

					if (ch != null && foreground != null)
					{
						foregrounds[cell] = foreground;
						chars[cell] = ch.Value;
					}
				}
			}

			// Draw backgrounds.
			foreach (Point cell in backgrounds.Keys)
			{
				Rectangle rect = GetCellRect(cell);
				e.Graphics.FillRectangle(backgrounds[cell], rect);
			}

			// Draw foregrounds.
			foreach (Point cell in foregrounds.Keys)
			{
				Rectangle rect = GetCellRect(cell);
				e.Graphics.DrawString(chars[cell].ToString(), Font,
									  foregrounds[cell], rect.X, rect.Y);
			}

			base.OnPaint(e);
		}

		#endregion

		#region Member Functions

		/// <summary>
		/// Prevents invalidation when the blockUpdates
		/// variable has been set to true.
		/// </summary>
		private void InvalidateIfNotBlocked()
		{
			if (!blockUpdates)
				this.Invalidate();
		}

		/// <summary>
		/// Prevents invalidation when the blockUpdates
		/// variable has been set to true.
		/// </summary>
		private void InvalidateIfNotBlocked(Rectangle rect)
		{
			if (!blockUpdates)
				this.Invalidate(rect);
		}

		/// <summary>
		/// Gets the char at the specified position, in lines and array characters.
		/// </summary>
		private char? GetCharAt(int x, int y)
		{
			if (y < 0 || y >= lines.Count)
				return null;

			string line = lines[y];

			if (x < 0 || x >= line.Length)
				return null;

			return line[x];
		}

		/// <summary>
		/// Gets the cell rect for the specified point.
		/// </summary>
		private Rectangle GetCellRect(Point point)
		{
			return new Rectangle((point.X - leftColumn) * cellSize.Width,
								 (point.Y - topRow) * cellSize.Height,
								 cellSize.Width,
								 cellSize.Height);
		}

		/// <summary>
		/// Determines if the specified screen position is important
		/// to the current selection.
		/// </summary>
		private bool IsCellInSelection(Point point)
		{
			// The check is inclusive at both ends, in row-then-column order. With the default
			// (-1,-1) for both ends no cell is selected, and if the start comes after the end
			// nothing is selected either.
			if (ComparePoints(selectionStart, point) > 0) return false;
			if (ComparePoints(selectionEnd, point) < 0) return false;
			return true;
		}

		/// <summary>
		/// Returns the closest cell size.
		/// </summary>
		private Size RoundToCellSize(Size size)
		{
			int widthDel = size.Width % cellSize.Width;
			int heightDel = size.Height % cellSize.Height;
			return new Size(size.Width - widthDel,
							size.Height - heightDel);
		}

		/// <summary>
		/// Gets the font for the control.
		/// </summary>
		private Font GetTerminalFont()
		{
			return new Font(FontFamily.GenericMonospace, 8.0F, FontStyle.Regular);
		}

		/// <summary>
		/// Calculates the cell size for the current font.
		/// </summary>
		private Size GetCellSize()
		{
			// CreateGraphics works here in the constructor, before the control is shown, because
			// it forces the window handle to be created.
			using (Graphics g = this.CreateGraphics())
			{
				// Measure a 25 character string
				string test = new string('W', 25);
				SizeF size = g.MeasureString(test, Font);

				// Use floats so that multiple character testing can be very
				// accurate.
				size = new SizeF(size.Width / 25, size.Height);

				return new Size((int) Math.Ceiling(size.Width),
								(int) Math.Ceiling(size.Height));
			}
		}

		/// <summary>
		/// Gets the cell location for the specified mouse position.
		/// </summary>
		private Point GetCellLocationForPoint(Point point)
		{
			// Integer division truncates toward zero, so a point a few pixels left of or above the
			// control maps to the same cell as a point a few pixels inside it.
			int cx = (point.X / cellSize.Width) + leftColumn;
			int cy = (point.Y / cellSize.Height) + topRow;
			return new Point(cx, cy);
		}

		#region Event Handling

		/// <summary>
		/// Raises an event when the grid is clicked on.
		/// </summary>
		private void CharacterGridControl_MouseDown(object sender, MouseEventArgs e)
		{
			Point p = GetCellLocationForPoint(e.Location);
			OnGridMouseDown(new GridMouseEventArgs() {X = p.X, Y = p.Y});
		}

		/// <summary>
		/// Raises an event when the grid is unclicked.
		/// </summary>
		private void CharacterGridControl_MouseUp(object sender, MouseEventArgs e)
		{
			Point p = GetCellLocationForPoint(e.Location);
			OnGridMouseUp(new GridMouseEventArgs() {X = p.X, Y = p.Y});
		}

		/// <summary>
		/// Raises an event when the mouse moves from one cell to another
		/// while inside the grid.
		/// </summary>
		private void CharacterGridControl_MouseMove(object sender, MouseEventArgs e)
		{
			Point cell = GetCellLocationForPoint(e.Location);

			// Only call when the mouse has moved from one cell to another.
			if (!cell.Equals(lastMouseOver))
			{
				OnGridMouseMove(new GridMouseEventArgs() {X = cell.X, Y = cell.Y});
				lastMouseOver = cell;
			}
		}

		/// <summary>
		/// Raises an event when the data changes.
		/// </summary>
		protected void OnDataChanged(EventArgs e)
		{
			if (DataChanged != null)
				DataChanged(this, e);
		}

		/// <summary>
		/// Raises an event when the gird is clicked.
		/// </summary>
		protected void OnGridMouseDown(GridMouseEventArgs e)
		{
			if (GridMouseDown != null)
				GridMouseDown(this, e);
		}

		/// <summary>
		/// Raises an event when the gird is unclicked.
		/// </summary>
		protected void OnGridMouseUp(GridMouseEventArgs e)
		{
			if (GridMouseUp != null)
				GridMouseUp(this, e);
		}

		/// <summary>
		/// Raises an event when the mouse moves from one grid cell to another.
		/// </summary>
		protected void OnGridMouseMove(GridMouseEventArgs e)
		{
			if (GridMouseMove != null)
				GridMouseMove(this, e);
		}

		private void blinkTimer_Tick(object sender, EventArgs e)
		{
			cursorBlinkOn = !cursorBlinkOn;
			// Only the cursor cell is repainted. Its rectangle is relative to the current scroll
			// position.
			InvalidateIfNotBlocked(GetCellRect(CursorLocation));
		}

		/// <summary>
		/// Compares two points.   Helps in determinging which location in the
		/// selection comes first in the document.
		/// </summary>
		private static int ComparePoints(Point a, Point b)
		{
			// Rows are compared first, so a position earlier on a later row still comes after
			// every position on an earlier row.
			int r = a.Y.CompareTo(b.Y);
			if (r != 0)
				return r;
			return a.X.CompareTo(b.X);
		}

		#endregion

		#endregion

		#region Event Classes

		/// <summary>
		/// Class that describes a mouse event on the grid.
		/// </summary>
		public class GridMouseEventArgs : EventArgs
		{
			/// <summary>
			/// The x position of this event, in grid cells -- 0 based.
			/// </summary>
			public int X { get; set; }

			/// <summary>
			/// The y position of this event, in grid cells -- 0 based.
			/// </summary>
			public int Y { get; set; }

			public Point Location
			{
				get { return new Point(X, Y); }
			}
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.blinkTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // blinkTimer
            // 
            this.blinkTimer.Enabled = true;
            this.blinkTimer.Interval = 500;
            this.blinkTimer.Tick += new System.EventHandler(this.blinkTimer_Tick);
            // 
            // CharacterGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "CharacterGridControl";
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CharacterGridControl_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CharacterGridControl_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CharacterGridControl_MouseUp);
            this.ResumeLayout(false);

		}
		
		#endregion

		private System.Windows.Forms.Timer blinkTimer;
	}
}
