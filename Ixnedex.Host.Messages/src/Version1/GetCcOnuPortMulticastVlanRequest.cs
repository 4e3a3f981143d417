namespace Ixnedex.Host.Messages.Version1
{
	using System;
	using System.IO;
    using OltCommunicationLib;
	using Structures;
    using Ixnedex.Host.MessageFramework;
	
    /// <summary>A request to report the multicast VLAN configuration for the given TELBEZO-Onu-Port based on tag value.</summary>
	public class GetCcOnuPortMulticastVlanRequest : GetCcOnuPortMulticastVlanRequestBase, IMessageRequest, IEquatable<GetCcOnuPortMulticastVlanRequest>
	{
        #region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetCcOnuPortMulticastVlanRequest()
        {
        }

        /// <summary>
        /// Creates the PSA message and sets all field values
        /// </summary>
        public GetCcOnuPortMulticastVlanRequest(TelbezoOnuPortLabel targetPort)
            : this()
		{
			this.TargetPort = targetPort;
		}
        #endregion // Constructors and Destructor

        #region Messaging

        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
		{
			// Message ID 276 must be the same in the request and its response.
			get { return 276;}
		}

        #endregion // IMessagePart Members

        #region Send/TrySend

        /// <summary>Sends the request to the OLT, returning the parsed response</summary>
        public SendResult TrySend(OltCommunication olt)
        {
            SendMessageResponse response = olt.Send(this, new GetCcOnuPortMulticastVlanResponse());
            return new SendResult(response);
        }

        /// <summary>Sends the request to the OLT, returning the parsed response</summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult response = TrySend(olt);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>Sends the request to the OLT, returning the parsed response</summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            SendMessageResponse response = olt.Send(this, new GetCcOnuPortMulticastVlanResponse(), timeout);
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
            SendMessageResponse response = olt.Send(this, new GetCcOnuPortMulticastVlanResponse(), timeoutMs);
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
                // On success the reply must echo the requested port; otherwise constructing the
                // result throws, even from TrySend.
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

            /// <summary>The request that was sent</summary>
            public new GetCcOnuPortMulticastVlanRequest Request
            {
                get { return (GetCcOnuPortMulticastVlanRequest)base.Request; }
            }

            /// <summary>The parsed response</summary>
            public new GetCcOnuPortMulticastVlanResponse Response
            {
                get { return (GetCcOnuPortMulticastVlanResponse)base.Response; }
            }
        }
        #endregion // Send/TrySend

        #endregion // Messaging

        #region IEquatable<GetCcOnuPortMulticastVlanRequest>

        /// <summary>Determines whether this request is equal to another one</summary>
        public bool Equals(GetCcOnuPortMulticastVlanRequest other)
        {
            if (other == null) { return false; }

            return base.Equals(other); 
        }

        #endregion // IEquatable<GetCcOnuPortMulticastVlanRequest>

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
        public GetCcOnuPortMulticastVlanRequest Clone()
        {
            GetCcOnuPortMulticastVlanRequest clone = new GetCcOnuPortMulticastVlanRequest();
            // The port is cloned so the copy's label is separate from the original's.
            clone.TargetPort = this.TargetPort.Clone();
            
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
        public AddCcOnuPortMulticastVlanResponse ToAddResponse()
        {
            AddCcOnuPortMulticastVlanResponse response = new AddCcOnuPortMulticastVlanResponse();
            // The port is cloned so the converted message and this request do not share one label.
            response.TargetPort = this.TargetPort.Clone();
            return response;
        }

        /// <summary>
        /// Converts a DELETE request based on this request
        /// </summary>
        public DeleteCcOnuPortMulticastVlanResponse ToDeleteResponse()
        {
            DeleteCcOnuPortMulticastVlanResponse response = new DeleteCcOnuPortMulticastVlanResponse();
            response.TargetPort = this.TargetPort.Clone();
            return response;
        }
        #endregion // Message Conversion

  }
}
