/*
 * Models the request for message 0x016b, whose only field is a link MAC address. Callers set
 * LinkMac, then Send or TrySend hand the request and a fresh response object to the OLT
 * connection, and SendResult wraps the outcome and checks that the reply echoes the same MAC.
 * Pack, Unpack and GetByteLength all agree on a 6-byte body. Clone copies the MAC, so the copy
 * does not share it with the original.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Gathers information about an ONU/Logical Link
	/// </summary>
	public partial class GetOnuInformationRequest : PackableNotifyBase, IMessageRequest
	{
		private MacAddress linkMac;

		public MacAddress LinkMac
		{
			get { return linkMac; }
			set
			{
				// Equal values return early, so no change event fires; null is rejected before the
				// field is replaced.
				if (value == LinkMac)
					return;
				if (value == null)
					throw new ArgumentNullException();
				linkMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
			}
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// This check runs while the result is being built, so even TrySend throws
				// IDFieldMismatchException when a successful reply names a different LinkMac than
				// the one sent.
				if (IsSuccess && !Request.LinkMac.Equals(Response.LinkMac))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! LinkMac value was {0}, is now {1}",
						Request.LinkMac, Response.LinkMac));
			}

			public new GetOnuInformationRequest Request { get { return (GetOnuInformationRequest) base.Request; } }
			public new GetOnuInformationResponse Response { get { return (GetOnuInformationResponse) base.Response; } }
		}
	}

	//Wrapper
	public partial class GetOnuInformationRequest
	{
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(
				this,
				new GetOnuInformationResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			SendResult ret = TrySend(olt);

			// Send differs from TrySend only in calling ThrowErrorExceptions on the result before
			// returning it.
			ret. ThrowErrorExceptions();

			return ret;
		}

		public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
			return new SendResult(olt.Send(
				this,
				new GetOnuInformationResponse(),
				timeout));
		}

		public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
		{
			SendResult ret = TrySend(olt, timeout);
			ret.ThrowErrorExceptions();
			return ret;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(
				this,
				new GetOnuInformationResponse(),
				timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult ret = TrySend(olt, timeoutMs);
			ret.ThrowErrorExceptions();
			return ret;
		}
	}

	//IEquatable
	public partial class GetOnuInformationRequest : System.IEquatable<GetOnuInformationRequest>
	{
		public bool Equals(GetOnuInformationRequest other)
		{
			if (other == null) return false;
			return LinkMac.Equals(other.LinkMac);
		}
	}

	//IPackable
	public partial class GetOnuInformationRequest
	{
		public override void Pack(BinaryWriter writer)
		{
			LinkMac.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Reads into the existing MacAddress object in place, so no LinkMac change event
				// is raised. Any failure is reported as a MessageUnpackException that names
				// LinkMac.
				LinkMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LinkMac");
			}
		}
	}

	//IHasByteLength
	public partial class GetOnuInformationRequest
	{
		public virtual int GetByteLength()
		{
			int ret = 0;
			// Six bytes for LinkMac, the body's only field.
			ret += 6;
			return ret;
		}
	}

	//ICloneable
	public partial class GetOnuInformationRequest : System.ICloneable
	{
		public new GetOnuInformationRequest Clone()
		{
			var t = new GetOnuInformationRequest();
			// The MAC is cloned, so changing the copy's address leaves this request untouched.
			t.LinkMac = LinkMac.Clone();
			return t;
		}

		object System.ICloneable.Clone() { return Clone(); }
	}

	//Constructor
	public partial class GetOnuInformationRequest
	{
		public GetOnuInformationRequest() 
        {
			linkMac = new MacAddress();
		}

		public GetOnuInformationRequest(MacAddress linkMac)
			: this()
		{
		
			LinkMac = linkMac;
		}
	}

	//MessagePart
	public partial class GetOnuInformationRequest : IMessagePart
	{
		/// <summary>
		/// Explicit implementation, so the ID is visible only through IMessagePart; it matches the
		/// descriptor's 0x016b.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x016b; } }
	}

}
