/*
 * Holds a local copy of the L3 DHCP entries settings (Reserved and a bounded list of
 * OltL3LinkEntries) tied to one OltCommunication. TryGet sends a GetL3AllDhcpEntriesRequest and,
 * on success, copies the response's values into this object; TrySet sends the current values in a
 * SetL3AllDhcpEntriesRequest, and Get and Set throw through ThrowErrorExceptions. The connection
 * must be given through the constructor or ReInitializeOltConnection before any send, because the
 * parameterless constructor leaves it null. The class also packs itself in a set layout: Reserved
 * as a UInt16, then a one-byte entry count, then each entry.
 */
using System;
using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class L3AllDhcpEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<L3AllDhcpEntriesUtil>
    {
        /// <summary>
        /// Every TryGet and TrySet goes through this connection; Clone passes it on, while Equals
        /// and Pack ignore it.
        /// </summary>
        private OltCommunication olt;

        public L3AllDhcpEntriesUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            this.reserved = default (UInt16);
            // This starting list sets the MinimumEntries and MaximumEntries that the LinkEntries
            // setter later requires every new list to match.
            this.linkEntries = new BoundedList<OltL3LinkEntries>();
        }

        public L3AllDhcpEntriesUtil()
            : this(null)
        {
        }

        private UInt16 reserved;

        public UInt16 Reserved
        {
            get
            {
                return this.reserved;
            }
            set
            {
                if (value == this.Reserved)
                    return;

                this.reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// Derived from the list and never stored. The cast to Byte keeps only the low 8 bits, so a
        /// count of 300 would read as 44.
        /// </summary>
        public Byte LinkEntriesCount
        {
            get { return (Byte)LinkEntries.Count; }
        }

        private BoundedList<OltL3LinkEntries> linkEntries;

        public BoundedList<OltL3LinkEntries> LinkEntries
        {
            get
            {
                return this.linkEntries;
            }
            set
            {
                if (ReferenceEquals(value, this.LinkEntries))
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                // Any new list must have the same bounds as the current one, so replacing the list
                // can never change its allowed size range.
                if (value.MinimumEntries != this.linkEntries.MinimumEntries ||
                    value.MaximumEntries != this.linkEntries.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                // The list is stored by reference, so anyone holding the same list sees later
                // changes to it.
                this.linkEntries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkEntries"));
            }
        }

        // Re-initialize the OLT connection (messages will be sent/received on this connection)
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Get()
        {
            // ThrowErrorExceptions runs after TryGet has already copied the values over on
            // success.
            GetL3AllDhcpEntriesRequest.SendResult result = TryGet();
            result.ThrowErrorExceptions();
        }
        // Sends a GetL3AllDhcpEntries and listens for a GetL3AllDhcpEntriesResponse
        public GetL3AllDhcpEntriesRequest.SendResult TryGet()
        {
            GetL3AllDhcpEntriesRequest request = new GetL3AllDhcpEntriesRequest();
            // A null olt from the parameterless constructor reaches TrySend here as it is.
            GetL3AllDhcpEntriesRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Values are copied only on success, so a failed get leaves the earlier local
                // state untouched.
                this.Reserved = result.Response.Reserved;
                // The setter compares bounds, so a response list whose MinimumEntries or
                // MaximumEntries differ throws ArgumentException after Reserved was already
                // updated.
                this.LinkEntries = result.Response.LinkEntries;
            }
            return result;
        }
        public void Set()
        {
            // Send errors are raised only after TrySet has returned its result.
            SetL3AllDhcpEntriesRequest.SendResult result = TrySet();
            result.ThrowErrorExceptions();
        }
        // Sends a SetL3AllDhcpEntries and listens for a SetL3AllDhcpEntriesResponse
        public SetL3AllDhcpEntriesRequest.SendResult TrySet()
        {
            SetL3AllDhcpEntriesRequest request = new SetL3AllDhcpEntriesRequest();
            request.Reserved = this.Reserved;
            // The request gets this object's own list instance, not a copy.
            request.LinkEntries = this.LinkEntries;
            SetL3AllDhcpEntriesRequest.SendResult result = request.TrySend(olt);

            return result;
        }

        public L3AllDhcpEntriesUtil Clone()
        {
            // The clone shares the same OLT connection.
            L3AllDhcpEntriesUtil newClone = new L3AllDhcpEntriesUtil(olt);
            newClone.Reserved = Reserved;
            // The list is copied through its Clone, and the LinkEntries setter then checks it
            // against the clone's starting bounds.
            newClone.LinkEntries = LinkEntries.Clone();
            return newClone;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        public bool Equals(L3AllDhcpEntriesUtil other)
        {
            if (other == null)
                return false;
            // Entries are compared through EntriesEqual rather than by reference; the connection
            // is not compared.
            return (this.Reserved.Equals(other.Reserved)) && 
                   (this.LinkEntries.EntriesEqual(other.LinkEntries));
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Pack writes 2 bytes of Reserved, one count byte, then each entry in list order.
            writer.Write(this.Reserved);
            // The count byte comes from LinkEntriesCount, which keeps only the low 8 bits of the
            // list's Count, while the loop below packs every entry.
            writer.Write(this.LinkEntriesCount);
            for (int i = 0; i < this.LinkEntries.Count; i++)
                this.LinkEntries[i].Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Reserved
            try
            {
                this.Reserved = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }

            // LinkEntriesCount
            Byte numLinkEntries = 0;
            try
            {
                // A count of 0 read here leaves LinkEntries empty once it is cleared below.
                numLinkEntries = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkEntriesCount");
            }
            // LinkEntries
            try
            {
                // The list is cleared before reading, so a failure partway through leaves only the
                // entries unpacked before it.
                this.LinkEntries.Clear();
                // The loop ends when the list holds as many entries as the count byte read from
                // the stream; for example, a count of 3 unpacks three entries.
                while (this.LinkEntries.Count < numLinkEntries)
                {
                    OltL3LinkEntries entry;
                    entry = new OltL3LinkEntries();
                    // Each entry reads its own bytes from the same reader, so entries must be
                    // unpacked in order.
                    entry.Unpack(reader);
                    this.LinkEntries.Add(entry);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is wrapped here, with the inner FailurePath kept
                // under "LinkEntries"; other exceptions propagate unchanged.
                throw new MessageUnpackException("LinkEntries", ex.FailurePath);
            }
        }
    }
}
