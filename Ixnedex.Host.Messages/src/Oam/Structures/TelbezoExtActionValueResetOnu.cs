using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region Main Class

	/// <summary>
	/// This TELBEZO Ext Action subtype is used to reset the ONU. This message 
	/// is used to trigger the specific action only and does not contain any 
	/// parameters.
	/// </summary>
	[ChildMessageType(typeof(TelbezoExtActionValueResetOnu))]
	public class TelbezoExtActionValueResetOnu : TelbezoExtActionValueBase, IEquatable<TelbezoExtActionValueResetOnu>
	{
		#region Public Constructors

		/// <summary>
		/// Initializes a new instance of the TelbezoExtActionValueResetOnu class.
		/// </summary>
		public TelbezoExtActionValueResetOnu()
			: base()
		{
			// The leaf is written through base because this class's Leaf setter only checks the
			// value and never stores it.
			base.Leaf = TelbezoLeafExtAction.ResetOnu;
		}

		#endregion Public Constructors

		#region Properties

		/// <summary>
		/// SPECIALIZED TELBEZO Ext Action subtype is used to reset the ONU. This message 
		/// is used to trigger the specific action only and does not contain any 
		/// parameters.
		/// </summary>
		[NotifyParentProperty(true)]
		public override TelbezoLeafExtAction Leaf
		{
			get { return base.Leaf; }
			// The setter only validates. Assigning ResetOnu is a no-op, and any other value
			// throws, so the classifier stays fixed for this subtype.
			set
			{
				if (value != TelbezoLeafExtAction.ResetOnu)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from ResetOnu");
			}
		}

		#endregion Properties

		#region Public Methods

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(TelbezoExtActionValueResetOnu other)
		{
      // The cast to object forces a reference null check, so any == operator defined on the
      // hierarchy is bypassed.
      if ((object)other == null) return false;

			return base.Equals(other);
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public override bool Equals(TelbezoExtActionValueBase other)
		{
			// IsAssignableFrom lets derived types pass the check, while an unrelated subtype of
			// the base returns false instead of throwing on the cast.
			return
				other != null &&
				typeof(TelbezoExtActionValueResetOnu).IsAssignableFrom(other.GetType()) &&
				Equals((TelbezoExtActionValueResetOnu)other);
		}

		/// <summary>
		/// Packs the structure to the specified BinaryWriter using the standard message byte format.
		/// </summary>
		/// <param name="writer">The writer to use for packing.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The base header is written, then only the bytes kept from the last unpack. This
			// action has no body fields, which matches a specific length of zero.
			base.Pack(writer);
			foreach (byte b in unparsedBytes)
				writer.Write(b);
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public TelbezoExtActionValueResetOnu CloneSpecific()
		{
			// There are no fields to copy. The constructor already sets the leaf, so only the
			// width cache and the unparsed bytes are copied.
			TelbezoExtActionValueResetOnu clone = new TelbezoExtActionValueResetOnu();
			clone.widthCache = widthCache;
			clone.unparsedBytes = unparsedBytes;

			return clone;
		}

		#endregion Public Methods

		#region Protected Methods

		/// <summary>
		/// Gets the number of bytes that this structure will take once packed.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int length = 0;

			return length;
		}

		/// <summary>
		/// Reads classified field data from the reader.
		/// </summary>
		/// <param name="reader">The reader to read the fields from, positioned at the first field.</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// Any bytes after the header are kept as unparsed rather than rejected, so a longer
			// payload still unpacks.
			unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		#endregion Protected Methods

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	#endregion Main Class
}
