/*
 * Request message 0x127, which adds MAC addresses to the OLT allowed-links list. Its LinkMacs
 * field, packing, length and equality all come from GetTelbezoOltAllowedLinksResponseBase, so it
 * shares its fields with the Get response. That shared shape lets ToGetResponse and
 * ToDeleteRequest build the other messages by cloning LinkMacs. The Send and TrySend overloads
 * follow the usual pattern. SendResult makes no ID-field check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class AddTelbezoOltAllowedLinksRequest : GetTelbezoOltAllowedLinksResponseBase, IMessageRequest, ICloneable, IEquatable<AddTelbezoOltAllowedLinksRequest>
    {
        // Constructors
        public AddTelbezoOltAllowedLinksRequest()
            : base()
        {
        }
        
        /// <summary>
        /// The addresses are appended to the list the base constructor creates.
        /// </summary>
        public AddTelbezoOltAllowedLinksRequest(IEnumerable<MacAddress> linkMacs) : this()
        {
            this.LinkMacs.AddRange(linkMacs);
        }
        
        public AddTelbezoOltAllowedLinksRequest(params MacAddress[] linkMacs) : this()
        {
            this.LinkMacs.AddRange(linkMacs);
        }
        
        // MessageID
        ushort IMessagePart.MessageID { get { return 0x127; } }
        
        // Methods
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A new empty response is supplied on each call for olt.Send to fill.
            return new SendResult(olt.Send(this, new AddTelbezoOltAllowedLinksResponse()));
        }
        
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = TrySend(olt);
            // Same as TrySend, except that an error result is thrown.
            result.ThrowErrorExceptions();
            return result;
        }
        
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddTelbezoOltAllowedLinksResponse(), timeout));
        }
        
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddTelbezoOltAllowedLinksResponse(), timeoutMs));
        }
        
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public bool Equals(AddTelbezoOltAllowedLinksRequest other)
        {
            if (other == null)
            {
                return false;
            }
            
            // Comparison is done entirely by the base class, after the null check.
            return base.Equals(other);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            // Adds nothing to the base layout.
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            
            return byteLength;
        }
        
        public AddTelbezoOltAllowedLinksRequest Clone()
        {
            var clone = new AddTelbezoOltAllowedLinksRequest();
            
            // LinkMacs is cloned, so the two requests do not share a list.
            clone.LinkMacs = this.LinkMacs.Clone();
            
            return clone;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        // Conversion Methods
        public GetTelbezoOltAllowedLinksResponse ToGetResponse()
        {
            var response = new GetTelbezoOltAllowedLinksResponse();
            // The cloned list keeps the new response independent of this request.
            response.LinkMacs = this.LinkMacs.Clone();
            return response;
        }

        public DeleteTelbezoOltAllowedLinksRequest ToDeleteRequest()
        {
            var request = new DeleteTelbezoOltAllowedLinksRequest();
            // The Delete request gets its own copy of the same addresses.
            request.LinkMacs = this.LinkMacs.Clone();
            return request;
        }

        // Nested Types
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Only wraps the result; unlike TransmitEapFrameRequest.SendResult, it compares no ID
            /// field.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
            }
            
            public new AddTelbezoOltAllowedLinksRequest Request
            {
                // The cast holds because TrySend always pairs this request type with an
                // AddTelbezoOltAllowedLinksResponse.
                get { return (AddTelbezoOltAllowedLinksRequest)base.Request; }
            }

            public new AddTelbezoOltAllowedLinksResponse Response
            {
                // The cast relies on TrySend always supplying an
                // AddTelbezoOltAllowedLinksResponse.
                get { return (AddTelbezoOltAllowedLinksResponse)base.Response; }
            }
        }
    }
}
