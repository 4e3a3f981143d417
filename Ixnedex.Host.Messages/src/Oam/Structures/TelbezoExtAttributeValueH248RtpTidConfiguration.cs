/*
 * Models the H.248 RTP TID configuration value. After a one-byte width come a count byte, a
 * 16-byte prefix, an 8-byte digit start value, a mode byte and a length byte, then any bytes this
 * code does not decode. Unpacking reads the width, bounds the rest of the body by it, reads the
 * five fields in order and keeps the remainder as unparsed bytes. Pack and GetSpecificByteLength
 * follow the same order and sizes, so all three must change together. The five fields are present
 * or absent as one group, decided only by whether the cached width is below 128.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TelbezoExtAttributeValueH248RtpTidConfiguration : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueH248RtpTidConfiguration>
	{
		private byte numRtpTids;

		/// <summary>
		/// Created with both bounds at 16. Pack writes Prefix.Count bytes while Width and
		/// GetSpecificByteLength count 16, so the list must hold 16 entries.
		/// </summary>
		private BoundedList<byte> prefix;

		private UInt64 digitBegin;

		private TelbezoRtpTidMode rtpTidMode;

		private byte rtpTidLength;

		/// <summary>
		/// Raw width from unpack or from the Width setter, and 0 on a new instance. Every Has
		/// property, and so every optional field, depends on this value being below 128.
		/// </summary>
		private byte widthCache;

		/// <summary>
		/// Starts empty. Unpacking replaces it with a read-only list of the bytes left inside the
		/// width after the five fields.
		/// </summary>
		private IList<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0] { });

		public TelbezoExtAttributeValueH248RtpTidConfiguration()
		{
			numRtpTids = unchecked((byte)0);
			prefix = new BoundedList<byte>(16, 16);
			digitBegin = unchecked((UInt64)0);
			rtpTidMode = TelbezoRtpTidMode.Alignment;
			rtpTidLength = unchecked((byte)0);
			// Set through base.Leaf because the overriding Leaf setter only validates.
			base.Leaf = TelbezoLeafExtAttribute.H248RtpTidConfiguration;
		}

		public TelbezoExtAttributeValueH248RtpTidConfiguration(byte numRtpTids, IList<byte> prefix, UInt64 digitBegin, TelbezoRtpTidMode rtpTidMode, byte rtpTidLength)
			: this()
		{
			this.NumRtpTids = numRtpTids;
			// The entries go through SetEntries on the existing list rather than replacing it, so
			// the list keeps its 16-entry bounds.
			this.Prefix.SetEntries(prefix);
			this.DigitBegin = digitBegin;
			this.RtpTidMode = rtpTidMode;
			this.RtpTidLength = rtpTidLength;
		}

		public byte NumRtpTids
		{
			get
			{
				return numRtpTids;
			}
			set
			{
				if (value == NumRtpTids)
				{
					return;
				}
				numRtpTids = value;
				OnPropertyChanged(new PropertyChangedEventArgs("NumRtpTids"));
			}
		}

		public bool HasNumRtpTids
		{
			get
			{
				// All five Has properties use this same test, so the fields are present or absent
				// together and none can be dropped on its own.
				if (widthCache >= 128)
				{
					return false;
				}
				return true;
			}
		}

		public BoundedList<byte> Prefix
		{
			get
			{
				return prefix;
			}
			set
			{
				// Assigning the same list does nothing. A different list must be non-null and have
				// the same bounds, otherwise ArgumentNullException or ArgumentException is thrown
				// before anything changes. Since only matching lists are accepted, the bounds stay
				// 16 and 16.
				if ((object)value == (object)Prefix)
				{
					return;
				}
				if ((object)value == null)
				{
					throw new ArgumentNullException();
				}
				if (value.MinimumEntries != prefix.MinimumEntries
					|| value.MaximumEntries != prefix.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				prefix = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Prefix"));
			}
		}

		public bool HasPrefix
		{
			get
			{
				if (widthCache >= 128)
				{
					return false;
				}
				return true;
			}
		}

		public UInt64 DigitBegin
		{
			get
			{
				return digitBegin;
			}
			set
			{
				if (value == DigitBegin)
				{
					return;
				}
				digitBegin = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DigitBegin"));
			}
		}

		public bool HasDigitBegin
		{
			get
			{
				if (widthCache >= 128)
				{
					return false;
				}
				return true;
			}
		}

		public TelbezoRtpTidMode RtpTidMode
		{
			get
			{
				return rtpTidMode;
			}
			set
			{
				if (value == RtpTidMode)
				{
					return;
				}
				rtpTidMode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RtpTidMode"));
			}
		}

		public bool HasRtpTidMode
		{
			get
			{
				if (widthCache >= 128)
				{
					return false;
				}
				return true;
			}
		}

		public byte RtpTidLength
		{
			get
			{
				return rtpTidLength;
			}
			set
			{
				if (value == RtpTidLength)
				{
					return;
				}
				rtpTidLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RtpTidLength"));
			}
		}

		public bool HasRtpTidLength
		{
			get
			{
				if (widthCache >= 128)
				{
					return false;
				}
				return true;
			}
		}

		public byte Width
		{
			get
			{
				if (widthCache >= 128)
				{
					return widthCache;
				}
				// Sums the unparsed bytes and, when present, 1 + 16 + 8 + 1 + 1 = 27 field bytes.
				// A body of exactly 128 bytes (27 field bytes plus 101 unparsed) is encoded as 0,
				// and more than 101 unparsed bytes throw.
				int width = unparsedBytes.Count;
				if (HasNumRtpTids)
				{
					width = width + 1;
				}
				if (HasPrefix)
				{
					width = width + 16;
				}
				if (HasDigitBegin)
				{
					width = width + 8;
				}
				if (HasRtpTidMode)
				{
					width = width + 1;
				}
				if (HasRtpTidLength)
				{
					width = width + 1;
				}
				if (width > 128)
				{
					throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
				}
				if (width == 128)
				{
					width = 0;
				}
				return unchecked((byte)width);
			}
			set
			{
				// Only the cache is stored. A value of 128 or more hides all five fields, and a
				// lower value makes them present again and lets the getter recompute the width.
				widthCache = value;
			}
		}

		public override TelbezoLeafExtAttribute Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Only validates: H248RtpTidConfiguration is accepted without effect and any other
				// leaf throws.
				if (value != TelbezoLeafExtAttribute.H248RtpTidConfiguration)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from H248RtpTidConfiguration");
				}
			}
		}

		public IList<byte> GetUnparsedBytes()
		{
			return unparsedBytes;
		}

		public bool Equals(TelbezoExtAttributeValueH248RtpTidConfiguration other)
		{
			if ((object)other == null)
			{
				return false;
			}
			if (base.Equals(other))
			{
				// The checks nest field by field, comparing each value together with its presence
				// flag, and the prefix is compared with EntriesEqual. Unparsed bytes and the
				// cached width are not compared.
				byte numRtpTids_local = NumRtpTids;
				if (numRtpTids_local.Equals(other.NumRtpTids)
					&& HasNumRtpTids == other.HasNumRtpTids)
				{
					if (Prefix.EntriesEqual(other.Prefix)
						&& HasPrefix == other.HasPrefix)
					{
						if (DigitBegin.Equals(other.DigitBegin)
							&& HasDigitBegin == other.HasDigitBegin)
						{
							if (RtpTidMode.Equals(other.RtpTidMode)
								&& HasRtpTidMode == other.HasRtpTidMode)
							{
								if (RtpTidLength.Equals(other.RtpTidLength))
								{
									return HasRtpTidLength == other.HasRtpTidLength;
								}
							}
						}
					}
				}
			}
			return false;
		}

		public override bool Equals(TelbezoExtAttributeValueBase other)
		{
			return !ReferenceEquals(other, null)
				&& typeof(TelbezoExtAttributeValueH248RtpTidConfiguration).IsAssignableFrom(other.GetType())
				&& Equals((TelbezoExtAttributeValueH248RtpTidConfiguration)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// Width goes out first, computed from current content, followed by the present fields
			// in wire order and then the unparsed bytes.
			writer.Write(Width);
			if (HasNumRtpTids)
			{
				writer.Write(NumRtpTids);
			}
			if (HasPrefix)
			{
				// With the 16-entry bound this writes the 16 bytes that Width and
				// GetSpecificByteLength count.
				for (int index = 0; index < Prefix.Count; index += 1)
				{
					writer.Write(Prefix[index]);
				}
			}
			if (HasDigitBegin)
			{
				// BinaryWriter writes the UInt64 as 8 little-endian bytes.
				writer.Write(DigitBegin);
			}
			if (HasRtpTidMode)
			{
				// The mode is written as a single byte. The unchecked cast truncates rather than
				// throws if the enum value does not fit.
				writer.Write(unchecked((byte)RtpTidMode));
			}
			if (HasRtpTidLength)
			{
				writer.Write(RtpTidLength);
			}
			for (int index = 0; index < unparsedBytes.Count; index += 1)
			{
				writer.Write(unparsedBytes[index]);
			}
		}

		/// <summary>
		/// The clone copies widthCache and the unparsed bytes. A clone of a decoded instance with
		/// width 128 or more therefore reports its fields as absent, as the source does.
		/// </summary>
		public TelbezoExtAttributeValueH248RtpTidConfiguration CloneSpecific()
		{
			TelbezoExtAttributeValueH248RtpTidConfiguration clone = new TelbezoExtAttributeValueH248RtpTidConfiguration();
			clone.NumRtpTids = NumRtpTids;
			// The Prefix setter accepts the cloned list only if its bounds still match 16 and 16.
			clone.Prefix = Prefix.Clone();
			clone.DigitBegin = DigitBegin;
			clone.RtpTidMode = RtpTidMode;
			clone.RtpTidLength = RtpTidLength;
			clone.widthCache = widthCache;
			// The clone shares the same read-only unparsed-bytes list object.
			clone.unparsedBytes = unparsedBytes;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			// Same sum as Width plus the width byte itself. For example, 1 + 27 + 3 unparsed gives
			// 31 when the fields are present, and only 1 plus the unparsed bytes when they are
			// absent.
			int length = 0;
			length = length + unparsedBytes.Count;
			length = length + 1;
			if (HasNumRtpTids)
			{
				length = length + 1;
			}
			if (HasPrefix)
			{
				length = length + 16;
			}
			if (HasDigitBegin)
			{
				length = length + 8;
			}
			if (HasRtpTidMode)
			{
				length = length + 1;
			}
			if (HasRtpTidLength)
			{
				length = length + 1;
			}
			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			byte width = 0;
			try
			{
				width = reader.ReadByte();
				// The reader is replaced by one of the same runtime type over a ConstrainedStream
				// bounded by the width: 0 means 128, 1 to 127 are used as is, and 128 or more give
				// 0. Width 27 covers exactly the five fields, while width 200 gives a bound of 0
				// and skips them all.
				reader = (BinaryReader)Activator.CreateInstance(
					reader.GetType(),
					new object[] { new ConstrainedStream(reader.BaseStream, (width != 0) ? ((UInt32)((width < 128) ? width : 0)) : 128) }
				);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Width");
			}
			// Cached before any field is read, because every Has check depends on it. For widths
			// of 128 or more, all five reads are skipped.
			widthCache = width;
			try
			{
				if (HasNumRtpTids)
				{
					NumRtpTids = reader.ReadByte();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("NumRtpTids");
			}
			try
			{
				if (HasPrefix)
				{
					// Fills the existing entries in place by index, one byte each. The Prefix
					// setter is not called, so this structure raises no "Prefix" change
					// notification here.
					for (int index = 0; index < Prefix.Count; index += 1)
					{
						Prefix[index] = reader.ReadByte();
					}
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Prefix");
			}
			try
			{
				if (HasDigitBegin)
				{
					// ReadUInt64 consumes 8 little-endian bytes. Any failure here, such as running
					// out of data, is reported as "DigitBegin".
					DigitBegin = reader.ReadUInt64();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DigitBegin");
			}
			try
			{
				if (HasRtpTidMode)
				{
					// Any byte is accepted as a mode, because the unchecked enum cast does not
					// check it against defined TelbezoRtpTidMode members.
					RtpTidMode = unchecked((TelbezoRtpTidMode)reader.ReadByte());
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("RtpTidMode");
			}
			try
			{
				if (HasRtpTidLength)
				{
					RtpTidLength = reader.ReadByte();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("RtpTidLength");
			}
			// Whatever the width covers beyond the 27 field bytes is kept. For example, width 30
			// leaves 3 unparsed bytes.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class TelbezoExtAttributeValueH248RtpTidConfigurationDescriptor : StructureDescriptor<TelbezoExtAttributeValueH248RtpTidConfiguration>
	{
		public TelbezoExtAttributeValueH248RtpTidConfigurationDescriptor()
			: base("TelbezoExtAttributeValueH248RtpTidConfiguration", "TELBEZO Ext Attribute Value H.248 RTP TID Configuration", "", Categories.Misc, new TelbezoExtAttributeValueH248RtpTidConfigurationLengthFieldInfo())
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Array order matches the wire order, with the read-only Width first.
			IFieldDescriptor[] fieldDescriptors = new IFieldDescriptor[6];
			fieldDescriptors[0] = new TelbezoExtAttributeValueH248RtpTidConfiguration_WidthFieldDescriptor();
			fieldDescriptors[1] = new TelbezoExtAttributeValueH248RtpTidConfiguration_NumRtpTidsFieldDescriptor();
			fieldDescriptors[2] = new TelbezoExtAttributeValueH248RtpTidConfiguration_PrefixFieldDescriptor();
			fieldDescriptors[3] = new TelbezoExtAttributeValueH248RtpTidConfiguration_DigitBeginFieldDescriptor();
			fieldDescriptors[4] = new TelbezoExtAttributeValueH248RtpTidConfiguration_RtpTidModeFieldDescriptor();
			fieldDescriptors[5] = new TelbezoExtAttributeValueH248RtpTidConfiguration_RtpTidLengthFieldDescriptor();
			return fieldDescriptors;
		}

		/// <summary>
		/// Points the framework at Width as the length field, with Add 0 and the OamWidth option.
		/// </summary>
		private class TelbezoExtAttributeValueH248RtpTidConfigurationLengthFieldInfo : ILengthFieldInfo
		{
			public IFieldDescriptor Field
			{
				get
				{
					return new TelbezoExtAttributeValueH248RtpTidConfiguration_WidthFieldDescriptor();
				}
			}

			public int Add
			{
				get
				{
					return 0;
				}
			}

			public LengthFieldOptions Options
			{
				get
				{
					return LengthFieldOptions.OamWidth;
				}
			}

			public IList<byte> GetUnparsedBytes(object parent)
			{
				// Gives the framework the undecoded tail that Width counts and Pack writes.
				return ((TelbezoExtAttributeValueH248RtpTidConfiguration)parent).GetUnparsedBytes();
			}
		}
	}

	internal class TelbezoExtAttributeValueH248RtpTidConfiguration_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueH248RtpTidConfiguration>
	{
		public TelbezoExtAttributeValueH248RtpTidConfiguration_WidthFieldDescriptor()
			: base("Width", "Width", "")
		{
		}

		public override bool CanSetValue
		{
			get
			{
				// Width is derived from content, so it is exposed as read-only.
				return false;
			}
		}

		public override byte GetValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent)
		{
			return parent.Width;
		}
	}

	internal class TelbezoExtAttributeValueH248RtpTidConfiguration_NumRtpTidsFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueH248RtpTidConfiguration>
	{
		public TelbezoExtAttributeValueH248RtpTidConfiguration_NumRtpTidsFieldDescriptor()
			: base("NumRtpTids", "Number Of RTP TIDs", "Number of RTP TIDs")
		{
		}

		public override byte GetValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent)
		{
			return parent.NumRtpTids;
		}

		public override void SetValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent, byte value)
		{
			parent.NumRtpTids = value;
		}

		public override bool GetHasValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent)
		{
			// Each GetHasValue below reports the same width test, so the framework sees the five
			// fields vanish together.
			return parent.HasNumRtpTids;
		}
	}

	internal class TelbezoExtAttributeValueH248RtpTidConfiguration_PrefixFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoExtAttributeValueH248RtpTidConfiguration>
	{
		public TelbezoExtAttributeValueH248RtpTidConfiguration_PrefixFieldDescriptor()
			: base("Prefix", "Prefix", "Prefix in ASCII")
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			// Both list bounds are 16, matching the bounds the Prefix setter insists on.
			return new ListFieldInfo<byte>(16, 16, null, null);
		}

		public override BoundedList<byte> GetValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent)
		{
			return parent.Prefix;
		}

		public override void SetValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent, BoundedList<byte> value)
		{
			// Goes through the Prefix property, so a null list or one with other bounds is
			// rejected there.
			parent.Prefix = value;
		}

		public override bool GetHasValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent)
		{
			return parent.HasPrefix;
		}
	}

	internal class TelbezoExtAttributeValueH248RtpTidConfiguration_DigitBeginFieldDescriptor : FieldDescriptor<UInt64, TelbezoExtAttributeValueH248RtpTidConfiguration>
	{
		public TelbezoExtAttributeValueH248RtpTidConfiguration_DigitBeginFieldDescriptor()
			: base("DigitBegin", "Digit Begin", "RTP TID digital portion start value")
		{
		}

		public override UInt64 GetValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent)
		{
			return parent.DigitBegin;
		}

		public override void SetValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent, UInt64 value)
		{
			parent.DigitBegin = value;
		}

		public override bool GetHasValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent)
		{
			return parent.HasDigitBegin;
		}
	}

	internal class TelbezoExtAttributeValueH248RtpTidConfiguration_RtpTidModeFieldDescriptor : FieldDescriptor<TelbezoRtpTidMode, TelbezoExtAttributeValueH248RtpTidConfiguration>
	{
		public TelbezoExtAttributeValueH248RtpTidConfiguration_RtpTidModeFieldDescriptor()
			: base("RtpTidMode", "RTP TID Mode", "RTP TID Mode")
		{
		}

		public override TelbezoRtpTidMode GetValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent)
		{
			return parent.RtpTidMode;
		}

		public override void SetValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent, TelbezoRtpTidMode value)
		{
			parent.RtpTidMode = value;
		}

		public override bool GetHasValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent)
		{
			return parent.HasRtpTidMode;
		}
	}

	internal class TelbezoExtAttributeValueH248RtpTidConfiguration_RtpTidLengthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueH248RtpTidConfiguration>
	{
		public TelbezoExtAttributeValueH248RtpTidConfiguration_RtpTidLengthFieldDescriptor()
			: base("RtpTidLength", "RTP TID Length", "RTP TID Digit Length")
		{
		}

		public override byte GetValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent)
		{
			return parent.RtpTidLength;
		}

		public override void SetValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent, byte value)
		{
			parent.RtpTidLength = value;
		}

		public override bool GetHasValue(TelbezoExtAttributeValueH248RtpTidConfiguration parent)
		{
			return parent.HasRtpTidLength;
		}
	}
}
