// Stand-in for the outside DevAge drawing library that ships with SourceGrid (not served by
// NuGet). Written from the project's callers: the visual elements (text, check box, image) that
// a cell view lays out and draws.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevAge.Drawing.VisualElements
{
	/// <summary>Something a cell view draws in its content area.</summary>
	public interface IVisualElement : ICloneable
	{
		/// <summary>The side of the remaining area the element is docked to.</summary>
		AnchorArea AnchorArea { get; set; }

		void Draw(GraphicsCache graphics, RectangleF area);

		SizeF Measure(MeasureHelper measure, SizeF minSize, SizeF maxSize);
	}

	public class VisualElementList : List<IVisualElement>
	{
	}

	/// <summary>Base of the elements: Draw calls OnDraw, Measure clamps OnMeasureContent.</summary>
	public abstract class VisualElementBase : IVisualElement
	{
		protected VisualElementBase()
		{
		}

		protected VisualElementBase(VisualElementBase other)
		{
			AnchorArea = other.AnchorArea;
		}

		public AnchorArea AnchorArea { get; set; }

		public void Draw(GraphicsCache graphics, RectangleF area)
		{
			OnDraw(graphics, area);
		}

		public SizeF Measure(MeasureHelper measure, SizeF minSize, SizeF maxSize)
		{
			SizeF size = OnMeasureContent(measure, maxSize);
			return new SizeF(Math.Max(minSize.Width, size.Width), Math.Max(minSize.Height, size.Height));
		}

		protected abstract void OnDraw(GraphicsCache graphics, RectangleF area);

		protected virtual SizeF OnMeasureContent(MeasureHelper measure, SizeF maxSize)
		{
			return SizeF.Empty;
		}

		public abstract object Clone();
	}

	/// <summary>A string drawn with a font, colour and alignment; null or empty draws nothing.</summary>
	public class Text : VisualElementBase
	{
		public Text()
			: this((string)null)
		{
		}

		public Text(string value)
		{
			Value = value;
			ForeColor = SystemColors.WindowText;
			TextAlignment = ContentAlignment.MiddleLeft;
		}

		public Text(Text other)
			: base(other)
		{
			Value = other.Value;
			Font = other.Font;
			ForeColor = other.ForeColor;
			TextAlignment = other.TextAlignment;
		}

		public string Value { get; set; }
		public Font Font { get; set; }
		public Color ForeColor { get; set; }
		public ContentAlignment TextAlignment { get; set; }

		private Font UsedFont
		{
			get { return Font ?? Control.DefaultFont; }
		}

		protected override void OnDraw(GraphicsCache graphics, RectangleF area)
		{
			if (string.IsNullOrEmpty(Value))
				return;
			using (StringFormat format = Alignment.ToStringFormat(TextAlignment))
				graphics.Graphics.DrawString(Value, UsedFont, graphics.BrushsCache.GetBrush(ForeColor), area, format);
		}

		protected override SizeF OnMeasureContent(MeasureHelper measure, SizeF maxSize)
		{
			if (string.IsNullOrEmpty(Value))
				return SizeF.Empty;
			SizeF size = measure.Graphics.MeasureString(Value, UsedFont);
			return new SizeF((float)Math.Ceiling(size.Width) + 1, (float)Math.Ceiling(size.Height));
		}

		public override object Clone()
		{
			return new Text(this);
		}
	}

	/// <summary>A 13x13 check box drawn in the middle of its area.</summary>
	public class CheckBox : VisualElementBase
	{
		private const int BoxSize = 13;

		public CheckBox()
		{
		}

		public CheckBox(CheckBox other)
			: base(other)
		{
			CheckBoxState = other.CheckBoxState;
		}

		public CheckBoxState CheckBoxState { get; set; }

		protected override void OnDraw(GraphicsCache graphics, RectangleF area)
		{
			RectangleF box = Alignment.Place(new SizeF(BoxSize, BoxSize), area, ContentAlignment.MiddleCenter);
			ButtonState state;
			switch (CheckBoxState)
			{
				case CheckBoxState.Checked: state = ButtonState.Checked | ButtonState.Flat; break;
				case CheckBoxState.Unchecked: state = ButtonState.Normal | ButtonState.Flat; break;
				default: state = ButtonState.Inactive | ButtonState.Flat; break;
			}
			ControlPaint.DrawCheckBox(graphics.Graphics, (int)box.X, (int)box.Y, BoxSize, BoxSize, state);
		}

		protected override SizeF OnMeasureContent(MeasureHelper measure, SizeF maxSize)
		{
			return new SizeF(BoxSize + 2, BoxSize + 2);
		}

		public override object Clone()
		{
			return new CheckBox(this);
		}
	}

	/// <summary>An image at its own size (aligned) or stretched over the area.</summary>
	internal class ImageElement : VisualElementBase
	{
		public ImageElement()
		{
			Alignment = ContentAlignment.MiddleLeft;
		}

		public ImageElement(ImageElement other)
			: base(other)
		{
			Value = other.Value;
			Alignment = other.Alignment;
			Stretch = other.Stretch;
		}

		public Image Value { get; set; }
		public ContentAlignment Alignment { get; set; }
		public bool Stretch { get; set; }

		protected override void OnDraw(GraphicsCache graphics, RectangleF area)
		{
			if (Value == null)
				return;
			RectangleF target = Stretch ? area : DevAge.Drawing.Alignment.Place(Value.Size, area, Alignment);
			graphics.Graphics.DrawImage(Value, target);
		}

		protected override SizeF OnMeasureContent(MeasureHelper measure, SizeF maxSize)
		{
			return Value == null ? SizeF.Empty : (SizeF)Value.Size;
		}

		public override object Clone()
		{
			return new ImageElement(this);
		}
	}
}
