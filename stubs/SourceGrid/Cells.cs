// Stand-in for the outside SourceGrid 4 library (not served by NuGet). Written from the
// project's callers: cells. Virtual cells (one instance serving many positions of a
// GridVirtual) and real cells (one per position of a Grid, with row/column spans).
using System;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Models;

namespace SourceGrid.Cells
{
	/// <summary>A cell: its models, view, editor and controllers.</summary>
	public interface ICellVirtual
	{
		ModelContainer Model { get; }
		Views.IView View { get; set; }
		Editors.EditorBase Editor { get; set; }
		ControllerContainer Controller { get; }
		void AddController(IController controller);
	}

	/// <summary>A cell placed in a Grid.</summary>
	public interface ICell : ICellVirtual
	{
		Grid Grid { get; }
		RowInfo Row { get; }
		ColumnInfo Column { get; }
		int RowSpan { get; set; }
		int ColumnSpan { get; set; }
		/// <summary>The cells it covers, from its own position over its spans.</summary>
		Range Range { get; }
	}

	/// <summary>Header cells: the grid lets the user drag their right edge and may sort on a click.</summary>
	internal interface IColumnHeaderCell
	{
		bool ResizeEnabled { get; }
		bool AutomaticSortEnabled { get; }
	}

	/// <summary>A cell placed at one position of a Grid, with a stored value.</summary>
	public class Cell : Virtual.CellVirtual, ICell
	{
		private int rowSpan = 1;
		private int columnSpan = 1;

		public Cell()
			: this(null)
		{
		}

		public Cell(object value)
		{
			Model.ValueModel = new ValueModel(value);
		}

		public Grid Grid { get; private set; }
		public RowInfo Row { get; private set; }
		public ColumnInfo Column { get; private set; }

		public int RowSpan
		{
			get { return rowSpan; }
			set { rowSpan = Math.Max(1, value); Invalidate(); }
		}

		public int ColumnSpan
		{
			get { return columnSpan; }
			set { columnSpan = Math.Max(1, value); Invalidate(); }
		}

		public Range Range
		{
			get
			{
				if (Row == null || Column == null)
					return new Range(-1, -1, -2, -2);
				return new Range(Row.Index, Column.Index, Row.Index + rowSpan - 1, Column.Index + columnSpan - 1);
			}
		}

		/// <summary>The value from the cell's value model.</summary>
		public object Value
		{
			get
			{
				return Model.ValueModel == null ? null : Model.ValueModel.GetValue(Context);
			}
			set
			{
				Model.ValueModel.SetValue(Context, value);
				Invalidate();
			}
		}

		/// <summary>Text shown by a ToolTipText controller over this cell.</summary>
		public string ToolTipText
		{
			get
			{
				IToolTipText model = Model.ToolTipModel;
				return model == null ? null : model.GetToolTipText(Context);
			}
			set
			{
				Model.AddModel(new Models.ToolTip { ToolTipText = value });
			}
		}

		private CellContext Context
		{
			get { return new CellContext(Grid, Range.Start, this); }
		}

		internal void Bind(Grid grid, RowInfo row, ColumnInfo column)
		{
			Grid = grid;
			Row = row;
			Column = column;
		}

		private void Invalidate()
		{
			if (Grid != null)
				Grid.OnCellsAreaChanged();
		}
	}

	/// <summary>A column header cell of a Grid.</summary>
	public class ColumnHeader : Cell, IColumnHeaderCell
	{
		public ColumnHeader(object caption)
			: base(caption)
		{
			View = new Views.ColumnHeader();
			ResizeEnabled = true;
			AutomaticSortEnabled = true;
			AddController(HeaderController.Default);
		}

		public bool ResizeEnabled { get; set; }
		public bool AutomaticSortEnabled { get; set; }
	}

	/// <summary>A push-button cell of a Grid (its click is handled by added controllers).</summary>
	public class Button : Cell
	{
		public Button(object caption)
			: base(caption)
		{
			View = new Views.ButtonView();
			AddController(MouseInvalidate.Default);
		}
	}
}

namespace SourceGrid.Cells.Virtual
{
	/// <summary>A cell that can serve any number of positions; its models read the position.</summary>
	public class CellVirtual : ICellVirtual
	{
		public CellVirtual()
		{
			Model = new ModelContainer();
			View = new Views.Cell();
			Controller = new ControllerContainer();
		}

		/// <summary>An editable cell: a text box editor converting to the value type.</summary>
		public CellVirtual(Type valueType)
			: this()
		{
			Editor = new Editors.TextBox(valueType);
		}

		public ModelContainer Model { get; private set; }
		public Views.IView View { get; set; }
		public Editors.EditorBase Editor { get; set; }
		public ControllerContainer Controller { get; private set; }

		public void AddController(IController controller)
		{
			Controller.AddController(controller);
		}
	}

	/// <summary>A column header of a virtual grid.</summary>
	public class ColumnHeader : CellVirtual, IColumnHeaderCell
	{
		public ColumnHeader()
		{
			View = new Views.ColumnHeader();
			ResizeEnabled = true;
			AutomaticSortEnabled = true;
			AddController(HeaderController.Default);
		}

		public bool ResizeEnabled { get; set; }
		/// <summary>Only a Grid sorts its rows; a virtual grid's rows come from the caller's data.</summary>
		public bool AutomaticSortEnabled { get; set; }
	}

	/// <summary>A check box showing a bool value; a click stores the opposite value.</summary>
	public class CheckBox : CellVirtual
	{
		public CheckBox()
		{
			View = new Views.CheckBoxView();
			AddController(CheckBoxController.Default);
		}
	}

	/// <summary>A link: underlined blue text with a hand cursor.</summary>
	public class Link : CellVirtual
	{
		public Link()
		{
			var view = new Views.Cell();
			view.Font = new Font(Control.DefaultFont, FontStyle.Underline);
			view.ForeColor = Color.Blue;
			View = view;
			AddController(new MouseCursor(Cursors.Hand, true));
		}
	}

	/// <summary>A push-button cell (its click is handled by added controllers).</summary>
	public class Button : CellVirtual
	{
		public Button()
		{
			View = new Views.ButtonView();
			AddController(MouseInvalidate.Default);
		}
	}
}
