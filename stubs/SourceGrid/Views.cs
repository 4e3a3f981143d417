// Stand-in for the outside SourceGrid 4 library (not served by NuGet). Written from the
// project's callers: cell views. A view prepares itself for a cell context, draws its
// background, lays out its visual elements inside padding and border, and draws the border.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;

namespace SourceGrid.Cells.Views
{
	public interface IView : ICloneable
	{
		Color BackColor { get; set; }
		Color ForeColor { get; set; }
		/// <summary>Null uses the grid's font.</summary>
		Font Font { get; set; }
		DevAge.Drawing.ContentAlignment TextAlignment { get; set; }
		DevAge.Drawing.Padding Padding { get; set; }
		RectangleBorder Border { get; set; }

		/// <summary>Draws the cell of the context in the area.</summary>
		void Draw(CellContext context, GraphicsCache graphics, RectangleF area);

		/// <summary>The size the cell's content needs, padding and border included.</summary>
		Size Measure(CellContext context, Size maxSize);
	}

	public class ViewBase : IView
	{
		private static readonly Color GridLineColor = Color.FromArgb(220, 220, 220);

		public ViewBase()
		{
			BackColor = SystemColors.Window;
			ForeColor = SystemColors.WindowText;
			TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
			Padding = new DevAge.Drawing.Padding(2, 2, 2, 2);
			// Grid lines: each cell draws its right and bottom edge.
			var border = new RectangleBorder(new BorderLine(GridLineColor, 1));
			border.Left.Width = 0;
			border.Top.Width = 0;
			Border = border;
		}

		public ViewBase(ViewBase other)
		{
			BackColor = other.BackColor;
			ForeColor = other.ForeColor;
			Font = other.Font;
			TextAlignment = other.TextAlignment;
			Padding = other.Padding;
			Border = other.Border;
		}

		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
		public DevAge.Drawing.ContentAlignment TextAlignment { get; set; }
		public DevAge.Drawing.Padding Padding { get; set; }
		public RectangleBorder Border { get; set; }

		/// <summary>A copy of this view, of the same type.</summary>
		public virtual object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>The elements drawn in the content area, in layout order.</summary>
		protected virtual IEnumerable<IVisualElement> GetElements()
		{
			yield break;
		}

		/// <summary>Sets the view (colours, elements) up for the cell about to be drawn or measured.</summary>
		protected virtual void PrepareView(CellContext context)
		{
		}

		protected virtual void OnDrawBackground(GraphicsCache graphics, RectangleF area)
		{
			if (BackColor.A != 0)
				graphics.Graphics.FillRectangle(graphics.BrushsCache.GetBrush(BackColor), area);
		}

		public void Draw(CellContext context, GraphicsCache graphics, RectangleF area)
		{
			PrepareView(context);
			OnDrawBackground(graphics, area);
			RectangleF remaining = ContentArea(area);
			var measure = new MeasureHelper(graphics.Graphics);
			foreach (IVisualElement element in GetElements())
			{
				RectangleF target = Dock(element, measure, ref remaining);
				if (target.Width > 0 && target.Height > 0)
					element.Draw(graphics, target);
			}
			Border.Draw(graphics, area);
		}

		public Size Measure(CellContext context, Size maxSize)
		{
			PrepareView(context);
			DevAge.Drawing.Padding p = Padding;
			RectangleBorder b = Border;
			int extraW = p.Left + p.Right + b.Left.Width + b.Right.Width;
			int extraH = p.Top + p.Bottom + b.Top.Width + b.Bottom.Width;
			var max = new SizeF(Math.Max(0, maxSize.Width - extraW), Math.Max(0, maxSize.Height - extraH));
			float docked = 0, dockedH = 0, fillW = 0, fillH = 0;
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				var measure = new MeasureHelper(g);
				foreach (IVisualElement element in GetElements())
				{
					SizeF size = element.Measure(measure, SizeF.Empty, max);
					switch (element.AnchorArea)
					{
						case AnchorArea.Left:
						case AnchorArea.Right:
							docked += size.Width;
							fillH = Math.Max(fillH, size.Height);
							break;
						case AnchorArea.Top:
						case AnchorArea.Bottom:
							dockedH += size.Height;
							fillW = Math.Max(fillW, size.Width);
							break;
						default:
							fillW = Math.Max(fillW, size.Width);
							fillH = Math.Max(fillH, size.Height);
							break;
					}
				}
			}
			return new Size((int)Math.Ceiling(docked + fillW) + extraW, (int)Math.Ceiling(dockedH + fillH) + extraH);
		}

		private RectangleF ContentArea(RectangleF area)
		{
			RectangleF inner = Border.GetContentRectangle(area);
			DevAge.Drawing.Padding p = Padding;
			return RectangleF.FromLTRB(inner.Left + p.Left, inner.Top + p.Top, inner.Right - p.Right, inner.Bottom - p.Bottom);
		}

