/*
 * Builds the request that sets the maximum number of links, message ID 0xE5, reusing the two-byte
 * MaxLinks payload of its base class. The TrySend overloads pass it with a fresh
 * SetNumberOfLinksResponse to the OLT connection and wrap the result; Send adds
 * ThrowErrorExceptions. Clone and ToGetResponse copy MaxLinks into a new request or get-response.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.SetNumberOfLinks;
using Ixnedex.Host.Messages.Version1.GetNumberOfLinks;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetNumberOfLinksRequest : GetNumberOfLinksResponseBase, IMessageRequest, ICloneable, IEquatable<SetNumberOfLinksRequest>
    {
        public SetNumberOfLinksRequest()
        {
        }
        public SetNumberOfLinksRequest(
            ushort maxLinks
            ) : this()
        {
           // Assigned through the setter, which raises PropertyChanged only when the value differs
           // from the initial zero.
           MaxLinks = maxLinks;
        }
        UInt16 IMessagePart.MessageID { get { return (UInt16)0xE5; } }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A new, empty response object is handed over with the request on each call.
            return new SendResult(olt.Send(this, new SetNumberOfLinksResponse()));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetNumberOfLinksResponse(), timeout));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            // Same as TrySend with the timeout, plus ThrowErrorExceptions on the result.
            var result = TrySend(olt,timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetNumberOfLinksResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        public class SendResult : SendMessageResponse
        {
             /// <summary>
             /// Only wraps the base result; unlike the IGMP request's SendResult, it compares no ID
             /// field between request and response.
             /// </summary>
             internal SendResult (OltCommunicationLib.SendMessageResponse result) : base (result)
            {
            }
            /// <summary>
            /// Typed views that hide the base properties by casting the stored request and
            /// response.
            /// </summary>
            public new SetNumberOfLinksRequest Request { get { return (SetNumberOfLinksRequest)base.Request; } }
            public new SetNumberOfLinksResponse Response { get { return (SetNumberOfLinksResponse)base.Response;} }
        }
        public bool Equals(SetNumberOfLinksRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }
        public SetNumberOfLinksRequest Clone()
        {
            var result = new SetNumberOfLinksRequest();
            // MaxLinks is the only state, so copying it is a full copy.
            result.MaxLinks = MaxLinks;
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Used by SetNumberOfLinksDescriptor's request converter.
        /// </summary>
        public GetNumberOfLinksResponse ToGetResponse()
        {
            var result = new GetNumberOfLinksResponse();
            result.MaxLinks = MaxLinks;
            return result;
        }
    }
}
