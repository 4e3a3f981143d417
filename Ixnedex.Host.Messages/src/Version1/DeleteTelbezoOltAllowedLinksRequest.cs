/*
 * Request half of message 296. Its payload is the MAC-address list inherited from
 * GetTelbezoOltAllowedLinksResponseBase, so packing, unpacking, length and equality all defer to
 * that base. The TrySend overloads pass this request and a new
 * DeleteTelbezoOltAllowedLinksResponse to OltCommunication.Send and wrap the outcome in a typed
 * SendResult. The Send overloads run TrySend and then call ThrowErrorExceptions on the result. The
 * conversion methods put a clone of the list into a Get response or Add request.
 */
using System;
using System.Collections.Generic;
using System.IO;

using OltCommunicationLib;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	public class DeleteTelbezoOltAllowedLinksRequest
	    : GetTelbezoOltAllowedLinksResponseBase
	    , IMessageRequest
	    , IMessagePart
	    , IBytePackable
	    , IPackable
	    , IHasByteLength
	    , ICloneable
	    , IEquatable<DeleteTelbezoOltAllowedLinksRequest>
	{
		#region Constructors and Destructors

		public DeleteTelbezoOltAllowedLinksRequest()
		{
		}

		/// <summary>
		/// Entries are appended to the list created by the base constructor rather than replacing
		/// it, so that list's bounds stay in force.
		/// </summary>
		public DeleteTelbezoOltAllowedLinksRequest(IEnumerable<MacAddress> linkMacs)
			: this()
		{
			this.LinkMacs.AddRange(linkMacs);
		}

		public DeleteTelbezoOltAllowedLinksRequest(params MacAddress[] linkMacs)
			: this()
		{
			this.LinkMacs.AddRange(linkMacs);
		}

		#endregion

		#region Explicit Interface Properties

		/// <summary>
		/// Explicit, so the ID is visible only through IMessagePart; it matches the 296 registered
		/// by the descriptor and returned by the response.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				return 296;
			}
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// Re-exposes the framework result with Request and Response typed as this message's
		/// classes. The explicit casts throw InvalidCastException if the wrapped result holds other
		/// types.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			#region Constructors and Destructors

			internal SendResult(SendMessageResponse result)
				: base(result)
			{
			}

			#endregion

			#region Public Properties

			public new DeleteTelbezoOltAllowedLinksRequest Request
			{
				get
				{
					return (DeleteTelbezoOltAllowedLinksRequest)base.Request;
				}
			}

			public new DeleteTelbezoOltAllowedLinksResponse Response
			{
				get
				{
					return (DeleteTelbezoOltAllowedLinksResponse)base.Response;
				}
			}

			#endregion
		}

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// No error check is made here; the caller inspects the returned result. A new response
		/// instance is created for every call, so two sends never share a response object.
		/// </summary>
		public SendResult
		    TrySend(OltCommunication olt)
		{
		        return new SendResult(olt.Send(this, new DeleteTelbezoOltAllowedLinksResponse()));
		}

		/// <summary>
		/// Runs TrySend, then calls ThrowErrorExceptions on the result before handing it back.
		/// </summary>
		public SendResult
		    Send(OltCommunication olt)
		{
			SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// The timeout overloads differ only in how the limit is passed: a TimeSpan here,
		/// milliseconds as Int32 in the next pair.
		/// </summary>
		public SendResult
		    TrySend(OltCommunication olt, TimeSpan timeout)
		{
		        return new SendResult(olt.Send(this, new DeleteTelbezoOltAllowedLinksResponse(), timeout));
		}

		public SendResult
		    Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult
		    TrySend(OltCommunication olt, Int32 timeoutMs)
		{
		        return new SendResult(olt.Send(this, new DeleteTelbezoOltAllowedLinksResponse(), timeoutMs));
		}

		public SendResult
		    Send(OltCommunication olt, Int32 timeoutMs)
		{
			SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Null gives false; otherwise equality is decided entirely by the base comparison of
		/// LinkMacs entries.
		/// </summary>
		public bool Equals(DeleteTelbezoOltAllowedLinksRequest other)
		{
			if (other == null)
			{
				return false;
			}

			return base.Equals(other);
		}

		/// <summary>
		/// Adds nothing to the base layout: the wire form is the MACs written back to back with no
		/// count.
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
			int byteLength = base.GetByteLength();

			return byteLength;
		}

		/// <summary>
		/// The clone receives LinkMacs.Clone() through the property setter, so the setter's null
		/// and bound checks apply to the copied list.
		/// </summary>
		public DeleteTelbezoOltAllowedLinksRequest Clone()
		{
			var clone = new DeleteTelbezoOltAllowedLinksRequest();
			clone.LinkMacs = this.LinkMacs.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Assigns a clone of the list, not this instance's list object, to the new message.
		/// </summary>
		public GetTelbezoOltAllowedLinksResponse ToGetResponse()
		{
			var converted = new GetTelbezoOltAllowedLinksResponse();
			converted.LinkMacs = this.LinkMacs.Clone();
			return converted;
		}

		public AddTelbezoOltAllowedLinksRequest ToAddRequest()
		{
			var converted = new AddTelbezoOltAllowedLinksRequest();
			converted.LinkMacs = this.LinkMacs.Clone();
			return converted;
		}

		#endregion
	}
}
