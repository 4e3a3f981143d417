/*
 * Keeps a local copy of the L3 IP bridging state (sequence number, more-data flag and list of link
 * entries) and moves it to and from the other end through one communication object. Get sends a
 * GetL3AllIPBridgingEntriesRequest and, on success, copies the response's three values into this
 * object. Set builds a SetL3AllIPBridgingEntriesRequest from the current values and sends it. The
 * communication object is supplied through the constructor or ReInitializeOltConnection before
 * either call. Pack and Unpack use this layout: a sequence byte, a boolean, a count byte, then
 * each entry. Every property change raises PropertyChanged.
 */
#pragma warning disable 0162, 219, 162, 0168

using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class L3AllIPBridgingEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<L3AllIPBridgingEntriesUtil>
    {
        /// <summary>
        /// TryGet, TrySet and Clone all use this connection; it is null after the parameterless
        /// constructor.
        /// </summary>
        private OltCommunication olt;

        private byte sequenceNumber;
        private bool moreData;
        private BoundedList<Tip.Structures.OltL3LinkEntries> linkEntries;

        // Constructors
        public L3AllIPBridgingEntriesUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            // Starts at 1, the lowest value the SequenceNumber setter accepts.
            sequenceNumber = 1;
            moreData = false;
            linkEntries = new BoundedList<Tip.Structures.OltL3LinkEntries>();
        }
        public L3AllIPBridgingEntriesUtil()
            : this(null)
        {
        }

        // Properties
        /// <summary>Sequence Number of current segment</summary>
        public byte SequenceNumber {
            get {
                return sequenceNumber;
            }
            set {
                if (value == SequenceNumber) {
                    return;
                }
                // Rejects 0. For example, when Unpack reads a 0 byte, the
                // ArgumentOutOfRangeException thrown here is replaced by a MessageUnpackException
                // naming SequenceNumber.
                if (value < 1) {
                    throw new ArgumentOutOfRangeException("SequenceNumber cannot be less than 1");
                }
                if (value > 255) {
                    throw new ArgumentOutOfRangeException("SequenceNumber cannot be greater than 255");
                }

                sequenceNumber = value;

                OnPropertyChanged(new PropertyChangedEventArgs("SequenceNumber"));
            }
        }
        /// <summary>Whether or not more data is to come</summary>
        public bool MoreData {
            get {
                return moreData;
            }
            set {
                if (value == MoreData) {
                    return;
                }

                moreData = value;

                OnPropertyChanged(new PropertyChangedEventArgs("MoreData"));
            }
        }
        /// <summary>Number of elements in Link Entries</summary>
        public byte LinkEntriesCount { get { return (byte)LinkEntries.Count; } }
        /// <summary>List of links with IP bridging entries</summary>
        public BoundedList<Tip.Structures.OltL3LinkEntries> LinkEntries {
            get {
                return linkEntries;
            }
            set {
                if (value == LinkEntries) {
                    return;
                }
                if (value == null) {
                    throw new ArgumentNullException();
                }
                // Because the bounds must match the current list's, TryGet throws
                // ArgumentException when a response's list carries different bounds.
                if (value.MinimumEntries != linkEntries.MinimumEntries || value.MaximumEntries != linkEntries.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                linkEntries = value;

                OnPropertyChanged(new PropertyChangedEventArgs("LinkEntries"));
            }
        }

        /// <summary>
        /// Replaces only the connection and leaves the stored values untouched, so a later Set
        /// sends them over the new connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        // Operations
        public void Get()
        {
            // Differs from TryGet only by throwing on error; on success both update the same three
            // properties.
            TryGet().ThrowErrorExceptions();
        }

        public GetL3AllIPBridgingEntriesRequest.SendResult TryGet()
        {
            GetL3AllIPBridgingEntriesRequest requestMessage = new GetL3AllIPBridgingEntriesRequest();
            GetL3AllIPBridgingEntriesRequest.SendResult responseMessage =
                requestMessage.TrySend(olt);
            // On failure nothing is copied and the previous values stay.
            if (responseMessage.IsSuccess) {
                SequenceNumber = responseMessage.Response.SequenceNumber;
                MoreData = responseMessage.Response.MoreData;
                LinkEntries = responseMessage.Response.LinkEntries;
            }
            return responseMessage;
        }
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetL3AllIPBridgingEntriesRequest.SendResult TrySet()
        {
            SetL3AllIPBridgingEntriesRequest requestMessage = new SetL3AllIPBridgingEntriesRequest();
            // Sends whatever the util holds at this moment, whether that is the result of an
            // earlier Get or edits made since.
            requestMessage.SequenceNumber = SequenceNumber;
            requestMessage.MoreData = MoreData;
            requestMessage.LinkEntries = LinkEntries;

            SetL3AllIPBridgingEntriesRequest.SendResult responseMessage =
                requestMessage.TrySend(olt);
            // Returns without throwing on error and leaves the util's values unchanged either way.
            return responseMessage;
        }

        public L3AllIPBridgingEntriesUtil Clone()
        {
            // The clone reuses the same connection object.
            L3AllIPBridgingEntriesUtil clone = new L3AllIPBridgingEntriesUtil(olt);
            clone.SequenceNumber = SequenceNumber;
            clone.MoreData = MoreData;
            // Goes through the setter, so the cloned list must keep the original list's entry
            // bounds.
            clone.LinkEntries = LinkEntries.Clone();

            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(L3AllIPBridgingEntriesUtil other)
        {
            if (other == null) {
                return false;
            }

            // The connection is not compared, so two utils with equal values on different
            // connections are equal.
            return
                SequenceNumber.Equals(other.SequenceNumber) &&
                MoreData.Equals(other.MoreData) &&
                LinkEntries.EntriesEqual(other.LinkEntries) &&
            true;
        }

        // IMessagePart Methods
        public override void Pack(BinaryWriter writer)
        {
            // For example, sequence 1, MoreData false and two entries give the bytes 01, 00, 02,
            // followed by both entries.
            writer.Write(SequenceNumber);
            writer.Write(MoreData);
            writer.Write(LinkEntriesCount);
            for (int i = 0; i < LinkEntries.Count; i++) {
                LinkEntries[i].Pack(writer);
            }
        }
        public override void Unpack(BinaryReader reader)
        {
            try {
                SequenceNumber = reader.ReadByte();
            }
            catch (Exception ex) {
                throw new MessageUnpackException("SequenceNumber");
            }
            try {
                MoreData = reader.ReadBoolean();
            }
            catch (Exception ex) {
                throw new MessageUnpackException("MoreData");
            }
            byte localLinkEntriesCount = (byte)0;
            try {
                localLinkEntriesCount = reader.ReadByte();
            }
            catch (Exception ex) {
                throw new MessageUnpackException("LinkEntriesCount");
            }
            try {
                // Clearing first lets the count just read define the whole list. Only a
                // MessageUnpackException from an entry is wrapped, with LinkEntries prefixed to
                // its failure path.
                LinkEntries.Clear();
                while (LinkEntries.Count < localLinkEntriesCount) {
                    Tip.Structures.OltL3LinkEntries newEntriesByte = new Tip.Structures.OltL3LinkEntries();
                    newEntriesByte.Unpack(reader);
                    LinkEntries.Add(newEntriesByte);
                }
            }
            catch (MessageUnpackException ex) {
                throw new MessageUnpackException("LinkEntries", ex.FailurePath);
            }
        }
    }
}
