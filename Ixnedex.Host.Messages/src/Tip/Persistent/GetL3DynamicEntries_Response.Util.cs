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
    /// A persistent message utility class for the utility IDs GetL3DynamicEntriesUtil.
    /// It wraps the existing definition of the messages GetL3DynamicEntriesRequest and GetL3DynamicEntriesResponse,
    /// using those messages as containers.
    /// </summary>
    public class GetL3DynamicEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<GetL3DynamicEntriesUtil>
    {
        /// <summary>
        /// Connection used by TryGet; may be null when built with the default constructor, and must
        /// be set before sending.
        /// </summary>
        private OltCommunication olt;

        private MacAddress target;
        private ushort reserved;
        private BoundedList<OltL3EntryData> entries;
        
        /// <summary>
        /// Constructor for the GetL3DynamicEntriesUtil class. Must hook the instance up to an olt connection.
        /// </summary>
        public GetL3DynamicEntriesUtil(OltCommunication olt)
        {
            // The connection is stored before any fields are set; a null connection is accepted
            // here.
            ReInitializeOltConnection(olt);

            target = new MacAddress();
            reserved = 0;
            entries = new BoundedList<OltL3EntryData>();
        }

        /// <summary>
        /// Default constructor simply calls the alternate constructor with null.
        /// </summary>
        public GetL3DynamicEntriesUtil() : this(null) { }

        /// <summary>
        /// Target OLT logical link
        /// </summary>
        public MacAddress Target
        {
            get
            {
                return target;
            }
            set
            {
                // Equal values return early so no change event fires for a no-op assignment.
                if (value == Target)
                    return;
                // The null check follows the equality check, so assigning null while Target is
                // already null would return silently instead of throwing.
                if (value == null)
                    throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Reserved -- do not use
        /// </summary>
        public ushort Reserved
        {
            get
            {
                return reserved;
            }
            set
            {
                if (value == Reserved)
                    return;
                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// Number of elements in Entries
        /// </summary>
        public ushort EntriesCount
        {
            get
            {
                // Derived from the list, so it can never disagree with the entries written by
                // Pack; a list longer than 65535 would wrap in this cast.
                return (ushort) Entries.Count;
            }
        }

        /// <summary>
        /// Dynamic entries
        /// </summary>
        public BoundedList<OltL3EntryData> Entries
        {
            get
            {
                return entries;
            }
            set
            {
                // Reference comparison only: assigning a different list with equal contents still
                // replaces it and raises the change event.
                if (ReferenceEquals(value, Entries))
                    return;
                if (ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                // The new list must carry the same minimum and maximum bounds as the current one,
                // so a list built with other limits is rejected rather than silently changing the
                // allowed size.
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
        /// Sends the Get L3 Dynamic Entries message and throws an exception if it fails.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the Get L3 Dynamic Entries message but does not throw exceptions.
        /// </summary>
        /// <returns>Returns a SendResult object encapsulating the request/response messages (if they succeeded) and the return values.</returns>
        public GetL3DynamicEntriesRequest.SendResult TryGet()
        {
            // A fresh request carries only the ID field; the reply's values are copied back only
            // when the send succeeded, so a failed send leaves this instance unchanged.
            GetL3DynamicEntriesRequest message = new GetL3DynamicEntriesRequest();
                message.Target = Target;
            var result = message.TrySend(olt);
            if (result.IsSuccess)
            {
                // Entries is assigned by reference, so this instance then shares the list held by
                // the response message.
                Target = result.Response.Target;
                Reserved = result.Response.Reserved;
                Entries = result.Response.Entries;
            }
            return result;            
        }

        /// <summary>
        /// Clones the message and all of its fields (in a recursive, deep clone).
        /// </summary>
        public GetL3DynamicEntriesUtil Clone()
        {
            // The clone keeps the same connection object; only the field values are copied.
            GetL3DynamicEntriesUtil result = new GetL3DynamicEntriesUtil(olt);
                result.Target = Target.Clone();
                result.Reserved = Reserved;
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
        public bool Equals(GetL3DynamicEntriesUtil other)
        {
            if (ReferenceEquals(other, null))
                return false;
                if (!Target.Equals(other.Target)) return false;
                if (!Reserved.Equals(other.Reserved)) return false;
                // Entries are compared element by element rather than by list reference.
                if (!Entries.EntriesEqual(other.Entries)) return false;
            return true;
        }

        /// <summary>
        /// Packs this message part into bytes in the OLT format, disregarding the length value.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is Target, Reserved, count, then each entry; Unpack reads in exactly this
            // order, so both must change together.
            Target.Pack(writer);
            writer.Write(Reserved);
            // The count precedes the entries so the reader knows how many to read; for example 3
            // entries write the value 3 followed by three packed entries.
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
                // Each field is read in its own try block so a short or bad buffer reports which
                // field failed.
                try
                {
                    Target.Unpack(reader);
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("Target");
                }
                try
                {
                    Reserved = reader.ReadUInt16();
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("Reserved");
                }
                // The count is read into a local rather than a property, since EntriesCount is
                // derived from the list and has no setter.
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
                            // The list is cleared before filling, so unpacking into a reused
                            // instance replaces old entries instead of appending; a count of zero
                            // leaves it empty.
                            Entries.Clear();
                            while (Entries.Count < entriesCount)
                            {
                                OltL3EntryData newEntries = new OltL3EntryData();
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
