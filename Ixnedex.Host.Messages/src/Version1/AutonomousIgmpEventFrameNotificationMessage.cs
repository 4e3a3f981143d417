using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {
    /// <summary>
    /// An IGMP frame that was captured by the OLT and sent to the host
    /// </summary>
    public class AutonomousIgmpEventFrameNotificationMessage : PackableNotifyBase,
        IMessageResponse, IMessagePart, ICloneable, IEquatable<AutonomousIgmpEventFrameNotificationMessage> {

        /// <summary>
        /// Always non-null: the constructor seeds it with an unknown tagged label and the setter
        /// rejects null.
        /// </summary>
        TaggedLabelBase source;
        /// <summary>
        /// The source of the frame
        /// </summary>
        public TaggedLabelBase Source {
            get { return source; }
            set {
                // Assigning the current instance is a no-op, so no change notification fires.
                if (value == Source) return;
                if (value == null) throw new ArgumentNullException();
                source = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Source"));
            }
        }

        AutoIgmpFlags flags;
        /// <summary>
        /// Extra information about the captured frame
        /// </summary>
        public AutoIgmpFlags Flags {
            get { return flags; }
            set {
                if (value == Flags) return;
                flags = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Flags"));
            }
        }

        MulticastGroupLabelBase label;
        /// <summary>
        /// The multicast group associated with the captured frame
        /// </summary>
        public MulticastGroupLabelBase Label {
            get { return label; }
            set {
                if (value == Label) return;
                if (value == null) throw new ArgumentNullException();
                label = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Label"));
            }
        }

        /// <summary>
        /// Starts as an empty list; Unpack refills this same instance rather than replacing it.
        /// </summary>
        BoundedList<byte> frame;
        /// <summary>
        /// The frame that was captured
        /// </summary>
        public BoundedList<byte> Frame {
            get { return frame; }
            set {
                if (value == Frame) return;
                if (value == null) throw new ArgumentNullException();
                // A replacement must keep the same entry bounds as the current list, so the
                // frame's size limits cannot be changed through this setter.
                if (value.MinimumEntries != frame.MinimumEntries ||
                    value.MaximumEntries != frame.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                frame = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Frame"));
            }
        }

        /// <summary>
        /// The message ID
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x8010; } }

        /// <summary>
        /// Every reference field starts non-null so Pack, Equals and GetByteLength work on a fresh
        /// message.
        /// </summary>
        public AutonomousIgmpEventFrameNotificationMessage() {
            source = new TaggedLabelUnknown();
            flags = AutoIgmpFlags.None;
            label = new MulticastGroupLabelUnknown();
            frame = new BoundedList<byte>();
        }

        #region IEquatable<AutonomousIgmpEventFrameNotificationMessage> Members

        public bool Equals(AutonomousIgmpEventFrameNotificationMessage other) {
            if (other == null) return false;

            // Frame is compared entry by entry, so two messages with equal bytes in separate lists
            // are equal.
            return Source.Equals(other.Source) &&
                   Flags.Equals(other.Flags) &&
                   Label.Equals(other.Label) &&
                   Frame.EntriesEqual(other.Frame);
        }

        #endregion // IEquatable<AutonomousIgmpEventFrameNotificationMessage> Members

        #region IBytePackable Members

        /// <summary>
        /// Packs the object into memory
        /// </summary>
        /// <param name="writer">The stream to pack the object into</param>
        public override void Pack(BinaryWriter writer) {
            Source.Pack(writer);
            // Flags go on the wire as a four-byte value, matching the 4 counted in GetByteLength.
            writer.Write((uint)Flags);
            Label.Pack(writer);
            // The frame has no length prefix; its bytes simply run to the end of the message.
            for (int i = 0; i < Frame.Count; i++) {
                writer.Write(Frame[i]);
            }
        }

        /// <summary>
        /// Unpacks the object from memory
        /// </summary>
        /// <param name="reader">The stream to unpack the object from</param>
        public override void Unpack(BinaryReader reader) {
            // Each field is wrapped so a failure reports which field broke, with the nested path
            // kept for structured fields.
            try {
                Source = TaggedLabelBase.StaticUnpack(reader);
            } catch (MessageUnpackException e) {
                throw new MessageUnpackException("Source", e.FailurePath);
            }
            try {
                Flags = (AutoIgmpFlags)reader.ReadUInt32();
            } catch (Exception) {
                throw new MessageUnpackException("Flags");
            }
            try {
                Label = MulticastGroupLabelBase.StaticUnpack(reader);
            } catch (MessageUnpackException e) {
                throw new MessageUnpackException("Label", e.FailurePath);
            }
            try {
                // The frame takes every byte left in the stream, so this message must be unpacked
                // from a stream holding exactly one message body.
                Frame.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length) {
                    byte tempFrame = reader.ReadByte();
                    Frame.Add(tempFrame);
                }
            } catch (Exception) {
                throw new MessageUnpackException("Frame");
            }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length (in bytes) of the framed data
        /// </summary>
        /// <returns>The framed data length</returns>
        public virtual int GetByteLength() {
            int totalLength = 0;
            totalLength += Source.GetByteLength();
            totalLength += 4;
            totalLength += Label.GetByteLength();
            // One byte per frame entry, e.g. a 64-byte frame adds 64.
            totalLength += Frame.Count;
            return totalLength;
        }

        #endregion // IHasByteLength Members

        #region ICloneable Members

        /// <summary>
        /// Creates a deep copy of this object
        /// </summary>
        /// <returns>A mutually independent clone</returns>
        public AutonomousIgmpEventFrameNotificationMessage Clone() {
            // The clone starts with default fields, then each is replaced by an independent copy.
            AutonomousIgmpEventFrameNotificationMessage cloned = new AutonomousIgmpEventFrameNotificationMessage();
            cloned.Source = (TaggedLabelBase)Source.Clone();
            cloned.Flags = Flags;
            cloned.Label = (MulticastGroupLabelBase)Label.Clone();
            // The cloned list carries the same bounds, so the Frame setter's bounds check passes.
            cloned.Frame = Frame.Clone();
            return cloned;
        }
        object ICloneable.Clone() {
            return Clone();
        }

        #endregion // ICloneable Members
    }
}
