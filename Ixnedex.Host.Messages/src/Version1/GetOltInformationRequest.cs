using System;
using System.IO;

using OltCommunicationLib;
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Request 7 has no payload; the ID alone asks the OLT for its information.
	/// </summary>
	public class GetOltInformationRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetOltInformationRequest>
	{


        /// <summary>
        /// Narrows Request and Response to this message's types so callers need not cast.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            { }

            public new GetOltInformationRequest Request { get { return (GetOltInformationRequest)base.Request; } }
            /// <summary>
            /// The cast assumes the reply object is the GetOltInformationResponse passed to Send;
            /// if Response is null, it returns null.
            /// </summary>
            public new GetOltInformationResponse Response { get { return (GetOltInformationResponse)base.Response; } }
        }
        #region Constructor & Initialization

        /// <summary>
		/// Initializes a new instance of the GetOltInformationRequest class.
		/// </summary>
		public GetOltInformationRequest()
		{
		}
		
        #endregion

		#region Properties
        
		
        ushort IMessagePart.MessageID { get { return 7; } }

        #endregion
            
        #region Send methods

        /// <summary>
        /// Sends the message through the OltCommunication.
        /// </summary>
        /// <param name="olt">The OltCommunication used to send the message.</param>
        public SendResult TrySend(OltCommunication olt)
        {
            
            // Each send supplies a fresh reply object for the reply to be unpacked into.
            return new SendResult(olt.Send(this, new GetOltInformationResponse()));
        }
                
        /// <summary>
        /// Sends the message through the OltCommunication and throws an exception if an error occurs
        /// </summary>
        /// <param name="olt">The OltCommunication used to send the message.</param>
        public SendResult Send(OltCommunication olt)
        {
            
            SendResult res = TrySend(olt);
            // Throws if the result carries errors; otherwise it returns the same result that
            // TrySend would.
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
            
            return new SendResult(olt.Send(this, new GetOltInformationResponse(), timeout));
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
            
            // The timeout is given in milliseconds, not as a TimeSpan.
            return new SendResult(olt.Send(this, new GetOltInformationResponse(), timeoutMs));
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
		/// Determines a value indicating whether the GetOltInformationRequest parameter is
		/// considered equal by value to the current GetOltInformationRequest instance.
		/// </summary>
		/// <param name="other">The GetOltInformationRequest to compare.</param>
		/// <returns><c>true</c> if the values of all properties are
		/// true if all the properties are considered equal;
		/// otherwise <c>false</c>.</returns>
		public bool Equals(GetOltInformationRequest other)
		{
			if ((object)other == null) return false;
			// There are no fields, so any two non-null instances are equal.
			return true;
		}

        /// <summary>
        /// Sends the message through the BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter used to send the message.</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Process the fields in the message.
        /// </summary>
        /// <param name="reader">The BinaryReader using to parse the message.</param>
        public override void Unpack(BinaryReader reader)
        {
        }
        
        /// <summary>
        /// Returns the length of the message in Bytes.
        /// </summary>
        /// <returns>The length of all the data in that makes up the message.</returns>          
        public virtual int GetByteLength()
        {
            // Empty body: Pack writes nothing, so the length is zero.
            int __byteLength = 0;
            return __byteLength;
        }

        /// <summary>
        /// Performs a deep copy of this Message instance.
        /// </summary>
        public GetOltInformationRequest Clone()
        {
            var cloned = new GetOltInformationRequest();

            return cloned;
        }

        /// <summary>
        /// Performs an implicit copy of this Message instance.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
	}
}
