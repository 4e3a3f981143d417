using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// A frame that was captured by the OLT and sent to the host
    /// </summary>
    public class CapturedFrameFromHostMessage : PackableNotifyBase, IMessageResponse, IEquatable<CapturedFrameFromHostMessage>
    {
        /// <summary>
        /// Never null: the constructor sets a default and the setter rejects null.
        /// </summary>
        private TaggedLabelBase source;

        /// <summary>
        /// Never null; its bounds are fixed at construction and the setter keeps them.
        /// </summary>
        private BoundedList<byte> frame;

        /// <summary>
        /// The source of the frame
        /// </summary>
        public TaggedLabelBase Source
        {
            get
            {
                return source;
            }

            set
            {
                // Assigning the same reference returns early, so no change event is raised.
                if (value == Source)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                source = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Source"));
            }
        }

        /// <summary>
        /// The frame that was captured
        /// </summary>
        public BoundedList<byte> Frame
        {
            get
            {
                return frame;
            }

            set
            {
                // The same list instance is ignored, so no change notification fires.
                if (value == Frame)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must carry the same bounds as the current one, so the limits
                // set at construction survive every assignment.
                if (value.MinimumEntries != frame.MinimumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                if (value.MaximumEntries != frame.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                frame = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Frame"));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CapturedFrameFromHostMessage" /> class.
        /// </summary>
        public CapturedFrameFromHostMessage()
        {
            // The defaults keep Pack and GetByteLength usable on a new message before any field is
            // set.
            source = new TaggedLabelUnknown();
            frame = new BoundedList<byte>();
        }

        #region " IMessageResponse Implementation "

        /// <summary>
        /// Get the Request's Message ID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Shares its ID with the descriptor's ID; both must change together.
            get { return 0x8015; }
        }

        /// <summary>
        /// Check if two messages are equal
        /// </summary>
        /// <param name="other">The other message to compare to</param>
        /// <returns>True of equal, otherwise false</returns>
        public bool Equals(CapturedFrameFromHostMessage other)
        {
            // If it is null, definitely not equal
            if (other == null)
            {
                return false;
            }


            // The frame is compared by its entries, not by reference.
            return source.Equals(other.source) &&
                   frame.EntriesEqual(other.frame);
        }

        /// <summary>
        /// Pack the Message Into A Stream
        /// </summary>
        /// <param name="writer">The writer to pack the message into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The frame carries no length prefix, so it must stay the last field on the wire.
            source.Pack(writer);
            for (var i = 0; i < Frame.Count; i++)
            {
                writer.Write(Frame[i]);
            }
        }

        /// <summary>
        /// Unpack the Message From A Stream
        /// </summary>
        /// <param name="reader">The reader to unpack the message from</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Assigning through the property raises the change notification; a null from the
                // reader would throw.
                Source = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Prefixes the field name onto the inner failure path so errors show where
                // decoding stopped.
                throw new MessageUnpackException("Source", ex.FailurePath);
            }

            try
            {
                // Clearing first keeps a reused message from holding bytes from an earlier unpack.
                Frame.Clear();
                // Every byte left in the stream belongs to the frame, so the reader must hold
                // exactly one message. An empty remainder gives an empty frame.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var byte1 = reader.ReadByte();
                    Frame.Add(byte1);
                }
            }
            catch (Exception)
            {
                // Any failure while reading, such as a list bound being exceeded, is reported
                // against the Frame field.
                throw new MessageUnpackException("Frame");
            }
        }

        /// <summary>
        /// Get The Total Byte Length Of All The Message's Fields
        /// </summary>
        /// <returns>The total byte length of the message's fields</returns>
        public virtual int GetByteLength()
        {
            var length = 0;
            length += source.GetByteLength();
            // One byte on the wire for each entry; for example, a 4-byte source with 60 frame
            // bytes gives 64.
            length += Frame.Count;
            return length;
        }

        #endregion

        /// <summary>
        /// Makes a deep copy of the message
        /// </summary>
        /// <returns>A copy of the message</returns>
        public CapturedFrameFromHostMessage Clone()
        {
            CapturedFrameFromHostMessage copy = new CapturedFrameFromHostMessage();

            // Goes through the setters, so the cloned frame must keep the same bounds as the
            // default list.
            copy.Source = (TaggedLabelBase)source.Clone();

            copy.Frame = frame.Clone();

            return copy;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
