/*
 * Tagged label that names an OLT port through a nested MAC-and-port label. Equality compares tags
 * through the base operator, then compares the nested labels with TkPortLabel's operator. The text
 * form is the tag, ":" and the nested label.
 */
namespace VelvaLin
{
    using AutoPacker;

    [Comment("An OLT tagged port label"), TkTaggedLabelClassifier(TkTaggedLabel.OltPort)]
    public class TkTaggedOltPortLabel : TkTaggedLabelBase
    {
        [MessageField(PackAttributes.MaxStructLen), Comment("The OLT port in question")]
        public TkPortLabel label;

        public override string ToString()
        {
            // The nested label's ToString adds its own ":" and port number after its MAC text.
            return (base.ToString() + ":" + this.label);
        }

        private static bool ObjectFieldsEqual(TkTaggedOltPortLabel a, TkTaggedOltPortLabel b)
        {
            // The casts pick the base tag comparison and avoid recursing into this class's own ==.
            return (((TkTaggedLabelBase) a == (TkTaggedLabelBase) b) && (a.label == b.label));
        }

        public override bool Equals(object obj)
        {
            TkTaggedOltPortLabel b = obj as TkTaggedOltPortLabel;
            if (b == null)
            {
                return false;
            }
            return ObjectFieldsEqual(this, b);
        }

        /// <summary>
        /// A null b makes the base operator return false before label is read.
        /// </summary>
        public bool Equals(TkTaggedOltPortLabel b)
        {
            return ObjectFieldsEqual(this, b);
        }

        /// <summary>
        /// Requires label to be set. A null label throws NullReferenceException here.
        /// </summary>
        public override int GetHashCode()
        {
            return (base.GetHashCode() ^ this.label.GetHashCode());
        }

        public static bool operator ==(TkTaggedOltPortLabel a, TkTaggedOltPortLabel b)
        {
            if (object.ReferenceEquals(a, b))
            {
                return true;
            }
            if (((object) a == null) || ((object) b == null))
            {
                return false;
            }
            return ObjectFieldsEqual(a, b);
        }

        public static bool operator !=(TkTaggedOltPortLabel a, TkTaggedOltPortLabel b)
        {
            return !(a == b);
        }

        public TkTaggedOltPortLabel()
        {
        }
    }
}
