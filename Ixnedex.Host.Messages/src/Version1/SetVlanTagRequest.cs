using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Version1
{
	#region Request

	/// <summary>
	/// Set VLAN Tag
	/// Set VLAN tagging
	/// </summary>
	public class SetVlanTagRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<SetVlanTagRequest>
	{
		#region Constructors

		#region public SetVlanTagRequest()

		public SetVlanTagRequest() : base()
		{
			link = new LogLink();
			toAdd = new OltVlanTagAndTrans();
		}
		#endregion

		#region public SetVlanTagRequest(LogLink link, OltVlanTagAndTrans toAdd)

		/// <summary>
		/// Arguments go through the setters, so null throws ArgumentNullException.
		/// </summary>
		public SetVlanTagRequest(LogLink link, OltVlanTagAndTrans toAdd) : this()
		{
			Link = link;
			ToAdd = toAdd;
		}
		#endregion
		#endregion

		#region Properties

		#region public LogLink Link

		LogLink link;
		public LogLink Link
		{
			get { return link; }
			set
			{
				if (value == Link) return;
				if (value == null) throw new ArgumentNullException();
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		#endregion

		#region public OltVlanTagAndTrans ToAdd

		OltVlanTagAndTrans toAdd;
		public OltVlanTagAndTrans ToAdd
		{
			get { return toAdd; }
			set
			{
				if (value == ToAdd) return;
				if (value == null) throw new ArgumentNullException();
				toAdd = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ToAdd"));
			}
		}
		#endregion

		#endregion

		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			// The request and the response share ID 43; the response echoes only the link.
			get { return 43; } // 0x2B
		}
		#endregion

		#region Send

		#region public SendResult TrySend(OltCommunication olt)

		/// <summary>
		/// Tries to send the message to the OLT.
		/// This method returns the response if it suceeds, unlike the OltCommunication.Send() method.
		/// </summary>
		/// <param name="olt">The communications instance</param>
		/// <returns>The result of the send command.  Errors are NOT thrown</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A new empty response is supplied for the connection to fill; errors are returned in
			// the result, not thrown.
			return new SendResult(olt.Send(this, new SetVlanTagResponse()));
		}
		#endregion

		#region public SendResult Send(OltCommunication olt)

		/// <summary>
		/// Sends the message to the OLT.
		/// This method returns the response if it suceeds, unlike the OltCommunication.Send() method.
		/// </summary>
		/// <param name="olt">The communications instance</param>
		/// <returns>The result of the send command</returns>
		public SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			// The same as TrySend, but any error in the result is turned into an exception.
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion

		#region public SendResult TrySend(OltCommunication olt, TimeSpan timeout)

		/// <summary>
		/// Tries to send the message to the OLT.
		/// This method returns the response if it suceeds, unlike the OltCommunication.Send() method.
		/// </summary>
		/// <param name="olt">The communications instance</param>
		/// <param name="timeout">The RX timeout for this call</param>
		/// <returns>The result of the send command.  Errors are NOT thrown</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			// The timeout applies to the receive wait for this call only.
			return new SendResult(olt.Send(this, new SetVlanTagResponse(), timeout));
		}
		#endregion

		#region public SendResult Send(OltCommunication olt, TimeSpan timeout)

		/// <summary>
		/// Sends the message to the OLT.
		/// This method returns the response if it suceeds, unlike the OltCommunication.Send() method.
		/// </summary>
		/// <param name="olt">The communications instance</param>
		/// <param name="timeout">The RX timeout for this call</param>
		/// <returns>The result of the send command</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion

		#region public SendResult TrySend(OltCommunication olt, int timeoutMs)

		/// <summary>
		/// Tries to send the message to the OLT.
		/// This method returns the response if it suceeds, unlike the OltCommunication.Send() method.
		/// </summary>
		/// <param name="olt">The communications instance</param>
		/// <param name="timeoutMs">The RX timeout for this call in milliseconds</param>
		/// <returns>The result of the send command.  Errors are NOT thrown</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetVlanTagResponse(), timeoutMs));
		}
		#endregion

		#region public SendResult Send(OltCommunication olt, int timeoutMs)

		/// <summary>
		/// Sends the message to the OLT.
		/// This method returns the response if it suceeds, unlike the OltCommunication.Send() method.
		/// </summary>
		/// <param name="olt">The communications instance</param>
		/// <param name="timeoutMs">The RX timeout for this call in milliseconds</param>
		/// <returns>The result of the send command</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion

		#region Send Result
		/// <summary>
		/// The result of the Send() and TrySend() methods for the Set VLAN Tag request.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// On success, the echoed link must equal the requested link. A mismatch throws from
			/// the constructor, so even TrySend can throw IDFieldMismatchException.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess)
				{
					// Response is non-null whenever IsSuccess is true, so the comparison is only
					// made in that case.
					if (!Request.Link.Equals(Response.Link)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
				}
			}
			/// <summary>
			/// The original request message.
			/// NEVER null.
			/// </summary>
			public new SetVlanTagRequest Request
			{
				get { return (SetVlanTagRequest)base.Request; }
			}
			/// <summary>
			/// The response message to the request.
			/// null if IsUnknownResponse==true and IsSuccess==false.
			/// </summary>
			public new SetVlanTagResponse Response
			{
				// The cast assumes the response passed to olt.Send was a SetVlanTagResponse, which
				// every TrySend overload ensures.
				get { return (SetVlanTagResponse)base.Response; }
			}
		}
		#endregion
		#endregion

		#region IEquatable<SetVlanTagRequest> Members

		#region public bool Equals(SetVlanTagRequest other)

		public bool Equals(SetVlanTagRequest other)
		{
			if (other == null) return false;
			return Link.Equals(other.Link)
				&& ToAdd.Equals(other.ToAdd);
		}
		#endregion
		#endregion

		#region IBytePackable Members

		#region public override void Pack(BinaryWriter writer)

		public override void Pack(BinaryWriter writer)
		{
			Link.Pack(writer);
			// Link comes first, then the tag; Unpack reads them in the same order.
			ToAdd.Pack(writer);
		}
		#endregion

		#region public override void Unpack(BinaryReader reader)

		public override void Unpack(BinaryReader reader)
		{
			try { Link.Unpack(reader); }
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Link", ex.FailurePath); }
			// Failures from either field are rewrapped with the field name added to the failure
			// path.
			try { ToAdd.Unpack(reader); }
			catch (MessageUnpackException ex) { throw new MessageUnpackException("ToAdd", ex.FailurePath); }
		}
		#endregion
		#endregion

		#region IHasByteLength Members

		#region public virtual int GetByteLength()

		public virtual int GetByteLength()
		{
			Int32 result = 0;
			result += 10; // Link
			// Fixed sizes: a 10-byte link plus a 4-byte tag make 14 bytes.
			result += 4; // ToAdd.GetByteLength()
			return result;
		}
		#endregion
		#endregion

		#region ICloneable<SetVlanTagRequest> Members

		#region public SetVlanTagRequest Clone()

		public SetVlanTagRequest Clone()
		{
			var result = new SetVlanTagRequest();
			result.Link = Link.Clone();
			result.ToAdd = ToAdd.Clone();
			return result;
		}
		#endregion
		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
	#endregion

	#region Response

	/// <summary>
	/// Set VLAN Tag
	/// Set VLAN tagging
	/// </summary>
	public class SetVlanTagResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<SetVlanTagResponse>
	{
		#region Constructors

		#region public SetVlanTagResponse()

		/// <summary>
		/// The response carries only the link, which SendResult checks against the request.
		/// </summary>
		public SetVlanTagResponse() : base()
		{
			// Create child objects
			link = new LogLink();
		}
		#endregion
		#endregion

		#region Properties

		#region public LogLink Link

		LogLink link;
		public LogLink Link
		{
			get { return link; }
			set
			{
				if (value == Link) return;
				if (value == null) throw new ArgumentNullException();
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		#endregion

		#endregion

		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get { return 43; } // 0x2B
		}
		#endregion

		#region IEquatable<SetVlanTagResponse> Members

		#region public bool Equals(SetVlanTagResponse other)

		public bool Equals(SetVlanTagResponse other)
		{
			if (other == null) return false;
			return Link.Equals(other.Link);
		}
		#endregion
		#endregion

		#region IBytePackable Members

		#region public override void Pack(BinaryWriter writer)

		public override void Pack(BinaryWriter writer)
		{
			Link.Pack(writer);
		}
		#endregion

		#region public override void Unpack(BinaryReader reader)

		public override void Unpack(BinaryReader reader)
		{
			try { Link.Unpack(reader); }
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Link", ex.FailurePath); }
		}
		#endregion
		#endregion

		#region IHasByteLength Members

		#region public virtual int GetByteLength()

		public virtual int GetByteLength()
		{
			Int32 result = 0;
			// Always 10 bytes: the echoed link only.
			result += 10; // Link
			return result;
		}
		#endregion
		#endregion

		#region ICloneable<SetVlanTagResponse> Members

		#region public SetVlanTagResponse Clone()

		public SetVlanTagResponse Clone()
		{
			var result = new SetVlanTagResponse();
			result.Link = Link.Clone();
			return result;
		}
		#endregion
		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}

	#endregion
}
