/*
 * Request to delete multicast VLANs on a port, sent as message ID 278. Its fields, packing, length
 * and equality come from GetTelbezoMulticastVlanResponseBase; this class adds the send overloads,
 * cloning, and conversion into the matching get response and add request. Each TrySend pairs the
 * request with a new DeleteTelbezoMulticastVlanResponse and wraps the reply in a SendResult. On
 * success, that SendResult requires the response's TargetPort to equal the request's. Each Send
 * overload also calls ThrowErrorExceptions on the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Deletes multicast VLANs on a port; the layout is inherited from
    /// GetTelbezoMulticastVlanResponseBase, so packing is the base's TargetPort and VlanTags.
    /// </summary>
    public class DeleteTelbezoMulticastVlanRequest :
          GetTelbezoMulticastVlanResponseBase,
          IMessageRequest,
          IMessagePart,
          IBytePackable,
          IPackable,
          IHasByteLength,
          ICloneable,
          IEquatable<DeleteTelbezoMulticastVlanRequest>
    {
        public DeleteTelbezoMulticastVlanRequest()
        {
        }

        public DeleteTelbezoMulticastVlanRequest(
            TelbezoOnuPortLabelBase targetPort,
            IEnumerable<Utilities.VlanTag> vlanTags
        ) :
            this()
        {
            this.TargetPort = targetPort;
            // Appends to the VlanTags list held by the base instead of assigning a new list.
            this.VlanTags.AddRange(vlanTags);
        }

        public DeleteTelbezoMulticastVlanRequest(
            TelbezoOnuPortLabelBase targetPort,
            params Utilities.VlanTag[] vlanTags
        ) :
            this()
        {
            this.TargetPort = targetPort;
            // The params form lets callers list tags inline; called with no tags, it passes an
            // empty array.
            this.VlanTags.AddRange(vlanTags);
        }

        // IMessagePart Members
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 278;
            }
        }

        // IMessageRequest Members
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
            :
            base(result)
            {
                // TargetPort is the only ID field compared here, and VlanTags are not checked. A
                // mismatch throws from this constructor, so TrySend throws instead of returning.
                if (IsSuccess)
                {
                    if (!Request.TargetPort.Equals(Response.TargetPort))
                    {
                        throw new IDFieldMismatchException(
                        string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                        Request.TargetPort, Response.TargetPort));
                    }
                }
            }

            /// <summary>
            /// Hides the base property with a typed view; the explicit cast throws
            /// InvalidCastException if the wrapped request is of another type.
            /// </summary>
            public new DeleteTelbezoMulticastVlanRequest Request
            {
                get
                {
                    return (DeleteTelbezoMulticastVlanRequest)base.Request;
                }
            }

            public new DeleteTelbezoMulticastVlanResponse Response
            {
                get
                {
                    return (DeleteTelbezoMulticastVlanResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// No timeout argument; the result is returned without raising its errors, so callers
        /// inspect IsSuccess themselves.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new DeleteTelbezoMulticastVlanResponse())
                    );
        }

        /// <summary>
        /// Calls ThrowErrorExceptions before returning, so the result reaches the caller only if
        /// that call does not throw.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult r = TrySend(olt);
            r.ThrowErrorExceptions();
            return r;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new DeleteTelbezoMulticastVlanResponse(),
                    timeout)
                    );
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult r = TrySend(olt, timeout);
            r.ThrowErrorExceptions();
            return r;
        }

        /// <summary>
        /// Same send, with the timeout in milliseconds as an int instead of a TimeSpan.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new DeleteTelbezoMulticastVlanResponse(),
                    timeoutMs)
                    );
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult r = TrySend(olt, timeoutMs);
            r.ThrowErrorExceptions();
            return r;
        }

        // IEquatable Members
        public bool Equals(DeleteTelbezoMulticastVlanRequest other)
        {
            if ((object)other == null)
                return false;

            // This type adds no fields of its own, so comparison is left entirely to the base
            // class.
            return
                base.Equals(other);
        }

        // IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            // Nothing is written after the base's data, so the wire layout is exactly the base's.
            // Unpack and GetByteLength likewise defer to the base unchanged.
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = 0;
            length += base.GetByteLength();
            return length;
        }

        // ICloneable Members
        public new DeleteTelbezoMulticastVlanRequest Clone()
        {
            // TargetPort and VlanTags are copied through their own Clone methods instead of
            // assigning the same references. The port copy is cast back to
            // TelbezoOnuPortLabelBase.
            DeleteTelbezoMulticastVlanRequest clone = new DeleteTelbezoMulticastVlanRequest();
            clone.TargetPort = (Structures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            clone.VlanTags = this.VlanTags.Clone();
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        public GetTelbezoMulticastVlanResponse ToGetResponse()
        {
            // Copies the port and tag list into a GetTelbezoMulticastVlanResponse the same way
            // Clone does, giving a separate object whose TargetPort and VlanTags match this
            // request.
            GetTelbezoMulticastVlanResponse clone = new GetTelbezoMulticastVlanResponse();
            clone.TargetPort = (Structures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            clone.VlanTags = this.VlanTags.Clone();
            return clone;
        }

        public AddTelbezoMulticastVlanRequest ToAddRequest()
        {
            // The same copy into an AddTelbezoMulticastVlanRequest, turning a delete into an add
            // with the same port and tags.
            AddTelbezoMulticastVlanRequest clone = new AddTelbezoMulticastVlanRequest();
            clone.TargetPort = (Structures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            clone.VlanTags = this.VlanTags.Clone();
            return clone;
        }

    }
}
