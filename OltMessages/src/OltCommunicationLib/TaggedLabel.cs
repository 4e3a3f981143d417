/*
 * Defines tagged labels: values that start with a one-byte LabelTypes tag and identify an OLT, an
 * ONU, a port or a logical link. Each label can be written as text (the tag name, a colon, then
 * its fields) and read back through TaggedLabel.Parse. It can also be packed to binary and read
 * back through GetTaggedLabel. Both readers dispatch on the tag to a type-specific reader. The Onu
 * and Olt variants of port and logical link labels each share one base class and differ only in
 * the tag they fix. Equality compares tag plus payload, and hashes come from the text form.
 */
using System;
using Utilities;
using System.IO;
using AutoPacker;

namespace OltCommunicationLib
{
    /// <summary>
    /// Attaches a classifier value to a label class; the concrete classes below pass the LabelTypes
    /// value each one fixes in labelType.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TaggedLabelClassifierAttribute : ObjectClassifierAttribute
    {
        public TaggedLabelClassifierAttribute(object classifier) : base(classifier) { }
        public TaggedLabelClassifierAttribute() {}
    }

    [ClassifiedUnpackAttribute]
    public class TaggedLabel : AutoPackable, ICloneable
    {
        /// <summary>
        /// The tag that leads every packed label; subclasses set it in their constructors and Pack
        /// writes it as a single byte.
        /// </summary>
        [ClassifiedBy(typeof(TaggedLabelClassifierAttribute))]
        [MessageField()]
        public LabelTypes labelType;

        /// <summary>
        /// The base has no payload to compare, so every concrete label overrides Equals; calling
        /// this version throws.
        /// </summary>
        public override bool Equals(object obj)
        {
            throw new Exception("Should not be called!");
        }

        public static bool operator ==(TaggedLabel a, TaggedLabel b)
        {
            // Casting to object keeps the null checks on reference identity so they do not recurse
            // into this operator; only non-null pairs reach Equals.
            object left = a;
            object right = b;
            if (left == null && right == null) return true;
            if (left == null || right == null) return false;

            return a.Equals(b);
        }

        public static bool operator !=(TaggedLabel a, TaggedLabel b)
        {
            object left = a;
            object right = b;
            if (left == null && right == null) return false;
            if (left == null || right == null) return true;

            return !a.Equals(b);
        }

        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }

        /// <summary>
        /// Reads only the tag name before the first colon, ignoring case, and hands the whole
        /// string to the matching type's Parse; e.g. "oltlabel:..." goes to TaggedOltLabel.Parse. A
        /// name not in LabelTypes makes Enum.Parse throw, and a tag without a case here throws.
        /// </summary>
        public static TaggedLabel Parse(string s)
        {
            string[] ss = s.Split(':');
            LabelTypes lt = (LabelTypes)Enum.Parse(typeof(LabelTypes), ss[0], true);
            switch (lt)
            {
                case (LabelTypes.OnuLabel):
                    return TaggedOnuLabel.Parse(s);
                // Both port tags go to TaggedPortLabel.Parse, which reads the tag again to pick
                // the Onu or Olt class; the two logical link tags work the same way.
                case (LabelTypes.OnuPortLabel):
                    return TaggedPortLabel.Parse(s);
                case (LabelTypes.OnuLogicalLinkLabel):
                    return TaggedLogicalLinkLabel.Parse(s);
                case (LabelTypes.OltLogicalLinkLabel):
                    return TaggedLogicalLinkLabel.Parse(s);
                case (LabelTypes.OnuLinkQueueLabel):
                    return OnuTaggedLinkQueueLabel.Parse(s);
                case (LabelTypes.OnuPortQueueLabel):
                    return OnuTaggedPortQueueLabel.Parse(s);
                case(LabelTypes.OltPortLabel):
                    return TaggedPortLabel.Parse(s);
                case (LabelTypes.OltLabel):
                    return TaggedOltLabel.Parse(s);
                case (LabelTypes.OltQueueLabel):
                    return OltTaggedQueueLabel.Parse(s);
                case (LabelTypes.OltApplicationLabel):
                    return OltTaggedAppLabel.Parse(s);
                case (LabelTypes.OltDomainLabel):
                    return OltTaggedDomainLabel.Parse(s);
                case (LabelTypes.NoTargetLabel):
                    return TaggedNoTargetLabel.Parse(s);
                default:
                    throw new Exception("no parse method for " + lt);
            }
        }

