using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Contains an ID field, but does not contain a response, and is sent 
	/// as a request. 
	/// </summary>
	public partial class GetEponSyncTimeRequestBase : MessageFramework.PackableNotifyBase,
			IEquatable<GetEponSyncTimeRequestBase>
	{
		#region Member Variables

		/// <summary>
		/// The port label identifies which port the request applies to and doubles as the ID field
		/// matched in the response.
		/// </summary>
		Utilities.PortLabel target;


		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new GetEponSyncTimeRequestBase
		/// </summary>
		public GetEponSyncTimeRequestBase()
		{
			this.target = new Utilities.PortLabel();
		}

		/// <summary>
		/// Creates a new GetEponSyncTimeRequestBase
		/// </summary>
		/// <param name="target">Value to assign to Target field</param>
		public GetEponSyncTimeRequestBase(Utilities.PortLabel target) : this()
		{
			this.Target = target;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets/Sets the Target field.
		/// 
		/// Port Number. If Port number is set to 0x00, the prog bit must be set to 0x01. Processing 
		/// will then be based on the type indicated by the type field.
		///  If a port number is set and the type indicated by the type bits does not match the actual 
		///  port type, the OLT shall create the port and set the requested configuration <p>
		/// </summary>
		public Utilities.PortLabel Target
		{
			get
			{
				return target;
			}
			set
			{
				// Reference comparison; the same label instance gives no change event.
				if (value == this.Target) {return;}
				// Null is rejected because Pack and Equals call members on Target.
				if (value == null) {throw new ArgumentNullException();}
				this.target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		#endregion


		/// <summary>
		/// Determines if the specified value is equal to the current instance.
		/// </summary>
		/// <param name="other">Object to be compared for equality.</param>
		/// <returns>Whether the values are equal.</returns>
		public bool Equals(GetEponSyncTimeRequestBase other)
		{
			if (other == null)
			{
				return false;
			}

			return this.Target.Equals(other.Target);
		}

		/// <summary>
		/// Packs the message into the stream. Inner loops first, then middle, then outer.
		/// </summary>
		/// <param name="writer">The stream to write this object to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			Target.Pack(writer);
		}

		/// <summary>
		/// Unpacks the message from the stream. Inner loops first, then middle, then outer.
		/// </summary>
		/// <param name="reader">The stream to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				// Any failure inside the label, including a short stream, is reported as a failure
				// of the Target field.
				Target.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException("Target");
			}
		}

		/// <summary>
		/// Gets the byte length of the <c>GetEponSyncTimeRequestBase</c> object, minus any
		/// sub objects.
		/// </summary>
		/// <returns>Size of object in bytes</returns>
		public virtual int GetByteLength()
		{
			int rv = 0;
			// The request body is only the port label, 8 bytes.
			rv += 8; // PortLabel Target
			return rv;
		}

	}


	/// <summary>
	/// Sent by the driver to the OLT to request EPON sync time on 
	/// EPON ports (used in MPCP gate/register messages). <p>
	/// 
	/// The OLT should respond with a GetEponSyncTimeResponse
	/// </summary>
	public partial class GetEponSyncTimeRequest : GetEponSyncTimeRequestBase,
			IMessageRequest, ICloneable, IEquatable<GetEponSyncTimeRequest>
	{

		#region Constructors

		/// <summary>
		/// Creates a new GetEponSyncTimeRequest
		/// </summary>
		public GetEponSyncTimeRequest() : base()
		{
		}

		/// <summary>
		/// Creates a new GetEponSyncTimeRequest
		/// </summary>
		/// <param name="target">Value to assign to Target field</param>
		public GetEponSyncTimeRequest(Utilities.PortLabel target) : this()
		{
			this.Target = target;
		}

		#endregion

		/// <summary>
		/// GetEponSyncTimeRequest message Message ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x021F; } }

		#region Accessible methods

		/// <summary>
		/// Sends a GetEponSyncTimeRequest message to the connected OLT. 
		/// </summary>
		/// <param name="olt">
		/// The OLT communication object that owns the connection to the
		/// component OLT we will use to talk with this object. 
		/// </param>
		/// <returns>
		/// The message that was sent and the response received. <c>null</c>
		/// on timeout.
		/// </returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// The response object is created empty here and filled by the connection when the
			// reply with the matching message ID arrives.
			return new SendResult(olt.Send(this,
					new GetEponSyncTimeResponse()));
		}

		/// <summary>
		/// Sends a GetEponSyncTimeRequest message to the connected OLT.
		/// Throws an exception if no status response is received.
		/// </summary>
		/// <param name="olt">
		/// The OLT communication object that owns the connection to the
		/// component OLT we will use to talk with this object. 
		/// </param>
		/// <returns>
		/// The message that was sent and the response received. 
		/// </returns>
		public new SendResult Send(OltCommunication olt)
		{
			// Same send as TrySend, but turns a failed or timed-out result into an exception.
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Sends a GetEponSyncTimeRequest message to the connected OLT. 
		/// </summary>
		/// <param name="olt">
		/// The OLT communication object that owns the connection to the
		/// component OLT we will use to talk with this object. 
		/// </param>
		/// <param name="timeout">how long to wait for a response</param>
		/// <returns>
		/// The message that was sent and the response received. <c>null</c>
		/// on timeout.
		/// </returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this,
					new GetEponSyncTimeResponse(), timeout));
		}

		/// <summary>
		/// Sends a GetEponSyncTimeRequest message to the connected OLT.
		/// Throws an exception if no status response is received.
		/// </summary>
		/// <param name="olt">
		/// The OLT communication object that owns the connection to the
		/// component OLT we will use to talk with this object. 
		/// </param>
		/// <param name="timeout">how long to wait for a response</param>
		/// <returns>
		/// The message that was sent and the response received. 
		/// </returns>
		public new SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			// Same as the plain Send, with the timeout given as a TimeSpan.
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Sends a GetEponSyncTimeRequest message to the connected OLT. 
		/// </summary>
		/// <param name="olt">
		/// The OLT communication object that owns the connection to the
		/// component OLT we will use to talk with this object. 
		/// </param>
		/// <param name="timeoutMs">
		/// The timeout value to use when sending and receiving this message.
		/// </param>
		/// <returns>
		/// The message that was sent and the response received. <c>null</c>
		/// on timeout.
		/// </returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this,
					new GetEponSyncTimeResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends a GetEponSyncTimeRequest message to the connected OLT. 
		/// Throws an exception if no status response is received.
		/// </summary>
		/// <param name="olt">
		/// The OLT communication object that owns the connection to the
		/// component OLT we will use to talk with this object. 
		/// </param>
		/// <param name="timeoutMs">
		/// The timeout value to use when sending and receiving this message.
		/// </param>
		/// <returns>
		/// The message that was sent and the response received. 
		/// </returns>
		public new SendResult Send(OltCommunication olt, int timeoutMs)
		{
			// Same as the plain Send, with the timeout given in milliseconds.
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion

		/// <summary>
		/// Determines if the specified value is equal to the current instance.
		/// </summary>
		/// <param name="other">Object to be compared for equality.</param>
		/// <returns>Whether the values are equal.</returns>
		public bool Equals(GetEponSyncTimeRequest other)
		{
			if (other == null)
			{
				return false;
			}

			// The request adds no fields, so equality is the base comparison of Target.
			return base.Equals(other);
		}

		/// <summary>
		/// Packs the message into the stream. Inner loops first, then middle, then outer.
		/// </summary>
		/// <param name="writer">The stream to write this object to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the message from the stream. Inner loops first, then middle, then outer.
		/// </summary>
		/// <param name="reader">The stream to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the byte length of the <c>GetEponSyncTimeRequest</c> object, minus any
		/// sub objects.
		/// </summary>
		/// <returns>Size of object in bytes</returns>
		public override int GetByteLength()
		{
			int rv = base.GetByteLength();
			return rv;
		}

		/// <summary>
		/// Creates a copy of the current <c>GetEponSyncTimeRequest</c> object. This performs
		/// a deep clone, including all sub objects.
		/// </summary>
		/// <returns>A clone of the current object.</returns>
		public new GetEponSyncTimeRequest Clone()
		{
			var rv = new GetEponSyncTimeRequest();
			// The label is cloned so the copy can be edited without changing this request.
			rv.Target = (Utilities.PortLabel)this.Target.Clone();
			return rv;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}



		/// <summary>
		/// Creates a SetEponSyncTimeResponse message from an 
		/// GetEponSyncTimeRequest message. Used by global message converters
		/// to create messages and is not intended for use by the 
		/// end user.
		/// </summary>
		/// <returns>A SetEponSyncTimeResponse message </returns>
		public SetEponSyncTimeResponse ToSetResponse()
		{
			var rv = new SetEponSyncTimeResponse();

			// Only Target is carried over; the set response has no other field taken from this
			// request.
			rv.Target = (Utilities.PortLabel)this.Target.Clone();

			return rv;
		}

		/// <summary>
		/// Wraps the connection's result and checks the ID field before callers can use the
		/// response.
		/// </summary>
		new public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// The check runs only on success, since a failed send may have no response to
				// compare.
				if (IsSuccess)
				{

					// A reply for a different port than the one requested is refused by throwing,
					// rather than returned as if it matched.
					if (!Request.Target.Equals(Response.Target))
					{
						throw new MessageFramework.IDFieldMismatchException(
								string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
					}

				}

			}

			new public GetEponSyncTimeRequest Request
			{
				get
				{
					// The cast is valid because TrySend always passes this request type to the
					// connection.
					return (GetEponSyncTimeRequest)base.Request;
				}
			}

			new public GetEponSyncTimeResponse Response
			{
				get
				{
					// The cast is valid because TrySend always supplies a GetEponSyncTimeResponse
					// as the reply object.
					return (GetEponSyncTimeResponse)base.Response;
				}
			}
		}
	}
}
