/*
 * Carries an OLT link's MAC address as a tagged label and adds it to the base label's string form
 * and equality. Two labels are equal when the base parts match under the base operand type's ==
 * and the MAC labels match under TkMacAddr's ==. The hash XORs the base hash with the label's
 * hash.
 */
using System;

namespace VelvaLin
{
    [TkTaggedLabelClassifierAttribute(TkTaggedLabel.OltLink)]
    [CommentAttribute("An OLT tagged link label")]
    public class TkTaggedOltLinkLabel : TkTaggedLabelBase
    {
        [CommentAttribute("The OLT link in question")]
        [AutoPacker.MessageField(AutoPacker.PackAttributes.EnableVbhUsage)]
        public TkMacAddr label;

        public override string ToString()
        {
            return base.ToString() + ":" + label;
        }

        private static bool ObjectFieldsEqual(TkTaggedOltLinkLabel a, TkTaggedOltLinkLabel b)
        {
            // The casts bind == to TkTaggedLabelBase operands, so this class's own operator, which
            // calls back into this method, is not reused.
            return
                (TkTaggedLabelBase)a == (TkTaggedLabelBase)b &&
                a.label == b.label;
        }

        public override bool Equals(object obj)
        {
            TkTaggedOltLinkLabel asC = obj as TkTaggedOltLinkLabel;
            if (asC != null)
            {
                return ObjectFieldsEqual(this, asC);
            }
            return false;
        }

        public bool Equals(TkTaggedOltLinkLabel b)
        {
            return ObjectFieldsEqual(this, b);
        }

        public override int GetHashCode()
        {
            return 
                base.GetHashCode() ^
                label.GetHashCode();
        }

        /// <summary>
        /// Operands that are the same reference, including two nulls, are equal. If exactly one is
        /// null they are unequal; otherwise their fields decide.
        /// </summary>
        public static bool operator ==(TkTaggedOltLinkLabel a, TkTaggedOltLinkLabel b)
        {
            if (Object.ReferenceEquals(a, b))
            {
                return true;
            }

            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return ObjectFieldsEqual(a, b);
        }

        public static bool operator !=(TkTaggedOltLinkLabel a, TkTaggedOltLinkLabel b)
        {
            return !(a == b);
        }


        public TkTaggedOltLinkLabel()
        {
        }

        public TkTaggedOltLinkLabel(Utilities.MacAddress macIn)
        {
            this.label = new TkMacAddr(macIn);
        }
    }
}
