/*
 * Common base for tagged labels, holding the tag that identifies the kind of label. The class is
 * marked for classified unpacking, and the tag is ClassifiedBy the TkTaggedLabelClassifier
 * attribute. Each subclass carries that attribute with its own TkTaggedLabel value, tying a tag
 * value to a subclass. Subclasses call this class's == operator to compare tags before comparing
 * their own fields.
 */
namespace VelvaLin
{
    using AutoPacker;

    [Comment("Base structure for all tagged labels"), ClassifiedUnpack]
    public class TkTaggedLabelBase : TkAutoConstruct
    {
        [Comment("Key to indicate what type of label this is"), ClassifiedBy(typeof(TkTaggedLabelClassifierAttribute)), MessageField(PackAttributes.MaxStructLen)]
        public TkTaggedLabel tag;

        /// <summary>
        /// Returns only the tag's text. Subclasses that return base.ToString() therefore show no
        /// label data.
        /// </summary>
        public override string ToString()
        {
            return this.tag.ToString();
        }

        public TkTaggedLabelBase()
        {
        }

        /// <summary>
        /// Compares tags only. Derived classes cast to this type to get exactly this tag
        /// comparison.
        /// </summary>
        private static bool ObjectFieldsEqual(TkTaggedLabelBase a, TkTaggedLabelBase b)
        {
            return (a.tag == b.tag);
        }

        public override bool Equals(object obj)
        {
            TkTaggedLabelBase b = obj as TkTaggedLabelBase;
            if (b == null)
            {
                return false;
            }
            return ObjectFieldsEqual(this, b);
        }

        public bool Equals(TkTaggedLabelBase b)
        {
            if ((object) b == null)
            {
                return false;
            }
            return ObjectFieldsEqual(this, b);
        }

        /// <summary>
        /// Combines the inherited hash with the tag's hash by XOR.
        /// </summary>
        public override int GetHashCode()
        {
            return (base.GetHashCode() ^ this.tag.GetHashCode());
        }

        /// <summary>
        /// Identical references, including two nulls, are equal. If exactly one side is null, the
        /// result is false.
        /// </summary>
        public static bool operator ==(TkTaggedLabelBase a, TkTaggedLabelBase b)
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

        public static bool operator !=(TkTaggedLabelBase a, TkTaggedLabelBase b)
        {
            return !(a == b);
        }
    }
}
