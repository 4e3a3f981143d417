/*
 * Builds the request that sets a destination's domain and links, serialises it, and sends it over
 * an OltCommunication connection. Pack, Unpack and GetByteLength share one field order and size
 * list, which is the GetDestinationResponse layout without its trailing usage count. Each Send
 * overload pairs this request with a new SetDestinationResponse, and on success SendResult checks
 * that the reply echoes the request's DestId. ToGetResponse goes the other way, copying the fields
 * into a GetDestinationResponse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// 
	/// Specifies downstream and upstream traffic rules for a set links terminating at the same ONU port
	/// 
	/// </summary>
	public sealed class SetDestinationRequest : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Ixnedex.Host.MessageFramework.IHasByteLength, System.ICloneable, System.IEquatable<SetDestinationRequest>
	{
		
		private ushort destId;
		private ushort domainId;
		private Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.DestinationLink> links;
		
		public SetDestinationRequest()
		{
			this.destId = 0;
			this.domainId = 0;
			// Uses the same bounds as GetDestinationResponse. The Links setters of both types
			// compare against these bounds when ToGetResponse and ToSetRequest assign cloned
			// lists.
			this.links = new Host.MessageFramework.BoundedList<Structures.DestinationLink>(-1, 8);
		}
		
		public SetDestinationRequest(ushort destId, ushort domainId, System.Collections.Generic.IEnumerable<Ixnedex.Host.Messages.Tip.Structures.DestinationLink> links) : 
				this()
		{
			this.DestId = destId;
			this.DomainId = domainId;
			// Appends after this() has created the empty bounded list, so the links go into the
			// list whose bounds the setter guards.
			this.Links.AddRange(links);
		}
		
		/// <summary>
		/// Destination ID (user-defined)
		/// </summary>
		public ushort DestId
		{
			get
			{
				return this.destId;
			}
			set
			{
				this.destId = value;
			}
		}
		
		/// <summary>
		/// Domain ID (must correspond to an existing domain)
		/// </summary>
		public ushort DomainId
		{
			get
			{
				return this.domainId;
			}
			set
			{
				this.domainId = value;
			}
		}
		
		/// <summary>
		/// Number of elements in Links
		/// </summary>
		public byte LinksCount
		{
			get
			{
				// Cast to byte to match the one-byte count field that Pack writes.
				return ((byte)(this.Links.Count));
			}
		}
		
		/// <summary>
		/// The set of links (must all terminate at the same ONU port)
		/// </summary>
		public Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.DestinationLink> Links
		{
			get
			{
				return this.links;
			}
			set
			{
				if ((value == null))
				{
					throw new System.ArgumentNullException();
				}
				// The replacement must have the same minimum and maximum as the list built in the
				// constructor. Clone and ToGetResponse pass through this check.
				if (((value.MinimumEntries != this.links.MinimumEntries) 
							|| (value.MaximumEntries != this.links.MaximumEntries)))
				{
					throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.links = value;
			}
		}
		
		ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
		{
			get
			{
				// Returns the same message ID that SetDestinationResponse reports.
				return 406;
			}
		}
		
		#region Send
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			// A new empty SetDestinationResponse is passed along with this request. SendResult
			// later reads the reply through its Response property as that type.
			return new SendResult(olt.Send(this, new SetDestinationResponse()));
		}
		
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			// Same as the overload above, but passes the timeout on as a TimeSpan. The next
			// overload passes it in milliseconds.
			return new SendResult(olt.Send(this, new SetDestinationResponse(), timeout));
		}
		
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetDestinationResponse(), timeoutMs));
		}
		
		public sealed class SendResult : SendMessageResponse
		{
			
			internal SendResult(SendMessageResponse result) : 
					base(result)
			{
				// The DestId check runs only when the base result reports success, so a failed
				// send returns without comparing IDs. On success, a differing DestId throws: for
				// example, request 12 and reply 13 gives "DestId value was 12, is now 13".
				if (base.IsSuccess)
				{
					if ((!Request.DestId.Equals(Response.DestId)))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! DestId value was {0}, is now {1}", Request.DestId, Response.DestId));
					}
				}
			}
			
			public new SetDestinationRequest Request
			{
				get
				{
					// The cast holds because every Send overload passes this request to the base
					// result.
					return ((SetDestinationRequest)(base.Request));
				}
			}
			
			public new SetDestinationResponse Response
			{
				get
				{
					return ((SetDestinationResponse)(base.Response));
				}
			}
		}
		#endregion
		
		public bool Equals(SetDestinationRequest other)
		{
			if ((
						other == null))
			{
				return false;
			}
			System.UInt16 obj1 = this.DestId;
			// Compares DestId, DomainId and the entries of the links. Unlike
			// GetDestinationResponse, there is no usage count to compare.
			if ((obj1.Equals(other.DestId) 
						&& (this.DomainId.Equals(other.DomainId) 
						&& this.Links.EntriesEqual(other.Links))))
			{
				return true;
			}
			return false;
		}
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Layout is DestId (2 bytes), DomainId (2), link count (1), then each link's own
			// bytes, in the order that Unpack reads them.
			writer.Write(this.DestId);
			writer.Write(this.DomainId);
			writer.Write(this.LinksCount);
			for (int i = 0; (i < this.Links.Count); i = (i + 1))
			{
				this.Links[i].Pack(writer);
			}
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			this.DestId = reader.ReadUInt16();
			this.DomainId = reader.ReadUInt16();
			System.Byte links = reader.ReadByte();
			// Clears before reading, so a reused object ends up with exactly the unpacked number
			// of links.
			this.Links.Clear();
			for (;(this.Links.Count < links);)
			{
				Ixnedex.Host.Messages.Tip.Structures.DestinationLink tmpFirst = new Ixnedex.Host.Messages.Tip.Structures.DestinationLink();
				tmpFirst.Unpack(reader);
				this.Links.Add(tmpFirst);
			}
		}
		
		public int GetByteLength()
		{
			int length = 0;
			// 2 + 2 + 1 fixed bytes plus each link's length. With no links the result is 5.
			length = (length + 2);
			length = (length + 2);
			length = (length + 1);
			for (int i = 0; (i < this.Links.Count); i = (i + 1))
			{
				length = (length + this.Links[i].GetByteLength());
			}
			return length;
		}
		
		public SetDestinationRequest Clone()
		{
			Ixnedex.Host.Messages.Tip.SetDestinationRequest clone = new Ixnedex.Host.Messages.Tip.SetDestinationRequest();
			clone.DestId = this.DestId;
			clone.DomainId = this.DomainId;
			clone.Links = this.Links.Clone();
			return clone;
		}
		
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
		
		public Ixnedex.Host.Messages.Tip.GetDestinationResponse ToGetResponse()
		{
			Ixnedex.Host.Messages.Tip.GetDestinationResponse response = new Ixnedex.Host.Messages.Tip.GetDestinationResponse();
			response.DestId = this.DestId;
			response.DomainId = this.DomainId;
			// The resulting response keeps its default UsageCount of 0.
			response.Links = this.Links.Clone();
			return response;
		}
	}
}
