/*
 * Defines the request side of the delete-destination-rules message, which carries a destination
 * ID, flags and a list of rule links. It reuses the wire layout and equality of
 * GetDestinationRulesResponseBase unchanged. Callers build it and send it over an OltCommunication
 * connection with TrySend, which returns a SendResult, or Send, which also raises the result's
 * error exceptions. SendResult checks on success that the reply echoes the same DestID. Clone and
 * the To methods copy the fields into new objects, and each copy gets its own cloned Links list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class DeleteDestinationRulesRequest : GetDestinationRulesResponseBase, IMessageRequest, IEquatable<DeleteDestinationRulesRequest>
	{
		public DeleteDestinationRulesRequest()
			: base() { }

		public DeleteDestinationRulesRequest(
			ushort destID, 
			Structures.OltGlobalRulesFlags flags, 
			IEnumerable<Structures.DestRulesLink> links)
			: this()
		{
			this.DestID = destID;
			this.Flags = flags;
			// Appends the links in the order given, after whatever the base constructor put in
			// Links.
			this.Links.AddRange(links);
		}
		/// <summary>
		/// With the params form, passing no links leaves Links as the base constructor left it.
		/// </summary>
		public DeleteDestinationRulesRequest(
			ushort destID, 
			Structures.OltGlobalRulesFlags flags, 
			params Structures.DestRulesLink[] links)
			: this()
		{
			this.DestID = destID;
			this.Flags = flags;
			this.Links.AddRange(links);
		}

		ushort IMessagePart.MessageID
		{
			get { return 518; }
		}

		/// <summary>
		/// Each TrySend pairs this request with a fresh, empty DeleteDestinationRulesResponse for
		/// the connection to fill. The overloads differ only in the timeout passed to Send.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			SendMessageResponse response;
			response = olt.Send(
				(IMessageRequest)this
				, new DeleteDestinationRulesResponse()
				);
			return new SendResult(response);
		}
		/// <summary>
		/// Send is TrySend followed by ThrowErrorExceptions, so a failed result surfaces as an
		/// exception instead of a flag to check.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			SendMessageResponse response;
			response = olt.Send(
				(IMessageRequest)this
				, new DeleteDestinationRulesResponse()
				, timeout
					);
			return new SendResult(response);
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			SendMessageResponse response;
			response = olt.Send(
				(IMessageRequest)this
				, new DeleteDestinationRulesResponse()
				, timeoutMs
					);
			return new SendResult(response);
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		public class SendResult : SendMessageResponse
		{
			public new DeleteDestinationRulesRequest Request
			{
				get { return (DeleteDestinationRulesRequest)((SendMessageResponse)this).Request; }
			}

			public new DeleteDestinationRulesResponse Response
			{
				get { return (DeleteDestinationRulesResponse)((SendMessageResponse)this).Response; }
			}

			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Checked only on success. If the request went out with DestID 5 and the reply
				// holds 7, this throws with "DestID value was 5, is now 7". Because the check runs
				// inside the constructor, TrySend can throw it as well.
				if (IsSuccess)
				{
					if (!Request.DestID.Equals(Response.DestID)) throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
				}
			}
		}

		public bool Equals(DeleteDestinationRulesRequest other)
		{
			if (other == null) return false;
			else return base.Equals(other);
		}

		/// <summary>
		/// Pack, Unpack and GetByteLength add nothing, so this message's bytes are exactly those of
		/// the base type.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			int temp = base.GetByteLength();
			return temp;
		}

		/// <summary>
		/// Links is cloned rather than shared, so edits to the copy's list leave this one intact.
		/// </summary>
		public DeleteDestinationRulesRequest Clone()
		{
			DeleteDestinationRulesRequest result = new DeleteDestinationRulesRequest();
			result.DestID = this.DestID;
			result.Flags = this.Flags;
			result.Links = Links.Clone();
			return result;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// ToGetResponse and ToAddRequest copy the same three fields into the other message types.
		/// The descriptor's request converters call them.
		/// </summary>
		public GetDestinationRulesResponse ToGetResponse()
		{
			GetDestinationRulesResponse result = new GetDestinationRulesResponse();
			result.DestID = this.DestID;
			result.Flags = this.Flags;
			result.Links = this.Links.Clone();
			return result;
		}
		public AddDestinationRulesRequest ToAddRequest()
		{
			AddDestinationRulesRequest result = new AddDestinationRulesRequest();
			result.DestID = this.DestID;
			result.Flags = this.Flags;
			result.Links = this.Links.Clone();
			return result;
		}
	}
}
