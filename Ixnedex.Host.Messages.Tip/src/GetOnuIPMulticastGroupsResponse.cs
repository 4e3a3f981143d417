using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response to <see cref="GetOnuIPMulticastGroupsRequest"/>.
    /// </summary>
    public sealed class GetOnuIPMulticastGroupsResponse :
        PackableBase,
        IMessageResponse,
        IEquatable<GetOnuIPMulticastGroupsResponse>
    {
        private MacAddress onu;
        private BoundedList<OnuMulticastGroupConfig> groups;

        /// <summary>
        /// Message Class constructor.  Ensures the object is fully
        /// initialized.
        /// </summary>
        public GetOnuIPMulticastGroupsResponse()
            : base()
        {
            onu = new MacAddress();
            groups = new BoundedList<OnuMulticastGroupConfig>();
        }

        /// <summary>
        /// Target ONU.
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return onu;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                onu = value;
            }
        }

        /// <summary>
        /// Number of elements in Groups.
        /// </summary>
        public byte GroupsCount
        {
            get
            {
                // The cast keeps only the low eight bits of the count, so a list of 256 entries
                // reports 0 and one of 300 reports 44; Pack writes this value as the count prefix.
                return (byte)Groups.Count;
            }
        }

        /// <summary>
        /// ONU multicast groups.
        /// </summary>
        public BoundedList<OnuMulticastGroupConfig> Groups
        {
            get
            {
                return groups;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Only a list with the same entry bounds can replace the current one, so a list
                // with different bounds never takes its place.
                if (value.MinimumEntries != groups.MinimumEntries ||
                    value.MaximumEntries != groups.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                groups = value;
            }
        }

        /// <summary>
        /// Gets the message ID this object corresponds to.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 494;
            }
        }

        /// <summary>
        /// Performs an equality comparison of the object against another.
        /// </summary>
        /// <param name="other">Object to compare against.</param>
        /// <returns>True if equal, false if not.</returns>
        public bool Equals(GetOnuIPMulticastGroupsResponse other)
        {
            if (other == null)
            {
                return false;
            }

            return
                Onu.Equals(other.Onu) &&
                Groups.EntriesEqual(other.Groups);
        }

        /// <summary>
        /// Pack the object into the given binary writer.
        /// </summary>
        /// <param name="writer">Destination for message bytes.</param>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
            // The count byte goes between the six ONU bytes and the entries, and Unpack reads them
            // in the same order.
            writer.Write(GroupsCount);
            for (int i = 0; i < Groups.Count; ++i)
            {
                Groups[i].Pack(writer);
            }
        }

        /// <summary>
        /// Unpacks the object from the given binary reader.
        /// </summary>
        /// <param name="reader">Source for message bytes.</param>       
        public override void Unpack(BinaryReader reader)
        {
            Onu.Unpack(reader);
            byte groupsCount = default(byte);
            groupsCount = reader.ReadByte();
            // Clearing first lets the object be unpacked again without keeping entries from an
            // earlier read.
            Groups.Clear();
            // A count of zero reads no entries; each entry reads exactly as many bytes as its own
            // Unpack takes, so the entries and their count must agree.
            while (Groups.Count < groupsCount)
            {
                OnuMulticastGroupConfig item = new OnuMulticastGroupConfig();
                item.Unpack(reader);
                Groups.Add(item);
            }
        }

        /// <summary>
        /// Calculate the minimum length of a byte array that can hold this message.
        /// </summary>
        /// <returns>Minimum length of a byte array that can hold this message.</returns>
        public int GetByteLength()
        {
            int length = 0;
            // Six bytes for the ONU MAC address and one count byte, then each entry's own length;
            // an empty list gives 7.
            length += 6;
            length += sizeof(byte);
            for (int i = 0; i < Groups.Count; ++i)
            {
                length += Groups[i].GetByteLength();
            }

            return length;
        }

        /// <summary>
        /// Create a deep copy of this object.
        /// </summary>
        /// <returns>Deep copy of this object.</returns>
        public GetOnuIPMulticastGroupsResponse Clone()
        {
            GetOnuIPMulticastGroupsResponse obj = new GetOnuIPMulticastGroupsResponse();
            obj.Onu = Onu.Clone();
            // The list is cloned rather than shared, so editing the copy leaves this response
            // unchanged.
            obj.Groups = Groups.Clone();
            return obj;
        }

        /// <summary>
        /// Create a deep copy of this object.
        /// </summary>
        /// <returns>Deep copy of this object.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Create a request object from the values contained in this
        /// object.
        /// </summary>
        /// <returns>AddOnuIPMulticastGroupsRequest</returns>
        public AddOnuIPMulticastGroupsRequest ToAddRequest()
        {
            AddOnuIPMulticastGroupsRequest obj = new AddOnuIPMulticastGroupsRequest();
            obj.Onu = Onu.Clone();
            obj.Groups = Groups.Clone();
            return obj;
        }

        /// <summary>
        /// Create a request object from the values contained in this
        /// object.
        /// </summary>
        /// <returns>DeleteOnuIPMulticastGroupsRequest</returns>
        public DeleteOnuIPMulticastGroupsRequest ToDeleteRequest()
        {
            DeleteOnuIPMulticastGroupsRequest obj = new DeleteOnuIPMulticastGroupsRequest();
            obj.Onu = Onu.Clone();
            obj.Groups = Groups.Clone();
            return obj;
        }
    }
}