        public override string ToString()
        {
            return labelType.ToString();
        }

        public virtual void Pack(BinaryWriter b)
        {
            b.Write((byte)(labelType));
        }

        public static TaggedLabel GetTaggedLabel(BinaryReader b)
        {
            // Peeks at the tag byte and then seeks back one byte, so each type-specific reader
            // starts at the tag and checks it itself; the stream must support seeking.
            byte val = b.ReadByte();
            b.BaseStream.Seek(-1, SeekOrigin.Current);
            
            switch ((LabelTypes)(val))
            {
                case(LabelTypes.OnuLabel):
                    return TaggedOnuLabel.GetTaggedOnuLabel(b);
              
                case(LabelTypes.OnuPortLabel):
                    return TaggedPortLabel.GetTaggedPortLabel(b);
                case (LabelTypes.OnuLogicalLinkLabel):
                    return TaggedLogicalLinkLabel.GetTaggedLogicalLinkLabel(b);
                case (LabelTypes.LueStatIndex):
                    return TaggedLueStatIndexLabel.GetTaggedU32Label(b);
                case (LabelTypes.OnuPortQueueLabel):
                    return OnuTaggedPortQueueLabel.GetOnuTaggedPortQueueLabel(b);
                case (LabelTypes.OltPortLabel):
                    return TaggedPortLabel.GetTaggedPortLabel(b);
                case (LabelTypes.OltQueueLabel):
                    return OltTaggedQueueLabel.GetOltTaggedQueueLabel(b);
                case (LabelTypes.OltLogicalLinkLabel):
                    return TaggedLogicalLinkLabel.GetTaggedLogicalLinkLabel(b);
                case (LabelTypes.OltLabel):
                    return TaggedOltLabel.GetTaggedOltLabel(b);
                case (LabelTypes.OltApplicationLabel):
                    return OltTaggedAppLabel.GetOltTaggedAppLabel(b);
                case (LabelTypes.NoTargetLabel):
                    return TaggedNoTargetLabel.GetTaggedNoTargetLabel(b);
                case (LabelTypes.OltDomainLabel):
                    return OltTaggedDomainLabel.GetOltTaggedDomainLabel(b);
                case (LabelTypes.OnuLinkQueueLabel):
                    return OnuTaggedLinkQueueLabel.GetOnuTaggedLinkQueueLabel(b);
                default:
                    throw new Exception("Unimplemented don't know how to unpack " + ((LabelTypes)val));
            }
        }

