using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// GetAggregateBandwidthResponse message
    /// </summary>
    public sealed class GetAggregateBandwidthResponse : PackableBase, IMessageResponse, IEquatable<GetAggregateBandwidthResponse>
    {
        /// <summary>
        /// Both fields are never null: created in the constructor and guarded by their setters.
        /// </summary>
        private PortLabel port;
        private AggregateBandwidthParams param;

        /// <summary>
        /// Creates a new, default GetAggregateBandwidthResponse message.
        /// </summary>
        public GetAggregateBandwidthResponse()
        {
            this.port = new PortLabel();
            // A default Param gives Unpack and Send an object to fill before any value arrives
            // from the terminal.
            this.param = new AggregateBandwidthParams();
        }
        
        /// <summary>
        /// Gets or sets the Port field value of this message.
        /// Setting this value to null will cause an exception.
        /// </summary>
        public PortLabel Port
        {
            get { return this.port; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();

                this.port = value;
            }
        }

        /// <summary>
        /// Gets or sets the Param field value of this message.
        /// Setting this value to null will cause an exception.
        /// </summary>
        /// <exception cref="ArgumentNullException">value is null.</exception>
        public AggregateBandwidthParams Param
        {
            get { return this.param; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();

                this.param = value;
            }
        }

        /// <summary>
        /// Matches the Get request's ID 370; direction decides whether a message is the request or
        /// the response.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 370; }
        }

        /// <summary>
        /// Determines whether this instance and another specified GetAggregateBandwidthResponse object have the same value.
        /// </summary>
        /// <param name="other">The GetAggregateBandwidthResponse to test against.</param>
        /// <returns>true if the value of the param specified object is equal to this instance; otherwise, false.</returns>
        public
        bool Equals(GetAggregateBandwidthResponse other)
        {
            // A null argument counts as unequal instead of throwing; both fields are never null,
            // so their Equals calls are safe.
            if (other == null)
                return false;

            // Equal only when both the port and the bandwidth parameters match.
            return Port.Equals(other.Port) &&
                    Param.Equals(other.Param);
        }

        /// <summary>
        /// Packed message fields into a stream of bytes.
        /// </summary>
        /// <param name="writer">BinaryWriter object to write packed fields to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is Port then Param; Unpack and GetByteLength must follow it or the fields
            // will be misread.
            Port.Pack(writer);
            Param.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message fields from previously packed stream of bytes.
        /// </summary>
        /// <param name="reader">BinaryReader object to read packed message fields from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads back in the order Pack wrote; swapping these lines breaks parsing of replies
            // from the terminal.
            Port.Unpack(reader);
            Param.Unpack(reader);
        }

        /// <summary>
        /// Calculates the size of this message when packed into byte stream.
        /// </summary>
        /// <returns>Length of packed data, in bytes.</returns>
        public Int32 GetByteLength()
        {
            Int32 ret = 0;

            // Total size is the sum of both fields in wire order, with no header or padding added
            // here.
            ret += Port.GetByteLength();
            ret += Param.GetByteLength();
            
            return ret;
        }

        /// <summary>
        /// Creates a copy of this GetAggregateBandwidthResponse message.
        /// </summary>
        /// <returns>A new GetAggregateBandwidthResponse object which is a deep copy of this message.</returns>
        public GetAggregateBandwidthResponse Clone()
        {
            // Each field is cloned so that editing the copy never changes this response.
            GetAggregateBandwidthResponse ret = new GetAggregateBandwidthResponse();

            ret.Port = Port.Clone();
            ret.Param = Param.Clone();

            return ret;
        }

        /// <summary>
        /// Creates a copy of this GetAggregateBandwidthResponse message.
        /// </summary>
        /// <returns>A new GetAggregateBandwidthResponse object which is a deep copy of this message.</returns>
        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Creates a SetAggregateBandwidthRequest object based on this GetAggregateBandwidthResponse message.
        /// </summary>
        /// <returns>A new SetAggregateBandwidthRequest object, with all ID fields set to their respective values in this GetAggregateBandwidthResponse object.</returns>
        public SetAggregateBandwidthRequest ToSetRequest()
        {
            // Turns the values read back into a Set request, so a read-modify-write only needs the
            // Param changed.
            SetAggregateBandwidthRequest ret = new SetAggregateBandwidthRequest();

            ret.Port = Port.Clone();
            ret.Param = Param.Clone();

            return ret;
        }
    }
}
