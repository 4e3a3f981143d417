/*
 * Holds an OLT connection and a list of link entries that can be sent as an AddL3IPBridgingEntries
 * request. It can also pack and unpack that list directly with a leading byte count. TryAdd builds
 * a new request from the current list and sends it over the stored connection. Add does the same
 * but throws on errors. The connection must be set, through the constructor or
 * ReInitializeOltConnection, before TryAdd or Add is called.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class AddL3IPBridgingEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<AddL3IPBridgingEntriesUtil>
    {
        #region Member Variables

        /// <summary>
        /// TryAdd sends through this connection. It is null when the instance was built with the
        /// parameterless constructor.
        /// </summary>
        private OltCommunication olt;
        private BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltL3LinkEntries> linkEntries;
        #endregion

        #region Construction

        public AddL3IPBridgingEntriesUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            linkEntries = new BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltL3LinkEntries>();
        }
        /// <summary>
        /// The cast to OltCommunication selects the connection constructor, which also creates the
        /// list.
        /// </summary>
        public AddL3IPBridgingEntriesUtil()
            : this((OltCommunication)null)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// This is the list size cast to byte, so it matches the list only while the list has fewer
        /// than 256 entries.
        /// </summary>
        public byte LinkEntriesCount { get { return (byte)LinkEntries.Count; } }
        public BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltL3LinkEntries> LinkEntries
        {
            get
            {
                return linkEntries;
            }
            set
            {
                // Assigning the same list is a no-op and raises no change notification.
                if (value == LinkEntries) return;
                if (value == null) throw new ArgumentNullException();
                // The replacement list must have the same minimum and maximum entry bounds as the
                // current list.
                if (value.MinimumEntries != linkEntries.MinimumEntries ||
                    value.MaximumEntries != linkEntries.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                linkEntries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkEntries"));
            }
        }

        #endregion

        #region Methods

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Add()
        {
            // TryAdd returns transport and message errors in its result, and this method turns
            // them into exceptions.
            TryAdd().ThrowErrorExceptions();
        }

        public AddL3IPBridgingEntriesRequest.SendResult TryAdd()
        {
            AddL3IPBridgingEntriesRequest msg = new AddL3IPBridgingEntriesRequest();
            // The request receives this object's LinkEntries through its setter, so later changes
            // to the list are separate from this send.
            msg.LinkEntries = LinkEntries;
            // Uses the connection last set by the constructor or by ReInitializeOltConnection.
            return msg.TrySend(olt);
        }

        public AddL3IPBridgingEntriesUtil Clone()
        {
            var clone = new AddL3IPBridgingEntriesUtil(this.olt);
            // The clone shares the connection but gets a cloned list, so changing one object's
            // entries does not change the other's.
            clone.LinkEntries = LinkEntries.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(AddL3IPBridgingEntriesUtil other)
        {
            if (other == null) return false;
            // Compares the entries only and ignores the connection.
            return LinkEntries.EntriesEqual(other.LinkEntries);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Writes a byte count followed by each packed entry, the same layout Unpack reads
            // back.
            writer.Write(this.LinkEntriesCount);
            for (int i = 0; i < LinkEntries.Count; i++)
                LinkEntries[i].Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            byte LinkEntriesCount = 0;
            // A read failure here is reported as a MessageUnpackException for LinkEntriesCount.
            try { LinkEntriesCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("LinkEntriesCount"); }
            try
            {
                // Clears the list first so the unpacked entries replace the old ones instead of
                // being appended.
                LinkEntries.Clear();
                // Reads exactly the counted number of entries in order. For example, a count byte
                // of 2 unpacks two entries one after the other. A failure inside an entry is
                // rethrown with LinkEntries added in front of its failure path.
                while (LinkEntries.Count < LinkEntriesCount)
                {
                    Ixnedex.Host.Messages.Tip.Structures.OltL3LinkEntries val = new Ixnedex.Host.Messages.Tip.Structures.OltL3LinkEntries();
                    val.Unpack(reader);
                    LinkEntries.Add(val);
                }
            }
            catch (MessageUnpackException munpex) { throw new MessageUnpackException("LinkEntries", munpex.FailurePath); }

        }

        #endregion
    }
}
