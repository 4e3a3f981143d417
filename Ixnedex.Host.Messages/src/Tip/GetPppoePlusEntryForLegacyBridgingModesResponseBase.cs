/*
 * Holds the PPPoE+ entry response body: the OLT link MAC address and a byte list of tag data whose
 * length goes on the wire ahead of it. Pack writes six address bytes, one count byte, then each
 * tag byte; Unpack reads the same order back into the existing objects; GetByteLength adds the
 * same pieces. The count is never stored but always derived from the list, so all three methods
 * must stay in step with any change to the layout.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.IO;
using Utilities;

// This is automatically generated code. Do not modify it. Instead,
// please modify the messages.xml file, or the code generation template.
namespace Ixnedex.Host.Messages.Tip
{
    public class GetPppoePlusEntryForLegacyBridgingModesResponseBase : PackableNotifyBase, IEquatable<GetPppoePlusEntryForLegacyBridgingModesResponseBase>
    {
        public GetPppoePlusEntryForLegacyBridgingModesResponseBase()
        {
            this.oltLink = new Utilities.MacAddress();
            this.tagValue = new BoundedList<byte>();
        }

        /// <summary>
        /// Both value constructors start from the parameterless one, so TagValue already exists and
        /// the given bytes are appended to an empty list.
        /// </summary>
        public GetPppoePlusEntryForLegacyBridgingModesResponseBase(Utilities.MacAddress oltLink, IEnumerable<byte> tagValue) : this()
        {
            this.OltLink = oltLink;
            this.TagValue.AddRange(tagValue);
        }

        public GetPppoePlusEntryForLegacyBridgingModesResponseBase(Utilities.MacAddress oltLink, params byte[] tagValue) : this()
        {
            this.OltLink = oltLink;
            this.TagValue.AddRange(tagValue);
        }

        private Utilities.MacAddress oltLink;
        /// <summary>
        /// OLT Communication Link
        /// </summary>
        [MessageFieldAttribute(MessageFieldType.Normal, "OltLink")]
        public Utilities.MacAddress OltLink
        {
            get { return oltLink; }
            set
            {
                if (value == this.OltLink)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                oltLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OltLink"));
            }
        }

        private BoundedList<byte> tagValue;
        /// <summary>
        /// VLAN tag for PPPoE+
        /// </summary>
        [MessageFieldAttribute(MessageFieldType.List, "TagValue")]
        public BoundedList<byte> TagValue
        {
            get { return tagValue; }
            set
            {
                // The list is compared by reference, so assigning the same list object does
                // nothing, while a different list with equal contents still replaces it and
                // notifies.
                if (ReferenceEquals(value, this.TagValue))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must have the same minimum and maximum entry bounds as the
                // current one, keeping the limits set at construction.
                if ((value.MinimumEntries != this.tagValue.MinimumEntries) || (value.MaximumEntries != this.tagValue.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                tagValue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TagValue"));
            }
        }

        /// <summary>
        /// Number of elements in TagValue
        /// </summary>
        [MessageFieldAttribute(MessageFieldType.ListCount, "TagValueCount")]
        public byte TagValueCount
        {
            // Derived from the list on each read and cast to one byte to match the single count
            // byte on the wire; the cast keeps only the low eight bits, so 256 entries would read
            // as 0.
            get { return (byte)(TagValue.Count); }
        }

        public bool Equals(GetPppoePlusEntryForLegacyBridgingModesResponseBase other)
        {
            if (other == null) return false;
            else return (this.OltLink.Equals(other.OltLink) && this.TagValue.EntriesEqual(other.TagValue));
        }

        public override void Pack(BinaryWriter writer)
        {
            this.OltLink.Pack(writer);
            writer.Write(this.TagValueCount);
            for (int i = 0; i < TagValue.Count; ++i)
            {
                writer.Write(TagValue[i]);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.OltLink.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OltLink");
            }
            // A local count shadows the TagValueCount property, which only reflects the list and
            // cannot be assigned.
            byte TagValueCount = 0;
            try
            {
                TagValueCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TagValueCount");
            }
            try
            {
                // The list is emptied first so bytes from an earlier message are not kept; a count
                // of 0 leaves it empty, and any read failure is reported as a TagValue error.
                TagValue.Clear();
                while (TagValue.Count < TagValueCount)
                {
                    byte temp = reader.ReadByte();
                    TagValue.Add(temp);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TagValue");
            }
        }
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6;
            length += 1;
            // Each tag entry is one byte; for example a link with two tag bytes gives 6 + 1 + 2 =
            // 9 bytes.
            length += (1 * TagValue.Count);
            return length;
        }
    }
}
