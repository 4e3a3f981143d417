using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace SharedControls.Panels.Graphical.Glyph
{
    /// <summary>
    /// The fundamental unit of a glpyh based drawing. This forms a tree structure where children
    /// glpyhs are relative to the parent glyph.
    /// </summary>
    public abstract class Glyph
    {
        /// <summary>
        /// The bounds of the glpyh. Note that the top left of the bounds represents the 
        /// origin of the glyph, (not necessarily the upper left hand corner of the bounds).
        /// For children glyphs, the origin is relative to the parent, and will hence vary.
        /// </summary>
        private Rectangle _bounds = new Rectangle(0, 0, 0, 0);
        public virtual Rectangle Bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        /// <summary>
        /// Draws only this glyph's own content; Draw then draws each child after it, so children
        /// paint over their parent.
        /// </summary>
        protected abstract void DrawSingle(Graphics pGraphics);
        public void Draw(Graphics pGraphics)
        {
            DrawSingle(pGraphics);
            foreach (Glyph glyph in Children)
                glyph.Draw(pGraphics);
        }

        /// <summary>
        /// Children glyphs should be created with the parent already set. This should never be changed.
        /// </summary>
        private Glyph _parent;
        public Glyph Parent { get { return _parent; } }

        private List<Glyph> _children;
        public List<Glyph> Children { get { return _children; } }

        public Glyph(Glyph pParent)
        {
            _parent = pParent;
            _children = new List<Glyph>();
        }

        /// <summary>
        /// Sterotype the generation of the mouse down event. Glyphs which are actually
        /// be clicked on will raise a mouse down event.
        /// </summary>
        public void OnMouseDownRecursive(Point pPoint, bool pPrimaryButton)
        {
            // The point is in the parent's coordinates, so it is tested against Bounds before
            // being shifted into this glyph's own frame for the children.
            if (Bounds.Contains(pPoint))
            {
                Point childPoint = new Point(pPoint.X - Bounds.X, pPoint.Y - Bounds.Y);
                // A handler that changes Children while they are being walked ends the walk with
                // InvalidOperationException; the remaining children are skipped but this glyph
                // still raises its own event.
                try
                {
                    foreach (Glyph glyph in Children)
                        glyph.OnMouseDownRecursive(childPoint, pPrimaryButton);
                }
                catch (InvalidOperationException) { }

                // Children are notified before their parent, so the deepest glyph under the point
                // raises its event first.
                OnMouseDown(pPoint, pPrimaryButton);
            }
        }
        public event GlyphMouseDownHandler MouseDown;
        protected virtual void OnMouseDown(Point pPoint, bool pPrimaryButton)
        {
            if (MouseDown != null)
                MouseDown(this, pPrimaryButton);
        }

        /// <summary>
        /// Called when the children will no longer change.
        /// All settings to sizes, positioning and owned glyphs must be set
        /// before this method is called.
        /// </summary>
        public abstract void Layout();

        /// <summary>
        /// A helper method.
        /// </summary>
        /// <returns>The upper left hand corner of this glyph relative to the root glyph's origin.</returns>
        protected Point GetRealUpperLeft()
        {
            Point realUpperLeft = Bounds.Location;
            // Adds each ancestor's origin in turn. With Bounds at (3,4) inside a parent at (10,20)
            // whose own parent is the root at (0,0), the result is (13,24).
            for (Glyph currentGlyph = Parent; currentGlyph != null; currentGlyph = currentGlyph.Parent)
                realUpperLeft.Offset(currentGlyph.Bounds.X, currentGlyph.Bounds.Y);

            return realUpperLeft;
        }
    }
}
