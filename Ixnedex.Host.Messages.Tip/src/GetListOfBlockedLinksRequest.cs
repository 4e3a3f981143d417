/*
 * Builds message 0x0045, which sends one PortLabel and expects a GetListOfBlockedLinksResponse
 * back. Send passes the request and an empty response to OltCommunication. SendResult then
 * requires that a successful reply carries the same Port. Pack, Unpack and GetByteLength cover
 * only that PortLabel.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;

#pragma warning disable 1591
namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetListOfBlockedLinksRequest : PackableBase, IMessageRequest, IEquatable<GetListOfBlockedLinksRequest>
	{
		/// <summary>
		/// Created in the constructor and guarded by a setter that refuses null, so Pack, Equals
		/// and Clone can use it without checks.
		/// </summary>
		private Ixnedex.Host.Messages.Tip.Structures.PortLabel port;


		public GetListOfBlockedLinksRequest()
		{
         port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
		}
		
		public GetListOfBlockedLinksRequest(Ixnedex.Host.Messages.Tip.Structures.PortLabel port) : this()
		{
			Port = port;
		}

		public Ixnedex.Host.Messages.Tip.Structures.PortLabel Port
		{
			get
			{
				return port;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				port = value;
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 0x0045;
			}
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetListOfBlockedLinksResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetListOfBlockedLinksResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetListOfBlockedLinksResponse(), timeoutMs));
		}

		
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				// Port is the ID field. A successful reply whose Port is not equal to the one sent
				// throws IDFieldMismatchException, with both values in the message.
				if (IsSuccess && !Request.Port.Equals(Response.Port))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
				}
			}

			public new GetListOfBlockedLinksRequest Request
			{
				get
				{
					return (GetListOfBlockedLinksRequest)base.Request;
				}
			}

			public new GetListOfBlockedLinksResponse Response
			{
				get
				{
					return (GetListOfBlockedLinksResponse)base.Response;
				}
			}
		} 
		public bool Equals(GetListOfBlockedLinksRequest other)
		{
			if (other == null)
			{
				return false;
			}
			return (Port.Equals(other.Port));
		}

		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
		}

		/// <summary>
		/// Reads into the PortLabel already held, in place, so earlier references to Port see the
		/// new contents.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			Port.Unpack(reader);
		}

		/// <summary>
		/// The length comes from the PortLabel instance rather than a constant, so it follows
		/// whatever Port currently holds.
		/// </summary>
		public int GetByteLength()
		{
			int currentByteLength = 0;
			currentByteLength += Port.GetByteLength();
			return currentByteLength;
		}

		/// <summary>
		/// Port is copied through its own Clone, so the copy does not share the PortLabel with this
		/// request.
		/// </summary>
		public new GetListOfBlockedLinksRequest Clone()
		{
			GetListOfBlockedLinksRequest clone = new GetListOfBlockedLinksRequest();
			clone.Port = Port.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}	
	
	}

}
#pragma warning restore 1591
