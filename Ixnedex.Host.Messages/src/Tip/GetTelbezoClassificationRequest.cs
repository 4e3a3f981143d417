/*
 * Sends the request for one port's classification (message 284) and checks that the reply is about
 * the same port. Fields, packing and equality come from GetTelbezoClassificationRequestBase. This
 * class adds the message ID, send overloads that pair the request with a new
 * GetTelbezoClassificationResponse, deep copying, and conversion into add and delete responses. On
 * a successful send, SendResult compares TargetPort in the request and the response and throws
 * IDFieldMismatchException if they differ, so TrySend throws as well in that case.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    // msgtype 284 / 0x011c
    [HostMessageClass]
	public class GetTelbezoClassificationRequest : GetTelbezoClassificationRequestBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoClassificationRequest>
	{
		public GetTelbezoClassificationRequest()
		{
		}
		
		#region IMessagePart
		ushort IMessagePart.MessageID { get { return 284; } }
		#endregion
		
		#region User Defined
		/// <summary>
		/// Chains to the parameterless constructor first, then sets the port to query.
		/// </summary>
		public GetTelbezoClassificationRequest(TelbezoOnuPortLabelBase targetPort)
            :this()
		{
            TargetPort = targetPort;
		}
		#endregion

        #region Communication Members
        /// <summary>
        /// Unlike Send, this does not call ThrowErrorExceptions, but the SendResult constructor can
        /// still throw when the ports do not match.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetTelbezoClassificationResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoClassificationResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoClassificationResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }
        #endregion

        #region IEquatable
		/// <summary>
		/// Equal exactly when the base fields compare equal; this type adds no fields of its own.
		/// </summary>
		public bool Equals(GetTelbezoClassificationRequest other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			return base.Equals((GetTelbezoClassificationRequestBase)other);
		}
        #endregion

        /// <summary>
        /// The byte layout belongs entirely to the base class; this type adds no bytes.
        /// </summary>
        override public void Pack(BinaryWriter writer) {
			base.Pack(writer);
		}
		
		override public void Unpack(BinaryReader reader) {
			base.Unpack(reader);
		}

		override public int GetByteLength() {
			int length = base.GetByteLength();
			return length;
		}

		public GetTelbezoClassificationRequest Clone()
		{
			var n = new GetTelbezoClassificationRequest();
            // TargetPort is cloned, so the copy and the original never share one port object.
            n.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
			return n;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}

        /// <summary>
        /// Create a response to this request using the values common to both request and response
        /// </summary>
		public AddTelbezoClassificationResponse ToAddResponse()
		{
			// Only TargetPort is carried over, as a clone; nothing else from the request reaches
			// the new response.
			var n = new AddTelbezoClassificationResponse();
            n.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return n;
		}

        /// <summary>
        /// Create a response to this request using the values common to both request and response
        /// </summary>
		public DeleteTelbezoClassificationResponse ToDeleteResponse()
		{
			// Copies the port the same way as ToAddResponse but builds the delete response.
			var n = new DeleteTelbezoClassificationResponse();
            n.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return n;
		}

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) :
                base(result)
         	{
                // Check if all common fields received equal the request
                if (IsSuccess)
                {
                    // Example: a request for port A answered with port B throws even though the
                    // send succeeded. The port label's Equals decides what counts as the same
                    // port.
                    if(!Request.TargetPort.Equals(
                        Response.TargetPort))
                    {
                        throw new IDFieldMismatchException(String.Format(
                            "ID field mismatch! TargetPort value was {0}, is now {1}",
                            Request.TargetPort,
                            Response.TargetPort));
                    }
                }
			}

			/// <summary>
			/// Hides the base properties with typed casts; these are only valid because TrySend
			/// always pairs this request with a GetTelbezoClassificationResponse.
			/// </summary>
			new public GetTelbezoClassificationRequest Request { get { return (GetTelbezoClassificationRequest)base.Request; } }
			new public GetTelbezoClassificationResponse Response { get { return (GetTelbezoClassificationResponse)base.Response; } }
		}
    }
}
