/*
 * Models the End kind of information TLV, whose body after the base header is a list of raw bytes
 * held in Unknown. Pack writes the base fields and then each byte, GetSpecificByteLength counts
 * one byte per entry, and UnpackClassifiedFields refills the list from every byte left in the
 * reader's stream. The descriptor classes expose Unknown to the message framework as a single list
 * field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class InfoTlvEnd : InfoTlvBase, IEquatable<InfoTlvEnd>
	{
		private BoundedList<byte> unknown;

		public InfoTlvEnd()
		{
			unknown = new BoundedList<byte>();
			// Assigned through base.Type because the Type override below stores nothing.
			base.Type = InfoTlvType.End;
		}

		public InfoTlvEnd(IEnumerable<byte> unknown)
			: this()
		{
			// Appends to the list made by the default constructor instead of replacing it, so that
			// list's entry bounds are kept.
			Unknown.AddRange(unknown);
		}

		public InfoTlvEnd(params byte[] unknown)
			: this()
		{
			Unknown.AddRange(unknown);
		}

		public BoundedList<byte> Unknown
		{
			get
			{
				return unknown;
			}
			set
			{
				// Reassigning the same list returns without raising PropertyChanged; a different
				// list must match the current MinimumEntries and MaximumEntries.
				if ((object)value == (object)Unknown)
				{
					return;
				}
				if ((object)value == null)
				{
					throw new ArgumentNullException();
				}
				if (value.MinimumEntries != unknown.MinimumEntries || value.MaximumEntries != unknown.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				unknown = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
			}
		}

		public override InfoTlvType Type
		{
			get
			{
				return base.Type;
			}
			set
			{
				// Only End is accepted, and even then nothing is stored; any other value throws.
				if (value != InfoTlvType.End)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from End");
				}
			}
		}

		public bool Equals(InfoTlvEnd other)
		{
			if ((object)other == null)
			{
				return false;
			}
			return base.Equals(other) && Unknown.EntriesEqual(other.Unknown);
		}

		public override bool Equals(InfoTlvBase other)
		{
			// IsAssignableFrom admits InfoTlvEnd and its subclasses before the cast; other
			// InfoTlvBase kinds compare unequal.
			return other != null && typeof(InfoTlvEnd).IsAssignableFrom(other.GetType()) && this.Equals((InfoTlvEnd)(object)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			for (int i = 0; i < Unknown.Count; i++)
			{
				writer.Write(Unknown[i]);
			}
		}

		public InfoTlvEnd CloneSpecific()
		{
			InfoTlvEnd infoTlvEnd = new InfoTlvEnd();
			infoTlvEnd.Unknown = Unknown.Clone();
			return infoTlvEnd;
		}

		protected override int GetSpecificByteLength()
		{
			int num = 0;
			// One byte per entry, so three Unknown bytes give 3, matching what Pack writes.
			num += Unknown.Count;
			return num;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				Unknown.Clear();
				// Reads up to the stream's Length, so the body ends where the stream ends and an
				// empty remainder leaves Unknown empty; any failure is rethrown as a
				// MessageUnpackException naming Unknown.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					byte item = reader.ReadByte();
					Unknown.Add(item);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Unknown");
			}
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class InfoTlvEndDescriptor : StructureDescriptor<InfoTlvEnd>
	{
		public InfoTlvEndDescriptor()
			: base("InfoTlvEnd", "Information TLV End", "", Categories.Misc, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] obj = new IFieldDescriptor[1];
			obj[0] = new InfoTlvEnd_UnknownFieldDescriptor();
			return obj;
		}
	}

	internal class InfoTlvEnd_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, InfoTlvEnd>
	{
		public InfoTlvEnd_UnknownFieldDescriptor()
			: base("Unknown", "Unknown", "")
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(null, null, null, null);
		}

		public override BoundedList<byte> GetValue(InfoTlvEnd parent)
		{
			return parent.Unknown;
		}

		public override void SetValue(InfoTlvEnd parent, BoundedList<byte> value)
		{
			parent.Unknown = value;
		}
	}
}
