using System;
using System.IO;

using OltCommunicationLib;
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Request 178 asks for the whole L3 DHCP table and carries no payload.
	/// </summary>
	public class GetL3AllDhcpEntriesRequest : GetL3AllDhcpEntriesRequestBase, IMessageRequest, IEquatable<GetL3AllDhcpEntriesRequest>
	{


        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            { }

            /// <summary>
            /// These casts assume the Send call made the result, pairing this request with its
            /// reply type.
            /// </summary>
            public new GetL3AllDhcpEntriesRequest Request { get { return (GetL3AllDhcpEntriesRequest)base.Request; } }
            public new GetL3AllDhcpEntriesResponse Response { get { return (GetL3AllDhcpEntriesResponse)base.Response; } }
        }
        #region Constructor & Initialization

        /// <summary>
		/// Initializes a new instance of the GetL3AllDhcpEntriesRequest class.
		/// </summary>
		public GetL3AllDhcpEntriesRequest()
		{
		}
		
        #endregion

		#region Properties
        
		
        ushort IMessagePart.MessageID { get { return 178; } }

        #endregion
            
        #region Send methods

        /// <summary>
        /// Sends the message through the OltCommunication.
        /// </summary>
        /// <param name="olt">The OltCommunication used to send the message.</param>
        public SendResult TrySend(OltCommunication olt)
        {
            
            // The OLT's reply is unpacked into this fresh GetL3AllDhcpEntriesResponse.
            return new SendResult(olt.Send(this, new GetL3AllDhcpEntriesResponse()));
        }
                
        /// <summary>
        /// Sends the message through the OltCommunication and throws an exception if an error occurs
        /// </summary>
        /// <param name="olt">The OltCommunication used to send the message.</param>
        public SendResult Send(OltCommunication olt)
        {
            
            SendResult res = TrySend(olt);
            // Raises the result's errors as exceptions; TrySend leaves them for the caller to
            // check.
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Sends the message through the OltCommunication and use the TimeSpan as the timeout value.
        /// </summary>
        /// <param name="olt">The OltCommunication used to send the message.</param>
        /// <param name="timeout">The time span to wait for a response until an automatic timeout is generated.</param>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            
            return new SendResult(olt.Send(this, new GetL3AllDhcpEntriesResponse(), timeout));
        }
        
        /// <summary>
        /// Sends the message through the OltCommunication and throws an exception if an error occurs and use the TimeSpan as the timeout value.
        /// </summary>
        /// <param name="olt">The OltCommunication used to send the message.</param>
        /// <param name="timeout">The time span to wait for a response until an automatic timeout is generated.</param>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            
            SendResult res = TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Sends the message through the OltCommunication and use the TimeSpan as the timeout value.
        /// </summary>
        /// <param name="olt">The OltCommunication used to send the message.</param>
        /// <param name="timeoutMs">Specifies the amount of time (in milliseconds) to wait for a response before an automatic timeout is generated.</param>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            
            // The int overload takes the timeout in milliseconds.
            return new SendResult(olt.Send(this, new GetL3AllDhcpEntriesResponse(), timeoutMs));
        }
		
		
        /// <summary>
        /// Sends the message through the OltCommunication and throws an exception if an error occurs and use the TimeSpan as the timeout value.
        /// </summary>
        /// <param name="olt">The OltCommunication used to send the message.</param>
        /// <param name="timeoutMs">Specifies the amount of time (in milliseconds) to wait for a response before an automatic timeout is generated.</param>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            
            SendResult res = TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }
		

        #endregion
		/// <summary>
		/// Determines a value indicating whether the GetL3AllDhcpEntriesRequest parameter is
		/// considered equal by value to the current GetL3AllDhcpEntriesRequest instance.
		/// </summary>
		/// <param name="other">The GetL3AllDhcpEntriesRequest to compare.</param>
		/// <returns><c>true</c> if the values of all properties are
		/// true if all the properties are considered equal;
		/// otherwise <c>false</c>.</returns>
		public bool Equals(GetL3AllDhcpEntriesRequest other)
		{
			if ((object)other == null) return false;
			// Equality depends only on the base, and the base has no fields.
			return base.Equals((GetL3AllDhcpEntriesRequestBase)other);
		}

        /// <summary>
        /// Sends the message through the BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter used to send the message.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes nothing today. It is kept so fields added to the base still get packed.
            base.Pack(writer);
        }

        /// <summary>
        /// Process the fields in the message.
        /// </summary>
        /// <param name="reader">The BinaryReader using to parse the message.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        /// <summary>
        /// Returns the length of the message in Bytes.
        /// </summary>
        /// <returns>The length of all the data in that makes up the message.</returns>          
        public override int GetByteLength()
        {
            int __byteLength = base.GetByteLength();
            return __byteLength;
        }

        /// <summary>
        /// Performs a deep copy of this Message instance.
        /// </summary>
        public GetL3AllDhcpEntriesRequest Clone()
        {
            // With no state, a new instance is a complete copy.
            var cloned = new GetL3AllDhcpEntriesRequest();

            return cloned;
        }

        /// <summary>
        /// Performs an implicit copy of this Message instance.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

		
        /// <summary>
        /// Converts the GetL3AllDhcpEntriesRequest message to its corresponding SetL3AllDhcpEntriesResponse response message.
        /// </summary>
        /// <returns>The GetL3AllDhcpEntriesRequest as its corresponding SetL3AllDhcpEntriesResponse response message.</returns>
        public SetL3AllDhcpEntriesResponse ToSetResponse()
        {
        // The set response carries no data taken from this request.
        var message = new SetL3AllDhcpEntriesResponse();
    
        return message;
        }
		
	}
}
