using System;
using System.IO;

//This file contains our own code to handle messages defined by Ixnedex

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Request for the OLT's TELBEZO interop mode; it adds no fields of its own, so all packing and
	/// comparing goes to the base class.
	/// </summary>
	public class GetTelbezoOltInteropModeRequest : GetTelbezoOltInteropModeRequestBase, IMessageRequest, IEquatable<GetTelbezoOltInteropModeRequest>
	{
		#region IMessage Members
		/// <summary>
		/// Message ID 236 must match the response and the descriptor so the reply is paired with
		/// this request.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 236; } }

		/// <summary>
		/// Sends GetTelbezoOltInteropModeRequest to the olt and returns receives the response.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send the message</param>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed in each time to receive the unpacked reply.
			return new SendResult(olt.Send(this, new GetTelbezoOltInteropModeResponse()));
		}

		/// <summary>
		/// Sends GetTelbezoOltInteropModeRequest to the olt and returns receives the response. Throws exception on error.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send the message</param>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public SendResult Send(OltCommunication olt)
		{
			// Send is TrySend followed by throwing on any error recorded in the result; the result
			// is returned only when no exception is thrown.
			var result = this.TrySend(olt);
			result.ThrowErrorExceptions();

			return result;
		}

		/// <summary>
		/// Sends GetTelbezoOltInteropModeRequest to the olt and returns receives the response.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send the message</param>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOltInteropModeResponse(), timeout));
		}

		/// <summary>
		/// Sends GetTelbezoOltInteropModeRequest to the olt and returns receives the response. Throws exception on error.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send the message</param>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();

			return result;
		}

		/// <summary>
		/// Sends GetTelbezoOltInteropModeRequest to the olt and returns receives the response.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send the message</param>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOltInteropModeResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends GetTelbezoOltInteropModeRequest to the olt and returns receives the response. Throws exception on error.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send the message</param>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();

			return result;
		}
		#endregion

		#region IEquatable<GetTelbezoOltInteropModeRequest> Members

		/// <summary>
		/// returns true if this instance and other instance are equal
		/// </summary>
		/// <param name="other">other instance</param>
		/// <returns>true if equal</returns>
		public bool Equals(GetTelbezoOltInteropModeRequest other)
		{
			if ((Object)other == null)
				return false;

			return base.Equals(other);
		}

		#endregion

		#region IBytePackable Overrides

		/// <summary>
		/// Packs this instance.
		/// </summary>
		/// <param name="writer">packed data stream</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks and reinitializes a GetTelbezoOltInteropModeRequest from the supplied stream.
		/// </summary>
		/// <param name="reader">packed data stream</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Returns the number of bytes in the packed representation of this instance.
		/// </summary>
		/// <returns>the number of bytes in the packed representation of this instance.</returns>
		public override int GetByteLength()
		{
			var length = base.GetByteLength();

			return length;
		}

		#endregion

		#region ICloneable Members
		/// <summary>
		/// returns new class instance with properties copied from this instance
		/// </summary>
		/// <returns>new instance of GetTelbezoOltInteropModeRequest</returns>
		public GetTelbezoOltInteropModeRequest Clone()
		{
			// The request has no fields of its own to copy, so a new instance is a full copy.
			var clone = new GetTelbezoOltInteropModeRequest();
			return clone;
		}
		/// <summary>
		/// see Clone()
		/// </summary>
		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

		#region ITelbezoMessage Members
		/// <summary>
		/// Creates new SetTelbezoOltInteropModeResponse msg sharing common fields with this.
		/// </summary>
		/// <returns>a response msg with common fields.</returns>
		public SetTelbezoOltInteropModeResponse ToSetResponse()
		{
			// The set response is created with default values only, because the request carries no
			// fields to share with it.
			var response = new SetTelbezoOltInteropModeResponse();
			return response;
		}
		#endregion
		#region SendResult Member

		/// <summary>
		/// Contains the results of a Send, which may include information about failure
		/// </summary>
		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
			}

			/// <summary>
			/// The request used for this send.  Undefined if failed. In general this instance is what performed the send.
			/// </summary>
			public new GetTelbezoOltInteropModeRequest Request
			{
				get
				{
					// These casts hold only when the send was made through this class; after a
					// failed send the value is undefined.
					return (GetTelbezoOltInteropModeRequest)base.Request;
				}
			}

			/// <summary>
			/// The response received for this send.  Undefined if failed. This is a copy of the SendResult provided to
			/// actual message.
			/// </summary>
			public new GetTelbezoOltInteropModeResponse Response
			{
				get
				{
					return (GetTelbezoOltInteropModeResponse)base.Response;
				}
			}
		}
		#endregion
	}
}
