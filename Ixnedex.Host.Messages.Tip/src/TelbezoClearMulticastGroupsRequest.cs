/*
 * Request for message 308 that names one TELBEZO ONU port. It serializes as that port label alone,
 * compares and clones by the label, and sends itself over an OltCommunication link paired with a
 * fresh TelbezoClearMulticastGroupsResponse. The nested SendResult wraps the link's result and,
 * when the exchange succeeded, checks that the response names the same port.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    public sealed class TelbezoClearMulticastGroupsRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<TelbezoClearMulticastGroupsRequest>
    {
        /// <summary>
        /// Never null: set to a new label at construction and guarded by the property setter.
        /// </summary>
        private TelbezoOnuPortLabel targetPort;

        public TelbezoClearMulticastGroupsRequest()
        {
            targetPort = new TelbezoOnuPortLabel();
        }

        /// <summary>
        /// Runs the parameterless constructor first, then assigns through the setter, so a null
        /// argument throws ArgumentNullException.
        /// </summary>
        public TelbezoClearMulticastGroupsRequest(TelbezoOnuPortLabel targetPort)
            : this()
        {
            TargetPort = targetPort;
        }

        public TelbezoOnuPortLabel TargetPort
        {
            get { return targetPort; }
            set
            {
                // The cast to Object makes this a reference test, bypassing any == operator the
                // label type may overload.
                if ((Object)value == null) { throw new ArgumentNullException(); }
                // Stores the caller's instance, not a copy, so later changes to that label show
                // through here.
                targetPort = value;
            }
        }

        UInt16 IMessagePart.MessageID { get { return 308; } }

        /// <summary>
        /// Each overload passes this request and an empty response for the link to fill, then wraps
        /// the result. The overloads differ only in how the timeout is given.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new TelbezoClearMulticastGroupsResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new TelbezoClearMulticastGroupsResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new TelbezoClearMulticastGroupsResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only on success. A mismatch throws from the constructor, so
                // the caller gets no SendResult; a request for port A answered for port B throws
                // with both values in the message.
                if (base.IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }

            /// <summary>
            /// Narrows the base result to the concrete message types that the Send methods above
            /// supply.
            /// </summary>
            public new TelbezoClearMulticastGroupsRequest Request { get { return (TelbezoClearMulticastGroupsRequest) (IMessageRequest) base.Request; } }
            public new TelbezoClearMulticastGroupsResponse Response { get { return (TelbezoClearMulticastGroupsResponse) (IMessageResponse) base.Response; } }
        }

        public Boolean Equals(TelbezoClearMulticastGroupsRequest other)
        {
            // A null other is unequal; otherwise equality depends on the port label alone.
            if ((Object)other == null) { return false; }

            return TargetPort.Equals(other.TargetPort);
        }

        /// <summary>
        /// The wire layout is the port label and nothing else. Unpack must read exactly what Pack
        /// writes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }

        /// <summary>
        /// Reads into the existing label object rather than replacing it.
        /// </summary>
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
        
        public TelbezoClearMulticastGroupsRequest Clone()
        {
            TelbezoClearMulticastGroupsRequest rtn = new TelbezoClearMulticastGroupsRequest();
            // The clone gets its own label from the label's Clone, separate from this request's
            // label.
            rtn.TargetPort = TargetPort.Clone();
            return rtn;
        }

        Object System.ICloneable.Clone() { return Clone(); }
    }
}