		/// <summary>Takes the element's side of the remaining area (all of it for Fill).</summary>
		private static RectangleF Dock(IVisualElement element, MeasureHelper measure, ref RectangleF remaining)
		{
			if (element.AnchorArea == AnchorArea.Fill)
				return remaining;
			SizeF size = element.Measure(measure, SizeF.Empty, remaining.Size);
			RectangleF target;
			switch (element.AnchorArea)
			{
				case AnchorArea.Left:
					target = new RectangleF(remaining.Left, remaining.Top, Math.Min(size.Width, remaining.Width), remaining.Height);
					remaining = RectangleF.FromLTRB(target.Right, remaining.Top, remaining.Right, remaining.Bottom);
					break;
				case AnchorArea.Right:
					target = RectangleF.FromLTRB(Math.Max(remaining.Left, remaining.Right - size.Width), remaining.Top, remaining.Right, remaining.Bottom);
					remaining = RectangleF.FromLTRB(remaining.Left, remaining.Top, target.Left, remaining.Bottom);
					break;
				case AnchorArea.Top:
					target = new RectangleF(remaining.Left, remaining.Top, remaining.Width, Math.Min(size.Height, remaining.Height));
					remaining = RectangleF.FromLTRB(remaining.Left, target.Bottom, remaining.Right, remaining.Bottom);
					break;
				default:
					target = RectangleF.FromLTRB(remaining.Left, Math.Max(remaining.Top, remaining.Bottom - size.Height), remaining.Right, remaining.Bottom);
					remaining = RectangleF.FromLTRB(remaining.Left, remaining.Top, remaining.Right, target.Top);
					break;
			}
			return target;
		}
	}

	/// <summary>The usual cell: an optional image (from the cell's IImage model) and the value's text.</summary>
	public class Cell : ViewBase
	{
		private ImageElement elementImage;

		public Cell()
		{
			ElementText = new Text();
			elementImage = new ImageElement();
			ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
		}

		public Cell(Cell other)
			: base(other)
		{
			ElementText = (Text)other.ElementText.Clone();
			elementImage = (ImageElement)other.elementImage.Clone();
			ImageAlignment = other.ImageAlignment;
			ImageStretch = other.ImageStretch;
		}

		/// <summary>The text element, filled from the value by PrepareVisualElementText.</summary>
		public Text ElementText { get; private set; }

		public bool ImageStretch { get; set; }
		public DevAge.Drawing.ContentAlignment ImageAlignment { get; set; }

		public override object Clone()
		{
			var copy = (Cell)base.Clone();
			copy.ElementText = (Text)ElementText.Clone();
			copy.elementImage = (ImageElement)elementImage.Clone();
			return copy;
		}

		protected override void PrepareView(CellContext context)
		{
			base.PrepareView(context);
			PrepareVisualElementText(context);
			PrepareVisualElementImage(context);
		}

		/// <summary>Sets the text element from the cell's value and this view's font, colour and alignment.</summary>
		protected virtual void PrepareVisualElementText(CellContext context)
		{
			ElementText.Value = context.DisplayText;
			ElementText.Font = Font ?? (context.Grid != null ? context.Grid.Font : Control.DefaultFont);
			ElementText.ForeColor = ForeColor;
			ElementText.TextAlignment = TextAlignment;
		}

		private void PrepareVisualElementImage(CellContext context)
		{
			Models.IImage model = context.Cell == null ? null : context.Cell.Model.ImageModel;
			elementImage.Value = model == null ? null : model.GetImage(context);
			elementImage.Alignment = ImageAlignment;
			elementImage.Stretch = ImageStretch;
			// Beside a text the image keeps its own strip on the left; alone it takes the cell.
			elementImage.AnchorArea = string.IsNullOrEmpty(ElementText.Value) ? AnchorArea.Fill : AnchorArea.Left;
		}

		protected override IEnumerable<IVisualElement> GetElements()
		{
			if (elementImage.Value != null)
				yield return elementImage;
			if (!string.IsNullOrEmpty(ElementText.Value))
				yield return ElementText;
		}
	}

	/// <summary>A header cell: control-coloured with a darker right and bottom edge.</summary>
	public class ColumnHeader : Cell
	{
		public ColumnHeader()
		{
			BackColor = SystemColors.Control;
			ForeColor = SystemColors.ControlText;
			var border = new RectangleBorder(new BorderLine(SystemColors.ControlDark, 1));
			border.Left = new BorderLine(SystemColors.ControlLightLight, 1);
			border.Top = new BorderLine(SystemColors.ControlLightLight, 1);
			Border = border;
		}

		public ColumnHeader(ColumnHeader other)
			: base(other)
		{
		}
	}

	/// <summary>The view of check box cells: a check box showing the bool value.</summary>
	internal class CheckBoxView : Cell
	{
		private DevAge.Drawing.VisualElements.CheckBox checkBox = new DevAge.Drawing.VisualElements.CheckBox();

		public override object Clone()
		{
			var copy = (CheckBoxView)base.Clone();
			copy.checkBox = new DevAge.Drawing.VisualElements.CheckBox(checkBox);
			return copy;
		}

		protected override void PrepareView(CellContext context)
		{
			base.PrepareView(context);
			object value = context.Value;
			checkBox.CheckBoxState = value is bool
				? ((bool)value ? CheckBoxState.Checked : CheckBoxState.Unchecked)
				: CheckBoxState.Undefined;
		}

		protected override IEnumerable<IVisualElement> GetElements()
		{
			yield return checkBox;
		}
	}

	/// <summary>The view of button cells: a raised button, pushed while the mouse is down on it.</summary>
	internal class ButtonView : Cell
	{
		private bool pushed;

		public ButtonView()
		{
			BackColor = SystemColors.Control;
			ForeColor = SystemColors.ControlText;
			TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
		}

		protected override void PrepareView(CellContext context)
		{
			base.PrepareView(context);
			pushed = context.Grid != null && context.CellRange.Contains(context.Grid.MouseDownPosition);
		}

		protected override void OnDrawBackground(GraphicsCache graphics, RectangleF area)
		{
			ControlPaint.DrawButton(graphics.Graphics, Rectangle.Round(area), pushed ? ButtonState.Pushed : ButtonState.Normal);
		}
	}
}
