/*
 * Base for a tree of drawable, clickable elements whose Bounds are relative to the parent's upper
 * left corner. Draw paints a node and then its children in list order, so later children cover
 * earlier ones. OnMouseDownRecursive converts the point into each child's coordinates and lets the
 * children raise MouseDown before their parent does. Subclasses supply DrawSingle and Layout, and
 * use GetRealUpperLeft to get absolute drawing coordinates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PcHostGui.Panels.ONU_Panels.Graphical.Gliph
{
    public delegate void GliphMouseDownHandler(Gliph pSender, bool pPrimaryButton);

    public abstract class Gliph
    {
        protected abstract void DrawSingle(Graphics pGraphics);
        public abstract void Layout();

        public event GliphMouseDownHandler MouseDown;

        public virtual Rectangle Bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        public Gliph Parent { get { return _parent; } }
        public List<Gliph> Children { get { return _children; } }

        private Rectangle _bounds = new Rectangle(0, 0, 0, 0);
        private Gliph _parent = null;
        private List<Gliph> _children = null;

        public Gliph(Gliph pParent)
        {
            _parent = pParent;
            _children = new List<Gliph>();
        }

        /// <summary>
        /// Adds every ancestor's offset to this node's own location; e.g. a root at (10,5) holding
        /// a child at (8,22) gives (18,27).
        /// </summary>
        protected Point GetRealUpperLeft()
        {
            Point ret = Bounds.Location;
            Gliph g = Parent;

            while (g != null)
            {
                ret.Offset(g.Bounds.X, g.Bounds.Y);
                g = g.Parent;
            }

            return ret;
        }

        public void Draw(Graphics pGraphics)
        {
            DrawSingle(pGraphics);
            foreach(Gliph g in Children)
            {
                g.Draw(pGraphics);
            }
        }

        public void OnMouseDownRecursive(Point pPoint, bool pPrimaryButton)
        {
            if (Bounds.Contains(pPoint))
            {
                Point newPt = new Point(pPoint.X - Bounds.X, pPoint.Y - Bounds.Y);
                // If a handler changes a Children list while it is being walked, List enumeration
                // throws InvalidOperationException. The catch ends the walk there, so later
                // children miss the click, but this node's own event still fires.
                try
                {
                    foreach (Gliph g in Children)
                    {
                        g.OnMouseDownRecursive(newPt, pPrimaryButton);
                    }
                }
                catch (InvalidOperationException)
                {
                }
                OnMouseDown(pPoint, pPrimaryButton);
            }
        }

        protected virtual void OnMouseDown(Point pPoint, bool pPrimaryButton)
        {
            if (MouseDown != null)
            {
                MouseDown(this, pPrimaryButton);
            }
        }
    }
}
