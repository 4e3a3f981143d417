using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class represents the SetOnuDownstreamBroadcastQueue request
    /// </summary>
    public sealed class SetOnuDownstreamBroadcastQueueRequest
        : PackableBase, MessageFramework.IMessageRequest, IEquatable<SetOnuDownstreamBroadcastQueueRequest>

    {
        /// <summary>
        /// Creates an empty request
        /// </summary>
        public SetOnuDownstreamBroadcastQueueRequest()
            : base()
        {
            // A fresh MacAddress keeps OnuMac non-null for Pack, Equals and Clone.
            onuMac = new MacAddress();
            // The bounds of this default list are the ones every later Queues assignment must
            // match.
            queues = new BoundedList<byte>();
        }

        /// <summary>
        /// Creates a message by setting all initial fields to known values.
        /// </summary>
        public SetOnuDownstreamBroadcastQueueRequest(MacAddress onuMac, IEnumerable<byte> queues) : this()
        {
            OnuMac = onuMac;
            // Entries are added to the existing list rather than replacing it, so the
            // constructor's bounds stay in force.
            Queues.AddRange(queues);
        }

        private MacAddress onuMac;

        /// <summary>
        /// An ONU MAC address.  This is the device to configure.
        /// </summary>
        public MacAddress OnuMac
        {
            get { return onuMac; }
            set { if (value == null) throw new System.ArgumentNullException(); onuMac = value; }
        }

        /// <summary>
        /// Gets the number of entries in the Queues list.
        /// </summary>
        public byte QueuesCount
        { get { return (byte)Queues.Count; } }

        private BoundedList<byte> queues;

        /// <summary>
        /// Downstream broadcast queue per port.
        /// </summary>
        public BoundedList<byte> Queues
        {
            get { return queues; }
            set
            {
                if (value == null) throw new System.ArgumentNullException();
                // A replacement list must carry the same bounds as the current one.
                if (value.MinimumEntries != queues.MinimumEntries || value.MaximumEntries != queues.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                queues = value;
            }
        }

        /// <summary>
        /// ID 152 is shared with the Set response and is the target of the Get descriptor's
        /// converters.
        /// </summary>
        UInt16 MessageFramework.IMessagePart.MessageID
        { get { return 152; } }

        /// <summary>
        /// Sends a SetOnuDownstreamBroadcastQueue request to an OLT, and returns the result.  This method blocks until either
        /// Receive receives a response that matches the request, or the default timeout elapses.
        /// </summary>
        /// <param name="olt">The connection to the OLT that will receive the command</param>
        /// <returns>An object that represents the response of the command.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // An empty response is filled in by the connection, then its ID field is checked in
            // SendResult.
            return new SendResult(olt.Send(this, new SetOnuDownstreamBroadcastQueueResponse()));
        }

        /// <summary>
        /// Sends a SetOnuDownstreamBroadcastQueue request to an OLT, and returns the result.  This method blocks until either
        /// Receive receives a response that matches the request, or the given timeout elapses.
        /// </summary>
        /// <param name="olt">The connection to the OLT that will receive the command</param>
        /// <param name="timeout">A value specifying how long to wait for a response</param>
        /// <returns>An object that represents the response of the command.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuDownstreamBroadcastQueueResponse(), timeout));
        }


        /// <summary>
        /// Sends a SetOnuDownstreamBroadcastQueue request to an OLT, and returns the result.  This method blocks until either
        /// Receive receives a response that matches the request, or the given timeout elapses.
        /// </summary>
        /// <param name="olt">The connection to the OLT that will receive the command</param>
        /// <param name="timeoutMs">The timeout, in milliseconds, to wait for a response</param>
        /// <returns>An object that represents the response of the command.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuDownstreamBroadcastQueueResponse(), timeoutMs));
        }

        #region IEquatable<SetOnuDownstreamBroadcastQueueRequest> Members

        /// <summary>
        /// Checks whether two SetOnuDownstreamBroadcastQueueRequest messages are equal
        /// </summary>
        public bool Equals(SetOnuDownstreamBroadcastQueueRequest other)
        {
            if (other == null) return false;
            // EntriesEqual compares the queue entries, so two requests with the same MAC and the
            // same queue values are equal even if their lists are separate instances.
            return this.OnuMac.Equals(other.OnuMac)
&& this.Queues.EntriesEqual(other.Queues)
                ;
        }
        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the contents of this message into a byte array
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            OnuMac.Pack(writer);
            // For example, queues 0, 1, 1 are written after the MAC as count 3 and then the bytes
            // 0, 1, 1, giving 10 bytes in all.
            writer.Write(this.QueuesCount);
            for (int x = 0; x < Queues.Count; ++x)
                writer.Write(Queues[x]);
        }

        /// <summary>
        /// Repopulates the contents of this message from a byte array
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            OnuMac.Unpack(reader);
            byte QueuesCountVar = reader.ReadByte();
            // Cleared so a reused message does not keep stale queues. A count of 0 leaves the list
            // empty.
            Queues.Clear();
            // A stream that ends before the count is reached makes ReadByte throw
            // EndOfStreamException.
            while (this.Queues.Count < QueuesCountVar)
            {
                byte item;
                item = reader.ReadByte();
                Queues.Add(item);
            }
        }
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Returns the packed length, in bytes, of this message.
        /// </summary>
        /// <returns>The byte length of this packet when Pack is called</returns>
        public int GetByteLength()
        {
            var result = 0;
            result += 6; //OnuMac
            // One count byte, written by Pack before the entries.
            result += 1; //QueuesCount
            result += Queues.Count; //Queues
            return result;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns></returns>
        public SetOnuDownstreamBroadcastQueueRequest Clone()
        {
            var result = new SetOnuDownstreamBroadcastQueueRequest();
            result.OnuMac = OnuMac.Clone();
            // The queues are cloned so the copy is independent of this message.
            result.Queues = Queues.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Create an equivalent response message.
        /// </summary>
        /// <returns>A new GetOnuDownstreamBroadcastQueueResponse message</returns>
        public GetOnuDownstreamBroadcastQueueResponse ToGetResponse()
        {
            // Gives the Get response that would report this assignment: the same MAC and a cloned
            // queue list.
            var result = new GetOnuDownstreamBroadcastQueueResponse();
            result.OnuMac = this.OnuMac.Clone();
            result.Queues = this.Queues.Clone();
            return result;
        }


        /// <summary>
        /// Object that contains the response of the SetOnuDownstreamBroadcastQueue, and the original request
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // A successful reply naming a different OnuMac throws IDFieldMismatchException.
                if (IsSuccess)
                {
                    // make sure ID fields are correct
                    if (!Request.OnuMac.Equals(Response.OnuMac))
                        throw new MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
                }
            }

            /// <summary>
            /// The SetOnuDownstreamBroadcastQueue request that generated this response.
            /// </summary>
            public new SetOnuDownstreamBroadcastQueueRequest Request
            {
                // The cast holds because Send pairs this request type with a
                // SetOnuDownstreamBroadcastQueueResponse.
                get { return (SetOnuDownstreamBroadcastQueueRequest)base.Request; }
            }

            /// <summary>
            /// The SetOnuDownstreamBroadcastQueue response that this object represents.
            /// </summary>
            public new SetOnuDownstreamBroadcastQueueResponse Response
            {
                get { return (SetOnuDownstreamBroadcastQueueResponse)base.Response; }
            }
        }
    }
}
