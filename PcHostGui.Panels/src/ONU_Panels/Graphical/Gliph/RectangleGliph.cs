/*
 * Draws a filled, outlined rectangle with optional rounded corners at the glyph's absolute
 * position. The outline is traced clockwise as one closed path: each edge is a line, and each
 * corner gets a quarter arc when the radius is positive.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PcHostGui.Panels.ONU_Panels.Graphical.Gliph
{
    public class RectangleGliph : Gliph
    {
        /// <summary>
        /// Radius in pixels; at zero the arcs are skipped, so the lines meet in square corners.
        /// </summary>
        public int CornerRadius;

        public Pen BorderPen = Pens.Black;

        public Brush BgBrush = Brushes.White;

        public RectangleGliph(Gliph pParent) : base(pParent)
        {
        }

        protected override void DrawSingle(Graphics pGraphics)
        {
            if (Bounds.Width <= 0 || Bounds.Height <= 0)
            {
                return;
            }
            Point lPos = GetRealUpperLeft();

            GraphicsPath path = new GraphicsPath();
            // With Width 100 and CornerRadius 10, the top edge runs from X+10 to X+90, and the
            // next arc's 20-pixel box starts at X+80.
            path.AddLine(lPos.X + CornerRadius, lPos.Y, lPos.X + Bounds.Width - CornerRadius, lPos.Y);
            if (CornerRadius > 0)
                path.AddArc(lPos.X + Bounds.Width - (CornerRadius * 2), lPos.Y, CornerRadius * 2, CornerRadius * 2, -90, 90);
            path.AddLine(lPos.X + Bounds.Width, lPos.Y + CornerRadius, lPos.X + Bounds.Width, lPos.Y + Bounds.Height - CornerRadius);
            if (CornerRadius > 0)
                path.AddArc(lPos.X + Bounds.Width - (CornerRadius * 2), lPos.Y + Bounds.Height - (CornerRadius * 2), CornerRadius * 2, CornerRadius * 2, 0, 90);
            path.AddLine(lPos.X + Bounds.Width - CornerRadius, lPos.Y + Bounds.Height, lPos.X + CornerRadius, lPos.Y + Bounds.Height);
            if (CornerRadius > 0)
                path.AddArc(lPos.X, lPos.Y + Bounds.Height - (CornerRadius * 2), CornerRadius * 2, CornerRadius * 2, 90, 90);
            path.AddLine(lPos.X, lPos.Y + Bounds.Height - CornerRadius, lPos.X, lPos.Y + CornerRadius);
            if (CornerRadius > 0)
                path.AddArc(lPos.X, lPos.Y, CornerRadius * 2, CornerRadius * 2, 180, 90);
            path.CloseFigure();

            // The fill goes first so the border is drawn on top of it.
            pGraphics.FillPath(BgBrush, path);
            pGraphics.DrawPath(BorderPen, path);
        }

        /// <summary>
        /// Does nothing, so Bounds stays as it was set.
        /// </summary>
        public override void Layout()
        {
        }
    }
}
