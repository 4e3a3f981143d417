using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Used to configure the policing policy of an ONU ethernet port
    /// </summary>
    public class SetTelbezoPolicingRequest : GetTelbezoPolicingResponseBase, IMessageRequest
    {
        public SetTelbezoPolicingRequest() : base(){}
		/// <summary>
		/// Fills every field through the property setters after the base constructor has run, so
		/// any checks or change notices in those setters apply here too.
		/// </summary>
		public SetTelbezoPolicingRequest(
            TelbezoOnuPortLabelBase targetPort,
            bool policingEnabled,
            UInt24 cir,
            UInt24 policeBucket,
            UInt24 extraBucket)
        : this()
        {
			this.TargetPort = targetPort;
			this.PolicingEnabled = policingEnabled;
			this.Cir = cir;
			this.PoliceBucket = policeBucket;
			this.ExtraBucket = extraBucket;
        }

        #region IMessagePart Members

        /// <summary>
        /// Gets the Ixnedex message ID of the <see cref="SetTelbezoPolicingRequest"/>.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 271; } }

        #endregion
		
		#region Send
		#region Common
		/// <summary>
		/// Result from a send operation
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// A successful reply must echo the request's target port; a different port means the
			/// reply belongs to another operation, so construction throws instead of returning a
			/// mismatched result.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// Failed sends skip the port check, because the response may not have been filled.
				if (IsSuccess)
				{
					if (!Request.TargetPort.Equals(Response.TargetPort))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
							Request.TargetPort, Response.TargetPort));
					}
				}
			}
			public new SetTelbezoPolicingRequest Request
			{
				get { return (SetTelbezoPolicingRequest) base.Request; }
			}
			public new SetTelbezoPolicingResponse Response
			{
				get { return (SetTelbezoPolicingResponse) base.Response; }
			}
		}
		#endregion
		
		
		#region TrySend Blocking

        /// <summary>
        /// Tries to send this <see cref="SetTelbezoPolicingRequest"/> request to the OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object used to communicate with and read properties about the OLT.</param>
        /// <returns>A structure containing the results of the send operation</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed to the send so the reply is unpacked into it; the
            // result then checks that its port matches.
            var result = new SendResult(olt.Send(this, new SetTelbezoPolicingResponse()));
            return result;
        }
		
		
        /// <summary>
        /// Sends this <see cref="SetTelbezoPolicingRequest"/> request to the OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object used to communicate with and read properties about the OLT.</param>
        /// <returns>A structure containing the results of the send operation</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException">Throws an <see cref="System.Exception"/> of this type if the responseID field doesn't
		/// match the requestID field from the request</exception>
        public SendResult Send(OltCommunication olt)
        {
            // Send differs from TrySend only in that error results are raised as exceptions here
            // rather than left in the returned result.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result; 
        }
		
        /// <summary>
        /// Tries to send this <see cref="SetTelbezoPolicingRequest"/> request to the OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object used to communicate with and read properties about the OLT.</param>
        /// <param name="timeout">The time to wait for a response</param>
        /// <returns>A structure containing the results of the send operation</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the blocking TrySend, but with a caller-chosen time to wait for the reply.
            var result = new SendResult(olt.Send(this, new SetTelbezoPolicingResponse(), timeout));
            return result;
        }
		
		
        /// <summary>
        /// Sends this <see cref="SetTelbezoPolicingRequest"/> request to the OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object used to communicate with and read properties about the OLT.</param>
        /// <param name="timeout">The time to wait for a response</param>
        /// <returns>A structure containing the results of the send operation</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException">Throws an <see cref="System.Exception"/> of this type if the responseID field doesn't
		/// match the requestID field from the request</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result; 
        }
		
        /// <summary>
        /// Tries to send this <see cref="SetTelbezoPolicingRequest"/> request to the OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object used to communicate with and read properties about the OLT.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a response</param>
        /// <returns>A structure containing the results of the send operation</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as the blocking TrySend, but the wait is given in milliseconds.
            var result = new SendResult(olt.Send(this, new SetTelbezoPolicingResponse(), timeoutMs));
            return result;
        }
		
		
        /// <summary>
        /// Sends this <see cref="SetTelbezoPolicingRequest"/> request to the OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object used to communicate with and read properties about the OLT.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a response</param>
        /// <returns>A structure containing the results of the send operation</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException">Throws an <see cref="System.Exception"/> of this type if the responseID field doesn't
		/// match the requestID field from the request</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result; 
        }
		
		#endregion
		
		#endregion
		#region IPackable<SetTelbezoPolicingRequest> Members

        /// <summary>
        /// Determines if the given object is equal to the current object.
        /// </summary>
        public bool Equals(SetTelbezoPolicingRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Packs the structure into the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack the structure into.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Parses a structure out of the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> to unpack the structure from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of the structure once packed into a byte array.
        /// </summary>
        /// <returns>The length of the structure, in bytes, once packed into a byte array.</returns>
        public override int GetByteLength()
        {
			int _length = base.GetByteLength();
			return _length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of the structure.
        /// </summary>
        /// <returns>A copy of the structure.</returns>
        public SetTelbezoPolicingRequest Clone()
        {
            // Every field is copied, and the port and the three 24-bit values are cloned, so the
            // copy shares no mutable parts with this request.
            SetTelbezoPolicingRequest _copy = new SetTelbezoPolicingRequest();
            _copy.TargetPort = (TelbezoOnuPortLabelBase) TargetPort.Clone();
            _copy.PolicingEnabled = PolicingEnabled;
            _copy.Cir = Cir.Clone();
            _copy.PoliceBucket = PoliceBucket.Clone();
            _copy.ExtraBucket = ExtraBucket.Clone();
            return _copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        /// <summary>
        /// Turns the Set request into a Get response that shows the same settings, by cloning the
        /// port and policing values into it.
        /// </summary>
        public GetTelbezoPolicingResponse ToGetResponse()
        {
            Messages.Tip.GetTelbezoPolicingResponse ret = new Messages.Tip.GetTelbezoPolicingResponse();
            ret.TargetPort = (TelbezoOnuPortLabelBase) TargetPort.Clone();;
            ret.PolicingEnabled = PolicingEnabled;;
            ret.Cir = Cir.Clone();;
            ret.PoliceBucket = PoliceBucket.Clone();;
            ret.ExtraBucket = ExtraBucket.Clone();;
            return ret;
        }
        
    }
}
