#pragma warning disable 1591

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
	public partial class GetDestinationDynamicEntriesRequestBase : MessageFramework.PackableNotifyBase,
			IEquatable<GetDestinationDynamicEntriesRequestBase>
	{
		#region Member Variables

		/// <summary>
		/// The destination ID is the only field of this request and is also the ID field matched in
		/// the response.
		/// </summary>
		ushort destID;


		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new GetDestinationDynamicEntriesRequestBase
		/// </summary>
		public GetDestinationDynamicEntriesRequestBase()
		{
			// 0 is the broadcast destination, per the DestID description.
			this.destID = 0;
		}

		/// <summary>
		/// Creates a new GetDestinationDynamicEntriesRequestBase
		/// </summary>
		/// <param name="destID">Value to assign to DestID field</param>
		public GetDestinationDynamicEntriesRequestBase(ushort destID) : this()
		{
			this.DestID = destID;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets/Sets the DestID field.
		/// 
		/// Destination ID in the range 0x0000 (broadcast) to 0xFFFF<p>
		/// </summary>
		public ushort DestID
		{
			get
			{
				return destID;
			}
			set
			{
				// Unchanged values are skipped so no redundant change events are raised.
				if (value == this.DestID) {return;}
				this.destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}

		#endregion


		/// <summary>
		/// Determines if the specified value is equal to the current instance.
		/// </summary>
		/// <param name="other">Object to be compared for equality.</param>
		/// <returns>Whether the values are equal.</returns>
		public bool Equals(GetDestinationDynamicEntriesRequestBase other)
		{
			if (other == null)
			{
				return false;
			}

			return this.DestID.Equals(other.DestID);
		}

		/// <summary>
		/// Packs the message into the stream. Inner loops first, then middle, then outer.
		/// </summary>
		/// <param name="writer">The stream to write this object to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Written as a 2-byte ushort by BinaryWriter, so the request body is 2 bytes.
			writer.Write(DestID);
		}

		/// <summary>
		/// Unpacks the message from the stream. Inner loops first, then middle, then outer.
		/// </summary>
		/// <param name="reader">The stream to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				// A stream shorter than 2 bytes is reported as a DestID failure.
				this.DestID = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException("DestID");
			}
		}

		/// <summary>
		/// Gets the byte length of the <c>GetDestinationDynamicEntriesRequestBase</c> object, minus any
		/// sub objects.
		/// </summary>
		/// <returns>Size of object in bytes</returns>
		public virtual int GetByteLength()
		{
			int rv = 0;
			// DestID is the only field, 2 bytes.
			rv += 2;// ushort DestID
			return rv;
		}

	}


	/// <summary>
	/// Sent by the driver to the OLT to request the current DHCP server 
	/// and snooping dynamic entries for the indicated destination.<p>
	/// 
	/// The OLT should respond with a GetDestinationDynamicEntriesResponse.
	/// </summary>
	public partial class GetDestinationDynamicEntriesRequest : GetDestinationDynamicEntriesRequestBase,
			IMessageRequest, ICloneable, IEquatable<GetDestinationDynamicEntriesRequest>
	{

		#region Constructors

		/// <summary>
		/// Creates a new GetDestinationDynamicEntriesRequest
		/// </summary>
		public GetDestinationDynamicEntriesRequest() : base()
		{
		}

		/// <summary>
		/// Creates a new GetDestinationDynamicEntriesRequest
		/// </summary>
		/// <param name="destID">Value to assign to DestID field</param>
		public GetDestinationDynamicEntriesRequest(ushort destID) : this()
		{
			this.DestID = destID;
		}

		#endregion

		/// <summary>
		/// GetDestinationDynamicEntriesRequest message Message ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x01D6; } }

		#region Accessible methods

		/// <summary>
		/// Sends a GetDestinationDynamicEntriesRequest message to the connected OLT. 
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
					new GetDestinationDynamicEntriesResponse()));
		}

		/// <summary>
		/// Sends a GetDestinationDynamicEntriesRequest message to the connected OLT.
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
		/// Sends a GetDestinationDynamicEntriesRequest message to the connected OLT. 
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
					new GetDestinationDynamicEntriesResponse(), timeout));
		}

		/// <summary>
		/// Sends a GetDestinationDynamicEntriesRequest message to the connected OLT.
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
		/// Sends a GetDestinationDynamicEntriesRequest message to the connected OLT. 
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
					new GetDestinationDynamicEntriesResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends a GetDestinationDynamicEntriesRequest message to the connected OLT. 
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
		public bool Equals(GetDestinationDynamicEntriesRequest other)
		{
			if (other == null)
			{
				return false;
			}

			// The request adds no fields, so equality is the base comparison of DestID.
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
		/// Gets the byte length of the <c>GetDestinationDynamicEntriesRequest</c> object, minus any
		/// sub objects.
		/// </summary>
		/// <returns>Size of object in bytes</returns>
		public override int GetByteLength()
		{
			int rv = base.GetByteLength();
			return rv;
		}

		/// <summary>
		/// Creates a copy of the current <c>GetDestinationDynamicEntriesRequest</c> object. This performs
		/// a deep clone, including all sub objects.
		/// </summary>
		/// <returns>A clone of the current object.</returns>
		public new GetDestinationDynamicEntriesRequest Clone()
		{
			var rv = new GetDestinationDynamicEntriesRequest();
			// DestID is a value type, so copying it is enough for a full clone.
			rv.DestID = this.DestID;
			return rv;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}



		/// <summary>
		/// Creates a DeleteDestinationDynamicEntriesResponse message from an 
		/// GetDestinationDynamicEntriesRequest message. Used by global message converters
		/// to create messages and is not intended for use by the 
		/// end user.
		/// </summary>
		/// <returns>A DeleteDestinationDynamicEntriesResponse message </returns>
		public DeleteDestinationDynamicEntriesResponse ToDeleteResponse()
		{
			var rv = new DeleteDestinationDynamicEntriesResponse();

			// Only DestID is carried over to the delete response.
			rv.DestID = (ushort)this.DestID;

			return rv;
		}

		/// <summary>
		/// Creates a AddDestinationDynamicEntriesResponse message from an 
		/// GetDestinationDynamicEntriesRequest message. Used by global message converters
		/// to create messages and is not intended for use by the 
		/// end user.
		/// </summary>
		/// <returns>A AddDestinationDynamicEntriesResponse message </returns>
		public AddDestinationDynamicEntriesResponse ToAddResponse()
		{
			var rv = new AddDestinationDynamicEntriesResponse();

			// Only DestID is carried over to the add response.
			rv.DestID = (ushort)this.DestID;

			return rv;
		}

		/// <summary>
		/// Wraps the connection's result and checks the destination ID before callers can use the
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

					// A reply for a different destination than the one requested is refused by
					// throwing.
					if (!Request.DestID.Equals(Response.DestID))
					{
						throw new MessageFramework.IDFieldMismatchException(
								string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
					}

				}

			}

			new public GetDestinationDynamicEntriesRequest Request
			{
				get
				{
					// The cast is valid because TrySend always passes this request type to the
					// connection.
					return (GetDestinationDynamicEntriesRequest)base.Request;
				}
			}

			new public GetDestinationDynamicEntriesResponse Response
			{
				get
				{
					// The cast is valid because TrySend always supplies a
					// GetDestinationDynamicEntriesResponse as the reply object.
					return (GetDestinationDynamicEntriesResponse)base.Response;
				}
			}
		}
	}
}
#pragma warning restore 1591
