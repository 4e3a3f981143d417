using System;
using System.Collections.Generic;
using AutoPacker;
using Utilities;
using System.IO;

namespace OltCommunicationLib
{
    /// <summary>
    /// Tagged port label that includes a queue number on it.  Valid items for this would be tagged OLT Queues or
    /// tagged ONU Queues.
    /// </summary>
    public class TaggedQueueLabel : TaggedLabel
    {
        /// <summary>
        /// Associated port label for the queue.
        /// </summary>
        public PortLabel PortLbl;
        /// <summary>
        /// Queue index for the queue.
        /// </summary>
        public UInt16 QueueNumber;

        /// <summary>
        /// Cloning to duplicate appropriate QueueLabel... ONU or OLT
        /// </summary>
        /// <returns>Duplicated queue label</returns>
        public override object Clone()
        {
            // Only the two subclasses are handled; any other subtype throws.
            if (this is OnuTaggedQueueLabel)
                return new OnuTaggedQueueLabel(PortLbl, QueueNumber);
            else if (this is OltTaggedQueueLabel)
                return new OltTaggedQueueLabel(PortLbl, QueueNumber);
            else
                throw new Exception("Logic error!");
        }

        ///<summary>
        ///Parse tagged queue label... OLT or ONU
        ///</summary>
        ///<param name="s">String of form LabelType:portMac:PortNumber:queueindex </param>
        ///<returns>Parsed queue label... OLT or ONU</returns>
        public static TaggedQueueLabel Parse(string s)
        {
            // Expects four fields split on colons, so the MAC must have no colons; there is no
            // check on how many parts arrive.
            string[] parts = s.Split(new Char[] { ':' });
            LabelTypes lt = (LabelTypes)Enum.Parse(typeof(LabelTypes), parts[0], true);
            MacAddress mac = new MacAddress(parts[1]);
            PortLabels pId = (PortLabels)Enum.Parse(typeof(PortLabels), parts[2], true);
            UInt16 qId = UInt16.Parse(parts[3]);

            switch (lt)
            {
                case LabelTypes.OltEPONQueueLabel:
                    return new OltTaggedQueueLabel(new PortLabel(mac, pId), qId);

                case LabelTypes.OnuEPONQueueLabel:
                    return new OnuTaggedQueueLabel(new PortLabel(mac, pId), qId);

                default:
                    throw new ApplicationException("TaggedQueueLabel was asked to parse a " + lt + "!");
            }
        }

        ///<summary>
        ///Parse queue label off of binary data... ONU or OLT
        ///</summary>
        ///<param name="b">Reader to get data from </param>
        ///<returns> Parsed queue label.. ONU or OLT </returns>
        public static TaggedQueueLabel GetTaggedQueueLabel(BinaryReader b)
        {
            // The leading label type byte decides which subclass is built; any other type throws.
            byte ltB = b.ReadByte();
            LabelTypes lt = (LabelTypes)ltB;
            switch (lt)
            {
                case LabelTypes.OnuEPONQueueLabel:
                    PortLabel PortLbl1 = new PortLabel(b);
                    UInt16 QueueNumber1 = b.ReadUInt16();
                    return new OnuTaggedQueueLabel(PortLbl1, QueueNumber1);

                case LabelTypes.OltEPONQueueLabel:
                    PortLabel PortLbl = new PortLabel(b);
                    UInt16 QueueNumber = b.ReadUInt16();
                    return new OltTaggedQueueLabel(PortLbl, QueueNumber);

                default:
                    throw new ApplicationException("Expected OLT or ONU Queue label, instead got " + lt);
            }
        }

        ///<summary>
        ///Forcing construction to go through either oltTaggedQueue Label or onuTaggedQueueLabel.
        ///This is so the derived types can pass in their specific type.
        ///</summary>
        ///<param name="port"> Port the label pertains to</param>
        ///<param name="queueNum"> Queue Number on the port</param>
        ///<param name="labelType"> Qualifier for the memory layout of the pack method</param>
        protected TaggedQueueLabel(PortLabel port, UInt16 queueNum, LabelTypes labelType)
        {
            this.labelType = labelType;
            this.PortLbl = port;
            this.QueueNumber = queueNum;
        }

        ///<summary>
        ///Pack Labeling into binary form
        ///</summary>
        ///<param name="b">Writer to send data to</param>
        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            PortLbl.Pack(b);
            b.Write(QueueNumber);
        }

        ///<summary>
        ///Mechanism to compare two tagged queue labels
        ///</summary>
        ///<param name="a">Left side of comparison</param>
        ///<param name="b">Right side of comparison</param>
        ///<returns>True if they are the same</returns>
        public static bool operator ==(TaggedQueueLabel a, TaggedQueueLabel b)
        {
            // A null left side is equal only to a null right side.
            if (object.ReferenceEquals(a, null))
                return object.ReferenceEquals(b, null);
            return a.Equals(b);
        }

        ///<summary>
        ///Mechanism to compare two tagged queue labels
        ///</summary>
        ///<param name="a">Left side of comparison</param>
        ///<param name="b">Right side of comparison</param>
        ///<returns>True if they are not the same</returns>
        public static bool operator !=(TaggedQueueLabel a, TaggedQueueLabel b)
        {
            return !(a == b);
        }

        ///<summary>
        ///Mechanism to compare two tagged queue labels
        ///</summary>
        ///<param name="obj">BoxedQueueLabel to compare against</param>
        ///<returns>True if they're the same</returns>
        public override bool Equals(object obj)
        {
            // A null or any other type is not equal.
            TaggedQueueLabel other = obj as TaggedQueueLabel;
            if (object.ReferenceEquals(other, null))
                return false;
            // Label type counts, so OLT and ONU queues on the same port and queue number are not
            // equal.
            return (this.labelType == other.labelType) && (this.PortLbl == other.PortLbl)
                && (this.QueueNumber == other.QueueNumber);
        }

        ///<summary>
        ///Pretty Print this Label
        ///</summary>
        ///<returns>Pretty printed</returns>
        public override string ToString()
        {
            return labelType + ":" + PortLbl + ":" + QueueNumber;
        }
        
        /// <summary>
        /// Hash a BoxedQueueLabel.  For this I'll just compare the strings identifying the representation
        /// of the items.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }
    /// <summary>
    /// Tagged queue label for onus.
    /// </summary>
    public class OnuTaggedQueueLabel : TaggedQueueLabel
    {
        ///<summary>
        /// Basic taggedQueueLabel constructor where the tag is set to onuqueuelabel.
        ///</summary>
        ///<param name="port">Port to base the label off of</param>
        ///<param name="queueNum"> Index of queue</param>
        public OnuTaggedQueueLabel(PortLabel port, UInt16 queueNum) : base(port, queueNum, LabelTypes.OnuEPONQueueLabel) {}
    }
    /// <summary>
    /// Tagged queue label for olts.
    /// </summary>
    public class OltTaggedQueueLabel : TaggedQueueLabel
    {
        ///<summary>
        /// Basic taggedQueueLabel constructor where the tag is set to oltqueuelabel.
        ///</summary>
        ///<param name="port">Port to base the label off of</param>
        ///<param name="queueNum"> Index of queue</param>
        public OltTaggedQueueLabel(PortLabel port, UInt16 queueNum) : base(port, queueNum, LabelTypes.OltEPONQueueLabel) { }
    }
}
