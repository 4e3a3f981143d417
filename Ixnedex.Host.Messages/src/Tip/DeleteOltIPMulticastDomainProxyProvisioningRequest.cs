/*
 * Request side of the domain proxy provisioning delete: it carries one 16-bit DomainId, serializes
 * it as two bytes and sends itself over an OltCommunication, paired with an empty response object
 * of the same message ID 338. Each TrySend overload wraps the connection's reply in a SendResult,
 * whose constructor checks that a successful response carries the request's DomainId. Each Send
 * overload then calls ThrowErrorExceptions on that result before returning it. Pack, Unpack and
 * GetByteLength describe the same two-byte layout and must change together.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Delete OLT IGMP proxy provisioning for a domain
    /// </summary>
    public class DeleteOltIPMulticastDomainProxyProvisioningRequest :
          PackableNotifyBase,
          IMessageRequest,
          IMessagePart,
          IBytePackable,
          IPackable,
          IHasByteLength,
          ICloneable,
          IEquatable<DeleteOltIPMulticastDomainProxyProvisioningRequest>
    {
        private ushort domainId;

        public DeleteOltIPMulticastDomainProxyProvisioningRequest()
        {
            // Set through the field rather than the property, so building a new request raises no
            // PropertyChanged event.
            this.domainId = 0;
        }

        public DeleteOltIPMulticastDomainProxyProvisioningRequest(
            ushort domainId
        ) :
            this()
        {
            // Goes through the property; passing 0 matches the default, so nothing changes and no
            // event is raised.
            this.DomainId = domainId;
        }

        /// <summary>
        /// User-specified domain ID
        /// </summary>
        public ushort DomainId
        {
            get
            {
                return domainId;
            }
            set
            {
                // Assigning the current value returns early, so PropertyChanged fires only on a
                // real change.
                if (value == this.DomainId)
                    return;
                this.domainId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }

        // IMessagePart Members
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 338;
            }
        }

        // IMessageRequest Members
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
            :
            base(result)
            {
                // The ID check runs in the constructor, so a mismatch throws out of TrySend and no
                // result is returned. For example, request DomainId 5 with response DomainId 6
                // throws "ID field mismatch! DomainId value was 5, is now 6".
                if (IsSuccess)
                {
                    if (!Request.DomainId.Equals(Response.DomainId))
                    {
                        throw new IDFieldMismatchException(
                        string.Format("ID field mismatch! DomainId value was {0}, is now {1}",
                        Request.DomainId, Response.DomainId));
                    }
                }
            }

            /// <summary>
            /// Hides the base property with a typed view; the explicit cast throws
            /// InvalidCastException if the wrapped request is of another type.
            /// </summary>
            public new DeleteOltIPMulticastDomainProxyProvisioningRequest Request
            {
                get
                {
                    return (DeleteOltIPMulticastDomainProxyProvisioningRequest)base.Request;
                }
            }

            public new DeleteOltIPMulticastDomainProxyProvisioningResponse Response
            {
                get
                {
                    return (DeleteOltIPMulticastDomainProxyProvisioningResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Sends with no timeout argument and hands back the result without raising its errors;
        /// callers check IsSuccess themselves.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new DeleteOltIPMulticastDomainProxyProvisioningResponse())
                    );
        }

        /// <summary>
        /// Same as TrySend, but calls ThrowErrorExceptions first, so the result reaches the caller
        /// only if that call does not throw.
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
                    new DeleteOltIPMulticastDomainProxyProvisioningResponse(),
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
        /// Same send, with the timeout given in milliseconds as an int instead of a TimeSpan.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new DeleteOltIPMulticastDomainProxyProvisioningResponse(),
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
        public bool Equals(DeleteOltIPMulticastDomainProxyProvisioningRequest other)
        {
            // Casting to object makes the null test a plain reference comparison, independent of
            // any == operator on the type.
            if ((object)other == null)
                return false;

            return
                DomainId.Equals(other.DomainId);
        }

        // IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the ushort as two little-endian bytes, which is why
            // GetByteLength counts 2.
            writer.Write(this.DomainId);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Any read failure, such as a stream with fewer than two bytes left, is replaced by
            // MessageUnpackException naming DomainId. DomainId then keeps its previous value.
            try
            {
                this.DomainId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DomainId");
            }
        }

        public virtual int GetByteLength()
        {
            int length = 0;
            length += 2; // DomainId
            return length;
        }

        // ICloneable Members
        public DeleteOltIPMulticastDomainProxyProvisioningRequest Clone()
        {
            // Copies through the property; since the clone starts at 0, copying a DomainId of 0
            // raises no event on it.
            DeleteOltIPMulticastDomainProxyProvisioningRequest clone = new DeleteOltIPMulticastDomainProxyProvisioningRequest();
            clone.DomainId = this.DomainId;
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
