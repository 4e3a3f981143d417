/*
 * Models one entry of the per-group IGMP data as a multicast group label followed by two 32-bit
 * values, and describes its fields to the message framework. OltIgmpPerGroupEntry keeps the values
 * behind change-notifying properties and converts them to and from the wire with Pack and Unpack,
 * which both use the order Group, Bandwidth, NniPortBitmap. GetByteLength adds 8 bytes for the two
 * uint values to the label's own length. The descriptor classes expose each field by name and read
 * or write it through the entry's properties, so edits made that way get the same checks and
 * notifications as direct assignment.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A single group entry for the per-group IGMP info message
	/// </summary>
	public class OltIgmpPerGroupEntry : PackableNotifyBase, ICustomType, IEquatable<OltIgmpPerGroupEntry>
	{
		private MulticastGroupLabel group;
		private uint bandwidth;
		private uint nniPortBitmap;

		public OltIgmpPerGroupEntry()
		{
			// Group starts as a fresh label rather than null, because Pack, Unpack, Equals, Clone
			// and GetByteLength all call into it without a null check.
			group = new MulticastGroupLabel();
			bandwidth = (uint)(0);
			nniPortBitmap = (uint)(0);
		}

		public OltIgmpPerGroupEntry(MulticastGroupLabel group, uint bandwidth, uint nniPortBitmap)
			: this()
		{
			// Assigning through the properties after this() means a null group is rejected and
			// PropertyChanged fires for each argument that differs from the defaults.
			Group = group;
			Bandwidth = bandwidth;
			NniPortBitmap = nniPortBitmap;
		}

		/// <summary>
		/// Multicast group in question
		/// </summary>
		public MulticastGroupLabel Group
		{
			get
			{
				return group;
			}
			set
			{
				// An unchanged value returns early, so a no-op assignment raises no
				// PropertyChanged event; null is then refused, which keeps Group non-null for the
				// rest of the class.
				if (value == Group) return;

				if (value == null) throw new System.ArgumentNullException();

				group = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Group"));
			}
		}

		/// <summary>
		/// Multicast group bandwidth
		/// </summary>
		public uint Bandwidth
		{
			get
			{
				return bandwidth;
			}
			set
			{
				if (value == Bandwidth) return;

				bandwidth = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Bandwidth"));
			}
		}

		/// <summary>
		/// Source NNI port bitmap
		/// </summary>
		public uint NniPortBitmap
		{
			get
			{
				return nniPortBitmap;
			}
			set
			{
				if (value == NniPortBitmap) return;

				nniPortBitmap = value;
				OnPropertyChanged(new PropertyChangedEventArgs("NniPortBitmap"));
			}
		}




		#region Equality Services

		public bool Equals(OltIgmpPerGroupEntry other)
		{
			if (((object)other) == null)
				return false;

			if (!Group.Equals(other.Group)) return false;
			if (!Bandwidth.Equals(other.Bandwidth)) return false;
			if (!NniPortBitmap.Equals(other.NniPortBitmap)) return false;

			return true;
		}

		#endregion

		#region Packing Methods

		public override void Pack(BinaryWriter writer)
		{
			Group.Pack(writer);
			// BinaryWriter writes each uint as 4 little-endian bytes, which are the two 4-byte
			// additions in GetByteLength.
			writer.Write(Bandwidth);
			writer.Write(NniPortBitmap);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Group is read in place into the existing label, so its setter and change event are
			// not triggered; a failure inside it is rethrown with "Group" ahead of the inner
			// FailurePath, while the two uint reads replace any exception with one naming only
			// that field.
			try { Group.Unpack(reader); }
			catch (MessageUnpackException e) { throw new MessageUnpackException("Group", e.FailurePath); }
			try { Bandwidth = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("Bandwidth"); }
			try { NniPortBitmap = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("NniPortBitmap"); }
		}

		#endregion

		#region IClonable

		public OltIgmpPerGroupEntry Clone()
		{
			OltIgmpPerGroupEntry ret = new OltIgmpPerGroupEntry();

			// The label is cloned so the copy and the original do not share one Group object.
			ret.Group = Group.Clone();

			ret.Bandwidth = Bandwidth;
			ret.NniPortBitmap = NniPortBitmap;

			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region IHasByteLength Members

		public int GetByteLength()
		{
			int length = 0;

			// Example: a label that reports 10 bytes gives 10 + 4 + 4 = 18.
			length += Group.GetByteLength();
			length += 4;
			length += 4;

			return length;
		}

		#endregion
	}

	internal class OltIgmpPerGroupEntryDescriptor : StructureDescriptor<OltIgmpPerGroupEntry>
	{
		public OltIgmpPerGroupEntryDescriptor()
			: base("OltIgmpPerGroupEntry",
				"OLT IGMP Per Group Entry",
				"A single group entry for the per-group IGMP info message",
				Categories.Igmp) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Listed in the same order in which Pack writes the fields.
			return new IFieldDescriptor[]
			{
				new OltIgmpPerGroupEntry_GroupFieldDescriptor(),
				new OltIgmpPerGroupEntry_BandwidthFieldDescriptor(),
				new OltIgmpPerGroupEntry_NniPortBitmapFieldDescriptor()
			};
		}
	}

	internal class OltIgmpPerGroupEntry_GroupFieldDescriptor : FieldDescriptor<MulticastGroupLabel, OltIgmpPerGroupEntry>
	{
		public OltIgmpPerGroupEntry_GroupFieldDescriptor()
			: base("Group",
				"Group",
				"Multicast group in question") { }

		public override MulticastGroupLabel GetValue(OltIgmpPerGroupEntry parent)
		{
			return parent.Group;
		}

		public override void SetValue(OltIgmpPerGroupEntry parent, MulticastGroupLabel value)
		{
			parent.Group = value;
		}
	}

	internal class OltIgmpPerGroupEntry_BandwidthFieldDescriptor : FieldDescriptor<uint, OltIgmpPerGroupEntry>
	{
		public OltIgmpPerGroupEntry_BandwidthFieldDescriptor()
			: base("Bandwidth",
				"Bandwidth",
				"Multicast group bandwidth") { }

		public override uint GetValue(OltIgmpPerGroupEntry parent)
		{
			return parent.Bandwidth;
		}

		public override void SetValue(OltIgmpPerGroupEntry parent, uint value)
		{
			parent.Bandwidth = value;
		}
	}

	internal class OltIgmpPerGroupEntry_NniPortBitmapFieldDescriptor : FieldDescriptor<uint, OltIgmpPerGroupEntry>
	{
		public OltIgmpPerGroupEntry_NniPortBitmapFieldDescriptor()
			: base("NniPortBitmap",
				"Nni Port Bitmap",
				"Source NNI port bitmap") { }

		public override uint GetValue(OltIgmpPerGroupEntry parent)
		{
			return parent.NniPortBitmap;
		}

		public override void SetValue(OltIgmpPerGroupEntry parent, uint value)
		{
			parent.NniPortBitmap = value;
		}
	}
}
