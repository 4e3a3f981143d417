#region Imports

using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using System;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
	#region GetBaseLlidRequest

	/// <summary>
	/// Request to get the base LLID for the port
	/// </summary>
	public class GetBaseLlidRequest : GetBaseLlidRequestBase, IMessageRequest, IEquatable<GetBaseLlidRequest>, ICloneable
    {
        #region Constructors

		/// <summary>
        /// Constructs this GetBaseLlidRequest
        /// </summary>
        public GetBaseLlidRequest()
        {
        }

		/// <summary>
        /// Constructs this GetBaseLlidRequest
        /// </summary>
		public GetBaseLlidRequest(PortLabel @default)
			: this()
        {
			// Default is the ID field that SendResult checks against the reply.
			Default = @default;
        }

        #endregion
		
		#region Response

		/// <summary>
		/// Contains both the response and request associated with a Send
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// A successful reply whose Default differs from the one requested throws from the
				// constructor, so TrySend can throw even though it otherwise reports errors
				// through the result.
				if (IsSuccess)
				{
					if(!Request.Default.Equals(Response.Default))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Default value was {0}, is now {1}", Request.Default, Response.Default));
					}
				}
			}

			/// <summary>
			/// Gets the GetBaseLlidRequest that was sent to the Olt
			/// </summary>
			public new GetBaseLlidRequest Request
			{
				// These casts rely on the base result holding the request and response objects
				// passed to olt.Send.
				get { return (GetBaseLlidRequest)base.Request; }
			}

			/// <summary>
			/// Gets the GetBaseLlidResponse returned from the Olt
			/// </summary>
			public new GetBaseLlidResponse Response
			{
				get { return (GetBaseLlidResponse)base.Response; }
			}
		}

        #endregion	
		
	    ushort IMessagePart.MessageID
	    {
	        // 651 must agree with GetBaseLlidResponse and the value registered in
	        // GetBaseLlidDescriptor.
	        get { return 651; }
	    }


		#region Send

		/// <summary>
		/// Sends a GetBaseLlidRequest to the provided OltCommunication
		/// The connection must be established before calling this method.
		/// </summary>
		/// <param name="olt">OltCommunication to use for sending the GetBaseLlidRequest</param>
		/// <returns>A SendResult containing both the Request and the Response</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed to Send to receive the reply; olt must not be
			// null.
			return new SendResult(olt.Send(this, new GetBaseLlidResponse()));
		}

		/// <summary>
		/// Sends a GetBaseLlidRequest to the provided OltCommunication
		/// The connection must be established before calling this method.
		/// </summary>
		/// <param name="olt">OltCommunication to use for sending the GetBaseLlidRequest</param>
	    /// <returns>A SendResult containing both the Request and the Response</returns>
        public SendResult Send(OltCommunication olt)
	    {
	        // The Send overloads return the result only when ThrowErrorExceptions does not throw.
	        SendResult sendResult = TrySend(olt);
	        sendResult.ThrowErrorExceptions();
	        return sendResult;
	    }

        /// <summary>
		/// Sends a GetBaseLlidRequest to the provided OltCommunication
		/// The connection must be established before calling this method.
		/// </summary>
		/// <param name="olt">OltCommunication to use for sending the GetBaseLlidRequest</param>
		/// <param name="timeout">Timeout to use while waiting for response</param>
		/// <returns>A SendResult containing both the Request and the Response</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetBaseLlidResponse(), timeout));
		}

		/// <summary>
		/// Sends a GetBaseLlidRequest to the provided OltCommunication
		/// The connection must be established before calling this method.
		/// </summary>
		/// <param name="olt">OltCommunication to use for sending the GetBaseLlidRequest</param>
		/// <param name="timeout">Timeout to use while waiting for response</param>
	    /// <returns>A SendResult containing both the Request and the Response</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
	    {
	        SendResult sendResult = TrySend(olt, timeout);
	        sendResult.ThrowErrorExceptions();
	        return sendResult;
	    }
        
        /// <summary>
		/// Sends a GetBaseLlidRequest to the provided OltCommunication
		/// The connection must be established before calling this method.
		/// </summary>
		/// <param name="olt">OltCommunication to use for sending the GetBaseLlidRequest</param>
		/// <param name="timeoutMs">Milliseconds to wait for response</param>
		/// <returns>A SendResult containing both the Request and the Response</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetBaseLlidResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends a GetBaseLlidRequest to the provided OltCommunication
		/// The connection must be established before calling this method.
		/// </summary>
		/// <param name="olt">OltCommunication to use for sending the GetBaseLlidRequest</param>
		/// <param name="timeoutMs">Milliseconds to wait for response</param>
	    /// <returns>A SendResult containing both the Request and the Response</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
	    {
	        SendResult sendResult = TrySend(olt, timeoutMs);
	        sendResult.ThrowErrorExceptions();
	        return sendResult;
	    }

        #endregion
		#region IEquatable<GetBaseLlidRequest> Implementation

		public bool Equals(GetBaseLlidRequest other)
		{
			if (other == null)
			{
				return false;
			}
			
			return base.Equals(other);
		}

		#endregion
        #region IBytePackable Overrides

		/// <summary>
		/// Packs the message contents into the appropriate byte order and writes them into
		/// the provided BinaryWriter
		/// </summary>
		/// <param name="writer">The stream to write the byte array into</param>
        public override void Pack(BinaryWriter writer)
	    {
            base.Pack(writer);
	    }

        /// <summary>
        /// Reconstructs a message from the provided BinaryReader stream
        /// </summary>
        /// <param name="reader">The stream to read a message from</param>
        public override void Unpack(BinaryReader reader)
	    {
			base.Unpack(reader);
	    }

	    #endregion
		#region IHasByteLength Overrides
		
		/// <summary>
		/// Gets the expected byte length of the message
		/// </summary>
		public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        #endregion

        #region ICloneable Methods

        /// <summary>
        /// Gets a deep copy of this GetBaseLlidRequest
        /// </summary>
        public new GetBaseLlidRequest Clone()
        {
            // Only Default exists on the request, so copying it makes the whole clone.
            GetBaseLlidRequest clone = new GetBaseLlidRequest();
			
			clone.Default = this.Default.Clone();
			
            return clone;
        }

        /// <summary>
        /// Provides type unsafe clone method.
        /// </summary>
        /// <returns></returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
		#region ToSetResponse

        /// <summary>
		/// Gets a SetBaseLlidResponse
		/// </summary>
		/// <returns>An initialized SetBaseLlidResponse</returns>
		public SetBaseLlidResponse ToSetResponse()
		{
			// Builds the matching set response from this request's ID field, for use by the
			// descriptor's converter.
			var clone = new SetBaseLlidResponse();
			{
				clone.Default = this.Default.Clone();
			}
			return clone;
		}

		#endregion
    }

    #endregion
}
