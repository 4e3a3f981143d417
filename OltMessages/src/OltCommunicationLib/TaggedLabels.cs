/*
 * Defines the concrete tagged labels, each pairing a LabelTypes tag with its own payload. They
 * offer text parsing of colon-separated fields, a static reader that takes a BinaryReader, a Pack
 * that writes the base part before the payload, and a hash taken from the ToString text. Every
 * binary reader first reads one byte as the label type and throws unless it names its own class,
 * then reads the payload in the order Pack writes it. OltTaggedAppLabel nests another TaggedLabel
 * and hands the inner text and bytes to TaggedLabel.Parse and TaggedLabel.GetTaggedLabel, so
 * labels can be layered.
 */
using System;
using System.IO;
using Utilities;
using OltMessages;
using AutoPacker;

namespace OltCommunicationLib
{
    /// <summary>
    /// Names an OLT queue by an id and an offset. GetOltTaggedQueueLabel reads that payload back as
    /// two 16-bit values, id then offset, so queue.Pack has to write them in that same form.
    /// </summary>
    [TaggedLabelClassifierAttribute(LabelTypes.OltQueueLabel)]
    public class OltTaggedQueueLabel : TaggedLabel
    {
        [MessageField(PackingType = PackAttributes.LastFieldInMessage)]
        public LabelOltQueue queue;

        /// <summary>
        /// Starts with queue 0:0 so that a label built without arguments still has a queue to pack,
        /// print and compare.
        /// </summary>
        public OltTaggedQueueLabel()
        {
            queue = new LabelOltQueue(0,0);
            this.labelType = LabelTypes.OltQueueLabel;
        }

        /// <summary>
        /// Builds a new LabelOltQueue from the id and offset, so the clone does not hold this
        /// label's queue object.
        /// </summary>
        public override object Clone()
        {
            return new OltTaggedQueueLabel(new LabelOltQueue(queue.id,queue.offset));
        }

        /// <summary>
        /// Parses [LabelTypes]:[int]:[int]
        /// e.x. OltQueueLabel:1:2
        /// </summary>
        public static OltTaggedQueueLabel Parse(string s)
        {
            // Fields are split on ':'. For OltQueueLabel:1:2 the type is OltQueueLabel, val1 is 1
            // and val2 is 2. Fewer than three fields throws IndexOutOfRangeException, and
            // ushort.Parse throws on a number outside 0 to 65535.
            string[] splits = s.Split(':');
            // Enum.Parse is told to ignore case, so oltqueuelabel is accepted. Any other known
            // type name gets past this line and is rejected by the switch below.
            LabelTypes type = (LabelTypes)Enum.Parse(typeof(LabelTypes), splits[0], true);
            ushort val1 = ushort.Parse(splits[1]);
            ushort val2 = ushort.Parse(splits[2]);

            switch (type)
            {

                case LabelTypes.OltQueueLabel:
                    {
                        return new OltTaggedQueueLabel(new LabelOltQueue(val1, val2));
                    }
                default:
                    {
                        throw new ApplicationException
                            ("OltTaggedQueueLabel was asked to parse a " + type + "!");
                    }
            }
        }

        public static OltTaggedQueueLabel GetOltTaggedQueueLabel(BinaryReader b)
        {
            // The first byte is the label type. If it is not OltQueueLabel, the exception is
            // thrown after that byte has already been taken from the reader.
            byte type = b.ReadByte();
            LabelTypes ltype = (LabelTypes)type;
            switch (ltype)
            {
                case LabelTypes.OltQueueLabel:
                    {
                        ushort id = b.ReadUInt16();
                        ushort offset = b.ReadUInt16();
                        LabelOltQueue queue = new LabelOltQueue(id, offset);
                        return new OltTaggedQueueLabel(queue);
                    }
                default:
                    {
                        throw new ApplicationException("Expected OLT Queue label, instead got " + ltype);
                    }
            }
        }

        public OltTaggedQueueLabel(LabelOltQueue queue)
        {
            this.queue = queue;
            this.labelType = LabelTypes.OltQueueLabel;
        }

        public override void Pack(BinaryWriter b)
        {
            // The base part goes first and the queue second, matching the order in which
            // GetOltTaggedQueueLabel reads them.
            base.Pack(b);
            queue.Pack(b, MessageTypes.DefaultAction);
        }

        public override bool Equals(object obj)
        {
            OltTaggedQueueLabel label = obj as OltTaggedQueueLabel;

            if (label == null) return false;

            return this.labelType == label.labelType
                && this.queue == label.queue;
        }

