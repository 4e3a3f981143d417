#region

using System;
using System.Collections.ObjectModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// A reset-card action with no payload fields of its own. It packs only what the base class
	/// writes.
	/// </summary>
	public class TelbezoExtActionValueResetCard : TelbezoExtActionValueBase,
	                                          IEquatable<TelbezoExtActionValueResetCard>
	{
		/// <summary>
		///     Initializes a new instance of the <see cref="TelbezoExtActionValueResetCard" /> class.
		/// </summary>
		public TelbezoExtActionValueResetCard()
		{
			// Writes the base property directly because the Leaf override's setter only validates
			// and never stores.
			base.Leaf = TelbezoLeafExtAction.ResetCard;
		}

		/// <summary>
		///     Gets or sets indicates structure contained data  .. not settable for this class
		///     .
		/// </summary>
		/// <returns> </returns>
		public override TelbezoLeafExtAction Leaf
		{
			get { return base.Leaf; }
			set
			{
				// Only ResetCard is accepted, and assigning that same value changes nothing.
				if(value != TelbezoLeafExtAction.ResetCard)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from ResetCard");
			}
		}

		#region IEqualityOperators<TelbezoExtActionValueResetCard> Members

		/// <summary>
		///     Determines whether [is equal to] [the specified OTHER].
		/// </summary>
		/// <param name="other"> The OTHER. </param>
		/// <returns> <c> true </c> if [is equal to] [the specified OTHER]; otherwise, <c> false </c> . </returns>
		public bool Equals(TelbezoExtActionValueResetCard other)
		{
			//Check whether the compared object is null.
			if(ReferenceEquals(other, null)) return false;
			// With no fields of its own, equality rests entirely on the base class.
			return base.Equals(other);
		}

		#endregion

		/// <summary>
		///     Determines whether [is equal to] [the specified other].
		/// </summary>
		/// <param name="other"> The other. </param>
		/// <returns> <c> true </c> if [is equal to] [the specified other]; otherwise, <c> false </c> . </returns>
		public override bool Equals(TelbezoExtActionValueBase other)
		{
			// IsAssignableFrom lets instances of derived types compare through this overload.
			return other != null
			       && typeof (TelbezoExtActionValueResetCard).IsAssignableFrom(other.GetType())
			       && Equals((TelbezoExtActionValueResetCard)other);
		}

		/// <summary>
		///     Packs the object data into a byte array.
		/// </summary>
		/// <param name="writer"> The writer. </param>
		public override void Pack(BinaryWriter writer)
		{
			// Only the bytes kept from the last unpack follow the base fields.
			base.Pack(writer);
			foreach (var b in unparsedBytes) writer.Write(b);
		}

		/// <summary>
		///     Clones this instance.
		/// </summary>
		/// <returns> </returns>
		public TelbezoExtActionValueResetCard CloneSpecific()
		{
			// With no fields to copy, only the width cache and the unparsed bytes are copied.
			var newer = new TelbezoExtActionValueResetCard();
			newer.widthCache = widthCache;
			newer.unparsedBytes = unparsedBytes;
			//we know in here this class is really a 'TelbezoExtActionValueResetCard' hence we can convert to it
			return newer;
		}

		/// <summary>
		///     Gets the expected byte length of the unparsed object data. For memory and performance
		///     efficiency, first use Pack and check your buffer for the unparsed bytes
		/// </summary>
		/// <returns> The exact length in bytes needed to pack the object's data into a buffer. </returns>
		protected override int GetSpecificByteLength()
		{
			// The payload length is always 0 bytes.
			var tLen = 0;
			return tLen;
		}

		/// <summary>
		///     Sets the class properties, including unparsedBytes, from the BinaryReader
		/// </summary>
		/// <param name="reader"> The reader. </param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			//if there are unparsed bytes left get them now
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		#region ICloneable Members

		/// <summary>
		///     Clones this instance.
		/// </summary>
		/// <returns> </returns>
		public override object Clone()
		{
			// Returns the typed clone through the untyped ICloneable entry point.
			return CloneSpecific();
		}

		#endregion
	}
}
