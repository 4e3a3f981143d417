using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region GetSlaPriorityBlockSizeRequest
    
    /// <summary>
    /// A get request with no fields of its own, message ID 104.
    /// </summary>
    public class GetSlaPriorityBlockSizeRequest : GetSlaPriorityBlockSizeRequestBase, IMessageRequest, IEquatable<GetSlaPriorityBlockSizeRequest>
    {
        #region Constructors

		/// <summary>
		/// Defaulting Constructor, sets all fields to default values
		/// </summary>
		public GetSlaPriorityBlockSizeRequest()
			: base()
		{
		}

        #endregion

        #region IMessagePart implementations

        ushort IMessagePart.MessageID
        {
            // Must equal the ID in GetSlaPriorityBlockSizeResponse.
            get { return 104; }
        }

        #endregion

        #region Request methods

        /// <summary>
        /// Sends this request and waits for the response, synchronously.
        /// Uses the default timeout of the OltCommunication object.  Non throwing version.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed on every send, so results never share a response
            // instance.
            return new SendResult(olt.Send(this, new GetSlaPriorityBlockSizeResponse()));
        }

        /// <summary>
        /// Sends this request and waits for the response, synchronously.
        /// Uses the default timeout of the OltCommunication object.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this request and waits for the response, synchronously.
        /// Uses the supplied timeout override the OltCommunication default.  Non throwing version.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetSlaPriorityBlockSizeResponse(), timeout));
        }

        /// <summary>
        /// Sends this request and waits for the response, synchronously.
        /// Uses the supplied timeout override the OltCommunication default.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this request and waits for the response, synchronously.
        /// Uses the supplied timeout override the OltCommunication default.  Non throwing version.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetSlaPriorityBlockSizeResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this request and waits for the response, synchronously.
        /// Uses the supplied timeout override the OltCommunication default.
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
    
        /// <summary>
        /// Result of Send()
        /// </summary>
        public class SendResult : SendMessageResponse
        {
	        internal SendResult(SendMessageResponse result)
				: base(result)
	        {
			}
		
			/// <summary>
	        /// The Request that was sent.
	        /// </summary>
	        public new GetSlaPriorityBlockSizeRequest Request { get { return (GetSlaPriorityBlockSizeRequest)base.Request; } }
		
	        /// <summary>
	        /// The Response received.
	        /// </summary>
	        public new GetSlaPriorityBlockSizeResponse Response { get { return (GetSlaPriorityBlockSizeResponse)base.Response; } }
        }
        #endregion Request methods

		#region IEquatable implementations

        /// <summary>
        /// Tests for equality against another typed object (CLR special method).
        /// </summary>
        public bool Equals(GetSlaPriorityBlockSizeRequest other)
        {
            return this == other || (
                object.Equals(other, null) == false &&
                base.Equals(other));
        }
		#endregion

        /// <summary>
        /// IPackable.Pack implementation.
        /// Serializes the data to the specified writer in big endian format.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// IPackable.Unpack implementation.
        /// Deserializes the data from the specified reader in big endian format.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the exact byte length of packed form
        /// </summary>
        public override int GetByteLength()
        {
            int result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// ICloneable.Clone
        /// </summary>
        public GetSlaPriorityBlockSizeRequest Clone()
        {
            // The request has no fields of its own, so a new instance is a full copy.
            GetSlaPriorityBlockSizeRequest result = new GetSlaPriorityBlockSizeRequest();
            return result;
        }

        #region ICloneable implementations

        object ICloneable.Clone()
        { 
            return this.Clone();
        }

        #endregion

        #region Converters

        /// <summary>
        /// Request-to-response converter.
        /// Creates an object of the response class with all fields of the corresponding request class initialized
        /// </summary>
        public SetSlaPriorityBlockSizeResponse ToSetResponse()
        {
            SetSlaPriorityBlockSizeResponse result = new SetSlaPriorityBlockSizeResponse();
            return result;
        }

        #endregion Converters
    }

    #endregion GetSlaPriorityBlockSizeRequest

    #region GetSlaPriorityBlockSizeResponse

    public class GetSlaPriorityBlockSizeResponse : GetSlaPriorityBlockSizeResponseBase, IMessageResponse, IEquatable<GetSlaPriorityBlockSizeResponse>
    {
        #region Constructors

        /// <summary>
        /// Defaulting Constructor
        /// Initializes all fields to default values
        /// </summary>
		public GetSlaPriorityBlockSizeResponse()
			: base()
		{
		}

        #endregion

        #region IMessagePart implementations

        ushort IMessagePart.MessageID
        {
            get { return 104; }
        }

        #endregion

        #region IEquatable implementations

        /// <summary>
        /// Tests for equality against another typed object (CLR special method).
        /// </summary>
        public bool Equals(GetSlaPriorityBlockSizeResponse other)
        {
            return this == other || (
                object.Equals(other, null) == false &&
                base.Equals(other));
        }
        #endregion

        #region IPackable implementations

        /// <summary>
        /// IPackable.Pack implementation.
        /// Serializes the data to the specified writer in big endian format.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// IPackable.Unpack implementation.
        /// Deserializes the data from the specified reader in big endian format.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the exact byte length of packed form
        /// </summary>
        public override int GetByteLength()
        {
            int result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// ICloneable.Clone
        /// </summary>
        public GetSlaPriorityBlockSizeResponse Clone()
        {
            GetSlaPriorityBlockSizeResponse result = new GetSlaPriorityBlockSizeResponse();
            // NumPriLinks is cloned so the copy does not share it; NumNonDbaLinks is assigned
            // directly.
            result.NumPriLinks = this.NumPriLinks.Clone();
            result.NumNonDbaLinks = this.NumNonDbaLinks;
            return result;
        }

        #region ICloneable implementations

        object ICloneable.Clone()
        { 
            return this.Clone();
        }

        #endregion

        #region Converters

        /// <summary>
        /// Response-to-request converter.
        /// Creates an object of the request class with all fields of the corresponding response class initialized
        /// </summary>
        public SetSlaPriorityBlockSizeRequest ToSetRequest()
        {
            SetSlaPriorityBlockSizeRequest result = new SetSlaPriorityBlockSizeRequest();
            // NumPriLinks is cloned here too, so changing the set request leaves this response
            // unchanged.
            result.NumPriLinks = this.NumPriLinks.Clone();
            result.NumNonDbaLinks = this.NumNonDbaLinks;
            return result;
        }

        #endregion Converters

        #endregion IPackable implementations
    }

    #endregion GetSlaPriorityBlockSizeResponse
}
