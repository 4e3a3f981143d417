using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Message 509 request: the IPv4 DHCP bindings to add, packed as a UInt16 count followed by
	/// each binding in order.
	/// </summary>
	public sealed class AddIpv4BindingsRequest
		: PackableBase, IMessageRequest, IEquatable<AddIpv4BindingsRequest>
	{
		#region Fields

		private BoundedList<IPv4DhcpDynamicDestBinding> bindings;

		#endregion

		#region Constructors

		public AddIpv4BindingsRequest()
		{
			// The list starts empty, and its bounds become the bounds that every later assigned
			// list must match.
			this.bindings = new BoundedList<IPv4DhcpDynamicDestBinding>();
		}

		public AddIpv4BindingsRequest(IEnumerable<IPv4DhcpDynamicDestBinding> bindings)
			: this()
		{
			// Entries are appended to the default list, so the bounds stay those of the default
			// list whatever the input holds.
			this.Bindings.AddRange(bindings);
		}

		#endregion
		#region Values

		/// <summary>
		/// Number of elements in Bindings.
		/// </summary>
		public UInt16 BindingsCount { get{ return (UInt16)Bindings.Count; } }

		/// <summary>
		/// IPv4 DHCP Bindings.
		/// </summary>
		public BoundedList<IPv4DhcpDynamicDestBinding> Bindings
		{
			get { return bindings; }
			set
			{
				if (null == value)
					throw new ArgumentNullException();
				// Only lists with the same bounds are accepted, so replacing the list cannot widen
				// or narrow the allowed number of entries.
				if (value.MinimumEntries != bindings.MinimumEntries
						|| value.MaximumEntries != bindings.MaximumEntries)
					throw new ArgumentException(
							"MinimumEntries and MaximumEntries must match current value");
				bindings = value;
			}
		}

		#endregion
		#region Message implementation

		UInt16 IMessagePart.MessageID { get{ return 509; } }

		#endregion

		#region IMessageRequest Members

		/// <summary>
		/// Send this request over the specified <see cref="OltCommunication"/> instance.
		/// </summary>
		/// <param name="olt">
		/// The <see cref="OltCommunication"/> instance over which this request is to be sent.
		/// </param>
		/// <returns>
		/// <para>A <see cref="AddIpv4BindingsRequest.SendResult"/> instance containing the
		/// return parameters.</para>
		/// <para>Use <see cref="SendResult.IsSuccess"/> to determine if the send was successful.</para>
		/// </returns>
		public SendResult Send(OltCommunication olt)
		{
			// A fresh response is given so the reply can be unpacked into the matching 509 type.
			SendMessageResponse rs = olt.Send(this,new AddIpv4BindingsResponse());
			return new SendResult(rs);
		}

		/// <summary>
		/// Send this request over the specified <see cref="OltCommunication"/> instance
		/// with custom timeout configuration.
		/// </summary>
		/// <param name="olt">
		/// The <see cref="OltCommunication"/> instance over which this request is to be sent.
		/// </param>
		/// <param name="timeout">
		/// The timeout value to use for this send.
		/// </param>
		/// <returns>
		/// <para>A <see cref="AddIpv4BindingsRequest.SendResult"/> instance containing the
		/// return parameters.</para>
		/// <para>Use <see cref="SendResult.IsSuccess"/> to determine if the send was successful.</para>
		/// </returns>
		public SendResult Send(OltCommunication olt,TimeSpan timeout)
		{
			SendMessageResponse rs = olt.Send(this,new AddIpv4BindingsResponse(),timeout);
			return new SendResult(rs);
		}

		/// <summary>
		/// Send this request over the specified <see cref="OltCommunication"/> instance
		/// with custom timeout configuration.
		/// </summary>
		/// <param name="olt">
		/// The <see cref="OltCommunication"/> instance over which this request is to be sent.
		/// </param>
		/// <param name="timeoutMs">
		/// The timeout value, in milliseconds, to use for this send.
		/// </param>
		/// <returns>
		/// <para>A <see cref="AddIpv4BindingsRequest.SendResult"/> instance containing the
		/// return parameters.</para>
		/// <para>Use <see cref="SendResult.IsSuccess"/> to determine if the send was successful.</para>
		/// </returns>
		public SendResult Send(OltCommunication olt,int timeoutMs)
		{
			SendMessageResponse rs = olt.Send(this,new AddIpv4BindingsResponse(),timeoutMs);
			return new SendResult(rs);
		}

		#endregion

		#region IEquatable<AddIpv4BindingsRequest> Members

		/// <summary>
		/// Compare for equvalence.
		/// </summary>
		/// <param name="other">
		/// The other instance to which to compare to.
		/// </param>
		/// <returns>
		/// True if the values are equivalent, false otherwise.
		/// </returns>
		public bool Equals( AddIpv4BindingsRequest other )
		{
			if( null == other ) return false;
			// Only the entries are compared, not the list bounds.
			if( !this.Bindings.EntriesEqual( other.Bindings ) ) return false;
			return true;
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Pack this entry into the given stream.
		/// </summary>
		/// <param name="writer">The writer to use when packing this entry.</param>
		/// <exception cref="System.IO.EndOfStreamException">
		/// If there is not enough space in the stream to pack this entry.
		/// </exception>
		public override void Pack( System.IO.BinaryWriter writer )
		{
			// The count prefix must come before the entries, because Unpack reads the prefix first
			// to know how many bindings follow.
			writer.Write( (UInt16)this.BindingsCount ); // prefix + count
			for( int x1 = 0; x1 < this.Bindings.Count; x1++ ){ this.Bindings[ x1 ].Pack( writer ); }
		}

		/// <summary>
		/// Unpack this entry from the given stream.
		/// </summary>
		/// <param name="reader">The reader to use when unpacking this entry.</param>
		/// <exception cref="System.IO.EndOfStreamException">
		/// If there is not enough data in the stream to unpack a valid instance.
		/// </exception>
		public override void Unpack( System.IO.BinaryReader reader )
		{
			UInt16 listCount1 = reader.ReadUInt16();
			// The list is cleared first so unpacking replaces the entries and does not append to
			// them; a prefix of 0 leaves an empty list.
			this.Bindings.Clear();
			// A stream that ends before the counted number of entries throws partway through and
			// leaves a partial list behind.
			while( this.Bindings.Count < listCount1 ){ IPv4DhcpDynamicDestBinding inst = new IPv4DhcpDynamicDestBinding(); inst.Unpack( reader ); this.Bindings.Add( inst ); }
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Get the byte length that this instance requires when packed into a byte-stream.
		/// </summary>
		/// <returns>
		/// The length in bytes that this instance will require when packed into a byte-stream.
		/// </returns>
		public int GetByteLength()
		{
			int len = 0;
			// The total is 2 bytes of count plus each entry's own length; for example, 3 entries
			// of n bytes each give 2 + 3n.
			len += 2; // prefix
			for( int x1 = 0; x1 < this.Bindings.Count; x1++ ){ len += this.Bindings[ x1 ].GetByteLength(); }
			return len;
		}

		#endregion

		#region ICloneable members

		/// <summary>
		/// Create a new instance that is a copy of this instance.
		/// </summary>
		/// <returns>
		/// A copy of this instance.
		/// </returns>
		public AddIpv4BindingsRequest Clone()
		{
			AddIpv4BindingsRequest inst = new AddIpv4BindingsRequest();
			// The list is cloned and not shared, and because the clone keeps the same bounds it
			// passes the setter check.
			inst.Bindings = this.Bindings.Clone();
			return inst;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region Conversions

		public GetAllIpv4BindingsResponse ToGetResponse()
		{
			GetAllIpv4BindingsResponse inst = new GetAllIpv4BindingsResponse();
			inst.Bindings = this.Bindings.Clone();
			return inst;
		}

		#endregion

		/// <summary>
		/// This class is used to return the results of a send operation for <see cref="AddIpv4BindingsRequest"/>.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			#region constructors

			internal SendResult( SendMessageResponse result )
				: base(result)
			{
				if( this.IsSuccess )
				{
				}
			}

			#endregion

			#region Values

			/// <summary>
			/// Gets the original request that was sent.
			/// </summary>
			public AddIpv4BindingsRequest Request
			{
				get { return (AddIpv4BindingsRequest)base.Request; }
			}

			/// <summary>
			/// Gets the confirmation response received.
			/// </summary>
			/// <remarks>
			/// In the event of a timeout, this property will be null.
			/// </remarks>
			public AddIpv4BindingsResponse Response
			{
				get { return (AddIpv4BindingsResponse)base.Response; }
			}

			#endregion
		}
	}
}