        /// <summary>
        /// Copies only the tag; subclasses override this to copy their payload as well.
        /// </summary>
        public virtual object Clone()
        {
            return new TaggedLabel() { labelType = this.labelType };
        }
    }

    /// <summary>
    /// Shared base for the Onu and Olt logical link labels: the tag followed by the link MAC.
    /// </summary>
    public class TaggedLogicalLinkLabel : TaggedLabel
    {
        [MessageField()]
        public MacAddress llMac;


        public TaggedLogicalLinkLabel()
        {
        }

        /// <summary>
        /// Picks the subclass by runtime type so the copy keeps the same tag, and clones the MAC
        /// too. An instance that is neither subclass throws.
        /// </summary>
        public override object Clone()
        {
            if (this is OnuTaggedLogicalLinkLabel)
                return new OnuTaggedLogicalLinkLabel(llMac.Clone());
            if (this is OltTaggedLogicalLinkLabel)
                return new OltTaggedLogicalLinkLabel(llMac.Clone());

            throw new Exception("Logic error!");
        }

        /// <summary>
        /// Must be positioned at the tag byte: reads it, then reads the MAC and wraps it in the
        /// subclass that tag names; any other tag throws with the tag in the message.
        /// </summary>
        public static TaggedLogicalLinkLabel GetTaggedLogicalLinkLabel(BinaryReader b)
        {
            byte val = b.ReadByte();
            LabelTypes theValue = (LabelTypes)val;
            switch (theValue)
            {
                case (LabelTypes.OnuLogicalLinkLabel):
                    MacAddress onumac = new MacAddress(b);
                    return new OnuTaggedLogicalLinkLabel(onumac);
                case (LabelTypes.OltLogicalLinkLabel):
                    MacAddress oltmac = new MacAddress(b);
                    return new OltTaggedLogicalLinkLabel(oltmac);
                default:
                    throw new Exception("Expected Olt or Onu logical link label tag, instead got " + theValue);
            }
        }

        /// <summary>
        /// Subclasses pass the tag they stand for here.
        /// </summary>
        protected TaggedLogicalLinkLabel(MacAddress llMac, LabelTypes labelType)
        {
            this.llMac = llMac;
            this.labelType = labelType;
        }

        /// <summary>
        /// Writes the tag byte and then the MAC, the layout GetTaggedLogicalLinkLabel reads.
        /// </summary>
        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            llMac.Pack(b);
        }

        public override bool Equals(object obj)
        {
            // Comparing with a typed null goes through the TaggedLabel operator, whose reference
            // checks return without calling Equals; a null obj or one of another type gives false.
            TaggedLogicalLinkLabel t = obj as TaggedLogicalLinkLabel;
            if (t == (TaggedLogicalLinkLabel)null)
                return false;

            // Onu and Olt labels with the same MAC are unequal because the tag is compared too.
            return labelType == t.labelType
                && llMac == t.llMac;
        }

        public override string ToString()
        {
            return labelType + ":" + llMac;
        }

        /// <summary>
        /// Expects "&lt;tag&gt;:&lt;mac&gt;", the shape ToString produces, and takes the MAC from
        /// the second colon-separated field; tags other than the two logical link tags throw.
        /// </summary>
        public static TaggedLogicalLinkLabel Parse(string s)
        {
            string[] ss = s.Split(':');
            LabelTypes lt = (LabelTypes)Enum.Parse(typeof(LabelTypes), ss[0], true);
            MacAddress llMac = new MacAddress(ss[1]);
            switch (lt)
            {
                case (LabelTypes.OnuLogicalLinkLabel):
                    return new OnuTaggedLogicalLinkLabel(llMac);
                case (LabelTypes.OltLogicalLinkLabel):
                    return new OltTaggedLogicalLinkLabel(llMac);
                default:
                    throw new Exception("TaggedLogicalLinkLabel was asked to parse a " + lt + "!");
            }
        }

        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }

    /// <summary>
    /// An OLT label: the OltLabel tag followed by one MAC.
    /// </summary>
    [TaggedLabelClassifier(LabelTypes.OltLabel)]
    public class TaggedOltLabel : TaggedLabel
    {
        [MessageField()]
        public MacAddress oltMac;

        public override object Clone()
        {
            return new TaggedOltLabel(this.oltMac);
        }

        /// <summary>
        /// Starts with a fresh MacAddress and the OltLabel tag so the instance packs and prints as
        /// an OLT label before its MAC is filled in.
        /// </summary>
        public TaggedOltLabel()
        {
            this.oltMac = new MacAddress();
            labelType = LabelTypes.OltLabel;
        }

        /// <summary>
        /// Reads and checks the tag byte itself and then the MAC; GetTaggedLabel rewinds the stream
        /// so that this reader sees the tag.
        /// </summary>
        public static TaggedOltLabel GetTaggedOltLabel(BinaryReader b)
        {
            byte val = b.ReadByte();
            LabelTypes valType = (LabelTypes)val;
            switch (valType)
            {
                case (LabelTypes.OltLabel):
                    return new TaggedOltLabel(new MacAddress(b));
                default:
                    throw new Exception("Expected tagged OLT label got " + valType);
            }
        }

        public TaggedOltLabel(MacAddress oltMac)
        {
            this.oltMac = oltMac;
            labelType = LabelTypes.OltLabel;
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            oltMac.Pack(b);
        }

        public override bool Equals(object obj)
        {
            TaggedOltLabel t = obj as TaggedOltLabel;
            if (t == (TaggedOltLabel)null)
                return false;

            return labelType == t.labelType
                && oltMac == t.oltMac;
        }

        /// <summary>
        /// Accepts only an OltLabel tag in the first field, ignoring case, and reads the MAC from
        /// the second field.
        /// </summary>
        public static TaggedOltLabel Parse(string s)
        {
            string[] ss = s.Split(':');
            LabelTypes lt = (LabelTypes)Enum.Parse(typeof(LabelTypes), ss[0], true);
            if (lt != LabelTypes.OltLabel)
            {
                throw new Exception("Could not parse using OltLabel because type was " + lt);
            }

            MacAddress oltMac = new MacAddress(ss[1]);
            return new TaggedOltLabel(oltMac);
        }

        public override string ToString()
        {
            return labelType + ":" + oltMac;
        }

        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Holds one MAC after the OnuLabel tag, in the same layout as TaggedOltLabel.
    /// </summary>
    [TaggedLabelClassifier(LabelTypes.OnuLabel)]
    public class TaggedOnuLabel : TaggedLabel
    {
        [MessageField()]
        public MacAddress linkMac;

        public TaggedOnuLabel()
        {
            this.linkMac = new MacAddress();
            labelType = LabelTypes.OnuLabel;
        }

        public override object Clone()
        {
            return new TaggedOnuLabel(this.linkMac);
        }

        /// <summary>
        /// Uses the same tag-then-MAC reading as GetTaggedOltLabel, checking for the OnuLabel tag.
        /// </summary>
        public static TaggedOnuLabel GetTaggedOnuLabel(BinaryReader b)
        {
            byte val = b.ReadByte();
            LabelTypes valType = (LabelTypes)val;
            switch (valType)
            {
                case (LabelTypes.OnuLabel):
                    return new TaggedOnuLabel(new MacAddress(b));
                default:
                    throw new Exception("Expected tagged onu label got " + valType);
            }
        }

        public static TaggedOnuLabel Parse(string s)
        {
            string[] ss = s.Split(':');
            LabelTypes lt = (LabelTypes)Enum.Parse(typeof(LabelTypes), ss[0], true);
            if (lt != LabelTypes.OnuLabel)
            {
                throw new Exception("Could not parse using OnuLabel because type was " + lt);
            }
            MacAddress onuMac = new MacAddress(ss[1]);
            return new TaggedOnuLabel(onuMac);
        }

        public TaggedOnuLabel(MacAddress onuMac)
        {
            linkMac = onuMac;
            labelType = LabelTypes.OnuLabel;
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            linkMac.Pack(b);
        }

        public override bool Equals(object obj)
        {
            TaggedOnuLabel t = obj as TaggedOnuLabel;
            if (t == (TaggedOnuLabel)null)
                return false;

            return labelType == t.labelType
                && linkMac == t.linkMac;
        }

        public override string ToString()
        {
            return labelType + ":" + linkMac;
        }

        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Shared base for the Onu and Olt port labels: the tag followed by a packed PortLabel.
    /// </summary>
    public class TaggedPortLabel : TaggedLabel
    {
        [MessageField()]
        public PortLabel portLbl;

        public TaggedPortLabel()
        {
        }

        /// <summary>
        /// Picks the subclass by runtime type to keep the tag; the same PortLabel reference is
        /// passed to the copy, not a clone.
        /// </summary>
        public override object Clone()
        {
            if (this is OnuTaggedPortLabel)
                return new OnuTaggedPortLabel(this.portLbl);
            if (this is OltTaggedPortLabel)
                return new OltTaggedPortLabel(this.portLbl);

            throw new Exception("Logic error!");
            
        }

        /// <summary>
        /// Expects three fields: tag, MAC and a PortLabels name, with case ignored on both names.
        /// The name's enum value becomes the port number; e.g. a name whose value is 2 gives
        /// PortLabel(mac, 2), wrapped in the Onu or Olt class the tag picks.
        /// </summary>
        public static TaggedPortLabel Parse(string s)
        {
            string[] ss = s.Split(':');
            LabelTypes lt = (LabelTypes)Enum.Parse(typeof(LabelTypes), ss[0], true);
            MacAddress mac = new MacAddress(ss[1]);
            PortLabels val = (PortLabels)Enum.Parse(typeof(PortLabels), ss[2], true);

            switch (lt)
            {
                case (LabelTypes.OnuPortLabel):
                    return new OnuTaggedPortLabel(new PortLabel(mac, (ushort)val));
                case (LabelTypes.OltPortLabel):
                    return new OltTaggedPortLabel(new PortLabel(mac, (ushort)val));
                default:
                    throw new Exception("TaggedLogicalLinkLabel was asked to parse a " + lt + "!");
            }
        }

        /// <summary>
        /// Reads the tag and then a PortLabel from the stream, and wraps it in the subclass the tag
        /// names.
        /// </summary>
        public static TaggedPortLabel GetTaggedPortLabel(BinaryReader b)
        {
            byte val = b.ReadByte();
            LabelTypes valType = (LabelTypes)val;
            switch (valType)
            {
                case (LabelTypes.OnuPortLabel):
                    PortLabel pl = new PortLabel(b);
                    return new OnuTaggedPortLabel(pl);
                    
                case (LabelTypes.OltPortLabel):
                    pl = new PortLabel(b);
                    return new OltTaggedPortLabel(pl);
                    
                default:
                    throw new Exception("Expected Olt or Onu port label, instead got " + valType);
            }
        }

        protected TaggedPortLabel(PortLabel p, LabelTypes labelType)
        {
            this.labelType = labelType;
            this.portLbl = p;
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            portLbl.Pack(b);
        }

        /// <summary>
        /// Port labels are equal when their tags match and PortLabel == holds for their two port
        /// labels.
        /// </summary>
        public override bool Equals(object obj)
        {
            TaggedPortLabel t = obj as TaggedPortLabel;
            if (t == (TaggedPortLabel)null)
                return false;

            return this.labelType == t.labelType
                && this.portLbl == t.portLbl;
        }

        public override string ToString()
        {
            return labelType + ":" + portLbl;
        }

        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Fixes the OnuPortLabel tag; the parameterless form starts with a fresh MAC and port 0.
    /// </summary>
    [TaggedLabelClassifier(LabelTypes.OnuPortLabel)]
    public class OnuTaggedPortLabel : TaggedPortLabel
    {
        public OnuTaggedPortLabel()
            : base(new PortLabel(new MacAddress(), (ushort)0), LabelTypes.OnuPortLabel)
        {
        }

        public OnuTaggedPortLabel(PortLabel p)
            : base(p, LabelTypes.OnuPortLabel)
        {
        }

    }

    /// <summary>
    /// Same as OnuTaggedPortLabel, but with the OltPortLabel tag.
    /// </summary>
    [TaggedLabelClassifier(LabelTypes.OltPortLabel)]
    public class OltTaggedPortLabel : TaggedPortLabel
    {
        public OltTaggedPortLabel()
            : base(new PortLabel(new MacAddress(), (ushort)0), LabelTypes.OltPortLabel)
        {
        }

        public OltTaggedPortLabel(PortLabel p)
            : base(p, LabelTypes.OltPortLabel)
        {
        }
    }

    [TaggedLabelClassifier(LabelTypes.OnuLogicalLinkLabel)]
    public class OnuTaggedLogicalLinkLabel : TaggedLogicalLinkLabel
    {
        public OnuTaggedLogicalLinkLabel()
            : base(new MacAddress(), LabelTypes.OnuLogicalLinkLabel)
        {
        }

        /// <summary>
        /// Builds a new instance from MacAddress.Default on each read, so a caller changing one
        /// does not affect later reads.
        /// </summary>
        public static OnuTaggedLogicalLinkLabel Default
        {
            get
            {
                return new OnuTaggedLogicalLinkLabel(MacAddress.Default);
            }
        }
        public OnuTaggedLogicalLinkLabel(MacAddress llMac)
            :base(llMac, LabelTypes.OnuLogicalLinkLabel)
        { }
    }

    /// <summary>
    /// Fixes the OltLogicalLinkLabel tag over the shared logical link layout.
    /// </summary>
    [TaggedLabelClassifier(LabelTypes.OltLogicalLinkLabel)]
    public class OltTaggedLogicalLinkLabel : TaggedLogicalLinkLabel
    {
        public OltTaggedLogicalLinkLabel()
            : base(new MacAddress(), LabelTypes.OltLogicalLinkLabel)
        {
        }

        public OltTaggedLogicalLinkLabel(MacAddress llMac)
            : base(llMac, LabelTypes.OltLogicalLinkLabel)
        { }
    }
}
