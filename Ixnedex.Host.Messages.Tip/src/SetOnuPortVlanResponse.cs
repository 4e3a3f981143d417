/*
 * Defines the set response, message ID 206, which carries only the port it applies to. Pack,
 * Unpack and GetByteLength all reduce to the OnuPort's own methods, so the message is exactly as
 * long as the port label. SetOnuPortVlanRequest.SendResult compares this OnuPort with the
 * request's to detect a reply for another port, and ToGetRequest turns the response into a get
 * request for the same port.
 */
using System;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetOnuPortVlanResponse : PackableBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<SetOnuPortVlanResponse>
    {
        private PortLabel onuPort;

        /// <summary>
        /// OnuPort starts non-null and its setter rejects null, so Pack, Equals and Clone call into
        /// it without checks.
        /// </summary>
        public SetOnuPortVlanResponse()
        {
            onuPort = new PortLabel();
        }

        public PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                onuPort = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 206; }
        }

        public bool Equals(SetOnuPortVlanResponse other)
        {
            if ((object) other == null) { return false; }
            return (
                this.OnuPort.Equals(other.OnuPort)
            );
        }

        public override void Pack(BinaryWriter writer)
        {
            OnuPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing PortLabel object rather than replacing it, so holders of
            // that reference see the new value.
            OnuPort.Unpack(reader);
        }

        public int GetByteLength()
        {
            int length = 0;
            length += OnuPort.GetByteLength();
            return length;
        }

        public SetOnuPortVlanResponse Clone()
        {
            SetOnuPortVlanResponse ret = new SetOnuPortVlanResponse();
            ret.OnuPort = OnuPort.Clone();
            return ret;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Clones the port so the new get request shares no PortLabel object with this response.
        /// </summary>
        public GetOnuPortVlanRequest ToGetRequest()
        {
            GetOnuPortVlanRequest ret = new GetOnuPortVlanRequest();
            ret.OnuPort = OnuPort.Clone();
            return ret;
        }
    }
}
