/*
 * Draws a two-column port map: NNI ports as labeled boxes on the left, EPON ports on the right.
 * The user drags from one port to another to pick a connection. Mouse down on a port sets
 * SelectionA and clears SelectionB. Mouse up sets SelectionB to the port under the cursor, or
 * clears SelectionA over empty space, and raises SelectionChanged. While only SelectionA is set,
 * each mouse move repaints so the connector follows the cursor and snaps to a hovered port. Layout
 * handles only port numbers 0 and 1 per side.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates;

namespace PcHostGui.Panels.OLT_Panels
{
    public class OltPathPortMapper : Control
    {
        /// <summary>
        /// Size of the half-ellipse drawn when a port is connected to itself: 10 px wide on one
        /// side of the connect point and 12 px tall in total.
        /// </summary>
        private static readonly Size LoopSize = new Size(10, 12);
        /// <summary>
        /// Gap in pixels between each port box and the nearest control edges.
        /// </summary>
        private const int PortPadding = 6;

        public OltPathPortMapper()
        {
            // Repaints happen on every mouse move during a drag, so painting is double-buffered
            // and fully owned here. ResizeRedraw is set because the box sizes scale with the
            // control.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Number of EPON ports laid out on the right. Values above 2 make painting throw.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ushort NumEponPorts { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ushort NumNniPorts { get; set; }

        /// <summary>
        /// Port where the drag started. While null, no connector or highlight is drawn.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PortLabel SelectionA { get; set; }

        /// <summary>
        /// End port of a finished connection. While it is null and SelectionA is set, a drag is in
        /// progress.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PortLabel SelectionB { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool ReadOnly { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);

            ControlPaint.DrawBorder3D(e.Graphics, e.ClipRectangle, Border3DStyle.Etched);

            DrawPorts(e.Graphics);

            // Drawn after the ports so the connector lies on top of the boxes.
            DrawConnector(e.Graphics);
        }

        private void DrawPorts(Graphics graphics)
        {
            // Reads the live cursor rather than event data, so the hover highlight matches the
            // cursor at paint time.
            Point mousePos = PointToClient(Cursor.Position);
            Brush normalBrush = new SolidBrush(Color.LightGray);
            Brush highlightBrush = new SolidBrush(Color.WhiteSmoke);
            Pen pen = new Pen(ForeColor);

            foreach (PortLabel port in GetAllPorts())
            {
                Rectangle rectangle = GetPortRectangle(port);
                string s = port.ToOltString();
                bool drawHighlight = false;
                // The start port is always highlighted. During a drag, so is any port under the
                // cursor. Once the connection is finished, the end port is highlighted instead.
                if (SelectionA != null)
                {
                    if (SelectionA.Equals(port))
                    {
                        drawHighlight = true;
                    }
                    else if (SelectionB == null)
                    {
                        if (rectangle.Contains(mousePos))
                            drawHighlight = true;
                    }
                    else if (SelectionB.Equals(port))
                    {
                        drawHighlight = true;
                    }
                }
                Brush brush = drawHighlight ? highlightBrush : normalBrush;
                graphics.FillRectangle(brush, rectangle);
                graphics.DrawRectangle(pen, rectangle);
                graphics.DrawString(s, Font, pen.Brush, new RectangleF(rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height),
                                    new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
            }
        }

        private void DrawConnector(Graphics graphics)
        {
            if (SelectionA != null)
            {
                Point mousePos = PointToClient(Cursor.Position);
                if (SelectionB != null)
                {
                    DrawFinalConnector(graphics, SelectionA, SelectionB);
                }
                else
                {
                    // Over a port the connector snaps to it as if finished. Otherwise it ends at
                    // the cursor.
                    PortLabel currentlyHighlighted = GetPortAt(mousePos);
                    if (currentlyHighlighted == null)
                        DrawInProgressConnector(graphics, SelectionA, mousePos);
                    else
                        DrawFinalConnector(graphics, SelectionA, currentlyHighlighted);
                }
            }
        }

        private void DrawInProgressConnector(Graphics graphics, PortLabel start, Point cur)
        {
            graphics.DrawLine(GetConnectorPen(), GetPortConnectPoint(start), cur);
        }

        private void DrawFinalConnector(Graphics graphics, PortLabel start, PortLabel finish)
        {
            // Connecting a port to itself draws a loop. For a connect point (x, y) the arc box
            // spans x-10..x+10 and y-6..y+6. It starts at the top (270°). A +180 sweep runs
            // clockwise through the right half for left-side ports, and -180 draws the left half
            // for right-side ports, so the loop bulges toward the middle.
            if (start.Equals(finish))
            {
                Point startPoint = GetPortConnectPoint(start);
                Rectangle loopRect = new Rectangle(startPoint.X - LoopSize.Width, startPoint.Y - LoopSize.Height / 2, LoopSize.Width * 2, LoopSize.Height);
                float startAngle = 270;
                float sweepAngle = IsPortOnLeft(start) ? 180 : -180;
                graphics.DrawArc(GetConnectorPen(), loopRect, startAngle, sweepAngle);
            }
            else
            {
                graphics.DrawLine(GetConnectorPen(), GetPortConnectPoint(start), GetPortConnectPoint(finish));
            }
        }

        private Pen GetConnectorPen()
        {
            // Arrowheads at both ends, 3 px wide, in the foreground color.
            return new Pen(ForeColor, 3f)
                       {
                           StartCap = LineCap.ArrowAnchor,
                           EndCap = LineCap.ArrowAnchor,
                       };
        }

        /// <summary>
        /// Builds a new list on every call, EPON ports first, then NNI. GetPortAt returns the first
        /// match in this order.
        /// </summary>
        private List<PortLabel> GetAllPorts()
        {
            List<PortLabel> ports = new List<PortLabel>();
            for (ushort i = 0; i < NumEponPorts; i++)
            {
                ports.Add(new PortLabel(PortType.EPON, i));
            }
            for (ushort i = 0; i < NumNniPorts; i++)
            {
                ports.Add(new PortLabel(PortType.NNI, i));
            }
            return ports;
        }

        private PortLabel GetPortAt(Point mousePos)
        {
            foreach (PortLabel port in GetAllPorts())
            {
                if (GetPortRectangle(port).Contains(mousePos))
                    return port;
            }
            return null;
        }

        /// <summary>
        /// A press on empty space keeps the existing selection and only repaints.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!ReadOnly)
            {
                PortLabel item = GetPortAt(new Point(e.X, e.Y));
                if (item != null)
                {
                    SelectionA = item;
                    SelectionB = null;
                }
                Invalidate();
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (!ReadOnly)
            {
                PortLabel item = GetPortAt(new Point(e.X, e.Y));
                // Only completes a drag in progress. Releasing on the start port itself sets
                // SelectionB equal to SelectionA, which is drawn as a loop.
                if (SelectionA != null && SelectionB == null)
                {
                    if (item == null)
                    {
                        // Releasing over empty space cancels the drag, so no connection remains
                        // shown.
                        SelectionA = null;
                        OnSelectionChanged(EventArgs.Empty);
                    }
                    else
                    {
                        SelectionB = item;
                        OnSelectionChanged(EventArgs.Empty);
                    }
                }
                Invalidate();
            }

            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!ReadOnly)
            {
                //Invalidate every mouse move, for highlight & connector drawing
                if (SelectionA != null && SelectionB == null)
                    Invalidate();
            }
            base.OnMouseMove(e);
        }

        public event EventHandler SelectionChanged;
        protected void OnSelectionChanged(EventArgs e)
        {
            // Copies the delegate first so an unsubscribe between the null check and the call
            // cannot invoke null.
            EventHandler eh = SelectionChanged;
            if (eh != null)
                eh(this, e);
        }

        private Rectangle GetPortRectangle(PortLabel port)
        {
            // Each box is a quarter of the width and a third of the height. For example, a 200x90
            // control gives 50x30 boxes: NNI 0 at (6,6), NNI 1 at (6,54), EPON 0 at (144,6).
            Size size = new Size(Width / 4, Height / 3);
            if (IsPortOnLeft(port))
            {
                if (port.Number == 0)
                    return new Rectangle(new Point(PortPadding, PortPadding), size);
                if (port.Number == 1)
                    return new Rectangle(new Point(PortPadding, Height - size.Height - PortPadding), size);
                // Port numbers above 1 have no slot. Painting and hit-testing visit every port, so
                // counts above 2 throw here.
                throw new NotSupportedException();
            }
            //Port is on right side
            if (port.Number == 0)
                return new Rectangle(new Point(Width - size.Width - PortPadding, PortPadding), size);
            if (port.Number == 1)
                return new Rectangle(new Point(Width - size.Width - PortPadding, Height - size.Height - PortPadding), size);
            throw new NotSupportedException();
        }

        private Point GetPortConnectPoint(PortLabel port)
        {
            Rectangle rectangle = GetPortRectangle(port);
            // The connect point is on the inner edge facing the other column, vertically centered.
            int x = IsPortOnLeft(port) ? rectangle.Right : rectangle.Left;
            return new Point(x, rectangle.Top + rectangle.Height/2);
        }

        private static bool IsPortOnLeft(PortLabel port)
        {
            // Only NNI ports go on the left; every other type goes on the right.
            return port.Type == PortType.NNI;
        }
    }
}
