/*
 * Holds and serializes the request that deletes IPv6 dynamic bindings: a destination ID, a client
 * DUID, a prefix length and an IPv6 address. Send passes the request and a new empty response
 * object to the OltCommunication. It then wraps the outcome in SendResult, which checks that the
 * response carries the request's DestID. Pack, Unpack and GetByteLength must walk the fields in
 * the same order and sizes. Clone copies the reference-typed fields through their own Clone
 * methods.
 */
using System;
using OltCommunicationLib;

#pragma warning disable 108

namespace Ixnedex.Host.Messages.Tip
{
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Utilities;

	public sealed class DeleteIpv6DynamicBindingsRequest : PackableBase, IMessageRequest, IEquatable<DeleteIpv6DynamicBindingsRequest>
	{
		
		
		#region -- Data members --
		
		private ushort destID;
		private Duid duid;
		private byte prefixLen;
		private Ipv6Address addr;
		#endregion

		/// <summary>
		/// Duid and Addr start as new objects rather than null, so Unpack can fill them in place
		/// and Pack never meets a null.
		/// </summary>
		public DeleteIpv6DynamicBindingsRequest()
		{
			this.destID = 0;
			this.duid = new Duid();
			this.prefixLen = 0;
			this.addr = new Ipv6Address();
		}

		/// <summary>
		/// Chains to the default constructor, then assigns through the properties, so a null duid
		/// or addr throws ArgumentNullException.
		/// </summary>
		public DeleteIpv6DynamicBindingsRequest(ushort destID, Duid duid, byte prefixLen, Ipv6Address addr)
			: this()
		{
			this.DestID = destID;
			this.Duid = duid;
			this.PrefixLen = prefixLen;
			this.Addr = addr;
		}

		#region -- properties --
		public ushort DestID
		{
			get
			{
				return this.destID;
			}

			set
			{
				this.destID = value;
			}
		}
		
		public Duid Duid
		{
			get
			{
				return this.duid;
			}

			set
			{
				if(null == value)
					throw new System.ArgumentNullException();
				this.duid = value;
			}
		}
		
		public byte PrefixLen
		{
			get
			{
				return this.prefixLen;
			}

			set
			{
				this.prefixLen = value;
			}
		}
		
		public Ipv6Address Addr
		{
			get
			{
				return this.addr;
			}

			set
			{
				if(value == null)
					throw new System.ArgumentNullException();
				this.addr = value;
			}
		}

		#endregion
		
		//------------------------------------------------------------
		//--                              IMessageRequest Part                                 --
		//------------------------------------------------------------
		#region IMessageRequest Members

		ushort IMessagePart.MessageID
		{
			get { return 0x01e4; }
		}

		/// <summary>
		/// All three overloads pass a fresh DeleteIpv6DynamicBindingsResponse to olt.Send and
		/// differ only in how the timeout is given.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new DeleteIpv6DynamicBindingsResponse()));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DeleteIpv6DynamicBindingsResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeleteIpv6DynamicBindingsResponse(), timeoutMs));
		}
		

		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Checked only on success. A mismatched DestID throws IDFieldMismatchException
				// from the constructor, so the caller gets an exception instead of a result. For
				// example, request DestID 5 and response DestID 7 give "DestID value was 5, is now
				// 7".
				if (this.IsSuccess && !this.Request.DestID.Equals(this.Response.DestID))
					throw new IDFieldMismatchException(String.Format("ID field mismatch! DestID value was {0}, is now {1}", this.Request.DestID, this.Response.DestID));
			}
#pragma warning disable 108
			
			/// <summary>
			/// Re-exposes the base Request and Response as the concrete types. The casts hold for
			/// results built by the Send overloads above.
			/// </summary>
			public new DeleteIpv6DynamicBindingsRequest Request
			{
				get { return (DeleteIpv6DynamicBindingsRequest)base.Request; }
			}

			public new DeleteIpv6DynamicBindingsResponse Response
			{
				get { return (DeleteIpv6DynamicBindingsResponse)base.Response; }
			}
#pragma warning restore 108
		}
		#endregion
		
		
		#region -- IEquatable<DeleteIpv6DynamicBindingsRequest> Members --

		/// <summary>
		/// A null other gives false. Otherwise all four fields must match, with Duid and Addr
		/// compared by their own Equals.
		/// </summary>
		public bool Equals(DeleteIpv6DynamicBindingsRequest other)
		{
			if(null == other) return false;
			return
				this.DestID.Equals(other.DestID) &&
				this.Duid.Equals(other.Duid) &&
				this.PrefixLen.Equals(other.PrefixLen) &&
				this.Addr.Equals(other.Addr);
		}
		#endregion
		
		
  #region -- IPackable Members --
  
  /// <summary>
  /// This field order is the wire layout and Unpack reads in the same order. BinaryWriter writes
  /// DestID as two little-endian bytes.
  /// </summary>
  public override void Pack(System.IO.BinaryWriter writer)
  {
	writer.Write(this.DestID);
	this.Duid.Pack(writer);
	writer.Write(this.PrefixLen);
	this.Addr.Pack(writer);
  }

  public override void Unpack(System.IO.BinaryReader reader)
  {
	this.DestID = reader.ReadUInt16();
	// Duid and Addr are unpacked into the instances the constructor created, not replaced.
	this.Duid.Unpack(reader);
	this.PrefixLen = reader.ReadByte();
	this.Addr.Unpack(reader);
  }

  /// <summary>
  /// Addr counts as a fixed 16 bytes instead of asking the address object. Example: with a Duid
  /// whose GetByteLength is 10, the total is 2 + 10 + 1 + 16 = 29 bytes.
  /// </summary>
  public int GetByteLength()
  {
	int count = 0;
	count += sizeof(ushort);// this.DestID
	count += this.Duid.GetByteLength();
	count += sizeof(byte);// this.PrefixLen
	count += sizeof(byte) * 16;// this.Addr
	return count;
  }
  
		#endregion
		#region ICloneable Members

		/// <summary>
		/// Duid and Addr go through their Clone methods instead of sharing this object's instances.
		/// </summary>
		public DeleteIpv6DynamicBindingsRequest Clone()
		{
			var target = new DeleteIpv6DynamicBindingsRequest();
			target.DestID = this.DestID;
			target.Duid = this.Duid.Clone();
			target.PrefixLen = this.PrefixLen;
			target.Addr = this.Addr.Clone();
			return target;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
		
	}
}
