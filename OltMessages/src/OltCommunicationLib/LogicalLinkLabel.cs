/*
 * Wraps a MAC address as a logical-link label that can be written to and read from a binary
 * stream, compared by value, hashed and cloned. On the stream the address is followed by two
 * reserved 16-bit words. Pack writes them as zero and the BinaryReader constructor reads and
 * discards them, so both sides stay aligned on the same four extra bytes.
 */
using System;
using System.IO;
using Utilities;
using System.Runtime.Serialization.Formatters;
using AutoPacker;

namespace OltCommunicationLib
{
    [Serializable]
    public class LogicalLinkLabel : AutoPackable, ICloneable
    {
        [MessageField(PackingType = PackAttributes.LastFieldInMessage)]
        public MacAddress linkMac;

        public static LogicalLinkLabel Default
        {
            get { return new LogicalLinkLabel(MacAddress.Default); }
        }

        public override string ToString()
        {
            return "LogicalLink: " + linkMac;
        }

        public LogicalLinkLabel(MacAddress linkMac)
        {
            this.linkMac = linkMac;
        }

        public LogicalLinkLabel(BinaryReader b)
        {
            linkMac = new MacAddress(b);
            b.ReadInt16(); // Reserved
            b.ReadInt16(); // Reserved
        }

        public void Pack(BinaryWriter b)
        {
            linkMac.Pack(b);
            b.Write((UInt16)0); // Reserved
            b.Write((UInt16)0); // Reserved
        }

        public static bool operator ==(LogicalLinkLabel a, LogicalLinkLabel b)
        {
            // Both operands are cast to object so the null checks compare references instead of
            // calling this operator again; two nulls are equal, exactly one null is not.
            object left = a;
            object right = b;
            if (left == null && right == null) return true;
            if (left == null || right == null) return false;
            return a.Equals(b);
        }

        public static bool operator !=(LogicalLinkLabel a, LogicalLinkLabel b)
        {
            object left = a;
            object right = b;
            if (left == null && right == null) return false;
            if (left == null || right == null) return true;
            return !a.Equals(b);
        }

        public override bool Equals(object obj)
        {
            LogicalLinkLabel llabel = obj as LogicalLinkLabel;
            if (obj == null || llabel == null) return false;
            return this.linkMac == llabel.linkMac;
        }

        public static implicit operator LogicalLinkLabel(MacAddress m)
        {
            return new LogicalLinkLabel(m);
        }

        public override int GetHashCode()
        {
            // Hashes only linkMac, the same field Equals compares, so labels that are equal also
            // hash alike.
            return linkMac.GetHashCode();
        }

        public object Clone()
        {
            return new LogicalLinkLabel(linkMac.Clone());
        }
    }

}
