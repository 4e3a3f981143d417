using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// A persistent message utility class for the utility IDs GetIpv6StaticBindingsUtil.
    /// It wraps the existing definition of the messages GetIpv6StaticBindingsRequest and GetIpv6StaticBindingsResponse,
    /// using those messages as containers.
    /// </summary>
    public class GetIpv6StaticBindingsUtil : PackableNotifyBase, ICloneable, IEquatable<GetIpv6StaticBindingsUtil>
    {
        private OltCommunication olt;

        private ushort destID;
        private BoundedList<IPv6StaticBindingEntry> entries;
        
        /// <summary>
        /// Constructor for the GetIpv6StaticBindingsUtil class. Must hook the instance up to an olt connection.
        /// </summary>
        public GetIpv6StaticBindingsUtil(OltCommunication olt)
        {
            // The connection may be null here; TryGet needs it set before it is called.
            ReInitializeOltConnection(olt);

            destID = 0;
            entries = new BoundedList<IPv6StaticBindingEntry>();
        }

        /// <summary>
        /// Default constructor simply calls the alternate constructor with null.
        /// </summary>
        public GetIpv6StaticBindingsUtil() : this(null) { }

        /// <summary>
        /// Destination ID
        /// </summary>
        public ushort DestID
        {
            get
            {
                return destID;
            }
            set
            {
                if (value == DestID)
                    return;
                destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }

        /// <summary>
        /// Number of elements in Entries
        /// </summary>
        public ushort EntriesCount
        {
            get
            {
                return (ushort) Entries.Count;
            }
        }

        /// <summary>
        /// IPv6 static binding entries
        /// </summary>
        public BoundedList<IPv6StaticBindingEntry> Entries
        {
            get
            {
                return entries;
            }
            set
            {
                if (ReferenceEquals(value, Entries))
                    return;
                if (ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                // The bounds check uses the current list, so a list fetched from the device must
                // share these bounds or the assignment throws.
                if (value.MinimumEntries != entries.MinimumEntries ||
                    value.MaximumEntries != entries.MaximumEntries)
                                {
                                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                                }
                entries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }

        /// <summary>
        /// Reinitializes the message with a new OLT connection, if you're doing something silly like jumping between OLTs.
        /// </summary>
        /// <param name="olt">New host connection.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends the Get IPv6 Static Bindings message and throws an exception if it fails.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the Get IPv6 Static Bindings message but does not throw exceptions.
        /// </summary>
        /// <returns>Returns a SendResult object encapsulating the request/response messages (if they succeeded) and the return values.</returns>
        public GetIpv6StaticBindingsRequest.SendResult TryGet()
        {
            // Only DestID goes into the request; the other fields are filled in from the reply.
            GetIpv6StaticBindingsRequest message = new GetIpv6StaticBindingsRequest();
                message.DestID = DestID;
            // The reply must echo DestID, or SendResult throws before control returns here.
            var result = message.TrySend(olt);
            if (result.IsSuccess)
            {
                DestID = result.Response.DestID;
                // Stores the response's own list by reference instead of copying it.
                Entries = result.Response.Entries;
            }
            return result;            
        }

        /// <summary>
        /// Clones the message and all of its fields (in a recursive, deep clone).
        /// </summary>
        public GetIpv6StaticBindingsUtil Clone()
        {
            // The clone shares the connection but gets its own copy of the entries.
            GetIpv6StaticBindingsUtil result = new GetIpv6StaticBindingsUtil(olt);
                result.DestID = DestID;
                result.Entries = Entries.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Checks this instance to another instance for equality.
        /// </summary>
        /// <param name="other">Another instance to compare against.</param>
        /// <returns>True if they are equal in every field, false otherwise.</returns>
        public bool Equals(GetIpv6StaticBindingsUtil other)
        {
            if (ReferenceEquals(other, null))
                return false;
                if (!DestID.Equals(other.DestID)) return false;
                if (!Entries.EntriesEqual(other.Entries)) return false;
            return true;
        }

        /// <summary>
        /// Packs this message part into bytes in the OLT format, disregarding the length value.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Must mirror the response layout: DestID, count, then the entries.
            writer.Write(DestID);
            writer.Write(EntriesCount);
            for (int i = 0;i < Entries.Count;i++)
            {
                Entries[i].Pack(writer);
            }
        }
        /// <summary>
        /// Unpacks a byte array in OLT format into this message part.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
                try
                {
                    DestID = reader.ReadUInt16();
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("DestID");
                }
                ushort entriesCount = 0;
                        try
                        {
                            entriesCount = reader.ReadUInt16();
                        }
                        catch (Exception)
                        {
                            throw new MessageUnpackException("EntriesCount");
                        }
                        try
                        {
                            // Old entries are dropped before reading, so a count of zero leaves
                            // the list empty.
                            Entries.Clear();
                            while (Entries.Count < entriesCount)
                            {
                                IPv6StaticBindingEntry newEntries = new IPv6StaticBindingEntry();
                                newEntries.Unpack(reader);
                                Entries.Add(newEntries);
                            }
                        }
                        catch (MessageUnpackException exc)
                        {
                            throw new MessageUnpackException("Entries", exc.FailurePath);
                        }
        }
    }
}
