/*
 * Tagged label that names an ONU port through a nested MAC-and-port label. It compares tags
 * through the base operator, then compares the nested labels with TkPortLabel's operator. The text
 * form is the tag, ":" and the nested label.
 */
namespace VelvaLin
{
    using AutoPacker;

    [TkTaggedLabelClassifier(TkTaggedLabel.OnuPort), Comment("An ONU tagged port label")]
    public class TkTaggedOnuPortLabel : TkTaggedLabelBase
    {
        [Comment("The ONU port in question"), MessageField(PackAttributes.MaxStructLen)]
        public TkPortLabel label;

        public override string ToString()
        {
            // The nested label's ToString adds its own ":" and port number.
            return (base.ToString() + ":" + this.label);
        }

        private static bool ObjectFieldsEqual(TkTaggedOnuPortLabel a, TkTaggedOnuPortLabel b)
        {
            // The casts choose the base tag comparison, avoiding recursion into this class's ==.
            return (((TkTaggedLabelBase) a == (TkTaggedLabelBase) b) && (a.label == b.label));
        }

        public override bool Equals(object obj)
        {
            TkTaggedOnuPortLabel b = obj as TkTaggedOnuPortLabel;
            if (b == null)
            {
                return false;
            }
            return ObjectFieldsEqual(this, b);
        }

        /// <summary>
        /// A null b yields false from the base operator before label is touched.
        /// </summary>
        public bool Equals(TkTaggedOnuPortLabel b)
        {
            return ObjectFieldsEqual(this, b);
        }

        public override int GetHashCode()
        {
            // Requires label to be set. A null label throws NullReferenceException here.
            return (base.GetHashCode() ^ this.label.GetHashCode());
        }

        public static bool operator ==(TkTaggedOnuPortLabel a, TkTaggedOnuPortLabel b)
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

        public static bool operator !=(TkTaggedOnuPortLabel a, TkTaggedOnuPortLabel b)
        {
            return !(a == b);
        }

        public TkTaggedOnuPortLabel()
        {
        }
    }
}
