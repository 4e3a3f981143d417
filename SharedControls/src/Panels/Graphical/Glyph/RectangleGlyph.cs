using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SharedControls.Panels.Graphical.Glyph
{
    /// <summary>
    /// A filled box with a border over its whole bounds; CornerRadius above zero rounds the
    /// corners. A null BgBrush or BorderPen leaves that part out.
    /// </summary>
    public class RectangleGlyph : Glyph
    {
        public Brush BgBrush = Brushes.White;
        public Pen BorderPen = Pens.Black;
        public int CornerRadius;

        public RectangleGlyph(Glyph pParent)
            : base(pParent)
        {
        }

        protected override void DrawSingle(Graphics pGraphics)
        {
            // The border is drawn on the last pixel row and column inside the bounds.
            Rectangle rect = new Rectangle(GetRealUpperLeft(), new Size(Bounds.Width - 1, Bounds.Height - 1));
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            int radius = Math.Min(CornerRadius, Math.Min(rect.Width, rect.Height) / 2);
            if (radius <= 0)
            {
                if (BgBrush != null)
                    pGraphics.FillRectangle(BgBrush, rect);
                if (BorderPen != null)
                    pGraphics.DrawRectangle(BorderPen, rect);
                return;
            }

            using (GraphicsPath path = new GraphicsPath())
            {
                int d = radius * 2;
                path.AddArc(rect.Left, rect.Top, d, d, 180, 90);
                path.AddArc(rect.Right - d, rect.Top, d, d, 270, 90);
                path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
                path.AddArc(rect.Left, rect.Bottom - d, d, d, 90, 90);
                path.CloseFigure();
                if (BgBrush != null)
                    pGraphics.FillPath(BgBrush, path);
                if (BorderPen != null)
                    pGraphics.DrawPath(BorderPen, path);
            }
        }

        public override void Layout()
        {
            // The owner sets Bounds.
        }
    }
}
