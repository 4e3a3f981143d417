/*
 * A typed list of Glyph objects built on CollectionBase, where each member casts or forwards to
 * the inner List. Items keep insertion order and duplicates are allowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SharedControls.Panels.Graphical.Glyph;

namespace SharedControls.Panels.Graphical.Glyph
{
    public class GlyphCollection : System.Collections.CollectionBase
    {
        public GlyphCollection()
        {
        }
        public Glyph this[int pIdx]
        {
            // The cast throws InvalidCastException if a non-Glyph item was stored through the
            // untyped IList interface.
            get { return ((Glyph)List[pIdx]); }
            set { List[pIdx] = value; }
        }
        public void Add(Glyph pGlyph)
        {
            List.Add(pGlyph);
        }
        public void AddRange(Glyph[] pGlyphs)
        {
            // Adds in array order; a null array throws when enumerated.
            foreach (Glyph glyph in pGlyphs)
            {
                Add(glyph);
            }
        }
        public void Remove(Glyph pGlyph)
        {
            // Removes only the first matching occurrence; CollectionBase throws ArgumentException
            // if the glyph is not present.
            List.Remove(pGlyph);
        }
        public bool Contains(Glyph pGlyph)
        {
            return List.Contains(pGlyph);
        }
        public int IndexOf(Glyph pGlyph)
        {
            return List.IndexOf(pGlyph);
        }
    }
}
