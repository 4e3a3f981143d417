/*
 * Models the get-all IPv6 bindings request, message 487, which has no payload: it packs and
 * unpacks nothing, reports a length of 0, and equals any non-null instance. Send pairs it with a
 * new GetAllIpv6BindingsResponse, which carries the bindings list, and wraps the outcome in a
 * typed SendResult.
 */
#pragma warning disable 1591

using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetAllIpv6BindingsRequest : PackableBase, IMessageRequest, IEquatable<GetAllIpv6BindingsRequest>
	{
		public GetAllIpv6BindingsRequest() { }

		ushort IMessagePart.MessageID { get { return 487; } }

		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetAllIpv6BindingsResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetAllIpv6BindingsResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetAllIpv6BindingsResponse(), timeoutMs));
		}

		/// <summary>
		/// Hides the base Request and Response with versions cast to this message's own types, so
		/// callers need no cast of their own.
		/// </summary>
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				var isSuccess = IsSuccess;
			}

			public new GetAllIpv6BindingsRequest Request { get { return (GetAllIpv6BindingsRequest)base.Request; } }
			public new GetAllIpv6BindingsResponse Response { get { return (GetAllIpv6BindingsResponse)base.Response; } }
		}

		public bool Equals(GetAllIpv6BindingsRequest other)
		{
			if (other == null)
				return false;
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}

		public int GetByteLength()
		{
			var result = 0;
			return result;
		}
		public GetAllIpv6BindingsRequest Clone()
		{
			var result = new GetAllIpv6BindingsRequest();
			return result;
		}
		object ICloneable.Clone() { return Clone(); }
		/// <summary>
		/// Builds the empty add reply used by the request converter in
		/// GetAllIpv6BindingsDescriptor.
		/// </summary>
		public AddIpv6BindingsResponse ToAddResponse()
		{
			var result = new AddIpv6BindingsResponse();
			return result;
		}

	} // class



} // namespace

#pragma warning restore 1591
