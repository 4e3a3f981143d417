using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// SetAggregateBandwidthResponse message
    /// </summary>
    public sealed class SetAggregateBandwidthResponse : PackableBase, IMessageResponse, IEquatable<SetAggregateBandwidthResponse>
    {
        /// <summary>
        /// Never null: set to a default label in the constructor and guarded by the Port setter
        /// afterwards.
        /// </summary>
        private PortLabel port;

        /// <summary>
        /// Creates a new, default SetAggregateBandwidthResponse message.
        /// </summary>
        public SetAggregateBandwidthResponse()
        {
            this.port = new PortLabel();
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

        UInt16 IMessagePart.MessageID
        {
            get { return 371; }
        }

        /// <summary>
        /// Determines whether this instance and another specified SetAggregateBandwidthResponse object have the same value.
        /// </summary>
        /// <param name="other">The SetAggregateBandwidthResponse to test against.</param>
        /// <returns>true if the value of the param specified object is equal to this instance; otherwise, false.</returns>
        public
        bool Equals(SetAggregateBandwidthResponse other)
        {
            // A null argument counts as unequal instead of throwing; Port is never null, so
            // Port.Equals is always safe.
            if (other == null)
                return false;

            return Port.Equals(other.Port);
        }

        /// <summary>
        /// Packed message fields into a stream of bytes.
        /// </summary>
        /// <param name="writer">BinaryWriter object to write packed fields to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Only Port goes on the wire; the Set reply confirms the port and carries no
            // parameters.
            Port.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message fields from previously packed stream of bytes.
        /// </summary>
        /// <param name="reader">BinaryReader object to read packed message fields from.</param>
        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
        }

        /// <summary>
        /// Calculates the size of this message when packed into byte stream.
        /// </summary>
        /// <returns>Length of packed data, in bytes.</returns>
        public Int32 GetByteLength()
        {
            Int32 ret = 0;

            ret += Port.GetByteLength();
            
            return ret;
        }

        /// <summary>
        /// Creates a copy of this SetAggregateBandwidthResponse message.
        /// </summary>
        /// <returns>A new SetAggregateBandwidthResponse object which is a deep copy of this message.</returns>
        public SetAggregateBandwidthResponse Clone()
        {
            // The port is cloned so the copy and this response never share a label.
            SetAggregateBandwidthResponse ret = new SetAggregateBandwidthResponse();

            ret.Port = Port.Clone();

            return ret;
        }

        /// <summary>
        /// Creates a copy of this SetAggregateBandwidthResponse message.
        /// </summary>
        /// <returns>A new SetAggregateBandwidthResponse object which is a deep copy of this message.</returns>
        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Creates a GetAggregateBandwidthRequest object based on this SetAggregateBandwidthResponse message.
        /// </summary>
        /// <returns>A new GetAggregateBandwidthRequest object, with all ID fields set to their respective values in this SetAggregateBandwidthResponse object.</returns>
        public GetAggregateBandwidthRequest ToGetRequest()
        {
            // Builds a Get request for the same port, so the value just set can be read back from
            // the terminal.
            GetAggregateBandwidthRequest ret = new GetAggregateBandwidthRequest();

            ret.Port = Port.Clone();

            return ret;
        }
    }
}
