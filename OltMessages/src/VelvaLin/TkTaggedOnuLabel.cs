/*
 * Tagged label that identifies an ONU by its MAC address. Equality compares tags through the base
 * operator, then compares the MACs byte-wise. The hash mixes in the MAC bytes, while the text
 * shows only the tag.
 */
namespace VelvaLin
{
    using AutoPacker;
    using Utilities;

    [TkTaggedLabelClassifier(TkTaggedLabel.Onu), Comment("A tagged ONU label")]
    public class TkTaggedOnuLabel : TkTaggedLabelBase
    {
        [Comment("ONU"), MessageField(PackAttributes.MaxStructLen)]
        public TkMacAddr label;

        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// The casts select the base tag comparison. Without them, this would call this class's own
        /// == and recurse without end.
        /// </summary>
        private static bool ObjectFieldsEqual(TkTaggedOnuLabel a, TkTaggedOnuLabel b)
        {
            return (((TkTaggedLabelBase) a == (TkTaggedLabelBase) b) && (a.label == b.label));
        }

        public override bool Equals(object obj)
        {
            TkTaggedOnuLabel b = obj as TkTaggedOnuLabel;
            if (b == null)
            {
                return false;
            }
            return ObjectFieldsEqual(this, b);
        }

        /// <summary>
        /// A null b needs no check, because the base operator returns false and &amp;&amp; stops
        /// before b.label is read.
        /// </summary>
        public bool Equals(TkTaggedOnuLabel b)
        {
            return ObjectFieldsEqual(this, b);
        }

        public override int GetHashCode()
        {
            // XORs the base hash with TkMacAddr's byte-derived hash. A null label throws
            // NullReferenceException.
            return (base.GetHashCode() ^ this.label.GetHashCode());
        }

        public static bool operator ==(TkTaggedOnuLabel a, TkTaggedOnuLabel b)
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

        public static bool operator !=(TkTaggedOnuLabel a, TkTaggedOnuLabel b)
        {
            return !(a == b);
        }

        public TkTaggedOnuLabel()
        {
        }

        /// <summary>
        /// Copies macIn into a new TkMacAddr. The tag is left unset.
        /// </summary>
        public TkTaggedOnuLabel(MacAddress macIn)
        {
            this.label = new TkMacAddr(macIn);
        }
    }
}
