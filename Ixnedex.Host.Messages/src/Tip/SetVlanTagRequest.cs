using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using MacAddress = Utilities.MacAddress;

using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set VLAN tag
	/// </summary>
	public class SetVlanTagRequest
		: 
		PackableNotifyBase
		,
		IMessageRequest
		,
		ICloneable
		,
		IEquatable<SetVlanTagRequest>
	{
		/// <summary>
		/// Both fields are created in the default constructor and the setters reject null, so Pack
		/// and Equals can dereference them without a check.
		/// </summary>
		private MacAddress link;
		private OltVlanTagAndTrans toAdd;

		/// <summary>
		/// Default constructor
		/// </summary>
		public SetVlanTagRequest()
		{
			link = new MacAddress();
			toAdd = new OltVlanTagAndTrans();
		}

		/// <summary>
		/// Constructor with initial values
		/// </summary>
		public SetVlanTagRequest(MacAddress link,OltVlanTagAndTrans toAdd) : this()
		{
			Link = link;
			ToAdd = toAdd;
		}

		/// <summary>
		/// Link to set VLAN tag for
		/// </summary>
		public MacAddress Link
		{
			get { return link; }
			set
			{
				// Returning early on an equal value means no change event fires when the same link
				// is assigned again.
				if (value == Link) { return; }
				// The equality check runs before the null check, so null is rejected only when the
				// current link is not also null.
				if (value == null) { throw new ArgumentNullException(); }
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		/// <summary>
		/// Tag to add
		/// </summary>
		public OltVlanTagAndTrans ToAdd
		{
			get { return toAdd; }
			set
			{
				if (value == ToAdd) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				toAdd = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ToAdd"));
			}
		}

        /// 
        /// [Internal]
        ///
		ushort IMessagePart.MessageID
		{
			// Message ID 43 must match the response and the descriptor, or the reply will not be
			// paired with this request.
			get { return 43; }
		}

		/// <summary>
		/// Synchronously sends request. Returns result. Throws on timeout.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetVlanTagResponse()));
		}

		/// <summary>
		/// Synchronously sends request, throws if unsuccessful for any reason.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Synchronously sends request. Returns result. Throws on timeout.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeout"></param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetVlanTagResponse(), timeout));
		}

		/// <summary>
		/// Synchronously sends request, throws if unsuccessful for any reason.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeout"></param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Synchronously sends request. Returns result. Throws on timeout.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeoutMs"></param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetVlanTagResponse(), timeoutMs));
		}

		/// <summary>
		/// Synchronously sends request, throws if unsuccessful for any reason.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeoutMs"></param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		public class SendResult
			: SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// The link is the ID field, so a successful reply whose link differs from the
				// request fails here instead of being returned.
				if (IsSuccess && !Request.Link.Equals(Response.Link))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
				}
			}

			public SetVlanTagRequest Request { get { return (SetVlanTagRequest)base.Request; } }
			public SetVlanTagResponse Response { get { return (SetVlanTagResponse)base.Response; } }
		}

		public bool Equals(SetVlanTagRequest other)
		{
			if (other == null) { return false; }
			return Link.Equals(other.Link) && ToAdd.Equals(other.ToAdd);
		}

		/// <summary>
		/// Field order on the wire is the 6-byte link followed by the 4-byte tag, and Unpack must
		/// read them in the same order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Link.Pack(writer);
			ToAdd.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// A failure inside the link is reported only as "Link"; a failure inside the tag keeps
			// its inner path, for example "ToAdd" followed by the inner field.
			try { Link.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Link"); }
			try { ToAdd.Unpack(reader); }
			catch (MessageUnpackException ex) { throw new MessageUnpackException("ToAdd", ex.FailurePath); }
		}

		/// <summary>
		/// 6 + 4 = 10 bytes, which holds only while the packed sizes of the link and the tag stay
		/// at 6 and 4.
		/// </summary>
		public virtual int GetByteLength()
		{
			var length = 0;
			length += 6;
			length += 4;
			return length;
		}

		public SetVlanTagRequest Clone()
		{
			var result = new SetVlanTagRequest();
			// Deep copies keep a clone from sharing the mutable link and tag with the original.
			result.Link = Link.Clone();
			result.ToAdd = ToAdd.Clone();
			return result;
		}

		object ICloneable.Clone() { return Clone(); }
	}
}
