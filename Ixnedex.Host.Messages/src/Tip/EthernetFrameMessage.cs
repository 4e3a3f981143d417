using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Unsolicited message 0x8005 (32773): a 6-byte link MAC followed by the raw frame bytes up to
    /// the end of the stream.
    /// </summary>
    public class EthernetFrameMessage : PackableNotifyBase, IMessageResponse, IMessagePart, IEquatable<EthernetFrameMessage>, IBytePackable, ICloneable
    {
        private MacAddress link;
        private BoundedList<byte> frame;

        /// <summary>
        /// Constructor for 0x8005 message.
        /// </summary>
        public EthernetFrameMessage()
        {
            link = new MacAddress();
            frame = new BoundedList<byte>();
        }
        /// <summary>
        /// Logical link associated with the frame
        /// </summary>
        public MacAddress Link
        {
            get { return link; }
            set
            {
                // Skips identical references; a new but equal MacAddress still replaces the
                // current one and raises the event.
                if (value == Link) return;
                if (value == null) throw new ArgumentNullException();

                link = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }
        /// <summary>
        /// Ethernet frame (variable length)
        /// </summary>
        public BoundedList<byte> Frame
        {
            get { return frame; }
            set
            {
                if (value == Frame) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != frame.MinimumEntries || value.MaximumEntries != frame.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                frame = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Frame"));
            }
        }

        /// <summary>
        /// Must match EthernetFrameDescriptor.MessageId, 0x8005.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 32773; } }


        /// <summary>
        /// Implements the IEquatable Equals() method
        /// </summary>
        /// <param name="other">Object to compare against</param>
        /// <returns>True if values are equal.</returns>
        public bool Equals(EthernetFrameMessage other)
        {
            if (other == null) return false;
            if (!Link.Equals(other.Link)) return false;
            if (!Frame.EntriesEqual(other.Frame)) return false;

            return true;
        }


        /// <summary>
        /// Packs the object into a stream.
        /// </summary>
        /// <param name="writer">Writer object for the stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Link must come first; Unpack reads the MAC before the frame bytes.
            Link.Pack(writer);
            for (int i = 0; i < Frame.Count; ++i) writer.Write(Frame[i]);
        }

        /// <summary>
        /// Unpacks a stream into this object.
        /// </summary>
        /// <param name="reader">Reader object for the stream.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Stream content was invalid</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any failure while reading the link is reported as a MessageUnpackException
                // naming "Link", and the inner exception is dropped.
                Link.Unpack(reader);
            }
            catch (Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Link");
            }
            try
            {
                // The frame length is not sent; every byte left in the stream after the link
                // belongs to the frame.
                Frame.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte val = reader.ReadByte();
                    Frame.Add(val);
                }
            }
            catch (Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Frame");
            }
        }

        /// <summary>
        /// Gets the length of the packed object.
        /// </summary>
        /// <returns>Length of the packed object.</returns>
        public virtual int GetByteLength()
        {
            int retVal = 0;
            // 6 bytes for the MAC. For example, a 64-byte frame packs to 70 bytes.
            retVal += 6;
            retVal += Frame.Count * 1;
            return retVal;
        }

        /// <summary>
        /// Clone method
        /// </summary>
        /// <returns>Cloned object</returns>
        public EthernetFrameMessage Clone()
        {
            EthernetFrameMessage retVal = new EthernetFrameMessage();
            // Both fields are cloned, so the copy shares no mutable state with the original.
            retVal.Link = Link.Clone();
            retVal.Frame = Frame.Clone();
            return retVal;
        }
        /// <summary>
        /// ICloneable Clone() method.
        /// </summary>
        /// <returns>Deep copy of object</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }

}
