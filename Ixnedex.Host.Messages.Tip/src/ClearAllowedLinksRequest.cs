/*
 * Request half of message 294: carries only an EPON port label, sends itself to an OLT and checks
 * that the reply echoes the port. Pack and Unpack handle just the port, so the wire body is
 * exactly the port's bytes. Send pairs the request with a fresh ClearAllowedLinksResponse and
 * wraps the outcome in SendResult, which compares the two ports on success.
 */
using System;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class ClearAllowedLinksRequest : PackableBase, IMessageRequest, IEquatable<ClearAllowedLinksRequest>
    {
        private PortLabel eponPort;
        
        public ClearAllowedLinksRequest()
        {
            eponPort = new PortLabel();
        }
        
        /// <summary>
        /// this() runs first, then the setter rejects a null eponPort with ArgumentNullException.
        /// </summary>
        public ClearAllowedLinksRequest(PortLabel eponPort) : this()
        {
            EponPort = eponPort;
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
        
        ushort IMessagePart.MessageID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return 294; }
        }

        /// <summary>
        /// The overloads differ only in how the timeout is passed, and each creates a new response
        /// object for the reply to fill.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new ClearAllowedLinksResponse()));
        }
        
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new ClearAllowedLinksResponse(), timeout));
        }
        
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new ClearAllowedLinksResponse(), timeoutMs));
        }

        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Only a successful send is checked. A port mismatch throws from the constructor, so
            /// no result object is returned.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                if (IsSuccess && !Request.EponPort.Equals(Response.EponPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! EponPort value was {0}, is now {1}", Request.EponPort, Response.EponPort));
                }
            }
            
            /// <summary>
            /// Narrows the base Request and Response to the Clear types; the cast relies on Send
            /// having paired this request with a ClearAllowedLinksResponse.
            /// </summary>
            public new ClearAllowedLinksRequest Request
            {
                [System.Diagnostics.DebuggerStepThrough]
                get { return (ClearAllowedLinksRequest)base.Request; }
            }
            
            public new ClearAllowedLinksResponse Response
            {
                [System.Diagnostics.DebuggerStepThrough]
                get { return (ClearAllowedLinksResponse)base.Response; }
            }
        }

        public bool Equals(ClearAllowedLinksRequest other)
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
        
        /// <summary>
        /// The port is cloned, so the copy and the original share no PortLabel.
        /// </summary>
        public ClearAllowedLinksRequest Clone()
        {
            ClearAllowedLinksRequest clone = new ClearAllowedLinksRequest();
            clone.EponPort = EponPort.Clone();
            return clone;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
