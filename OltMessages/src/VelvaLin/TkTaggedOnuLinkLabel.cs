/*
 * Defines an ONU link label and a VLAN tag as packable value types. The ONU label compares like
 * the OLT label, by its base parts and its MAC label, and adds implicit conversions from a
 * Utilities MAC address and from a TkMacAddr. The VLAN tag wraps one 16-bit CoS/CFI/VID word and
 * compares by that word alone, while its hash XORs the base hash with the word's hash.
 */
using System;
using Utilities;

namespace VelvaLin
{
    [TkTaggedLabelClassifierAttribute(TkTaggedLabel.OnuLink)]
    [CommentAttribute("An ONU tagged link label")]
    public class TkTaggedOnuLinkLabel : TkTaggedLabelBase
    {
        [CommentAttribute("The ONU link in question")]
        [AutoPacker.MessageField(AutoPacker.PackAttributes.EnableVbhUsage)]
        public TkMacAddr label;

        public override string ToString()
        {
            return base.ToString() + ":" + label;
        }

        /// <summary>
        /// Passes the MAC through TkMacAddr's explicit conversion and stores the result as the new
        /// instance's label.
        /// </summary>
        public static implicit operator TkTaggedOnuLinkLabel(Utilities.MacAddress m)
        {
            return new TkTaggedOnuLinkLabel
            {
                label = (TkMacAddr)m
            };
        }

        /// <summary>
        /// Fills the new instance's label through SetRange with m's u8 list, rather than assigning
        /// m itself as the label.
        /// </summary>
        public static implicit operator TkTaggedOnuLinkLabel(TkMacAddr m)
        {
            TkTaggedOnuLinkLabel ret = new TkTaggedOnuLinkLabel();
            ret.label.u8.SetRange(m.u8);
            return ret;
        }

        private static bool ObjectFieldsEqual(TkTaggedOnuLinkLabel a, TkTaggedOnuLinkLabel b)
        {
            // Casting to TkTaggedLabelBase binds == to the base operand type, which keeps this
            // class's operator, which calls back here, out of the comparison.
            return
                (TkTaggedLabelBase)a == (TkTaggedLabelBase)b &&
                a.label == b.label;
        }

        public override bool Equals(object obj)
        {
            TkTaggedOnuLinkLabel asC = obj as TkTaggedOnuLinkLabel;
            if (asC != null)
            {
                return ObjectFieldsEqual(this, asC);
            }
            return false;
        }

        public bool Equals(TkTaggedOnuLinkLabel b)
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
        /// Reference-equal operands, including two nulls, are equal. If exactly one is null they
        /// are unequal; otherwise the base parts and the labels decide.
        /// </summary>
        public static bool operator ==(TkTaggedOnuLinkLabel a, TkTaggedOnuLinkLabel b)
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

        public static bool operator !=(TkTaggedOnuLinkLabel a, TkTaggedOnuLinkLabel b)
        {
            return !(a == b);
        }


        public TkTaggedOnuLinkLabel()
        {
        }

        public TkTaggedOnuLinkLabel(Utilities.MacAddress macIn)
        {
            this.label = new TkMacAddr(macIn);
        }
    }

    [CommentAttribute("A 2-byte VLAN tag (CoS/CFI/VID)")]
    public class TkVlanTag : TkAutoConstruct
    {
        [CommentAttribute("CoS/CFI/VID")]
        [AutoPacker.MessageField(AutoPacker.PackAttributes.EnableVbhUsage)]
        public UInt16 tag;

        /// <summary>
        /// Two tags are equal when their whole 16-bit words match, for example 0x2064 against
        /// 0x2064, without looking at the CoS, CFI or VID bits separately.
        /// </summary>
        private static bool ObjectFieldsEqual(TkVlanTag a, TkVlanTag b)
        {
            return
                a.tag == b.tag;
        }

        public override bool Equals(object obj)
        {
            TkVlanTag asC = obj as TkVlanTag;
            if (asC != null)
            {
                return ObjectFieldsEqual(this, asC);
            }
            return false;
        }

        public bool Equals(TkVlanTag b)
        {
            return ObjectFieldsEqual(this, b);
        }

        public override int GetHashCode()
        {
            return
                base.GetHashCode() ^
                tag.GetHashCode();
        }

        public static bool operator ==(TkVlanTag a, TkVlanTag b)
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

        public static bool operator !=(TkVlanTag a, TkVlanTag b)
        {
            return !(a == b);
        }

        public TkVlanTag()
        {
        }

        /// <summary>
        /// Stores the raw 16-bit word as given, with no fields split out and no range check.
        /// </summary>
        public TkVlanTag(UInt16 tagValue)
        {
            tag = tagValue;
        }
    }
}
