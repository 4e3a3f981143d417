/*
 * Tagged label that carries nothing beyond its tag and is marked with the Empty classifier value.
 * Its equality accepts any two instances of this class.
 */
namespace VelvaLin
{
    using AutoPacker;

    [Comment("An empty tagged label, for use as the inner part of an application label"), TkTaggedLabelClassifier(TkTaggedLabel.Empty)]
    public class TkTaggedEmptyLabel : TkTaggedLabelBase
    {
        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// Returns true without reading the tag, so any two non-null empty labels compare equal.
        /// </summary>
        private static bool ObjectFieldsEqual(TkTaggedEmptyLabel a, TkTaggedEmptyLabel b)
        {
            return true;
        }

        public override bool Equals(object obj)
        {
            // An instance of a different tagged-label subclass fails this cast and yields false,
            // even if its tag matches.
            TkTaggedEmptyLabel b = obj as TkTaggedEmptyLabel;
            if (b == null)
            {
                return false;
            }
            return ObjectFieldsEqual(this, b);
        }

        public bool Equals(TkTaggedEmptyLabel b)
        {
            if ((object) b == null)
            {
                return false;
            }
            return ObjectFieldsEqual(this, b);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Identical references, including two nulls, are equal. If exactly one side is null, the
        /// result is false.
        /// </summary>
        public static bool operator ==(TkTaggedEmptyLabel a, TkTaggedEmptyLabel b)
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

        public static bool operator !=(TkTaggedEmptyLabel a, TkTaggedEmptyLabel b)
        {
            return !(a == b);
        }

        public TkTaggedEmptyLabel()
        {
        }
    }
}
