/*
 * Request half of message 379, carrying one 16-bit Id that is packed as two bytes. Send passes the
 * request and a new GetDomainVersion1Response to OltCommunication. When the send succeeds, the
 * typed SendResult checks that the response carries the same Id and throws
 * IDFieldMismatchException if it does not. ToSetResponse turns the request into a
 * SetDomainVersion1Response with the same Id.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetDomainVersion1Request : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetDomainVersion1Request>
	{
		#region #- Constructors -#
		public GetDomainVersion1Request() : base()
		{
															this.id = 0;
		}
		#region Constructor Helpers
		public GetDomainVersion1Request(System.UInt16 id) : this()
		{
			this.Id = id;
		}
		#endregion
		#endregion

		#region Property: Id
		private System.UInt16 id;
		public System.UInt16 Id
		{
			get { return this.id; }
			set
			{
								this.id = value;
			}
		}
		#endregion

		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get { return 379; }
		}
		#endregion

		#region Implementation of IEquatable<GetDomainVersion1Request>
		public Boolean Equals(GetDomainVersion1Request other)
		{
			if(other == null)
				return false;

									// Equality rests on the Id alone.
									return this.Id.Equals(other.Id);
		}
		#endregion

		#region Send

		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetDomainVersion1Response()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetDomainVersion1Response(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetDomainVersion1Response(), timeoutMs));
		}
		#endregion

		#region PackableBase Overrides
		public override void Pack(BinaryWriter writer)
		{
			// BinaryWriter writes the UInt16 as two little-endian bytes, matching the fixed size
			// from GetByteLength.
			writer.Write(this.Id);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Reads exactly two bytes; a stream with fewer left makes ReadUInt16 throw
			// EndOfStreamException, and any extra bytes are left unread.
			this.Id = reader.ReadUInt16();
		}
		#endregion

		#region IHasByteLength Members
		public int GetByteLength()
		{
			int size = 0;
			size += 2;

			return size;

		}
		#endregion

		#region ICloneable Members
		public GetDomainVersion1Request Clone()
		{
			GetDomainVersion1Request item = new GetDomainVersion1Request();

			item.Id = this.Id;


			return item;
		}

		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

		#region SendResult
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// Only a successful send is checked; a request with Id 5 answered with Id 7 throws
				// here with both values in the message, so the caller never gets the mismatched
				// result.
				if(base.IsSuccess)
				{
					if(!this.Request.Id.Equals(this.Response.Id))
					{
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Id value was {0}, is now {1}", this.Request.Id, this.Response.Id));
					}
				}
			}

			public new GetDomainVersion1Request Request
			{
				get { return (GetDomainVersion1Request) base.Request; }
			}

			public new GetDomainVersion1Response Response
			{
				get { return (GetDomainVersion1Response) base.Response; }
			}
		}
		#endregion
		/// <summary>
		/// Copies only the Id into a freshly built SetDomainVersion1Response.
		/// </summary>
		public SetDomainVersion1Response ToSetResponse()
		{
			SetDomainVersion1Response item = new SetDomainVersion1Response();
			item.Id = Id;
			return item;

		}

	}
}
