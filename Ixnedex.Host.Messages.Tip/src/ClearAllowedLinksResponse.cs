/*
 * Reply half of message 294. It carries only the EPON port label, which
 * ClearAllowedLinksRequest.SendResult compares with the request's. Pack and Unpack handle just
 * that port. Clone gives a copy whose port is itself cloned.
 */
using System;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class ClearAllowedLinksResponse : PackableBase, IMessageResponse, IEquatable<ClearAllowedLinksResponse>
    {
        private PortLabel eponPort;
        
        public ClearAllowedLinksResponse()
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
        /// Must equal the request's ID, 294, and the descriptor's MessageID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return 294; }
        }
        
        public bool Equals(ClearAllowedLinksResponse other)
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

        /// <summary>
        /// The length is just the port's, since the reply has no other field.
        /// </summary>
        public int GetByteLength()
        {
            int accum = 0;
            accum += EponPort.GetByteLength();
            return accum;
        }
        
        public ClearAllowedLinksResponse Clone()
        {
            ClearAllowedLinksResponse clone = new ClearAllowedLinksResponse();
            clone.EponPort = EponPort.Clone();
            return clone;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
