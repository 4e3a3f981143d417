// Stand-in for the outside DevAge drawing library that ships with SourceGrid (not served by
// NuGet). Written from the project's callers: alignment, padding, borders and the per-paint
// caches of brushes and pens that cell views draw with.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevAge.Drawing
{
	/// <summary>Where content sits in its area (the values of System.Drawing.ContentAlignment).</summary>
	public enum ContentAlignment
	{
		TopLeft = 1,
		TopCenter = 2,
		TopRight = 4,
		MiddleLeft = 16,
		MiddleCenter = 32,
		MiddleRight = 64,
		BottomLeft = 256,
		BottomCenter = 512,
		BottomRight = 1024,
	}

	/// <summary>Which side of the remaining area a visual element is docked to; Fill takes all of it.</summary>
	public enum AnchorArea
	{
		Fill,
		Left,
		Top,
		Right,
		Bottom,
	}

	public enum CheckBoxState
	{
		Undefined,
		Checked,
		Unchecked,
	}

	/// <summary>Space between a cell's border and its content.</summary>
	public struct Padding
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public Padding(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
	}

	/// <summary>One side of a border: its colour and width in pixels (0 draws nothing).</summary>
	public struct BorderLine
	{
		public Color Color;
		public int Width;

		public BorderLine(Color color, int width)
		{
			Color = color;
			Width = width;
		}
	}

	/// <summary>The four border lines of a rectangle, drawn inside it.</summary>
	public struct RectangleBorder
	{
		public BorderLine Top;
		public BorderLine Bottom;
		public BorderLine Left;
		public BorderLine Right;

		/// <summary>The same line on all four sides.</summary>
		public RectangleBorder(BorderLine all)
		{
			Top = all;
			Bottom = all;
			Left = all;
			Right = all;
		}

		internal RectangleF GetContentRectangle(RectangleF area)
		{
			return RectangleF.FromLTRB(area.Left + Left.Width, area.Top + Top.Width,
				area.Right - Right.Width, area.Bottom - Bottom.Width);
		}

		internal void Draw(GraphicsCache graphics, RectangleF area)
		{
			DrawLine(graphics, Left, area.Left, area.Top, Left.Width, area.Height);
			DrawLine(graphics, Top, area.Left, area.Top, area.Width, Top.Width);
			DrawLine(graphics, Right, area.Right - Right.Width, area.Top, Right.Width, area.Height);
			DrawLine(graphics, Bottom, area.Left, area.Bottom - Bottom.Width, area.Width, Bottom.Width);
		}

		private static void DrawLine(GraphicsCache graphics, BorderLine line, float x, float y, float w, float h)
		{
			if (line.Width <= 0 || line.Color.A == 0)
				return;
			graphics.Graphics.FillRectangle(graphics.BrushsCache.GetBrush(line.Color), x, y, w, h);
		}
	}

	/// <summary>Solid brushes by colour, kept for one paint.</summary>
	public class BrushsCache : IDisposable
	{
		private readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();

		internal BrushsCache()
		{
		}

		public Brush GetBrush(Color color)
		{
			SolidBrush brush;
			if (!brushes.TryGetValue(color, out brush))
			{
				brush = new SolidBrush(color);
				brushes.Add(color, brush);
			}
			return brush;
		}

		public void Dispose()
		{
			foreach (SolidBrush brush in brushes.Values)
				brush.Dispose();
			brushes.Clear();
		}
	}

	/// <summary>Pens by colour, width and dash style, kept for one paint.</summary>
	public class PensCache : IDisposable
	{
		private readonly Dictionary<Tuple<Color, float, DashStyle>, Pen> pens =
			new Dictionary<Tuple<Color, float, DashStyle>, Pen>();

		internal PensCache()
		{
		}

		public Pen GetPen(Color color, float width, DashStyle dashStyle)
		{
			var key = Tuple.Create(color, width, dashStyle);
			Pen pen;
			if (!pens.TryGetValue(key, out pen))
			{
				pen = new Pen(color, width);
				pen.DashStyle = dashStyle;
				pens.Add(key, pen);
			}
			return pen;
		}

		public void Dispose()
		{
			foreach (Pen pen in pens.Values)
				pen.Dispose();
			pens.Clear();
		}
	}

	/// <summary>The graphics of one paint with its brush and pen caches.</summary>
	public class GraphicsCache : IDisposable
	{
		internal GraphicsCache(Graphics graphics)
		{
			Graphics = graphics;
			BrushsCache = new BrushsCache();
			PensCache = new PensCache();
		}

		public Graphics Graphics { get; private set; }
		public BrushsCache BrushsCache { get; private set; }
		public PensCache PensCache { get; private set; }

		public void Dispose()
		{
			BrushsCache.Dispose();
			PensCache.Dispose();
		}
	}

	/// <summary>The graphics that visual elements measure themselves with.</summary>
	public class MeasureHelper
	{
		internal MeasureHelper(Graphics graphics)
		{
			Graphics = graphics;
		}

		public Graphics Graphics { get; private set; }
	}

	internal static class Alignment
	{
		internal static StringFormat ToStringFormat(ContentAlignment alignment)
		{
			var format = new StringFormat(StringFormatFlags.NoWrap);
			format.Trimming = StringTrimming.EllipsisCharacter;
			format.Alignment = Horizontal(alignment);
			format.LineAlignment = Vertical(alignment);
			return format;
		}

		/// <summary>Places content of the given size in the area.</summary>
		internal static RectangleF Place(SizeF size, RectangleF area, ContentAlignment alignment)
		{
			float x, y;
			switch (Horizontal(alignment))
			{
				case StringAlignment.Near: x = area.Left; break;
				case StringAlignment.Center: x = area.Left + (area.Width - size.Width) / 2; break;
				default: x = area.Right - size.Width; break;
			}
			switch (Vertical(alignment))
			{
				case StringAlignment.Near: y = area.Top; break;
				case StringAlignment.Center: y = area.Top + (area.Height - size.Height) / 2; break;
				default: y = area.Bottom - size.Height; break;
			}
			return new RectangleF(x, y, size.Width, size.Height);
		}

		private static StringAlignment Horizontal(ContentAlignment alignment)
		{
			switch (alignment)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					return StringAlignment.Near;
				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					return StringAlignment.Center;
				default:
					return StringAlignment.Far;
			}
		}

		private static StringAlignment Vertical(ContentAlignment alignment)
		{
			switch (alignment)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopRight:
					return StringAlignment.Near;
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleRight:
					return StringAlignment.Center;
				default:
					return StringAlignment.Far;
			}
		}
	}
}
