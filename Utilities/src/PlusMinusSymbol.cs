using System.Drawing;

namespace Utilities
{
  /// <summary>
  /// Draws the boxed plus or minus used to expand and collapse entries. The box sits near the top
  /// left corner of the area it is given; GetSymbolBounds returns where, for hit tests.
  /// </summary>
  public static class PlusMinusSymbol
  {
    public enum SymbolType
    {
      Plus,
      Minus
    }

    /// <summary>
    /// Width and height of the box, in pixels.
    /// </summary>
    public const int SymbolSize = 9;

    /// <summary>
    /// Position of the box inside the area: 2 pixels in from the left, 3 down from the top.
    /// </summary>
    public const int SymbolOffsetX = 2;
    public const int SymbolOffsetY = 3;

    /// <summary>
    /// Gap between the box and the ends of its strokes.
    /// </summary>
    private const int STROKE_INSET = 2;

    /// <summary>
    /// E.g. an area at (10, 20) gives the box (12, 23, 9, 9).
    /// </summary>
    public static RectangleF GetSymbolBounds(RectangleF area)
    {
      return new RectangleF(area.X + SymbolOffsetX, area.Y + SymbolOffsetY, SymbolSize, SymbolSize);
    }

    public static Rectangle GetSymbolBounds(Rectangle area)
    {
      return new Rectangle(area.X + SymbolOffsetX, area.Y + SymbolOffsetY, SymbolSize, SymbolSize);
    }

    public static void DrawPlus(Graphics graphics, Pen pen, RectangleF area)
    {
      DrawSymbol(graphics, pen, area, SymbolType.Plus);
    }

    public static void DrawMinus(Graphics graphics, Pen pen, RectangleF area)
    {
      DrawSymbol(graphics, pen, area, SymbolType.Minus);
    }

    /// <summary>
    /// The box and the horizontal stroke are drawn for both types; Plus adds the vertical stroke.
    /// </summary>
    public static void DrawSymbol(Graphics graphics, Pen pen, RectangleF area, SymbolType type)
    {
      RectangleF box = GetSymbolBounds(area);
      float left = box.X;
      float top = box.Y;
      float last = SymbolSize - 1;
      float middle = last / 2;

      graphics.DrawRectangle(pen, left, top, last, last);
      graphics.DrawLine(pen, left + STROKE_INSET, top + middle, left + last - STROKE_INSET, top + middle);
      if (type == SymbolType.Plus)
        graphics.DrawLine(pen, left + middle, top + STROKE_INSET, left + middle, top + last - STROKE_INSET);
    }
  }
}
