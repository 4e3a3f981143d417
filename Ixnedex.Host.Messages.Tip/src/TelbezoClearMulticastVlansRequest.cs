/*
 * Request for message 309, carrying only the TELBEZO ONU port whose multicast VLANs are named in
 * the class. It packs, compares and clones by that label, and sends itself with a fresh
 * TelbezoClearMulticastVlansResponse for the link to fill. SendResult rejects a successful reply
 * whose port differs from the one requested.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    public sealed class TelbezoClearMulticastVlansRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<TelbezoClearMulticastVlansRequest>
    {
        /// <summary>
        /// Set at construction and guarded by the setter, so it is never null.
        /// </summary>
        private TelbezoOnuPortLabel targetPort;

        public TelbezoClearMulticastVlansRequest()
        {
            targetPort = new TelbezoOnuPortLabel();
        }

        /// <summary>
        /// Chains to the parameterless constructor, then assigns through the setter, which throws
        /// on a null argument.
        /// </summary>
        public TelbezoClearMulticastVlansRequest(TelbezoOnuPortLabel targetPort)
            : this()
        {
            TargetPort = targetPort;
        }

        public TelbezoOnuPortLabel TargetPort
        {
            get { return targetPort; }
            set
            {
                // Reference null test through Object, independent of any operator overloads on the
                // label type.
                if ((Object)value == null) { throw new ArgumentNullException(); }
                targetPort = value;
            }
        }

        /// <summary>
        /// Reachable only through IMessagePart, and must agree with the response's 309.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 309; } }

        /// <summary>
        /// Builds an empty response for the link to fill and wraps the outcome; the other two
        /// overloads add a timeout as a TimeSpan or in milliseconds.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new TelbezoClearMulticastVlansResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new TelbezoClearMulticastVlansResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new TelbezoClearMulticastVlansResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful exchange is checked. A differing port throws
                // IDFieldMismatchException, which names the sent and received values, from this
                // constructor.
                if (base.IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }

            /// <summary>
            /// Exposes the request and response as their concrete types.
            /// </summary>
            public new TelbezoClearMulticastVlansRequest Request { get { return (TelbezoClearMulticastVlansRequest) (IMessageRequest) base.Request; } }
            public new TelbezoClearMulticastVlansResponse Response { get { return (TelbezoClearMulticastVlansResponse) (IMessageResponse) base.Response; } }
        }

        public Boolean Equals(TelbezoClearMulticastVlansRequest other)
        {
            if ((Object)other == null) { return false; }

            // Equality rests on the port label alone.
            return TargetPort.Equals(other.TargetPort);
        }

        /// <summary>
        /// Writes only the port label, which Unpack reads back in the same shape.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            TargetPort.Unpack(reader);
        }
        
        public Int32 GetByteLength()
        {
            Int32 rtn = 0;
            rtn += TargetPort.GetByteLength();
            return rtn;
        }
        
        public TelbezoClearMulticastVlansRequest Clone()
        {
            TelbezoClearMulticastVlansRequest rtn = new TelbezoClearMulticastVlansRequest();
            // Clones the label, so the copy and the original do not share it.
            rtn.TargetPort = TargetPort.Clone();
            return rtn;
        }

        Object System.ICloneable.Clone() { return Clone(); }
    }
}