        public override string ToString()
        {
            // Produces text such as OltQueueLabel:1:2, because a named LabelTypes value prints as
            // its name. This is the same form Parse accepts.
            return labelType + ":" + queue.id + ":" + queue.offset;
        }

        public override int GetHashCode()
        {
            // Hashing the ToString text gives the same hash to labels with the same type, id and
            // offset.
            return ToString().GetHashCode();
        }


    }

    /// <summary>
    /// Names a queue on an ONU port: a PortLabel, built from a MAC address and a port number, plus
    /// a 16-bit queue number.
    /// </summary>
    [TaggedLabelClassifierAttribute(LabelTypes.OnuPortQueueLabel)]
    public class OnuTaggedPortQueueLabel : TaggedLabel
    {
        [MessageField(PackingType = PackAttributes.LastFieldInMessage)]
        public PortLabel PortLbl;
        [MessageField(PackingType = PackAttributes.LastFieldInMessage)]
        public UInt16 QueueNumber;

        public OnuTaggedPortQueueLabel()
        {
            // Placeholder port with a default MAC and port 0, so the parameterless form still has
            // a PortLabel to pack and print.
            PortLbl = new PortLabel(new MacAddress(), 0);
            this.labelType = LabelTypes.OnuPortQueueLabel;
        }
        public override object Clone()
        {
            return new OnuTaggedPortQueueLabel(PortLbl, QueueNumber);
        }

        /// <summary>
        /// Parses [LabelTypes]:[MacAddress]:[PortTypes]:[ushort]
        /// e.x. ONUPortQueue:FF-FF-FF-00-00-00:PON:2
        /// </summary>
        public static OnuTaggedPortQueueLabel Parse(string s)
        {
            // Expects four fields, type:MAC:port:queue. The MAC has to be written without colons,
            // for example with dashes, because ':' separates the fields; a colon-written MAC would
            // be cut into several fields and shift the rest.
            string[] splits = s.Split(':');
            LabelTypes type = (LabelTypes)Enum.Parse(typeof(LabelTypes), splits[0], true);
            MacAddress addr = new MacAddress(splits[1]);
            // The port is given by its PortLabels name, matched without regard to case. Its enum
            // value becomes the 16-bit port number of the new PortLabel.
            PortLabels port = (PortLabels)Enum.Parse(typeof(PortLabels), splits[2], true);
            ushort queue = ushort.Parse(splits[3]);
            switch (type)
            {
                case LabelTypes.OnuPortQueueLabel:
                    {
                        return new OnuTaggedPortQueueLabel(
                               new PortLabel(addr, (UInt16)port), queue);
                    }
                default:
                    {
                        throw new ApplicationException
                            ("TaggedQueueLabel was asked to parse a " + type + "!");
                    }
            }
        }

        public static OnuTaggedPortQueueLabel GetOnuTaggedPortQueueLabel(BinaryReader b)
        {
            byte type = b.ReadByte();
            LabelTypes ltype = (LabelTypes)type;
            switch (ltype)
            {

                case LabelTypes.OnuPortQueueLabel:
                    {
                        // After the type byte comes the PortLabel and then the queue number, the
                        // same order Pack writes them.
                        PortLabel addr = new PortLabel(b);
                        UInt16 queueNumber = b.ReadUInt16();
                        return new OnuTaggedPortQueueLabel(addr, queueNumber);
                    }
                default:
                    {
                        throw new ApplicationException("Expected OLT or ONU Queue label, instead got " + ltype);
                    }
            }
        }

        public OnuTaggedPortQueueLabel(PortLabel port, UInt16 queueNum)
        {
            this.labelType = LabelTypes.OnuPortQueueLabel;
            this.PortLbl = port;
            this.QueueNumber = queueNum;
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            // Writes PortLbl then QueueNumber, the order GetOnuTaggedPortQueueLabel reads back.
            PortLbl.Pack(b);
            b.Write(QueueNumber);
        }

        public override bool Equals(object obj)
        {
            OnuTaggedPortQueueLabel label = obj as OnuTaggedPortQueueLabel;
            if (label == null) return false;

            return this.labelType == label.labelType
                && this.PortLbl == label.PortLbl
                && this.QueueNumber == label.QueueNumber;
        }

