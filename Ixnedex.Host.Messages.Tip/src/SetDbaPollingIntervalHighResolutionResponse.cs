/*
 * Models the reply to message 0x0163, which carries only the port. The Set request's SendResult
 * compares that port against the one it sent. The reply serializes as the port's bytes alone, and
 * ToGetRequest builds a 0x0162 request for the same port.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetDbaPollingIntervalHighResolutionResponse : PackableBase, IMessageResponse, IEquatable<SetDbaPollingIntervalHighResolutionResponse>
    {
        #region Member Variables/Public Properties
        PortLabel port;

        public PortLabel Port
        {
            get { return port; }
            // Refusing null keeps Pack, Equals, Clone and the SendResult port check from
            // dereferencing a missing port.
            set { if (value == null) throw new ArgumentNullException(); port = value; }
        }
        #endregion

        public SetDbaPollingIntervalHighResolutionResponse()
        {
            port = new PortLabel();
        }

        // MessagePart
        UInt16 IMessagePart.MessageID { get { return 0x0163; } }

        #region IEquatable Members
        public bool Equals(SetDbaPollingIntervalHighResolutionResponse other)
        {
            if (other == null)
                return false;

            // Port is the only field, so equality rests on PortLabel.Equals alone.
            return Port.Equals(other.Port);
        }
        #endregion

        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
        }

        public int GetByteLength()
        {
            int length = 0;

            length += Port.GetByteLength();

            return length;
        }
        #endregion

        #region ICloneable Members
        public SetDbaPollingIntervalHighResolutionResponse Clone()
        {
            var clone = new SetDbaPollingIntervalHighResolutionResponse();

            clone.Port = Port.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Message Converter
        /// <summary>
        /// Clones the port, so the new Get request shares no PortLabel with this response.
        /// </summary>
        public GetDbaPollingIntervalHighResolutionRequest ToGetRequest()
        {
            var converted = new GetDbaPollingIntervalHighResolutionRequest();

            converted.Port = Port.Clone();

            return converted;
        }
        #endregion
    }
}
