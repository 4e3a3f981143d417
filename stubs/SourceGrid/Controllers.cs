// Stand-in for the outside SourceGrid 4 library (not served by NuGet). Written from the
// project's callers: controllers, which receive a cell's mouse and keyboard events with its
// context (a cell's own controllers first, then the grid-wide ones).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SourceGrid.Cells.Controllers
{
	public interface IController
	{
		void OnMouseDown(CellContext sender, MouseEventArgs e);
		void OnMouseUp(CellContext sender, MouseEventArgs e);
		void OnMouseMove(CellContext sender, MouseEventArgs e);
		void OnMouseEnter(CellContext sender, EventArgs e);
		void OnMouseLeave(CellContext sender, EventArgs e);
		void OnClick(CellContext sender, EventArgs e);
		void OnDoubleClick(CellContext sender, EventArgs e);
		void OnKeyDown(CellContext sender, KeyEventArgs e);
		/// <summary>False keeps the cell from being focused and selected by the mouse or keys.</summary>
		bool CanReceiveFocus(CellContext sender);
	}

	/// <summary>A controller that does nothing until its methods are overridden.</summary>
	public class ControllerBase : IController
	{
		public virtual void OnMouseDown(CellContext sender, MouseEventArgs e) { }
		public virtual void OnMouseUp(CellContext sender, MouseEventArgs e) { }
		public virtual void OnMouseMove(CellContext sender, MouseEventArgs e) { }
		public virtual void OnMouseEnter(CellContext sender, EventArgs e) { }
		public virtual void OnMouseLeave(CellContext sender, EventArgs e) { }
		public virtual void OnClick(CellContext sender, EventArgs e) { }
		public virtual void OnDoubleClick(CellContext sender, EventArgs e) { }
		public virtual void OnKeyDown(CellContext sender, KeyEventArgs e) { }
		public virtual bool CanReceiveFocus(CellContext sender) { return true; }
	}

	/// <summary>The controllers of a cell or of a grid, called in the order added.</summary>
	public class ControllerContainer
	{
		private readonly List<IController> controllers = new List<IController>();

		public void AddController(IController controller)
		{
			if (!controllers.Contains(controller))
				controllers.Add(controller);
		}

		internal IController[] ToArray()
		{
			return controllers.ToArray();
		}
	}

	/// <summary>Shows a cursor over the cell (from mouse enter when asked to) and resets it on leave.</summary>
	public class MouseCursor : ControllerBase
	{
		private readonly bool applyOnMouseEnter;

		public MouseCursor(Cursor cursor, bool applyOnMouseEnter)
		{
			Cursor = cursor;
			this.applyOnMouseEnter = applyOnMouseEnter;
		}

		public Cursor Cursor { get; private set; }

		public void ApplyCursor(CellContext sender, EventArgs e)
		{
			sender.Grid.Cursor = Cursor;
		}

		public void ResetCursor(CellContext sender, EventArgs e)
		{
			sender.Grid.Cursor = Cursors.Default;
		}

		public override void OnMouseEnter(CellContext sender, EventArgs e)
		{
			base.OnMouseEnter(sender, e);
			if (applyOnMouseEnter)
				ApplyCursor(sender, e);
		}

		public override void OnMouseLeave(CellContext sender, EventArgs e)
		{
			base.OnMouseLeave(sender, e);
			ResetCursor(sender, e);
		}
	}

	/// <summary>Redraws the cell whenever the mouse enters, leaves, presses or releases on it.</summary>
	public class MouseInvalidate : ControllerBase
	{
		public static readonly MouseInvalidate Default = new MouseInvalidate();

		public override void OnMouseEnter(CellContext sender, EventArgs e) { sender.Grid.InvalidateRange(sender.CellRange); }
		public override void OnMouseLeave(CellContext sender, EventArgs e) { sender.Grid.InvalidateRange(sender.CellRange); }
		public override void OnMouseDown(CellContext sender, MouseEventArgs e) { sender.Grid.InvalidateRange(sender.CellRange); }
		public override void OnMouseUp(CellContext sender, MouseEventArgs e) { sender.Grid.InvalidateRange(sender.CellRange); }
	}

	/// <summary>Keeps the cell from being focused or selected.</summary>
	public class Unselectable : ControllerBase
	{
		public static readonly Unselectable Default = new Unselectable();

		public override bool CanReceiveFocus(CellContext sender)
		{
			return false;
		}
	}

	/// <summary>Shows the cell's IToolTipText text in the grid's ToolTip while the mouse is over it.</summary>
	public class ToolTipText : ControllerBase
	{
		public bool IsBalloon { get; set; }
		public ToolTipIcon ToolTipIcon { get; set; }
		public string ToolTipTitle { get; set; }

		public override void OnMouseEnter(CellContext sender, EventArgs e)
		{
			base.OnMouseEnter(sender, e);
			ApplyToolTipText(sender, e);
		}

		public override void OnMouseLeave(CellContext sender, EventArgs e)
		{
			base.OnMouseLeave(sender, e);
			ResetToolTipText(sender, e);
		}

		protected virtual void ApplyToolTipText(CellContext sender, EventArgs e)
		{
			Models.IToolTipText model = sender.Cell == null ? null : sender.Cell.Model.ToolTipModel;
			string text = model == null ? null : model.GetToolTipText(sender);
			if (string.IsNullOrEmpty(text))
				return;
			System.Windows.Forms.ToolTip toolTip = sender.Grid.ToolTip;
			toolTip.IsBalloon = IsBalloon;
			toolTip.ToolTipIcon = ToolTipIcon;
			toolTip.ToolTipTitle = ToolTipTitle ?? string.Empty;
			toolTip.SetToolTip(sender.Grid, text);
		}

		protected virtual void ResetToolTipText(CellContext sender, EventArgs e)
		{
			sender.Grid.ToolTip.SetToolTip(sender.Grid, null);
		}
	}

	/// <summary>Raises .NET events for a cell's clicks, mouse-ups and key presses (sender: the CellContext).</summary>
	public class CustomEvents : ControllerBase
	{
		public event EventHandler Click;
		public event MouseEventHandler MouseUp;
		public event KeyEventHandler KeyDown;

		public override void OnClick(CellContext sender, EventArgs e)
		{
			base.OnClick(sender, e);
			if (Click != null)
				Click(sender, e);
		}

		public override void OnMouseUp(CellContext sender, MouseEventArgs e)
		{
			base.OnMouseUp(sender, e);
			if (MouseUp != null)
				MouseUp(sender, e);
		}

		public override void OnKeyDown(CellContext sender, KeyEventArgs e)
		{
			base.OnKeyDown(sender, e);
			if (KeyDown != null)
				KeyDown(sender, e);
		}
	}

	/// <summary>Header cells: not selectable; a click sorts a Grid's rows when the header allows it.</summary>
	internal class HeaderController : ControllerBase
	{
		public static readonly HeaderController Default = new HeaderController();

		public override bool CanReceiveFocus(CellContext sender)
		{
			return false;
		}

		public override void OnClick(CellContext sender, EventArgs e)
		{
			base.OnClick(sender, e);
			var header = sender.Cell as IColumnHeaderCell;
			var grid = sender.Grid as Grid;
			if (header != null && header.AutomaticSortEnabled && grid != null)
				grid.SortByColumn(sender.Position.Column);
		}
	}

	/// <summary>Check box cells: a click stores the opposite of the bool value.</summary>
	internal class CheckBoxController : ControllerBase
	{
		public static readonly CheckBoxController Default = new CheckBoxController();

		public override void OnClick(CellContext sender, EventArgs e)
		{
			base.OnClick(sender, e);
			object value = sender.Value;
			if (value is bool && sender.Cell.Model.ValueModel != null)
			{
				sender.Cell.Model.ValueModel.SetValue(sender, !(bool)value);
				sender.Grid.InvalidateRange(sender.CellRange);
			}
		}
	}
}