        public override string ToString()
        {
            return labelType + ":" + PortLbl + ":" + QueueNumber;
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Names a queue on a logical link that is identified directly by its MAC address, with a
    /// 16-bit queue number.
    /// </summary>
    [TaggedLabelClassifierAttribute(LabelTypes.OnuLinkQueueLabel)]
    public class OnuTaggedLinkQueueLabel : TaggedLabel
    {
        [MessageField(PackingType = PackAttributes.LastFieldInMessage)]
        public MacAddress Link;
        [MessageField(PackingType = PackAttributes.LastFieldInMessage)]
        public UInt16 QueueNumber;
        public OnuTaggedLinkQueueLabel()
        {
            this.labelType = LabelTypes.OnuLinkQueueLabel;
            // A default MAC gives Pack and ToString an address to use before a real one is
            // assigned.
            Link = new MacAddress();
        }

        public override object Clone()
        {
            return new OnuTaggedLinkQueueLabel(Link, QueueNumber);
        }

        /// <summary>
        /// Parses [LabelTypes]:[MacAddress]:[ushort]
        /// e.x. OnuLinkQueueLabel:FF-FF-FF-00-00-00:2
        /// </summary>
        public static OnuTaggedLinkQueueLabel Parse(string s)
        {
            // Expects three fields, type:MAC:queue. As with the port label, the MAC text must not
            // contain ':'.
            string[] splits = s.Split(':');
            LabelTypes type = (LabelTypes)Enum.Parse(typeof(LabelTypes), splits[0], true);
            MacAddress addr = new MacAddress(splits[1]);
            ushort queue = ushort.Parse(splits[2]);
            switch (type)
            {
                case LabelTypes.OnuLinkQueueLabel:
                    {
                        return new OnuTaggedLinkQueueLabel(
                               addr, queue);
                    }
                default:
                    {
                        throw new ApplicationException
                            ("TaggedQueueLabel was asked to parse a " + type + "!");
                    }
            }
        }

        public static OnuTaggedLinkQueueLabel GetOnuTaggedLinkQueueLabel(BinaryReader b)
        {
            byte type = b.ReadByte();
            LabelTypes ltype = (LabelTypes)type;
            switch (ltype)
            {

                case LabelTypes.OnuLinkQueueLabel:
                    {
                        // Reads the MAC first and then the queue number, mirroring Pack.
                        MacAddress addr = new MacAddress(b);
                        UInt16 queueNumber = b.ReadUInt16();
                        return new OnuTaggedLinkQueueLabel(addr, queueNumber);
                    }
                default:
                    {
                        throw new ApplicationException("Expected OLT or ONU Queue label, instead got " + ltype);
                    }
            }
        }

        public OnuTaggedLinkQueueLabel(MacAddress link, UInt16 queueNum)
        {
            this.labelType = LabelTypes.OnuLinkQueueLabel;
            this.Link = link;
            this.QueueNumber = queueNum;
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            Link.Pack(b);
            b.Write(QueueNumber);
        }

        public override bool Equals(object obj)
        {
            OnuTaggedLinkQueueLabel label = obj as OnuTaggedLinkQueueLabel;
            if (label == null) return false;

            return this.labelType == label.labelType
                && this.Link == label.Link
                && this.QueueNumber == label.QueueNumber;
        }



        public override string ToString()
        {
            return labelType + ":" + Link + ":" + QueueNumber;
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Carries a 32-bit statistics index. This class has no Parse, so instances come from its
    /// constructors or from GetTaggedU32Label.
    /// </summary>
    [TaggedLabelClassifierAttribute(LabelTypes.LueStatIndex)]
    public class TaggedLueStatIndexLabel : TaggedLabel
    {
        [MessageField(PackingType=PackAttributes.LastFieldInMessage)]
        public UInt32 statIndex;

        public TaggedLueStatIndexLabel()
        {
            this.labelType = LabelTypes.LueStatIndex;
        }

        public override object Clone()
        {
            return new TaggedLueStatIndexLabel(statIndex);
        }

        public static TaggedLueStatIndexLabel GetTaggedU32Label(BinaryReader b)
        {
            byte type = b.ReadByte();
            LabelTypes ltype = (LabelTypes)type;
            switch (ltype)
            {

                case LabelTypes.LueStatIndex:
                    {
                        // The payload is a single 32-bit value, the same width Pack writes for
                        // statIndex.
                        UInt32 val = b.ReadUInt32();
                        return new TaggedLueStatIndexLabel(val);
                    }
                default:
                    {
                        throw new ApplicationException("Expected OLT Domain label, instead got " + ltype);
                    }
            }
        }

        public TaggedLueStatIndexLabel(UInt32 u32)
        {
            this.labelType = LabelTypes.LueStatIndex;
            this.statIndex = u32;
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.statIndex);
        }

        public override bool Equals(object obj)
        {
            TaggedLueStatIndexLabel label = obj as TaggedLueStatIndexLabel;
            if (label == null) return false;

            // Only the index is compared; both constructors set labelType to LueStatIndex.
            return this.statIndex == label.statIndex;
        }

        public override string ToString()
        {
            return labelType + ":" + statIndex;
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Carries a 16-bit OLT domain number after the base part.
    /// </summary>
    [TaggedLabelClassifierAttribute(LabelTypes.OltDomainLabel)]
    public class OltTaggedDomainLabel : TaggedLabel
    {
        [MessageField(PackingType=PackAttributes.LastFieldInMessage)]
        public UInt16 Domain;

        public OltTaggedDomainLabel()
        {
            this.labelType = LabelTypes.OltDomainLabel;
        }

        public override object Clone()
        {
            return new OltTaggedDomainLabel(this.Domain);
        }
        /// <summary>
        /// Parses [LabelTypes]:[int]
        /// e.x. OltDomainLabel:1
        /// </summary>
        public static OltTaggedDomainLabel Parse(string s)
        {
            string[] splits = s.Split(':');
            LabelTypes type = (LabelTypes)Enum.Parse(typeof(LabelTypes), splits[0], true);
            // For OltDomainLabel:1 the domain is 1. A missing second field throws
            // IndexOutOfRangeException.
            ushort domain = ushort.Parse(splits[1]);

            switch (type)
            {
                case LabelTypes.OltDomainLabel:
                    {
                        return new OltTaggedDomainLabel(domain);
                    }
                default:
                    {
                        throw new ApplicationException
                            ("OltTaggedDomainLabel was asked to parse a " + type + "!");
                    }
            }
        }
        public static OltTaggedDomainLabel GetOltTaggedDomainLabel(BinaryReader b)
        {
            byte type = b.ReadByte();
            LabelTypes ltype = (LabelTypes)type;
            switch (ltype)
            {

                case LabelTypes.OltDomainLabel:
                    {
                        ushort val = b.ReadUInt16();
                        return new OltTaggedDomainLabel(val);
                    }
                default:
                    {
                        throw new ApplicationException("Expected OLT Domain label, instead got " + ltype);
                    }
            }
        }

        public OltTaggedDomainLabel(ushort domain)
        {
            this.labelType = LabelTypes.OltDomainLabel;
            this.Domain = domain;
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.Domain);
        }

        public override bool Equals(object obj)
        {
            OltTaggedDomainLabel label = obj as OltTaggedDomainLabel;
            if (label == null) return false;

            // Compares only Domain, since both constructors fix labelType to OltDomainLabel.
            return this.Domain == label.Domain;
        }

        public override string ToString()
        {
            return labelType + ":" + Domain;
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Wraps any other TaggedLabel under an OltAppId, so an application label can carry any inner
    /// label, including another application label.
    /// </summary>
    [TaggedLabelClassifierAttribute(LabelTypes.OltApplicationLabel)]
    public class OltTaggedAppLabel : TaggedLabel
    {
        [MessageField(PackingType = PackAttributes.LastFieldInMessage)]
        public OltAppId AppId;
        [MessageField(PackingType = PackAttributes.LastFieldInMessage)]
        public TaggedLabel InnerLabel;

        public OltTaggedAppLabel()
        {
            this.labelType = LabelTypes.OltApplicationLabel;
            // Starts with OnuTaggedLogicalLinkLabel.Default as the inner label, so Pack, ToString
            // and Clone have a label to work on before a real one is set.
            this.InnerLabel = OnuTaggedLogicalLinkLabel.Default;
        }

        public override object Clone()
        {
            // The inner label is cloned through its own Clone and cast back to TaggedLabel. AppId
            // is an enum value and is copied as it is.
            return new OltTaggedAppLabel(AppId, this.InnerLabel.Clone() as TaggedLabel);
        }

        /// <summary>
        /// Parses [LabelTypes]:[string]:[string]
        /// e.x. OltAppLabel:AF_IPRouting:OnuQlabel:FF-FF-FF-00-00-00:1
        /// </summary>
        public static OltTaggedAppLabel Parse(string s)
        {
            string[] splits = s.Split(':');
            LabelTypes type = (LabelTypes)Enum.Parse(typeof(LabelTypes), splits[0], true);
            OltAppId appId = (OltAppId)Enum.Parse(typeof(OltAppId), splits[1], true);


            // Everything after the second field is rejoined with ':' to rebuild the inner label's
            // text. For OltApplicationLabel:A:OltQueueLabel:1:2, where A is an OltAppId name, the
            // loop builds OltQueueLabel:, then OltQueueLabel:1:, and on the last field, with no
            // trailing colon, OltQueueLabel:1:2.
            string InnerLabel = "";
            for (int i = 2; i < splits.Length; i++)
            {
                InnerLabel = (InnerLabel + splits[i]) + (i == splits.Length - 1 ? "" : ":");
            }

            // The inner text is parsed before the outer type is checked, so a bad inner label
            // throws even when the outer type is also wrong. With only two fields, an empty string
            // is handed on.
            TaggedLabel label = TaggedLabel.Parse(InnerLabel);

            switch (type)
            {
                case LabelTypes.OltApplicationLabel:
                    {
                        return new OltTaggedAppLabel(appId, label);
                    }
                default:
                    {
                        throw new ApplicationException
                            ("OltTaggedAppLabel was asked to parse a " + type + "!");
                    }
            }
        }

        public static OltTaggedAppLabel GetOltTaggedAppLabel(BinaryReader b)
        {
            byte type = b.ReadByte();
            LabelTypes ltype = (LabelTypes)type;
            switch (ltype)
            {

                case LabelTypes.OltApplicationLabel:
                    {
                        // AppId travels as one byte. The inner label that follows is read
                        // recursively through TaggedLabel.GetTaggedLabel.
                        OltAppId appId = (OltAppId)b.ReadByte();
                        TaggedLabel innerLab = TaggedLabel.GetTaggedLabel(b);
                        return new OltTaggedAppLabel(appId, innerLab);
                    }
                default:
                    {
                        throw new ApplicationException("Expected OLT App label, instead got " + ltype);
                    }
            }
        }

        public OltTaggedAppLabel(OltAppId id, TaggedLabel info)
        {
            this.labelType = LabelTypes.OltApplicationLabel;
            this.AppId = id;
            this.InnerLabel = info;
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            // AppId is narrowed to one byte, matching the single byte the reader takes. The inner
            // label then packs itself, including its own base part.
            b.Write((byte)AppId);
            InnerLabel.Pack(b);
        }

        public override bool Equals(object obj)
        {
            OltTaggedAppLabel label = obj as OltTaggedAppLabel;
            if (label == null) return false;

            return this.InnerLabel == label.InnerLabel
                && this.AppId == label.AppId;
        }

        public override string ToString()
        {
            // Appends the inner label's own ToString after the app id, so the text nests the same
            // way Parse takes it apart.
            return labelType + ":" + AppId + ":" + InnerLabel;
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }

    /// <summary>
    /// A label with no payload: only the base part is packed, and the text form is just the type
    /// name.
    /// </summary>
    [TaggedLabelClassifierAttribute(LabelTypes.NoTargetLabel)]
    public class TaggedNoTargetLabel : TaggedLabel
    {
        public TaggedNoTargetLabel()
        {
            this.labelType = LabelTypes.NoTargetLabel;
        }

        public override object Clone()
        {
            return new TaggedNoTargetLabel();
        }

        public static TaggedNoTargetLabel GetTaggedNoTargetLabel(BinaryReader b)
        {
            byte type = b.ReadByte();
            LabelTypes ltype = (LabelTypes)type;
            switch (ltype)
            {

                case LabelTypes.NoTargetLabel:
                    {
                        return new TaggedNoTargetLabel();
                    }
                default:
                    {
                        // Unlike the other readers, this one throws a plain Exception rather than
                        // an ApplicationException.
                        throw new Exception("Expected tagged OLT label got " + ltype);
                    }
            }
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
        }

        public override bool Equals(object obj)
        {
            TaggedNoTargetLabel label = obj as TaggedNoTargetLabel;
            if (label == null) return false;

            return this.labelType == label.labelType;
        }


        /// <summary>
        /// Parses [LabelTypes]
        /// e.x. NoTargetLabel
        /// </summary>
        public static TaggedNoTargetLabel Parse(string s)
        {
            // The whole string is taken as the type name with no splitting, so NoTargetLabel
            // parses but NoTargetLabel:1 makes Enum.Parse throw.
            LabelTypes type = (LabelTypes)Enum.Parse(typeof(LabelTypes), s, true);

            switch (type)
            {
                case LabelTypes.NoTargetLabel:
                    {
                        return new TaggedNoTargetLabel();
                    }
                default:
                    {
                        throw new Exception("Could not parse using TaggedNoTargetLabel because type was " + type);
                    }
            }
        }

        public override string ToString()
        {
            return labelType.ToString();
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

    }
}
