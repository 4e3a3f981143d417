using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// THIS TYPE IS AUTO-GENERATED -- DO NOT MODIFY DIRECTLY!<br/>
	/// </summary>
	public class SetOltLacpPassThroughLegacyResponse : GetOltLacpPassThroughLegacyRequestBase, IMessageResponse, ICloneable, IEquatable<SetOltLacpPassThroughLegacyResponse>
	{

#region Construction

		/// <summary>
		/// Creates a new instance of this type for range/connection parsing.
		/// </summary>
		public SetOltLacpPassThroughLegacyResponse()
		{
		}

#endregion

#region IMessagePart Members

		/// <summary>
		/// Shares ID 243 with the set request.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 243; }
		}

#endregion

#region ICloneable Members

		public SetOltLacpPassThroughLegacyResponse Clone()
		{
			SetOltLacpPassThroughLegacyResponse other = new SetOltLacpPassThroughLegacyResponse();
			// Only Target exists, so the clone copies just that field.
			other.Target=Target.Clone();
			return other;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

#endregion

#region Conversion

		/// <summary>
		/// Builds the get request that reads back the port this response confirms.
		/// </summary>
		public GetOltLacpPassThroughLegacyRequest ToGetRequest()
		{
			GetOltLacpPassThroughLegacyRequest other = new GetOltLacpPassThroughLegacyRequest();
			other.Target=Target.Clone();
			return other;
		}

#endregion

#region IEquatable<SetOltLacpPassThroughLegacyResponse> Members

		/// <summary>
		/// Returns <b>true</b> if <c>this</c>
		/// and <i>other</i> are deeply equal.
		/// </summary>
		public bool Equals(SetOltLacpPassThroughLegacyResponse other)
		{
			if(other == null)
				return false;
			return base.Equals(other);
		}

#endregion

#region Object Overrides

		/// <summary>
		/// Packs the fields of this object into a sequence of bytes
		/// and writes them into the provided <paramref name="writer"/>.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryReader"/> that will
		/// collect the byte representation of this object.  The byte
		/// sequence will begin at the <c>0</c> position and the
		///	number of bytes written will be <c>ByteLength</c>.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Sets the field values of this instance from a byte sequence obtained
		/// from the provided <paramref name="reader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which the field values
		/// of this instance will be read.  The reading procedure assumes that the byte
		/// sequence begins at the <c>0</c> position and the length of the sequence is no
		/// more than <c>ByteLength</c>.</param>
		/// <exception cref="MessageUnpackException">
		/// When unable to retrieve a valid value for an instance variable.</exception>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Returns the number of bytes required to pack an instacnce of this type as raw bytes.
		/// </summary>
		public override int GetByteLength()
		{
			int len=0;
			len += base.GetByteLength();
			return len;
		}

#endregion
	}
}
