using System;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Message 509 response: an empty acknowledgement that takes up no bytes on the wire.
	/// </summary>
	public sealed class AddIpv4BindingsResponse
		: PackableBase, IMessageResponse, IEquatable<AddIpv4BindingsResponse>
	{
		#region Fields

		#endregion

		#region Constructors

		public AddIpv4BindingsResponse()
		{
		}

		#endregion
		#region Values

		#endregion
		#region Message implementation

		UInt16 IMessagePart.MessageID { get{ return 509; } }

		#endregion

		#region IEquatable<AddIpv4BindingsResponse> Members

		/// <summary>
		/// Compare for equvalence.
		/// </summary>
		/// <param name="other">
		/// The other instance to which to compare to.
		/// </param>
		/// <returns>
		/// True if the values are equivalent, false otherwise.
		/// </returns>
		public bool Equals( AddIpv4BindingsResponse other )
		{
			// Every non-null instance is equal, because there are no fields to compare.
			if( null == other ) return false;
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
			// The packed form is empty, so the length is always 0.
			int len = 0;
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
		public AddIpv4BindingsResponse Clone()
		{
			AddIpv4BindingsResponse inst = new AddIpv4BindingsResponse();
			return inst;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
		#region Conversions

		/// <summary>
		/// Maps to the fieldless 508 request, so no data is carried across.
		/// </summary>
		public GetAllIpv4BindingsRequest ToGetRequest()
		{
			GetAllIpv4BindingsRequest inst = new GetAllIpv4BindingsRequest();
			return inst;
		}

		#endregion
	}
}
