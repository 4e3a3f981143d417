using System;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Gets the LACP PDU pass through configuration for an OLT port.
	/// </summary>
	public class GetOltLacpPassThroughResponse : GetOltLacpPassThroughResponseBase, IMessageResponse
	{
		/// <summary>
		/// Initializes an instance of <see cref="GetOltLacpPassThroughResponse"/>.
		/// </summary>
		public GetOltLacpPassThroughResponse()
			: base()
		{
		}

		#region Message Info

		ushort IMessagePart.MessageID
		{
			// Must match the ID the descriptor registers for this message, and the request's ID,
			// so the framework can pair the two; the 'set' pair uses 243.
			get { return 242; }
		}

		#endregion

		#region IEquatable
		
		/// <summary>
		/// Gets if this is equal to another instance.
		/// </summary>
		/// <param name="other">Instance to compare to.</param>
		/// <returns>True iff equal.</returns>
		public bool Equals(GetOltLacpPassThroughResponse other)
		{
			if (other == null)
				return false;

			// All fields live in the base class, so equality is decided there.
			return base.Equals(other);
		}
		
		#endregion
		
		#region IBytePackable

		/// <summary>
		/// Packs the object to a binary writer.
		/// </summary>
		/// <param name="writer">Target to write to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// This type adds no fields of its own, so the wire layout is exactly the base layout.
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the object from a binary reader.
		/// </summary>
		/// <param name="reader">Source to read from.</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Calculates the number of bytes needed to pack the object.
		/// </summary>
		/// <returns>See above.</returns>
		public override int GetByteLength()
		{
			// No bytes are added beyond the base length, matching Pack and Unpack.
			int length = base.GetByteLength();

			return length;
		}

		#endregion

		#region Clonable

		/// <summary>
		/// Creates a deep copy of the object.
		/// </summary>
		/// <returns>See above.</returns>
		public GetOltLacpPassThroughResponse Clone()
		{
			GetOltLacpPassThroughResponse clone = new GetOltLacpPassThroughResponse();
			
			// Both parts are cloned so the copy shares no mutable objects with this response.
			clone.Target = this.Target.Clone();
			clone.Param = this.Param.Clone();

			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		/// <summary>
		/// Converts this message to a 'set' message.
		/// </summary>
		/// <returns>The corresponding 'set' message.</returns>
		public SetOltLacpPassThroughRequest ToSetRequest()
		{
			// A get response carries the same Target and Param a set request needs, so the read
			// settings can be written back unchanged.
			SetOltLacpPassThroughRequest clone = new SetOltLacpPassThroughRequest();

			clone.Target = this.Target.Clone();
			clone.Param = this.Param.Clone();

			return clone;
		}
	}
}
