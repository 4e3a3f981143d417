namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
	using OltCommunicationLib;
    using Structures;
	using Ixnedex.Host.MessageFramework;
	
    /// <summary>Gets a TELBEZO 2.1 OLT Allowed Links request</summary>
	public class GetTelbezoOltAllowedLinksRequest : GetTelbezoOltAllowedLinksRequestBase, IMessageRequest, IEquatable<GetTelbezoOltAllowedLinksRequest>
	{
        #region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetTelbezoOltAllowedLinksRequest()
        {
        }
        #endregion // Constructors and Destructor

        #region Messaging

        #region IMessagePart Members

        /// <summary>
        /// Message ID 293 is shared with the response and the descriptor, which pair the two by
        /// this number.
        /// </summary>
        UInt16 IMessagePart.MessageID
		{
			get { return 293;}
		}

        #endregion // IMessagePart Members

        #region Send/TrySend

        /// <summary>Sends the request to the OLT, returning the parsed response</summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // An empty response object is passed so the connection has a concrete type to unpack
            // the reply into.
            SendMessageResponse response = olt.Send(this, new GetTelbezoOltAllowedLinksResponse());
            return new SendResult(response);
        }

        /// <summary>Sends the request to the OLT, returning the parsed response</summary>
        public SendResult Send(OltCommunication olt)
        {
            // The Send overloads differ from TrySend only in turning a failed result into an
            // exception.
            SendResult response = TrySend(olt);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>Sends the request to the OLT, returning the parsed response</summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            SendMessageResponse response = olt.Send(this, new GetTelbezoOltAllowedLinksResponse(), timeout);
            return new SendResult(response);
        }

        /// <summary>Sends the request to the OLT, returning the parsed response</summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult response = TrySend(olt, timeout);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>Sends the request to the OLT, returning the parsed response</summary>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            SendMessageResponse response = olt.Send(this, new GetTelbezoOltAllowedLinksResponse(), timeoutMs);
            return new SendResult(response);
        }

        /// <summary>Sends the request to the OLT, returning the parsed response</summary>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult response = TrySend(olt, timeoutMs);
            response.ThrowErrorExceptions();
            return response;
        }
        
        /// <summary>The result of sending the request, including the request, parsed response, and result</summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>The request that was sent</summary>
            public new GetTelbezoOltAllowedLinksRequest Request
            {
                // The cast holds because every TrySend here passes this request type to the
                // connection.
                get { return (GetTelbezoOltAllowedLinksRequest)base.Request; }
            }

            /// <summary>The parsed response</summary>
            public new GetTelbezoOltAllowedLinksResponse Response
            {
                get { return (GetTelbezoOltAllowedLinksResponse)base.Response; }
            }
        }
        #endregion // Send/TrySend

        #endregion // Messaging

        #region IEquatable<GetTelbezoOltAllowedLinksRequest>

        /// <summary>Determines whether this request is equal to another one</summary>
        public bool Equals(GetTelbezoOltAllowedLinksRequest other)
        {
            if (other == null) { return false; }

            return base.Equals(other); 
        }

        #endregion // IEquatable<GetTelbezoOltAllowedLinksRequest>

        #region Pack Implementation
        /// <summary>Packs the entire request into a binary stream</summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        #endregion // Pack Implementation

        #region Unpack Implementation
        /// <summary>Unpacks the entire request from a binary stream</summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion // Unpack Implementation

        /// <summary>Returns the byte length of the request</summary>
		public override int GetByteLength()
		{
			int length = 0;
			length += base.GetByteLength();
			return length;
		}

        #region ICloneable Members

        /// <summary>Creates a copy of this request</summary>
        public GetTelbezoOltAllowedLinksRequest Clone()
        {
            // The request carries no fields of its own, so a new instance is a full copy.
            GetTelbezoOltAllowedLinksRequest clone = new GetTelbezoOltAllowedLinksRequest();
            
            
            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion // ICloneable Members

        #region Message Conversion

        /// <summary>
        /// Converts a SET request based on this request
        /// </summary>
        public AddTelbezoOltAllowedLinksResponse ToAddResponse()
        {
            // The request has no fields, so the converted response starts empty.
            AddTelbezoOltAllowedLinksResponse response = new AddTelbezoOltAllowedLinksResponse();
            
            return response;
        }

        /// <summary>
        /// Converts a DELETE request based on this request
        /// </summary>
        public DeleteTelbezoOltAllowedLinksResponse ToDeleteResponse()
        {
            DeleteTelbezoOltAllowedLinksResponse response = new DeleteTelbezoOltAllowedLinksResponse();
            
            return response;
        }

        #endregion // Message Conversion

  }
}
