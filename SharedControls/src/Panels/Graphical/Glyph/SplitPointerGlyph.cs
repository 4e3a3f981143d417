using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SharedControls.Panels.Graphical.Glyph
{
    /// <summary>
    /// A line that starts at one point (SingleX, SingleY) and fans out to several points at
    /// MultiX, one per entry of MultiY. From the single end the line runs BendPoint pixels towards
    /// the multi side, turns to the middle of the MultiY range, and at SplitPoint pixels from the
    /// single end splits into a vertical bar with one branch per MultiY. CornerRadius rounds the
    /// outer branch corners. All coordinates are relative to Bounds.
    /// </summary>
    public class SplitPointerGlyph : Glyph
    {
        public int SingleX;
        public int SingleY;
        public int MultiX;
        public List<int> MultiY = new List<int>();
        public int SplitPoint;
        public int BendPoint;
        public int CornerRadius;
        public bool ArrowAtSingle;
        public bool ArrowAtMultis;
        public Pen LinePen = Pens.Black;
        public Brush ArrowBrush = Brushes.Black;
        public int ArrowLength = 4;
        public int ArrowHeight = 3;

        public SplitPointerGlyph(Glyph pParent)
            : base(pParent)
        {
        }

        /// <summary>
        /// The vertical middle of the glyph, in the parent's coordinates.
        /// </summary>
        public int CenterY
        {
            get { return Bounds.Y + Bounds.Height / 2; }
        }

        protected override void DrawSingle(Graphics pGraphics)
        {
            Point origin = GetRealUpperLeft();
            int dir = MultiX >= SingleX ? 1 : -1;
            int bendX = origin.X + SingleX + dir * BendPoint;
            int splitX = origin.X + SingleX + dir * SplitPoint;
            int singleX = origin.X + SingleX;
            int singleY = origin.Y + SingleY;
            int multiX = origin.X + MultiX;

            List<int> ys = (MultiY ?? new List<int>()).Select(y => origin.Y + y).ToList();
            int trunkY = ys.Count == 0 ? singleY : (ys.Min() + ys.Max()) / 2;

            // Single end to the bend, down or up to the trunk, and on to the split bar.
            pGraphics.DrawLine(LinePen, singleX, singleY, bendX, singleY);
            if (singleY != trunkY)
                pGraphics.DrawLine(LinePen, bendX, singleY, bendX, trunkY);
            if (bendX != splitX)
                pGraphics.DrawLine(LinePen, bendX, trunkY, splitX, trunkY);

            if (ys.Count > 0)
            {
                int top = ys.Min();
                int bottom = ys.Max();
                int radius = Math.Min(CornerRadius, Math.Min(Math.Abs(multiX - splitX), (bottom - top) / 2));
                if (radius < 0)
                    radius = 0;

                // The bar stops short of the outer branches by the corner radius; arcs join them.
                if (bottom - top > 2 * radius)
                    pGraphics.DrawLine(LinePen, splitX, top + radius, splitX, bottom - radius);
                foreach (int y in ys)
                {
                    bool outer = (y == top || y == bottom) && top != bottom;
                    int branchStart = outer ? splitX + dir * radius : splitX;
                    pGraphics.DrawLine(LinePen, branchStart, y, multiX, y);
                    if (ArrowAtMultis)
                        DrawArrow(pGraphics, multiX, y, -dir);
                }
                if (radius > 0 && top != bottom)
                {
                    int d = radius * 2;
                    // Top corner: from the bar going up, turning towards the multi side.
                    float topStart = dir > 0 ? 180 : 0;
                    float topSweep = dir > 0 ? 90 : -90;
                    int arcX = dir > 0 ? splitX : splitX - d;
                    pGraphics.DrawArc(LinePen, arcX, top, d, d, topStart, topSweep);
                    float bottomStart = dir > 0 ? 180 : 0;
                    float bottomSweep = dir > 0 ? -90 : 90;
                    pGraphics.DrawArc(LinePen, arcX, bottom - d, d, d, bottomStart, bottomSweep);
                }
            }

            if (ArrowAtSingle)
                DrawArrow(pGraphics, singleX, singleY, dir);
        }

        /// <summary>
        /// A small triangle with its tip at (x, y), opening in direction opensTo (+1 right).
        /// </summary>
        private void DrawArrow(Graphics pGraphics, int x, int y, int opensTo)
        {
            pGraphics.FillPolygon(ArrowBrush, new Point[]
            {
                new Point(x, y),
                new Point(x + opensTo * ArrowLength, y + ArrowHeight),
                new Point(x + opensTo * ArrowLength, y - ArrowHeight),
            });
        }

        public override void Layout()
        {
            // The owner sets every coordinate; nothing is derived here.
        }
    }
}
