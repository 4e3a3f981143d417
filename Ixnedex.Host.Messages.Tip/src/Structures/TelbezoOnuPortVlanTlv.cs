/*
 * Reads and writes a VLAN TLV whose first byte is a mode value; subclasses supply the fields that
 * follow it and their size. StaticUnpack reads the mode byte, picks the matching subclass
 * (Transparent, Tag, Translate, or Unknown for any other value), stores the mode and lets that
 * subclass read the rest. Pack and GetCommonByteLength both cover just the mode byte.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public abstract class TelbezoOnuPortVlanTlv : PackableBase, ICustomType, ICloneable, IEquatable<TelbezoOnuPortVlanTlv>
	{
		private TelbezoOnuPortVlanMode mode;

		protected abstract void UnpackClassifiedFields(BinaryReader reader);

		public abstract Object Clone();

		public TelbezoOnuPortVlanTlv()
			: base()
		{
			// New entries start in Transparent mode until a setter or unpack changes it.
			mode = TelbezoOnuPortVlanMode.Transparent;
		}

		#region Properties
		public virtual TelbezoOnuPortVlanMode Mode
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}
		#endregion Properties

		#region IEquatable<TelbezoOnuPortVlanTlv> Members

		/// <summary>
		/// Only Mode is compared here, so two entries with equal modes count as equal at this
		/// level; null gives false.
		/// </summary>
		public virtual bool Equals(TelbezoOnuPortVlanTlv other)
		{
			if (other == null) return false;

			if (!Mode.Equals(other.Mode)) { return false; }

			return true;
		}
		#endregion IEquatable<TelbezoOnuPortVlanTlv> Members

		#region Packing

		public override void Pack(BinaryWriter writer)
		{
			writer.Write((byte)Mode);
		}

		/// <summary>
		/// The mode byte must come before the subclass fields, and reading it does not change this
		/// object's type.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			UnpackCommonFields(reader);
			UnpackClassifiedFields(reader);
		}

		protected void UnpackCommonFields(BinaryReader reader)
		{
			Mode = (TelbezoOnuPortVlanMode)reader.ReadByte();
		}

		public static TelbezoOnuPortVlanTlv StaticUnpack(BinaryReader reader)
		{
			TelbezoOnuPortVlanMode mode = TelbezoOnuPortVlanMode.Transparent;
			// Read the mode field here and instantiate the proper type of entry
			mode = (TelbezoOnuPortVlanMode)reader.ReadByte();

			// The mode is read once and not re-read by the subclass, because
			// UnpackClassifiedFields is called directly instead of Unpack.
			if (mode == TelbezoOnuPortVlanMode.Transparent)
			{
				TelbezoOnuPortVlanTransparent entry = new TelbezoOnuPortVlanTransparent();
				entry.Mode = mode;
				entry.UnpackClassifiedFields(reader);
				return entry;
			}

			if (mode == TelbezoOnuPortVlanMode.Tag)
			{
				TelbezoOnuPortVlanTag entry = new TelbezoOnuPortVlanTag();
				entry.Mode = mode;
				entry.UnpackClassifiedFields(reader);
				return entry;
			}

			if (mode == TelbezoOnuPortVlanMode.Translate)
			{
				TelbezoOnuPortVlanTranslate entry = new TelbezoOnuPortVlanTranslate();
				entry.Mode = mode;
				entry.UnpackClassifiedFields(reader);
				return entry;
			}
			else
			{
				// Unrecognised mode values still give an entry, and the raw mode is kept in it.
				var entry = new TelbezoOnuPortVlanUnknown();
				entry.Mode = mode;
				entry.UnpackClassifiedFields(reader);
				return entry;
			}
		}
		#endregion Packing

		#region ByteLength
		protected abstract int GetSpecificByteLength();

		protected int GetCommonByteLength()
		{
			int retVal = 0;
			retVal += 1; // Mode
			return retVal;
		}

		/// <summary>
		/// A subclass reporting 4 specific bytes gives 1 + 4 = 5.
		/// </summary>
		public int GetByteLength()
		{
			return (GetCommonByteLength() + GetSpecificByteLength());
		}
		#endregion ByteLength

	}
}
