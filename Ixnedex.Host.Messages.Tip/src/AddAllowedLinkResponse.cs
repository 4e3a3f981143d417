/*
 * Reply half of message 295. It carries only the EPON port label, which SendResult compares with
 * the request's. Pack and Unpack handle just the port, so the byte length equals the port's.
 * ToGetRequest and ToDeleteResponse copy a cloned port into the related messages, which the
 * descriptor's response converters return.
 */
using System;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class AddAllowedLinkResponse : PackableBase, IMessageResponse, IEquatable<AddAllowedLinkResponse>
    {
        private PortLabel eponPort;

        public AddAllowedLinkResponse()
        {
            eponPort = new PortLabel();
        }

        public PortLabel EponPort
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return eponPort; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                eponPort = value;
            }
        }

        /// <summary>
        /// Must equal the request's ID, 295, and the descriptor's MessageID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return 295; }
        }

        /// <summary>
        /// Equality rests on the port alone, since that is the reply's only field.
        /// </summary>
        public bool Equals(AddAllowedLinkResponse other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            return EponPort.Equals(other.EponPort);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            EponPort.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            EponPort.Unpack(reader);
        }

        public int GetByteLength()
        {
            int accum = 0;
            accum += EponPort.GetByteLength();
            return accum;
        }

        public AddAllowedLinkResponse Clone()
        {
            AddAllowedLinkResponse clone = new AddAllowedLinkResponse();
            clone.EponPort = EponPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The port is cloned, so the Get request and this reply never share a PortLabel instance.
        /// </summary>
        public GetAllowedLinksRequest ToGetRequest()
        {
            GetAllowedLinksRequest response = new GetAllowedLinksRequest();
            response.EponPort = EponPort.Clone();
            return response;
        }

        public DeleteAllowedLinkResponse ToDeleteResponse()
        {
            DeleteAllowedLinkResponse response = new DeleteAllowedLinkResponse();
            response.EponPort = EponPort.Clone();
            return response;
        }
    }
}
