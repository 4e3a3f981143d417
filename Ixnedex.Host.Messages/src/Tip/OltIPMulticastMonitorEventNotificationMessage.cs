/*
 * Models a notification message with ID 0x8018 that carries a tagged source label, a 32-bit flag
 * set, a multicast group label and a trailing raw byte frame. Pack writes these four fields in
 * that order, and Unpack reads them back in the same order. The frame takes every byte left in the
 * stream, so it has to stay last in the layout. GetByteLength follows Pack's layout. The
 * descriptor and the field descriptor classes expose the same fields by name to the message
 * framework through getter and setter pairs on the message properties.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public class OltIPMulticastMonitorEventNotificationMessage
		: PackableNotifyBase, IMessageResponse, IEquatable<OltIPMulticastMonitorEventNotificationMessage>
	{
		#region Private Variables
		/// <summary>
		/// Starts as TaggedLabelUnknown. Unpack replaces it with whatever
		/// TaggedLabelBase.StaticUnpack returns, so its concrete subtype comes from the stream.
		/// </summary>
		TaggedLabelBase source;
		AutoIgmpFlags flags;
		MulticastGroupLabel label;

		/// <summary>
		/// The MinimumEntries and MaximumEntries set by the constructor's default list are kept for
		/// the object's lifetime, because the Frame setter refuses lists with other bounds.
		/// </summary>
		BoundedList<byte> frame;
		#endregion Private Variables
		#region Constructors
		public OltIPMulticastMonitorEventNotificationMessage()
		{
			source = new TaggedLabelUnknown();
			flags = AutoIgmpFlags.None;
			label = new MulticastGroupLabel();

			frame = new BoundedList<byte>();
		}
		#endregion Constructors
		#region Properties
		public TaggedLabelBase Source
		{
			get { return source; }
			set
			{
				// A same-reference assignment returns before the null check, so it raises no
				// event; null throws ArgumentNullException.
				if (ReferenceEquals(value, Source))
					return;

				if (value == null)
					throw new ArgumentNullException();

				source = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Source"));
			}
		}
		public AutoIgmpFlags Flags
		{
			get { return flags; }
			set
			{
				if (value == Flags)
					return;

				flags = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
			}
		}
		public MulticastGroupLabel Label
		{
			get { return label; }
			set
			{
				if (ReferenceEquals(value, Label))
					return;

				if (value == null)
					throw new ArgumentNullException();

				label = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Label"));
			}
		}
		public BoundedList<byte> Frame
		{
			get { return frame; }
			set
			{
				if (ReferenceEquals(value, Frame))
					return;

				if (value == null)
					throw new ArgumentNullException();

				// A replacement list must have the same MinimumEntries and MaximumEntries as the
				// current one, otherwise ArgumentException is thrown.
				if (value.MinimumEntries != frame.MinimumEntries
					|| value.MaximumEntries != frame.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				frame = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Frame"));
			}
		}
		#endregion Properties
		#region Methods
		#region IMessagePart
		/// <summary>
		/// Must stay equal to the 0x8018 passed to
		/// OltIPMulticastMonitorEventNotificationDescriptor.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 0x8018; }
		}
		#endregion IMessagePart
		/// <summary>
		/// Compares the fields in wire order; Frame is compared with EntriesEqual, by its entries
		/// rather than by list reference.
		/// </summary>
		public bool Equals(OltIPMulticastMonitorEventNotificationMessage other)
		{
			if (other == null)
				return false;

			if(!Source.Equals(other.Source))
				return false;
			if(!Flags.Equals(other.Flags))
				return false;
			if(!Label.Equals(other.Label))
				return false;
			if(!Frame.EntriesEqual(other.Frame))
				return false;

			return true;
		}
		/// <summary>
		/// Flags goes out as a 4-byte uint, matching the 4 in GetByteLength and the ReadUInt32 in
		/// Unpack; the frame bytes have no length prefix, so the reader finds the frame's end at
		/// the stream end.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Source.Pack(writer);
			writer.Write((uint)Flags);
			Label.Pack(writer);

			for (int i = 0; i < Frame.Count; i++)
				writer.Write(Frame[i]);
		}
		/// <summary>
		/// Each failure is rethrown as a MessageUnpackException naming the field; for Source and
		/// Label the inner FailurePath is passed on. Only MessageUnpackException is caught for
		/// those two, so other exceptions from their reads pass through unchanged.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Source = TaggedLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Source", e.FailurePath);
			}
			try
			{
				Flags = (AutoIgmpFlags)reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Flags");
			}
			try
			{
				// Label is filled in place and its setter is not called.
				Label.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Label", e.FailurePath);
			}
			try
			{
				// Cleared first so bytes from an earlier Unpack don't build up. The loop reads
				// until Position reaches Length, so the stream must support both and must end
				// where this message ends; any surplus bytes become part of the frame.
				Frame.Clear();
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					byte temp = reader.ReadByte();
					Frame.Add(temp);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Frame");
			}

		}
		/// <summary>
		/// Example: a 4-byte Source, 4 bytes of Flags, an 8-byte Label and a 60-byte frame give 4 +
		/// 4 + 8 + 60 = 76.
		/// </summary>
		public virtual int GetByteLength()
		{
			int byteLength = 0;

			byteLength += Source.GetByteLength();
			byteLength += 4;
			byteLength += Label.GetByteLength();
			byteLength += Frame.Count;

			return byteLength;
		}
		/// <summary>
		/// Source and Label are cloned rather than shared. Assignment goes through the setters, so
		/// the Frame setter throws if the cloned list's bounds differ from those of the new
		/// instance's default list.
		/// </summary>
		public OltIPMulticastMonitorEventNotificationMessage Clone()
		{
			OltIPMulticastMonitorEventNotificationMessage copy = new OltIPMulticastMonitorEventNotificationMessage();

			copy.Source = (TaggedLabelBase)Source.Clone();
			copy.Flags = Flags;
			copy.Label = Label.Clone();
			copy.Frame = Frame.Clone();

			return copy;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion Methods
	}
	/// <summary>
	/// Registers the message under ID 0x8018 in the Igmp category; both converter lists are empty.
	/// </summary>
	class OltIPMulticastMonitorEventNotificationDescriptor : MessageDescriptor
	{
		#region Constructors
		public OltIPMulticastMonitorEventNotificationDescriptor()
			: base(
				null,
				typeof(OltIPMulticastMonitorEventNotificationMessage),
				0x8018,
				"OltIPMulticastMonitorEventNotification",
				"OLT IP Multicast Monitor Event Notification",
				"An IGMP frame that was captured by the OLT and sent to the host",
				Categories.Igmp)
		{

		}
		#endregion Constructors
		#region Properties
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[]{}; }
		}
		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[]{}; }
		}
		#endregion Properties
		#region Methods
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
				{
					new OltIPMulticastMonitorEventNotification_Response_SourceFieldDescriptor(),
					new OltIPMulticastMonitorEventNotification_Response_FlagsFieldDescriptor(),
					new OltIPMulticastMonitorEventNotification_Response_LabelFieldDescriptor(),
					new OltIPMulticastMonitorEventNotification_Response_FrameFieldDescriptor(),
				};
		}
		/// <summary>
		/// Returns the same four fields as GetAllFields, in wire order.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
				{
					new OltIPMulticastMonitorEventNotification_Response_SourceFieldDescriptor(),
					new OltIPMulticastMonitorEventNotification_Response_FlagsFieldDescriptor(),
					new OltIPMulticastMonitorEventNotification_Response_LabelFieldDescriptor(),
					new OltIPMulticastMonitorEventNotification_Response_FrameFieldDescriptor(),
				};
		}
		#endregion Methods
	}
	/// <summary>
	/// SetValue goes through the Source property, so a null value throws ArgumentNullException.
	/// </summary>
	class OltIPMulticastMonitorEventNotification_Response_SourceFieldDescriptor : FieldDescriptor<TaggedLabelBase, OltIPMulticastMonitorEventNotificationMessage>
	{
		#region Constructors
		public OltIPMulticastMonitorEventNotification_Response_SourceFieldDescriptor()
			: base(
				"Source", // display name
				"Source", // name
				"The source of the frame")
		{

		}
		#endregion Constructors
		#region Methods
		public override TaggedLabelBase GetValue(OltIPMulticastMonitorEventNotificationMessage parent)
		{
			return parent.Source;
		}
		public override void SetValue(OltIPMulticastMonitorEventNotificationMessage parent, TaggedLabelBase value)
		{
			parent.Source = value;
		}
		#endregion Methods
	}
	class OltIPMulticastMonitorEventNotification_Response_FlagsFieldDescriptor : FieldDescriptor<AutoIgmpFlags, OltIPMulticastMonitorEventNotificationMessage>
	{
		#region Constructors
		public OltIPMulticastMonitorEventNotification_Response_FlagsFieldDescriptor()
			: base(
				"Flags", // display name
				"Flags", // name
				"Extra information about the captured frame")
		{

		}
		#endregion Constructors
		#region Methods
		public override AutoIgmpFlags GetValue(OltIPMulticastMonitorEventNotificationMessage parent)
		{
			return parent.Flags;
		}
		public override void SetValue(OltIPMulticastMonitorEventNotificationMessage parent, AutoIgmpFlags value)
		{
			parent.Flags = value;
		}
		#endregion Methods
	}
	class OltIPMulticastMonitorEventNotification_Response_LabelFieldDescriptor : FieldDescriptor<MulticastGroupLabel, OltIPMulticastMonitorEventNotificationMessage>
	{
		#region Constructors
		public OltIPMulticastMonitorEventNotification_Response_LabelFieldDescriptor()
			: base(
				"Label", // display name
				"Label", // name
				"The multicast group associated with the captured frame")
		{

		}
		#endregion Constructors
		#region Methods
		public override MulticastGroupLabel GetValue(OltIPMulticastMonitorEventNotificationMessage parent)
		{
			return parent.Label;
		}
		public override void SetValue(OltIPMulticastMonitorEventNotificationMessage parent, MulticastGroupLabel value)
		{
			parent.Label = value;
		}
		#endregion Methods
	}
}
