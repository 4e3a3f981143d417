using System;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Gets the OAM rate limits for a link.
	/// </summary>
	public class GetLinkOamRateControlResponse : GetLinkOamRateControlResponseBase, IMessageResponse
	{
		/// <summary>
		/// Initializes an instance of <see cref="GetLinkOamRateControlResponse"/>.
		/// </summary>
		public GetLinkOamRateControlResponse()
			: base()
		{
		}

		#region Message Info

		ushort IMessagePart.MessageID
		{
			// Must equal the request's ID so the framework pairs the reply with the request.
			get { return 153; }
		}

		#endregion
		
		#region IEquatable
		
		/// <summary>
		/// Gets if this is equal to another instance.
		/// </summary>
		/// <param name="other">Instance to compare to.</param>
		/// <returns>True iff equal.</returns>
		public bool Equals(GetLinkOamRateControlResponse other)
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
		public GetLinkOamRateControlResponse Clone()
		{
			GetLinkOamRateControlResponse clone = new GetLinkOamRateControlResponse();
			
			clone.Link = this.Link.Clone();
			// The rates are bytes, so a plain copy is already independent.
			clone.MaxRate = this.MaxRate;
			clone.MinRate = this.MinRate;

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
		public SetLinkOamRateControlRequest ToSetRequest()
		{
			// Copies the read limits into a set request so they can be written back unchanged.
			SetLinkOamRateControlRequest clone = new SetLinkOamRateControlRequest();

			clone.Link = this.Link.Clone();
			clone.MaxRate = this.MaxRate;
			clone.MinRate = this.MinRate;

			return clone;
		}
	}
}
