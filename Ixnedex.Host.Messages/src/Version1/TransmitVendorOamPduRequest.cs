using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1.Structures;





namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Transmit Vendor Specific OAM Pdu
	/// </summary>
	[Serializable()]
	public class TransmitVendorOamPduRequest : PackableNotifyBase, IMessageRequest, System.IEquatable<TransmitVendorOamPduRequest>
	{
		/// <summary>
		/// Class representing information about a sent request and its response.
		/// </summary>
		public class SendResult : SendMessageResponse
		{	/// <summary>
			/// Request used to generate this result.
			/// </summary>
			new public TransmitVendorOamPduRequest Request { get { return (TransmitVendorOamPduRequest)base.Request; } }

			/// <summary>
			/// Response received to generate this result.
			/// </summary>
			new public TransmitVendorOamPduResponse Response { get { return (TransmitVendorOamPduResponse)base.Response; } }
			/// <summary>
			/// A successful response must name the same link as the request; a mismatch throws
			/// instead of returning the result.
			/// </summary>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				//check if internal message fields to match,                
				if (IsSuccess && !Request.Link.Equals(Response.Link))
					throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
			}
		}

#region Private fields
		/// <summary>
		/// Starts non-null so Pack, Unpack and Equals can use Link without a null check.
		/// </summary>
		private Ixnedex.Host.Messages.Version1.Structures.LogLink link = new Ixnedex.Host.Messages.Version1.Structures.LogLink();
#endregion

#region Constructors



		/// <summary>
		/// Constructs a new instance of the OLT Message TransmitVendorOamPduRequest.
		/// Note that this constructor does not assign values to any of the fields
		/// of the message, so the fields will have just their most basic Default values,
		/// such as "0".
		/// </summary>
		public TransmitVendorOamPduRequest() : base()
		{
			link = new Ixnedex.Host.Messages.Version1.Structures.LogLink();
		}

		/// <summary>
		/// Constructs a new instance of the OLT Message TransmitVendorOamPduRequest.
		/// This constructor will assign all the fields of the message using the
		/// values provided by the caller.
		/// </summary>
		public TransmitVendorOamPduRequest(Ixnedex.Host.Messages.Version1.Structures.LogLink link)
			: this()
		{
			this.Link = link;
		}

#endregion

#region Public properties

		/// <summary>
		/// Attached Link information container.
		/// </summary>
		public Ixnedex.Host.Messages.Version1.Structures.LogLink Link
		{
			get {
				return link;
			}
			set {
				// Assigning the same instance does nothing, and null is refused so Link is never
				// null.
				if (value == this.Link) return;
				if (value == null) throw new ArgumentNullException();
				link = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}

#endregion

#region IMessage Members

		/// <summary>
		/// Fixed identifier the OLT uses to recognise this request.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 74; } } 

		/// <summary>
		/// Sends this request using the provided OltCommunication object and the default timeout,
		/// returning info regarding the response or error which occurred.  Inbound Callbacks will still be
		/// processed normally.
		/// </summary>
		/// <param name="olt">The OltCommunication object to use to send.</param>
		/// <returns>Results of send attempt.</returns>
		public SendResult TrySend(OltCommunication olt)
		{ return new SendResult(olt.Send(this, new TransmitVendorOamPduResponse() ) ); }

		/// <summary>
		/// Sends this request using the provided OltCommunication object and the default timeout,
		/// and returning the response.  Any errors which occur will be thrown as exceptions.
		/// Inbound Callbacks will still be processed normally.
		/// </summary>
		/// <param name="olt">The OltCommunication object to use to send.</param>
		/// <returns>Results of send attempt.</returns>
		public SendResult Send(OltCommunication olt)
		{
			// Send differs from TrySend only in raising any recorded error as an exception.
			SendResult sendResult = TrySend(olt);
			sendResult.ThrowErrorExceptions();
			return sendResult;
		}


		/// <summary>
		/// Sends this request using the provided OltCommunication object and the specified timeout,
		/// returning info regarding the response or error which occurred.  Inbound Callbacks will still be
		/// processed normally.
		/// </summary>
		/// <param name="olt">The OltCommunication object to use to send.</param>
		/// <param name="timeout">The amount of time to wait for a response.</param>
		/// <returns>Results of send attempt.</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{ return new SendResult(olt.Send(this, new TransmitVendorOamPduResponse(), timeout ) ); }

		/// <summary>
		/// Sends this request using the provided OltCommunication object and the specified timeout,
		/// and returning the response.  Any errors which occur will be thrown as exceptions.
		/// Inbound Callbacks will still be processed normally.
		/// </summary>
		/// <param name="olt">The OltCommunication object to use to send.</param>
		/// <param name="timeout">The amount of time to wait for a response.</param>
		/// <returns>Results of send attempt.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult sendResult = TrySend(olt, timeout);
			sendResult.ThrowErrorExceptions();
			return sendResult;
		}


		/// <summary>
		/// Sends this request using the provided OltCommunication object and the specified timeout in milliseconds,
		/// returning info regarding the response or error which occurred.  Inbound Callbacks will still be
		/// processed normally.
		/// </summary>
		/// <param name="olt">The OltCommunication object to use to send.</param>
		/// <param name="timeoutMs">The amount of time in milliseconds to wait for a response.</param>
		/// <returns>Results of send attempt.</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{ return new SendResult(olt.Send(this, new TransmitVendorOamPduResponse(), timeoutMs) ); }

		/// <summary>
		/// Sends this request using the provided OltCommunication object and the specified timeout in
		/// milliseconds, and returning the response.  Any errors which occur will be thrown as exceptions.
		/// Inbound Callbacks will still be processed normally.
		/// </summary>
		/// <param name="olt">The OltCommunication object to use to send.</param>
		/// <param name="timeoutMs">The amount of time in milliseconds to wait for a response.</param>
		/// <returns>Results of send attempt.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult sendResult = TrySend(olt, timeoutMs);
			sendResult.ThrowErrorExceptions();
			return sendResult;
		}
#endregion

#region Public methods

		/// <summary>
		/// Returns true if the given object is an instance of the same, or derived, message type and is identical to this one in all public properties.
		/// </summary>
		/// <param name="other">object to compare to host instance</param>
		/// <returns>true if each public property in the given message is equal</returns>
		public bool Equals(TransmitVendorOamPduRequest other)
		{
			if (other == null)    return false;

			// Only the link is compared, as it is the sole field of this message.
			return this.Link.Equals(other.Link);
		}


		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The message body is the link alone, so packing delegates entirely to it.
			Link.Pack(writer); 
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{ 
			try
			{
				Link.Unpack(reader);
			
			}
			catch (MessageUnpackException mue) { throw new MessageUnpackException("Link", mue.FailurePath); }} 

		/// <summary>
		/// Gets the byte length of the serialized message.
		/// </summary>
		/// <returns>Byte length.</returns>
		public virtual int GetByteLength()
		{
			int ret = 0;
			
			// Fixed 10-byte length taken to be the packed size of the link; if LogLink's layout
			// changes this constant must change with it.
			ret += 10;
			return ret;
		} 

		public TransmitVendorOamPduRequest Clone()
		{
			TransmitVendorOamPduRequest ret = new TransmitVendorOamPduRequest();
			// The link is cloned so the copy does not share a mutable LogLink with this request.
			ret.Link = (Ixnedex.Host.Messages.Version1.Structures.LogLink) this.Link.Clone(); 

			return ret;
		}

		object ICloneable.Clone() { return Clone(); }
#endregion
	}
}
