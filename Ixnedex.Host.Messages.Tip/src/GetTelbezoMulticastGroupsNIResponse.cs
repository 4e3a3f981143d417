/*
 * Defines the reply to message 323: the MAC address of the ONU, followed by a variable number of
 * multicast group entries. The entries carry no count; Pack writes them back to back after the six
 * address bytes, and Unpack keeps reading entries until the underlying stream ends. GetByteLength
 * mirrors Pack by adding each entry's own length to the fixed six. The Groups setter only accepts
 * lists whose entry bounds equal those of the list created in the constructor.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetTelbezoMulticastGroupsNIResponse :
        PackableBase,
        IMessageResponse,
        IMessagePart,
        IBytePackable,
        IPackable,
        IHasByteLength,
        ICloneable,
        IEquatable<GetTelbezoMulticastGroupsNIResponse>
    {
        private MacAddress targetOnu;
        /// <summary>
        /// Assigned directly in the constructor; later replacements go through Groups, which
        /// compares them against this list's bounds.
        /// </summary>
        private BoundedList<Structures.TelbezoMulticastGroupBase> groups;

        /// <summary>
        /// The OLT uses this field to identify the origin of the message.
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                targetOnu = value;
            }
        }

        public BoundedList<Structures.TelbezoMulticastGroupBase> Groups
        {
            get { return groups; }
            set
            {
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                // Bounds are compared with the list currently held, so for the object's whole life
                // they stay those of the default list made in the constructor.
                if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                groups = value;
            }
        }

        public GetTelbezoMulticastGroupsNIResponse()
        {
            TargetOnu = new MacAddress();
            // Written to the field, not the property, because the Groups setter reads
            // groups.MinimumEntries and would fail while the field is still null.
            groups = new BoundedList<Structures.TelbezoMulticastGroupBase>();
        }

        #region Proper implementation of IMessagePart

        /// <summary />
        /// <see cref="IMessagePart">
        ushort IMessagePart.MessageID { get { return 323; } }

        #endregion

        #region Standard Message Part Overrides

        /// <summary />
        /// <see cref="IEquatable{GetTelbezoMulticastGroupsNIResponse}">
        public bool Equals(GetTelbezoMulticastGroupsNIResponse other)
        {
            if (ReferenceEquals(other, null)) return false;
            // Groups are compared entry by entry with EntriesEqual, not by list reference.
            return TargetOnu.Equals(other.TargetOnu)
                && Groups.EntriesEqual(other.Groups)
            ;
        }

        /// <summary />
        /// <see cref="PackableBase.Pack" />
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
            // No entry count is written, so a reader must find where the entries stop from the
            // length of the data.
            for (int i = 0; i < Groups.Count; i++)
                Groups[i].Pack(writer);
        }

        /// <summary />
        /// <see cref="PackableBase.Unpack" />
        public override void Unpack(BinaryReader reader)
        {
            TargetOnu.Unpack(reader);
            // Clearing first means unpacking into a used object replaces its groups instead of
            // appending to them.
            Groups.Clear();
            // The loop consumes everything left in the stream, so the reader must cover only this
            // message; for example, a stream of exactly 6 bytes yields an address and an empty
            // Groups list.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                // Each entry comes from the static StaticUnpack on the base structure type, so
                // that call produces the item object rather than filling an existing one.
                var item = Structures.TelbezoMulticastGroupBase.StaticUnpack(reader);
                Groups.Add(item);
            }
        }

        /// <summary />
        /// <see cref="IHasByteLength.GetByteLength" />
        public int GetByteLength()
        {
            int result = 0;
            result += 6; // TargetOnu
            for (int i = 0; i < Groups.Count; i++)
                result += Groups[i].GetByteLength();
            return result;
        }

        /// <summary />
        /// <see cref="ICloneable.Clone" />
        public GetTelbezoMulticastGroupsNIResponse Clone()
        {
            GetTelbezoMulticastGroupsNIResponse result = new GetTelbezoMulticastGroupsNIResponse();
            result.TargetOnu = TargetOnu.Clone();
            // Assigned through the setter, so Groups.Clone() must keep the same entry bounds, or
            // this throws ArgumentException.
            result.Groups = Groups.Clone();
            return result;
        }

        object ICloneable.Clone() { return Clone(); }

        #endregion
    }
}
