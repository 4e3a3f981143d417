/*
 * Carries message 0x8018, a multicast monitor event made of the packet's source label, a set of
 * flag bits, a multicast group label and the raw packet bytes. Pack writes these four in that
 * order, and Unpack reads them back in the same order before taking every remaining byte as the
 * frame. GetByteLength mirrors that layout and counts four bytes for the flags.
 */
using System;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	// Begin Message OltIPMulticastMonitorEventNotification
	/// <summary>
	/// A packet was received that may be filtered in the future. Replace with specific IGMP events one day if necessary
	/// </summary>
	public sealed class OltIPMulticastMonitorEventNotificationMessage : PackableBase, IMessageResponse, IEquatable<OltIPMulticastMonitorEventNotificationMessage>
	{
		#region Constructor
		public OltIPMulticastMonitorEventNotificationMessage()
		{
			source = new TaggedLabelUnknown();
			// Flags default to None; unlike the other fields, its setter accepts any value without
			// checks.
			flags = AutoIgmpFlags.None;
			label = new MulticastGroupLabel();
			frame = new BoundedList<byte>();
		}
		#endregion
	
		#region Field Declarations
		private TaggedLabelBase source;
		private AutoIgmpFlags flags;
		private MulticastGroupLabel label;
		private BoundedList<byte> frame;

		#endregion

		#region Properties

		#region Field Source (TaggedLabelBase)
		public TaggedLabelBase Source
		{
			get { return source; }
			set 
			{
				if (value == null)
					throw new ArgumentNullException();
				source = value; 
			}
		}
		#endregion

		#region Field Flags (AutoIgmpFlags)
		public AutoIgmpFlags Flags
		{
			get { return flags; }
			set { flags = value; }
		}
		#endregion

		#region Field Label (MulticastGroupLabel)
		public MulticastGroupLabel Label
		{
			get { return label; }
			set 
			{
				if (value == null)
					throw new ArgumentNullException();
				label = value; 
			}
		}
		#endregion

		#region Field Frame (BoundedList(byte))
		public BoundedList<byte> Frame
		{
			get { return frame; }
			set 
			{
				if (value == null)
					throw new ArgumentNullException();
				if ((value.MinimumEntries != this.frame.MinimumEntries)||(value.MaximumEntries != this.frame.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				frame = value; 
			}
		}
		#endregion
		#endregion

		#region IMessagePart Members

		UInt16 IMessagePart.MessageID
		{
			get { return 0x8018;}
		}
		#endregion

		#region IEquatable<OltIPMulticastMonitorEventNotificationMessage> Members

		public bool Equals(OltIPMulticastMonitorEventNotificationMessage other)
		{
			if ((object)other == null) { return false; }
			// Flags is boxed and compared by value; all four parts must match for the messages to
			// be equal.
			return this.Source.Equals(other.Source) 
				&& ((object)this.Flags).Equals(other.Flags)
				&& this.Label.Equals(other.Label) 
				&& this.Frame.EntriesEqual(other.Frame);
		}
		#endregion
		#region IPackable Methods
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			this.Source.Pack(writer);
			// Written as a 32-bit unsigned value, 4 bytes, matching the ReadUInt32 in Unpack and
			// the fixed 4 in GetByteLength.
			writer.Write((uint)this.Flags);
			this.Label.Pack(writer);
			for (int index = 0; index < this.Frame.Count; index++) 
			{ 
				writer.Write(this.Frame[index]); 
			}
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			this.Source = TaggedLabelBase.StaticUnpack(reader);
			this.Flags = (AutoIgmpFlags)reader.ReadUInt32();
			// Label is unpacked in place into the existing object, while Source is replaced by the
			// label that StaticUnpack returns.
			this.Label.Unpack(reader);
			this.Frame.Clear();
			// The frame is whatever follows the label up to the end of the stream, so this message
			// must end the stream and the stream must be seekable.
			while (reader.BaseStream.Position < reader.BaseStream.Length)
			{
				byte value = reader.ReadByte();
				this.Frame.Add(value);
			}
		}
		#endregion

		#region IHasByteLength Members
		public int GetByteLength()
		{
			int result = 0;
			result += this.Source.GetByteLength();
			// For example, a Source of 3 bytes, a Label of 6 bytes and a 40-byte frame give 3 + 4
			// + 6 + 40 = 53.
			result += 4;
			result += this.Label.GetByteLength();
			result += this.Frame.Count;
			return result;
		}
		#endregion
		#region IMessageCloneable<Foo> Members

		public OltIPMulticastMonitorEventNotificationMessage Clone()
		{
			OltIPMulticastMonitorEventNotificationMessage result = new OltIPMulticastMonitorEventNotificationMessage();
			result.Source = (TaggedLabelBase)this.Source.Clone();
			result.Flags = this.Flags;
			// The Label clone goes through the setter's null check, and the Frame clone goes
			// through its bounds check.
			result.Label = this.Label.Clone();
			result.Frame = this.Frame.Clone();
			return result;
		}

		#endregion
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}
	// End Message

}
