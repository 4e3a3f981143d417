/*
 * Tagged label that identifies an OLT by its MAC address. Equality first compares tags through the
 * base operator and then compares the MACs byte-wise. Hashing and text use the tag only.
 */
namespace VelvaLin
{
    using AutoPacker;
    using Utilities;

    [Comment("A tagged OLT label"), TkTaggedLabelClassifier(TkTaggedLabel.Olt)]
    public class TkTaggedOltLabel : TkTaggedLabelBase
    {
        [Comment("OLT MAC Address"), MessageField(PackAttributes.MaxStructLen)]
        public TkMacAddr label;

        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// The casts select the base operator for the tag comparison. Without them, this would call
        /// this class's own == and recurse without end.
        /// </summary>
        private static bool ObjectFieldsEqual(TkTaggedOltLabel a, TkTaggedOltLabel b)
        {
            return (((TkTaggedLabelBase) a == (TkTaggedLabelBase) b) && (a.label == b.label));
        }

        public override bool Equals(object obj)
        {
            TkTaggedOltLabel b = obj as TkTaggedOltLabel;
            if (b == null)
            {
                return false;
            }
            return ObjectFieldsEqual(this, b);
        }

        /// <summary>
        /// A null check isn't needed here. The base operator returns false for a null b, and
        /// &amp;&amp; stops before b.label is read.
        /// </summary>
        public bool Equals(TkTaggedOltLabel b)
        {
            return ObjectFieldsEqual(this, b);
        }

        /// <summary>
        /// Uses only the base hash, so labels that differ only in MAC share a hash. This stays
        /// consistent with equality.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static bool operator ==(TkTaggedOltLabel a, TkTaggedOltLabel b)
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

        public static bool operator !=(TkTaggedOltLabel a, TkTaggedOltLabel b)
        {
            return !(a == b);
        }

        public TkTaggedOltLabel()
        {
        }

        /// <summary>
        /// Copies macIn into a new TkMacAddr. The tag is not set here.
        /// </summary>
        public TkTaggedOltLabel(MacAddress macIn)
        {
            this.label = new TkMacAddr(macIn);
        }
    }
}
