/*
 * Draws one log entry, a bordered box with a plus or minus symbol and a header, plus its body
 * lines when expanded, and returns the height it used so callers can stack entries vertically.
 * Brushes, pens and the temporary italic font are created per call and disposed before returning.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Utilities.CollapsableLog
{
  public static class CollapsableEntryRenderer
  {
    /// <summary>
    /// Flag bits choose which edges of the box are drawn; the composites combine them, e.g. Begin =
    /// 7 draws left, right and top.
    /// </summary>
    public enum BorderLines
    {
      None = 0x0,
      Left = 0x1,
      Right = 0x2,
      Top = 0x4,
      Bottom = 0x8,
      Sides = Left + Right,
      Begin = Left + Right + Top,
      End = Left + Right + Bottom,
      All = Left + Right + Top + Bottom,
    }

    /// <summary>
    /// destRect's height covers the header row only; body is read only when collapsed is false, so
    /// it may be null for a collapsed entry.
    /// </summary>
    public static int DrawEntry(
      Graphics graphics,
      RectangleF destRect,
      int lineHeight,
      bool collapsed,
      string header,
      Font hdrFont,
      IList<string> body,
      Font bodyFont,
      Color foreColor,
      Color backColor,
      Color borderColor,
      BorderLines borderLines)
    {
      int textY = (int) destRect.Y;
      // Copied before the height grows, so the header is centred in the first row; it starts 14 px
      // right for the symbol and is wide enough never to wrap.
      RectangleF layoutRectangle = destRect;
      layoutRectangle.X += 14f;
      layoutRectangle.Width = short.MaxValue;
      // With Y = 100, Height = 16, lineHeight = 14 and three body lines, the box becomes 58 tall
      // and the lines are drawn at y 116, 130 and 144.
      if (!collapsed)
        destRect.Height += lineHeight * body.Count;
      // Entries wholly above the clip area skip drawing but still report their height so the
      // caller keeps counting rows.
      if ((double) destRect.Bottom < (double) graphics.ClipBounds.Y)
        return (int) destRect.Height;
      Brush foreBrush = new SolidBrush(foreColor);
      Pen forePen = new Pen(foreBrush);
      Brush backBrush = new SolidBrush(backColor);
      Pen borderPen = new Pen(borderColor);
      Font italicFont = null;
      graphics.FillRectangle(backBrush, destRect);
      // Right and bottom lines sit one pixel inside the box so they fall within the filled area.
      if ((borderLines & BorderLines.Left) != BorderLines.None)
        graphics.DrawLine(borderPen, destRect.X, destRect.Y, destRect.X, destRect.Bottom - 1f);
      if ((borderLines & BorderLines.Right) != BorderLines.None)
        graphics.DrawLine(borderPen, destRect.Right - 1f, destRect.Y, destRect.Right - 1f, destRect.Bottom - 1f);
      if ((borderLines & BorderLines.Top) != BorderLines.None)
        graphics.DrawLine(borderPen, destRect.X, destRect.Y, destRect.Right - 1f, destRect.Y);
      if ((borderLines & BorderLines.Bottom) != BorderLines.None)
        graphics.DrawLine(borderPen, destRect.X, destRect.Bottom - 1f, destRect.Right - 1f, destRect.Bottom - 1f);
      if (collapsed)
        PlusMinusSymbol.DrawPlus(graphics, forePen, destRect);
      else
      {
        PlusMinusSymbol.DrawMinus(graphics, forePen, destRect);
        // Expanded entries draw the header in italic; the new font is kept to be disposed.
        hdrFont = italicFont = new Font(hdrFont, FontStyle.Italic);
      }
      StringFormat format = new StringFormat()
      {
        LineAlignment = StringAlignment.Center
      };
      graphics.DrawString(header, hdrFont, foreBrush, layoutRectangle, format);
      textY = (int) layoutRectangle.Bottom;
      if (!collapsed)
      {
        int textX = (int) destRect.X + 18;
        foreach (string s in (IEnumerable<string>) body)
        {
          graphics.DrawString(s, bodyFont, foreBrush, textX, textY);
          textY += lineHeight;
        }
      }
      format.Dispose();
      if (italicFont != null)
        italicFont.Dispose();
      borderPen.Dispose();
      backBrush.Dispose();
      forePen.Dispose();
      foreBrush.Dispose();
      return (int) destRect.Height;
    }
  }
}
