/*
 * Draws a connector line at the glyph's real upper-left offset. The line is either one straight
 * segment from Start to End or a horizontal, vertical, horizontal path that turns BendPoint pixels
 * right of Start with corners of radius CornerRadius. Filled triangles can mark either end. Layout
 * does nothing, so the owner sets the public fields before drawing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using Utilities;

namespace SharedControls.Panels.Graphical.Glyph
{
    /*
     * The following are a set of Glyphs and helper classes that are used to represent objects
     * on the ParentPanel that are graphical in nature.
     * 
     * All of the methods are not particularly graceful, sometimes oddly shifted characters and horribly
     * complex geometry, but they do work, and work reasonable quickly.
     * 
     */

    public class HorizontalLineGlyph : Glyph
    {
        /// <summary>
        /// Straight forces a single segment even when Start and End are at different heights.
        /// </summary>
        public bool Straight;
        public int CornerRadius;
        public bool ArrowAtStart;
        public bool ArrowAtEnd;
        /// <summary>
        /// BendPoint is measured from Start.X, not from the glyph's left edge.
        /// </summary>
        public int BendPoint;
        public Point Start = Point.Empty;
        public Point End = Point.Empty;
        public Pen LinePen = Pens.Black;
        /// <summary>
        /// Length runs along the line; the triangle's base spans Height pixels on each side of the
        /// tip's row.
        /// </summary>
        public int StartArrowLength = 4;
        public int StartArrowHeight = 3;
        public Brush StartArrowBrush = Brushes.Black;
        public int EndArrowLength = 4;
        public int EndArrowHeight = 3;
        public Brush EndArrowBrush = Brushes.Black;

        public HorizontalLineGlyph(Glyph pParent)
            : base(pParent)
        {
        }

        protected override void DrawSingle(Graphics pGraphics)
        {
            Point lUpperLeft = GetRealUpperLeft();
            // Equal Y values also take the straight branch, since no vertical run is needed.
            bool lIsStraight = Straight || Start.Y == End.Y;
            if (lIsStraight)
            {
                pGraphics.DrawLine(LinePen, lUpperLeft.X + Start.X, lUpperLeft.Y + Start.Y, lUpperLeft.X + End.X, lUpperLeft.Y + End.Y);
            }
            else
            {
                int width = End.X - Start.X;
                bool up = End.Y < Start.Y;
                // Bent lines require CornerRadius <= BendPoint <= End.X - Start.X. Outside that
                // range nothing is drawn and the method returns before the arrows. For example,
                // radius 5 with width 40 rejects BendPoint 3 but accepts 20.
                if (BendPoint < CornerRadius || BendPoint > width)
                {
                    return;
                }

                GraphicsPath path = new GraphicsPath();
                // Each arc is drawn inside a square of side twice the radius.
                int cornerSize = CornerRadius * 2;
                if(BendPoint > 0)
                {
                    // The first run stops one radius short of the bend so the arc can join it.
                    // With Start.X 0, BendPoint 20 and radius 5, the run ends at x 15, and the
                    // arc's box spans x 10 to 20 and ends at (20, Start.Y ± 5).
                    path.AddLine(lUpperLeft.X + Start.X, lUpperLeft.Y + Start.Y, lUpperLeft.X + Start.X + BendPoint - CornerRadius, lUpperLeft.Y + Start.Y);
                }
                if(CornerRadius > 0)
                {
                    if (up)// Add the upper right corner
                    {
                        path.AddArc(lUpperLeft.X + Start.X + BendPoint - cornerSize, lUpperLeft.Y + Start.Y - cornerSize, cornerSize, cornerSize, 90, -90);
                    }
                    else//Down
                    {
                        path.AddArc(lUpperLeft.X + Start.X + BendPoint - cornerSize, lUpperLeft.Y + Start.Y, cornerSize, cornerSize, -90, 90);
                    }
                }
                // The riser is shortened by one radius at each end to leave room for both corners.
                if (up) // Add the riser
                {
                    path.AddLine(lUpperLeft.X + Start.X + BendPoint, lUpperLeft.Y + Start.Y - CornerRadius, lUpperLeft.X + Start.X + BendPoint, lUpperLeft.Y + End.Y + CornerRadius);
                }
                else//Down
                {
                    path.AddLine(lUpperLeft.X + Start.X + BendPoint, lUpperLeft.Y + Start.Y + CornerRadius, lUpperLeft.X + Start.X + BendPoint, lUpperLeft.Y + End.Y - CornerRadius);
                }
                if (CornerRadius > 0)
                {
                    if (up)// Add the lower left corner
                    {
                        // For a rising line, the box spans End.Y to End.Y + 2r. The sweep runs
                        // from its left point at (bend, End.Y + r) to its top point at (bend + r,
                        // End.Y), where the final run starts.
                        path.AddArc(lUpperLeft.X + Start.X + BendPoint, lUpperLeft.Y + End.Y, cornerSize, cornerSize, 180, 90);
                    }
                    else//Down
                    {
                        path.AddArc(lUpperLeft.X + Start.X + BendPoint, lUpperLeft.Y + End.Y - cornerSize, cornerSize, cornerSize, 180, -90);
                    }
                }
                // When BendPoint equals the width, the final run is skipped.
                if (BendPoint < width) // Add the end line
                {
                    path.AddLine(lUpperLeft.X + Start.X + BendPoint + CornerRadius, lUpperLeft.Y + End.Y, lUpperLeft.X + End.X, lUpperLeft.Y + End.Y);
                }
                pGraphics.DrawPath(LinePen, path);
            }
            // Arrows are drawn for straight and bent lines alike.
            if (ArrowAtStart)
            {
                DrawStartArrow(pGraphics);
            }
            if (ArrowAtEnd)
            {
                DrawEndArrow(pGraphics);
            }
        }

        private void DrawStartArrow(Graphics pGraphics)
        {
            Point lUpperLeft = GetRealUpperLeft();
            int x = lUpperLeft.X + Start.X;
            int y = lUpperLeft.Y + Start.Y;
            // The tip sits on Start and the base lies to the right, so the arrow points left. At
            // (10,10) with the defaults, the corners are (10,10), (14,13) and (14,7).
            pGraphics.FillPolygon(StartArrowBrush, new Point[] { new Point(x, y), new Point(x + StartArrowLength, y + StartArrowHeight), new Point(x + StartArrowLength, y - StartArrowHeight) });
        }

        private void DrawEndArrow(Graphics pGraphics)
        {
            Point lUpperLeft = GetRealUpperLeft();
            int x = lUpperLeft.X + End.X;
            int y = lUpperLeft.Y + End.Y;
            // Mirror of the start arrow: the tip sits on End and the base lies to the left.
            pGraphics.FillPolygon(EndArrowBrush, new Point[] { new Point(x, y), new Point(x - EndArrowLength, y + EndArrowHeight), new Point(x - EndArrowLength, y - EndArrowHeight) });
        }

        public override void Layout()
        {
            // Nothing here.  Set Size and manually update the state members
            // BorderWidth and ContentPadding.
        }
    }
}
