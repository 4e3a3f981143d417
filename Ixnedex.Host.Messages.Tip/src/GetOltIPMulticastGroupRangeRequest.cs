using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Message request to retrieve IP multicast group ranges on an OLT.
	/// </summary>
	public sealed class GetOltIPMulticastGroupRangeRequest : PackableBase, IMessageRequest, IEquatable<GetOltIPMulticastGroupRangeRequest>
	{
		private ushort domainId;

		/// <summary>
		/// Initializes a new instance of the GetOltIPMulticastGroupRangeRequest class.
		/// </summary>
		public GetOltIPMulticastGroupRangeRequest()
		{
			// A request built with the default constructor targets domain 0 until DomainId is set.
			domainId = 0;
		}

		/// <summary>
		/// Initializes a new instance of the GetOltIPMulticastGroupRangeRequest class.
		/// </summary>
		/// <param name="domainId">The/a domain ID value.</param>
		public GetOltIPMulticastGroupRangeRequest(ushort domainId)
			: this()
		{
			DomainId = domainId;
		}

		/// <summary>
		/// Gets or sets the (uint16) domain ID value.
		/// </summary>
		public ushort DomainId
		{
			get { return domainId; }
			set { domainId = value; }
		}

		/// <summary>
		/// Shares ID 456 with GetOltIPMulticastGroupRangeResponse, which pairs this request with
		/// its reply.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 456; }
		}

		/// <summary>
		/// Sends this message request over the specified OLT connection.  Blocks until the OLT responds.
		/// </summary>
		/// <param name="olt">The OLT connection.</param>
		/// <returns>An instance of SendResult.</returns>
		public new SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			// A new empty response is passed in so the connection has an object of the right type
			// to unpack the reply into.
			return new SendResult(olt.Send(this, new GetOltIPMulticastGroupRangeResponse()));
		}

		/// <summary>
		/// Sends this message request over the specified OLT connection with the specified timeout.  Blocks until the OLT responds or the operation times out.
		/// </summary>
		/// <param name="olt">The OLT connection.</param>
		/// <param name="timeout">The time to wait before the operation times out.</param>
		/// <returns>An instance of SendResult.</returns>
		public new SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOltIPMulticastGroupRangeResponse(), timeout));
		}

		/// <summary>
		/// Sends this message request over the specified OLT connection with the specified timeout.  Blocks until the OLT responds or the operation times out.
		/// </summary>
		/// <param name="olt">The OLT connection.</param>
		/// <param name="timeoutMs">The time in milliseconds to wait before the operation times out.</param>
		/// <returns>An instance of SendResult.</returns>
		public new SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOltIPMulticastGroupRangeResponse(), timeoutMs));
		}

		/// <summary>
		/// Compares this instance to another instance for equality.
		/// </summary>
		/// <param name="other">Another instance of GetOltIPMulticastGroupRangeRequest.</param>
		/// <returns>True if the instances are equal.</returns>
		public bool Equals(GetOltIPMulticastGroupRangeRequest other)
		{
			// Only DomainId is compared, because it is the only field this request holds.
			if(other == null)
			{
				return false;
			}
			return DomainId.Equals(other.DomainId);
		}

		#region Pack / Unpack

		/// <summary>
		/// Serializes this instance to its binary representation.
		/// </summary>
		/// <param name="writer">Output writer.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Writes exactly two bytes, the count GetByteLength reports; the two must change
			// together.
			writer.Write(DomainId);
		}

		/// <summary>
		/// Deserializes this instance from its binary representation.
		/// </summary>
		/// <param name="reader">Input reader.</param>
		public override void Unpack(BinaryReader reader)
		{
			DomainId = reader.ReadUInt16();
		}
		#endregion
		
		/// <summary>
		/// Gets the length of this instance if serialized.
		/// </summary>
		/// <returns>The length of this instance.</returns>
		public int GetByteLength()
		{
			// Two bytes for the single ushort DomainId.
			int result = 0;
			result += 2;
			return result;
		}

		/// <summary>
		/// Clones the instance.
		/// </summary>
		/// <returns>A deeply-cloned copy of this instance.</returns>
		public GetOltIPMulticastGroupRangeRequest Clone()
		{
			GetOltIPMulticastGroupRangeRequest result = new GetOltIPMulticastGroupRangeRequest();
			result.DomainId = DomainId;
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#region Related Message Convenience Method
		/// <summary>
		/// Creates a AddOltIPMulticastGroupRangeResponse instance with Domain ID of this instance.
		/// </summary>
		/// <returns>A new AddOltIPMulticastGroupRangeResponse instance.</returns>
		public AddOltIPMulticastGroupRangeResponse ToAddResponse()
		{
			AddOltIPMulticastGroupRangeResponse result = new AddOltIPMulticastGroupRangeResponse();
			result.DomainId = DomainId;
			return result;
		}

		/// <summary>
		/// Creates a DeleteOltIPMulticastGroupRangeResponse instance with Domain ID of this instance.
		/// </summary>
		/// <returns>A new DeleteOltIPMulticastGroupRangeResponse instance.</returns>
		public DeleteOltIPMulticastGroupRangeResponse ToDeleteResponse()
		{
			DeleteOltIPMulticastGroupRangeResponse result = new DeleteOltIPMulticastGroupRangeResponse();
			result.DomainId = DomainId;
			return result;
		}

		#endregion

		#region SendResult Class

		/// <summary>
		/// Class representing a result of sending an GetOltIPMulticastGroupRangeRequest
		/// </summary>
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// On success the reply must name the same domain as the request; a different DomainId
			/// throws IDFieldMismatchException from this constructor, so the caller never receives
			/// the result.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				if(IsSuccess)
				{
					if(!Request.DomainId.Equals(Response.DomainId))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId));
					}
				}
			}

			/// <summary>
			/// Gets the Request part of this response.
			/// </summary>
			public new GetOltIPMulticastGroupRangeRequest Request
			{
				get { return (GetOltIPMulticastGroupRangeRequest)base.Request; }
			}

			/// <summary>
			/// Gets the Response part of this response.
			/// </summary>
			public new GetOltIPMulticastGroupRangeResponse Response
			{
				get { return (GetOltIPMulticastGroupRangeResponse)base.Response; }
			}

		}
		#endregion
	}
}
