/*
 * Holds an EAP frame event: the MAC address of the logical link and the raw frame bytes. On the
 * wire the link comes first and the frame follows with no length prefix, so Unpack takes every
 * remaining byte as frame data. The property setters reject null, return early when given the
 * current value, and otherwise raise PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class EapFrameMessage : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IHasByteLength, ICloneable, IEquatable<EapFrameMessage>
    {
        private MacAddress link;
        private BoundedList<byte> frame;
        public EapFrameMessage()
        {
            this.link = new MacAddress();
            this.frame = new BoundedList<byte>();
        }
        public MacAddress Link
        {
            get
            {
                return this.link;
            }
            set
            {
                // Assigning the current value returns before the null check and raises no
                // PropertyChanged.
                if (value == this.Link)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        
        
        public BoundedList<byte> Frame
        {
            get
            {
                return this.frame;
            }
            set
            {
                if (value == this.Frame)
                    return;
                
                if (value == null)
                    throw new ArgumentNullException();

                // A replacement list must keep the same entry bounds as the current one, so the
                // bounds set in the constructor survive assignment. For example, a list allowing 0
                // to 10 entries cannot replace one allowing 0 to 20.
                if (value.MinimumEntries != this.frame.MinimumEntries ||
                    value.MaximumEntries != this.frame.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.frame = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Frame"));
            }
        }        
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x8003;
            }
        }
        
        
        public bool Equals(EapFrameMessage other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            return this.Link.Equals(other.Link) &&
                this.Frame.EntriesEqual(other.Frame);
        }
        /// <summary>
        /// Writes the packed link and then each frame byte in order. No count is written, so the
        /// frame has to be the last thing in the message.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
            
            for(int i = 0; i < this.Frame.Count; i++)
            {
                writer.Write(this.Frame[i]);
            }
            
        }
        /// <summary>
        /// Any exception is replaced by a MessageUnpackException that names only the field that
        /// failed; the original exception is not passed on.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Link.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Link");
            }
            
            
            try
            {
                this.Frame.Clear();
                // Consumes everything left in the stream as frame data. This needs a stream whose
                // Length is available; otherwise the exception is reported as a Frame failure. For
                // example, a 20-byte stream after a 6-byte link gives a 14-byte frame.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte FrameEntry = reader.ReadByte();
                    this.Frame.Add(FrameEntry);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Frame");
            }
            
            
            
        }
        public virtual int GetByteLength()
        {
            int size = 0;
            // Six bytes are counted for the link, plus one per frame byte. For a 14-byte frame
            // this gives 6 + 14 = 20.
            size += 6;
            size += this.Frame.Count;
            
            return size;
        }
        
        /// <summary>
        /// Assignment goes through the properties, so the cloned frame list must carry the same
        /// bounds as the new instance's list, or the Frame setter throws.
        /// </summary>
        public EapFrameMessage Clone()
        {
            EapFrameMessage copy = new EapFrameMessage();
            copy.Link = this.Link.Clone();
            copy.Frame = this.Frame.Clone();
            return copy;
        }
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
