using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class represents the GetOnuDownstreamBroadcastQueue response
    /// </summary>
    public sealed class GetOnuDownstreamBroadcastQueueResponse
        : PackableBase, MessageFramework.IMessageResponse, IEquatable<GetOnuDownstreamBroadcastQueueResponse>

    {
        /// <summary>
        /// Creates an empty response
        /// </summary>
        public GetOnuDownstreamBroadcastQueueResponse()
            : base()
        {
            onuMac = new MacAddress();
            // The list bounds set here stay fixed for this instance, because the Queues setter
            // only accepts lists with the same MinimumEntries and MaximumEntries.
            queues = new BoundedList<byte>();
        }

        private MacAddress onuMac;

        /// <summary>
        /// An ONU MAC address.  This is the device used in the request to configure.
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
                // A replacement list must carry the same bounds, so the limits from the
                // constructor cannot be swapped out through this setter.
                if (value.MinimumEntries != queues.MinimumEntries || value.MaximumEntries != queues.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                queues = value;
            }
        }

        UInt16 MessageFramework.IMessagePart.MessageID
        { get { return 151; } }



        #region IEquatable<GetOnuDownstreamBroadcastQueueResponse> Members

        /// <summary>
        /// Checks whether two GetOnuDownstreamBroadcastQueueResponse messages are equal
        /// </summary>
        public bool Equals(GetOnuDownstreamBroadcastQueueResponse other)
        {
            if (other == null) return false;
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
            // The count byte comes before the entries so a reader knows how many queue bytes
            // follow. For example, 4 queues pack as 6 + 1 + 4 = 11 bytes.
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
            // Cleared first so unpacking into a reused message does not append to old entries. A
            // count of 0 leaves the list empty.
            Queues.Clear();
            // Reads exactly as many entries as the count byte says. A shorter stream makes
            // ReadByte throw EndOfStreamException.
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
            result += 1; //Number of entries in Queues
            // One byte per queue entry, matching the loop in Pack.
            result += Queues.Count; //Queues
            return result;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns></returns>
        public GetOnuDownstreamBroadcastQueueResponse Clone()
        {
            var result = new GetOnuDownstreamBroadcastQueueResponse();
            result.OnuMac = OnuMac.Clone();
            // The list is cloned so edits to the copy's queues do not reach this message.
            result.Queues = Queues.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Create an equivalent request message.
        /// </summary>
        /// <returns>A new SetOnuDownstreamBroadcastQueueRequest message</returns>
        public SetOnuDownstreamBroadcastQueueRequest ToSetRequest()
        {
            // Carries the MAC and the queue list over, so an assignment that was read can be sent
            // back unchanged as a Set.
            var result = new SetOnuDownstreamBroadcastQueueRequest();
            result.OnuMac = this.OnuMac.Clone();
            result.Queues = this.Queues.Clone();
            return result;
        }
    }
}
