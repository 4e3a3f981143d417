/*
 * Models the message 500 request, which has no fields and so packs to zero bytes. Each Send
 * overload passes the request and a new GetIpv4DhcpParametersResponse to OltCommunication.Send. It
 * wraps the outcome in SendResult, whose Request and Response properties cast the base values to
 * the concrete message types. Every non-null instance is equal to every other.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Enumerations;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetIpv4DhcpParametersRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<GetIpv4DhcpParametersRequest>
	{
		public GetIpv4DhcpParametersRequest()
			:base()			
		{
		}
		
		#region Message Information

		ushort IMessagePart.MessageID
		{
			get { return 500; }
		}

		#endregion
		
		#region Methods

		public SendResult Send(OltCommunication olt)
		{
			// The new empty response is handed to the connection as the object for the reply.
			return new SendResult(olt.Send(this, new GetIpv4DhcpParametersResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetIpv4DhcpParametersResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetIpv4DhcpParametersResponse(), timeoutMs));
		}

		/// <summary>
		/// The `new` properties hide the base members. Each casts the base value, so a base value
		/// of another type would throw InvalidCastException.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
			}

			public new GetIpv4DhcpParametersRequest Request
			{
				get { return (GetIpv4DhcpParametersRequest)base.Request; }
			}

			public new GetIpv4DhcpParametersResponse Response
			{
				get { return (GetIpv4DhcpParametersResponse)base.Response; }
			}
		}
		
		#endregion

		#region IEquatable<GetIpv4DhcpParametersRequest> Members

		/// <summary>
		/// With no fields to compare, any non-null other is equal.
		/// </summary>
		public bool Equals(GetIpv4DhcpParametersRequest other)
		{
			if (other == null)
			{
				return false;
			}
			

			return true;
		}

		#endregion
		
		#region IPackable Members

		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}

		/// <summary>
		/// Zero, matching the Pack and Unpack methods above, which write and read nothing.
		/// </summary>
		public int GetByteLength()
		{
			int __length = 0;
			

			return __length;
		}

		#endregion

		#region ICloneable Members

		public GetIpv4DhcpParametersRequest Clone()
		{
			GetIpv4DhcpParametersRequest clone = new GetIpv4DhcpParametersRequest();
			

			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
		
		/// <summary>
		/// The request has no fields, so the set response is returned with its default values and
		/// nothing copied.
		/// </summary>
		public SetIpv4DhcpParametersResponse ToSetResponse ()
		{
			SetIpv4DhcpParametersResponse result = new SetIpv4DhcpParametersResponse ();
			
			
			
			return result;
		}
	}
}
