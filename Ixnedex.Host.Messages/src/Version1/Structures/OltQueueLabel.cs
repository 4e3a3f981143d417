/*
 * Represents an OLT queue label made of a link MAC address and a 32-bit reserved value, counted as
 * 10 bytes, together with the descriptor classes the message framework uses to read and write its
 * two fields. Setters raise PropertyChanged only on a real change. Pack writes the address through
 * MacAddress.Pack followed by Reserved, and Unpack reads them back in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    public class OltQueueLabel : PackableNotifyBase, ICustomType, IEquatable<OltQueueLabel>
    {
        /// <summary>
        /// The default constructor gives this a new MacAddress, so Pack, Equals and Unpack can call
        /// into it without a null check.
        /// </summary>
        private MacAddress linkMac;
        private uint reserved = 0;

        public OltQueueLabel()
        {
            linkMac = new MacAddress();
            reserved = 0;
        }

        public OltQueueLabel(MacAddress linkMac, uint reserved) : this()
        {
            LinkMac = linkMac;
            Reserved = reserved;
        }

        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                // The null check sits after the equality test, so a null value throws
                // ArgumentNullException only once it compares unequal to the current address.
                if (value != LinkMac)
                {
                    if (null == value)
                        throw new ArgumentNullException();
                    linkMac = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
                }
            }
        }

        public uint Reserved
        {
            get { return reserved; }
            set
            {
                if (value != Reserved)
                {
                    reserved = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
                }
            }
        }


        #region ICustomType Members

        public bool Equals(OltQueueLabel other)
        {
            if (null == other)
                return false;
            // Address equality is delegated to MacAddress.Equals; Reserved is compared as an
            // unsigned integer.
            if (!LinkMac.Equals(other.LinkMac))
                return false;
            if (!Reserved.Equals(other.Reserved))
                return false;
            return true;
        }

        /// <summary>
        /// BinaryWriter writes the uint in little-endian order, so a Reserved value of 1 follows
        /// the address as 01 00 00 00.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            LinkMac.Pack(writer);
            writer.Write(Reserved);
        }

        public OltQueueLabel Clone()
        {
            var clone = new OltQueueLabel();
            // Takes the address from LinkMac.Clone() rather than assigning this label's reference
            // directly.
            clone.LinkMac = LinkMac.Clone();
            clone.Reserved = Reserved;
            return clone;
        }

        /// <summary>
        /// Counts 6 bytes for the address and 4 for Reserved, 10 in all. This total must stay equal
        /// to what Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 6;
            length += 4;
            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
            // The address is filled in place on the existing instance, so no LinkMac change
            // notification is raised here. Reserved, by contrast, goes through its setter.
            try { LinkMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("LinkMac"); }
            try { Reserved = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Reserved"); }
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

    }

    internal class OltQueueLabelDescriptor : StructureDescriptor<OltQueueLabel>
    {
        public OltQueueLabelDescriptor() : base("OltQueueLabel", "OLT Queue Label", "Identifies an OLT queue", Categories.Misc, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OltQueueLabel_LinkMacFieldDescriptor(),
                new OltQueueLabel_ReservedFieldDescriptor()
            };
        }
    }

    internal class OltQueueLabel_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, OltQueueLabel>
    {
        public OltQueueLabel_LinkMacFieldDescriptor() : base("LinkMac", "Link MAC", "Logical Link MAC Address") { }

        public override MacAddress GetValue(OltQueueLabel parent) { return parent.LinkMac; }

        public override void SetValue(OltQueueLabel parent, MacAddress value) { parent.LinkMac = value; }
    }

    internal class OltQueueLabel_ReservedFieldDescriptor : FieldDescriptor<uint, OltQueueLabel>
    {
        public OltQueueLabel_ReservedFieldDescriptor() : base("Reserved", "Reserved", "4 bytes of 0") { }

        /// <summary>
        /// Marks this field for the framework's reserved display mode instead of the default one.
        /// </summary>
        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Reserved; } }

        public override uint GetValue(OltQueueLabel parent) { return parent.Reserved; }

        public override void SetValue(OltQueueLabel parent, uint value) { parent.Reserved = value; }
    }
}
