using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Gets the TDM configuration
    /// </summary>
    public class GetTdmConfigRequest : GetTdmConfigRequestBase, 
                                               IMessageRequest, IEquatable<GetTdmConfigRequest>

    {
        /// <summary>
        /// Creates a new instance of the <see cref="GetTdmConfigRequest"/> class.
        /// </summary>
        public GetTdmConfigRequest()
        { 
        }

		/// <summary>
		/// Creates a new instance of the <see cref="GetTdmConfigRequest()"/> class
		/// and assigns the field values.
		/// </summary>
		public GetTdmConfigRequest(PortLabel port) : this()
		{
            // Port is the ID field. The response must echo it, or SendResult throws.
            this.Port = port;
        }

		/// <summary>
		/// Gets the message's ID value.
		/// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x276; } }

        
        /// <summary>
        /// Tries to send this request via the given OLT communication instance.
        /// </summary>
        /// <param name="olt">OLT communication instance to use to send this request.</param>
        public SendResult TrySend( OltCommunicationLib.OltCommunication olt )
        {      
            // A fresh response object is passed in for the OLT layer to decode the reply into.
            return new SendResult(
                olt.Send( this, new GetTdmConfigResponse() ) );
        }

        /// <summary>
        /// Sends this request via the given OLT communication instance.
        /// </summary>
        /// <param name="olt">OLT communication instance to use to send this request.</param>
        public SendResult Send( OltCommunicationLib.OltCommunication olt )
        {
            // The Send overloads differ from TrySend only in turning error results into
            // exceptions.
            SendResult result = TrySend( olt );
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Tries to send this request via the given OLT communication instance,
        /// with the given response timeout value.
        /// </summary>
        /// <param name="olt">OLT communication instance to use to send this request.</param>
        /// <param name="timeout">The time to wait for a response.</param>
        public SendResult TrySend( OltCommunicationLib.OltCommunication olt, TimeSpan timeout )
        {      
            return new SendResult(
                olt.Send( this, new GetTdmConfigResponse(), timeout ) );
        }

        /// <summary>
        /// Sends this request via the given OLT communication instance,
        /// with the given response timeout value.
        /// </summary>
        /// <param name="olt">OLT communication instance to use to send this request.</param>
        /// <param name="timeout">The time to wait for a response.</param>
        public SendResult Send( OltCommunicationLib.OltCommunication olt, TimeSpan timeout )
        {
            SendResult result = TrySend( olt, timeout );
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Tries to send this request via the given OLT communication instance,
        /// with the given response timeout value.
        /// </summary>
        /// <param name="olt">OLT communication instance to use to send this request.</param>
        /// <param name="timeout">The time to wait for a response.</param>
        public SendResult TrySend( OltCommunicationLib.OltCommunication olt, int timeoutMs )
        {      
            return new SendResult(
                olt.Send( this, new GetTdmConfigResponse(), timeoutMs ) );
        }
   
        /// <summary>
        /// Sends this request via the given OLT communication instance,
        /// with the given response timeout value.
        /// </summary>
        /// <param name="olt">OLT communication instance to use to send this request.</param>
        /// <param name="timeout">The time to wait for a response.</param>
        public SendResult Send( OltCommunicationLib.OltCommunication olt, int timeoutMs )
        {
            SendResult result = TrySend( olt, timeoutMs );
            result.ThrowErrorExceptions();
            return result;
        }

        #region IEquatable<GetTdmConfigRequest> Members

        /// <summary>
        /// Determines if the current object is equal to the other object
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(GetTdmConfigRequest other)
        {
            if( other == null ) {
                return false;
            }

            // Port is the only request field, so equality is decided entirely by the base class.
            return base.Equals(other);
        }

        #endregion

		/// <summary>
        /// Writes the contents of the instance to the BinaryWriter
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Reads the contents of the instance from the BinaryReader
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Creates a deep clone of the GetTdmConfigRequest
        /// </summary>
        /// <returns>deep clone of the GetTdmConfigRequest</returns>
        public GetTdmConfigRequest Clone()
        {
            GetTdmConfigRequest clone = new GetTdmConfigRequest();

            // Port is cloned so that editing the clone never changes this request.
            clone.Port = this.Port.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
           
        }

        /// <summary>
        /// Builds a SetTdmConfig response that carries only the same Port. This is used by the
        /// descriptor's converter to message 0x277.
        /// </summary>
        public SetTdmConfigResponse ToSetResponse()
        {
            SetTdmConfigResponse response = new SetTdmConfigResponse();

            response.Port = this.Port.Clone();

            return response;
        }


        // A Response where the source of the data is an OLT's
        // response to a request sent by this host software.
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {            
            /// <summary>
            /// On success, a reply whose Port differs from the request's Port throws
            /// IDFieldMismatchException from the constructor. Failed sends are not checked.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                {
                    if (!Request.Port.Equals(Response.Port))
                    {
                        throw new IDFieldMismatchException(string.Format(
                            "ID field mismatch! Port value was {0}, is now {1}",
                            Request.Port, Response.Port));
                    }
                }
            }

            /// <summary>
            /// These casts assume the base request and response are the TDM types passed to
            /// olt.Send above.
            /// </summary>
            public new GetTdmConfigRequest Request
            {
                get { return (GetTdmConfigRequest)base.Request; }
            }

            public new GetTdmConfigResponse Response
            {
                get { return (GetTdmConfigResponse)base.Response; }
            }
        }
    }    
}
