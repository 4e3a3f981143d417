using System;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// 
    /// This class represents the Get Olt Load Information request which
    /// is used to request information on the version of software which
    /// the OLT is running.
    /// </summary>
    public sealed class GetOltLoadInformationRequest : PackableBase, IMessageRequest, IEquatable<GetOltLoadInformationRequest>
    {
        /// <summary>
        /// Typed wrapper over the framework's send result, exposing the request and response with
        /// their concrete types.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Reads IsSuccess and discards the value. The property has no other use here.
                System.Boolean FlagValue = base.IsSuccess;
            }

            public GetOltLoadInformationRequest Request
            {
                get { return (GetOltLoadInformationRequest)(base.Request); }
            }

                /// <summary>
                /// The cast throws InvalidCastException if the underlying response is not a
                /// GetOltLoadInformationResponse.
                /// </summary>
                public  GetOltLoadInformationResponse Response
            {
                get { return (GetOltLoadInformationResponse)(base.Response); }
            }

        }

        /// <summary>
        /// A fresh, zeroed response object is handed to the OLT link on every send, so results from
        /// earlier sends are never reused.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
             GetOltLoadInformationResponse resp = new   GetOltLoadInformationResponse();
            return new SendResult (olt.Send(this,resp));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            GetOltLoadInformationResponse resp = new   GetOltLoadInformationResponse();
            return new SendResult(olt.Send(this, resp, timeout));
        }
        /// <summary>
        /// This overload takes its timeout in milliseconds, while the overload above takes a
        /// TimeSpan.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            GetOltLoadInformationResponse resp = new   GetOltLoadInformationResponse();
            return new SendResult(olt.Send(this, resp, timeoutMs));
        }
    /// <summary>
    /// Must match 168 in GetOltLoadInformationResponse so replies pair with this request.
    /// </summary>
    UInt16 IMessagePart.MessageID
        {
            get { return  168; }
        }
    #region IEquatable<GetOltLoadInformationRequest> Members

    /// <summary>
    /// Compares an object to determine if they are equal.</summary>
    /// <param name="other">
    /// The object to be compared.</param>
    /// <returns>
    /// True if the objects match and false if they don't match.</returns>

    public bool Equals(GetOltLoadInformationRequest other)
    {
        // The request carries no fields, so every non-null instance equals every other.
        if ((Object)other == null)
        {
            return false;
        }
        return true;
    }

    #endregion
    #region >> Packing

    /// <summary>
    /// Packs a message into a byte array to be sent via UART or UDP.
    /// </summary>
    /// <param name="writer">
    /// The object used to write the byte array for the message.</param>

    public override void Pack(BinaryWriter writer)
    {
    
        }
    #endregion
    #region >> Unpacking

    /// <summary>
    /// Unpacks a response from a byte array received from the OLT.
    /// </summary>
    /// <param name="reader">
    /// The object used to decompose the original byte array.</param>

    public override void Unpack(BinaryReader reader)
    {
   
        }
    #endregion
    /// <summary>
    /// Zero, because the request has an empty body and Pack writes nothing.
    /// </summary>
    public  int GetByteLength()
    {
        int length = 0;
        return length;
    }
		
		public   GetOltLoadInformationRequest Clone()
		{
			GetOltLoadInformationRequest o = new GetOltLoadInformationRequest();
			return o;
		}
	
		Object ICloneable.Clone()
		{
			return Clone();
		}
}

}
