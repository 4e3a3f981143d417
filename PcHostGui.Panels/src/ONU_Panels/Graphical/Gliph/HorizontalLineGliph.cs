/*
 * Draws a connector between Start and End, which are given relative to the gliph's absolute upper
 * left corner. It is drawn either as one straight segment or as a horizontal-vertical-horizontal
 * step with optional rounded corners, and it can carry a filled triangular arrowhead at either
 * end. The step turns BendPoint pixels right of Start.X. All settings are public fields read on
 * every draw, so an owner sets them directly and the next Draw uses them; Layout does nothing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PcHostGui.Panels.ONU_Panels.Graphical.Gliph
{
    public class HorizontalLineGliph : Gliph
    {
        public Point Start = Point.Empty;
        public Point End = Point.Empty;
        public bool Straight = false;
        public int CornerRadius = 0;
        public Pen LinePen = Pens.Black;

        public bool ArrowAtStart = false;
        public int StartArrowLength = 4;
        public int StartArrowHeight = 3;
        public Brush StartArrowBrush = Brushes.Black;

        public bool ArrowAtEnd = false;
        public int EndArrowLength = 4;
        public int EndArrowHeight = 3;
        public Brush EndArrowBrush = Brushes.Black;

        public int BendPoint = 0;

        public HorizontalLineGliph(Gliph pParent)
            : base(pParent)
        {
        }

        protected override void DrawSingle(Graphics pGraphics)
        {
            Point ul = GetRealUpperLeft();
            // Equal Y values need no step, so such a line is drawn straight even when Straight is
            // false.
            bool b_straight = Straight || (Start.Y == End.Y);

            if (b_straight)
            {
                pGraphics.DrawLine(LinePen, ul.X + Start.X, ul.Y + Start.Y, ul.X + End.X, ul.Y + End.Y);
            }
            else
            {
                int totalWidth = End.X - Start.X;
                // Screen Y grows downward, so upStep means End lies above Start.
                bool upStep = End.Y < Start.Y;

                // A bend left of the first corner or past End.X cannot be drawn. Returning here
                // also skips both arrowheads, so nothing appears at all.
                if (BendPoint < CornerRadius || BendPoint > totalWidth)
                {
                    return;
                }

                // Example of an upward step: Start (0,40), End (100,10), BendPoint 50 and
                // CornerRadius 5 give line (0,40)-(45,40), arc to (50,35), line up to (50,15), arc
                // to (55,10), then line to (100,10). Consecutive segments join into one figure.
                GraphicsPath gp = new GraphicsPath();
                // AddArc takes the bounding square of a whole circle, so each quarter arc uses a
                // square twice the radius wide.
                int cornerLen = 2 * CornerRadius;

                // With BendPoint 0 the path starts directly at the first corner.
                if (BendPoint > 0)
                {
                    gp.AddLine(
                        ul.X + Start.X,
                        ul.Y + Start.Y,
                        ul.X + Start.X + BendPoint - CornerRadius,
                        ul.Y + Start.Y);
                }

                if (CornerRadius > 0)
                {
                    if (upStep)
                    {
                        // Runs from the bottom of its square (90 degrees) back to the right side,
                        // turning the horizontal run into the upward vertical run at x = Start.X +
                        // BendPoint.
                        gp.AddArc(
                            ul.X + Start.X + BendPoint - cornerLen,
                            ul.Y + Start.Y - cornerLen,
                            cornerLen,
                            cornerLen,
                            90,
                            -90);
                    }
                    else
                    {
                        // Runs from the top of its square (-90 degrees) to the right side, turning
                        // downward.
                        gp.AddArc(
                            ul.X + Start.X + BendPoint - cornerLen,
                            ul.Y + Start.Y,
                            cornerLen,
                            cornerLen,
                            -90,
                            90);
                    }
                }

                if (upStep)
                {
                    // The vertical run stops one radius short of each horizontal level so the arcs
                    // fill the corners.
                    gp.AddLine(
                        ul.X + Start.X + BendPoint,
                        ul.Y + Start.Y - CornerRadius,
                        ul.X + Start.X + BendPoint,
                        ul.Y + End.Y + CornerRadius);
                }
                else
                {
                    gp.AddLine(
                        ul.X + Start.X + BendPoint,
                        ul.Y + Start.Y + CornerRadius,
                        ul.X + Start.X + BendPoint,
                        ul.Y + End.Y - CornerRadius);
                }

                if (CornerRadius > 0)
                {
                    if (upStep)
                    {
                        // Runs from the left side of its square (180 degrees) to the top, ending
                        // one radius right of the bend on End.Y.
                        gp.AddArc(
                            ul.X + Start.X + BendPoint,
                            ul.Y + End.Y,
                            cornerLen,
                            cornerLen,
                            180,
                            90);
                    }
                    else
                    {
                        // Runs from the left side to the bottom of a square placed above End.Y,
                        // for the downward case.
                        gp.AddArc(
                            ul.X + Start.X + BendPoint,
                            ul.Y + End.Y - cornerLen,
                            cornerLen,
                            cornerLen,
                            180,
                            -90);
                    }
                }

                // When BendPoint equals the full width, no final horizontal piece is added.
                if (BendPoint < totalWidth)
                {
                    gp.AddLine(
                        ul.X + Start.X + BendPoint + CornerRadius,
                        ul.Y + End.Y,
                        ul.X + End.X,
                        ul.Y + End.Y);
                }

                pGraphics.DrawPath(LinePen, gp);
            }

            if (ArrowAtStart)
            {
                DrawStartArrow(pGraphics);
            }

            if (ArrowAtEnd)
            {
                DrawEndArrow(pGraphics);
            }
        }

        /// <summary>
        /// The tip sits on Start and the base lies StartArrowLength to the right, so the arrow
        /// points left out of the start. For example, Start at absolute (74,32) with length 4 and
        /// height 3 fills (74,32), (78,35) and (78,29).
        /// </summary>
        private void DrawStartArrow(Graphics pGraphics)
        {
            Point ul = GetRealUpperLeft();
            int x = ul.X + Start.X;
            int y = ul.Y + Start.Y;

            pGraphics.FillPolygon(
                StartArrowBrush,
                new Point[] { new Point(x, y), new Point(x + StartArrowLength, y + StartArrowHeight), new Point(x + StartArrowLength, y - StartArrowHeight) });
        }

        /// <summary>
        /// Mirror of DrawStartArrow: the tip is on End and the base lies to the left, so the arrow
        /// points right into End.
        /// </summary>
        private void DrawEndArrow(Graphics pGraphics)
        {
            Point ul = GetRealUpperLeft();
            int x = ul.X + End.X;
            int y = ul.Y + End.Y;

            pGraphics.FillPolygon(
                EndArrowBrush,
                new Point[] { new Point(x, y), new Point(x - EndArrowLength, y + EndArrowHeight), new Point(x - EndArrowLength, y - EndArrowHeight) });
        }

        public override void Layout()
        {
        }
    }
}
