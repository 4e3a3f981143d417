/*
 * Carries an EAP frame that the OLT reports, together with the logical link it came on.
 * EapFrameMessage holds a LogLink and a byte list. It packs them as the link followed by the raw
 * frame bytes, and it unpacks by reading the link and then taking every byte left in the stream as
 * the frame. EapFrameDescriptor registers the type under message ID 32771 as a response-only
 * message with no converters, and the two field descriptors give the framework access to Link and
 * Frame through the message's properties.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    [Category(Categories.Security)]
    [Serializable()]
    public class EapFrameMessage : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, ICloneable, IEquatable<EapFrameMessage>
    {
        #region Constructor
        /// <summary>
        /// Both fields start non-null so that Pack, Equals, Clone and the setters' bound check can
        /// use them without null checks.
        /// </summary>
        public EapFrameMessage()
        {
            link = new LogLink();
            frame = new BoundedList<byte>();
        }
        #endregion

        #region Fields
        private LogLink link;
        private BoundedList<byte> frame;
        #endregion

        #region Properties
        [ElementClassification(ElementClassification.HandlingMode.NotHandled)]
        public LogLink Link
        {
            get { return link; }
            set
            {
                // Assigning the instance already held does nothing and raises no PropertyChanged;
                // null is refused only after that check.
                if (ReferenceEquals(value, Link)) return;
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                link = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }

        [ElementClassification(ElementClassification.HandlingMode.Normal)]
        public BoundedList<byte> Frame
        {
            get { return frame; }
            set
            {
                if (ReferenceEquals(value, Frame)) return;
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                // A replacement list is accepted only when its MinimumEntries and MaximumEntries
                // equal the current list's, so the bounds set by the constructor stay in place for
                // the life of the message.
                if (value.MinimumEntries != frame.MinimumEntries || value.MaximumEntries != frame.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                frame = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Frame"));
            }
        }
        #endregion

        #region IMessagePart Members
        /// <summary>
        /// Explicit implementation, so the ID is visible only through IMessagePart; it is the same
        /// value that EapFrameDescriptor registers.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 32771; } }
        #endregion

        #region IEquatable<EapFrameMessage> Members
        public bool Equals(EapFrameMessage other)
        {
            if (ReferenceEquals(other, null)) return false;
            return
                Link.Equals(other.Link) &&
                Frame.EntriesEqual(other.Frame);
        }
        #endregion

        #region Pack
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Link.Pack(writer);
            // Frame bytes are written raw with no length prefix, so a reader can find the frame's
            // end only from the end of the stream.
            for (int i = 0; i < Frame.Count; i++) writer.Write(Frame[i]);
        }
        #endregion

        #region Unpack
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Only MessageUnpackException is caught here and rewrapped with "Link" in front of
                // the inner failure path; any other exception passes through unchanged.
                Link.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Link", e.FailurePath);
            }
            try
            {
                // Clearing first keeps old bytes out of the new frame. The loop then reads up to
                // the stream's Length, so the stream must report Length and Position, and any
                // exception, including one from Add, becomes a MessageUnpackException for Frame.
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
        #endregion

        #region GetByteLength
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // A fixed 10 bytes plus one per frame byte; for example, a 60-byte frame gives 70.
            byteLength += 10;
            byteLength += Frame.Count;
            return byteLength;
        }
        #endregion

        #region Clone
        public EapFrameMessage Clone()
        {
            var clone = new EapFrameMessage();
            clone.Link = Link.Clone();
            // The Frame setter compares the cloned list's bounds with the new message's default
            // list, so Frame.Clone must keep those bounds or this line throws ArgumentException.
            clone.Frame = Frame.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }

    #region EapFrameDescriptor
    internal class EapFrameDescriptor : MessageDescriptor
    {
        #region Constructors
        public EapFrameDescriptor()
            : base(null, typeof(EapFrameMessage), 32771, "EapFrame", "EAP Frame", "Sent by the OLT when an EAP frame is encountered", Categories.Security)
        {
        }
        #endregion

        #region Message Descriptor Members
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { IMessageConverter[] converters = { }; return converters; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { IMessageConverter[] converters = { }; return converters; }
        }

        /// <summary>
        /// GetAllFields and GetResponseFields return the same two descriptors, in the order Pack
        /// writes them, as a new array on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fields = {
            new EapFrame_Response_LinkFieldDescriptor(),
            new EapFrame_Response_FrameFieldDescriptor()};
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields = {
            new EapFrame_Response_LinkFieldDescriptor(),
            new EapFrame_Response_FrameFieldDescriptor()};
            return fields;
        }
        #endregion
    }

    internal class EapFrame_Response_LinkFieldDescriptor :
        FieldDescriptor<LogLink, EapFrameMessage>
    {
        public EapFrame_Response_LinkFieldDescriptor()
            : base("Link", "Link", "Logical link associated with the frame") { }

        public override LogLink GetValue(EapFrameMessage parent) { return parent.Link; }

        public override void SetValue(EapFrameMessage parent, LogLink value) { parent.Link = value; }
    }

    internal class EapFrame_Response_FrameFieldDescriptor :
        FieldDescriptor<BoundedList<byte>, EapFrameMessage>
    {
        public EapFrame_Response_FrameFieldDescriptor()
            : base("Frame", "Frame", "EAP frame (variable length)") { }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.List; }
        }

        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(null, null, null, null); }

        public override BoundedList<byte> GetValue(EapFrameMessage parent) { return parent.Frame; }

        public override void SetValue(EapFrameMessage parent, BoundedList<byte> value) { parent.Frame = value; }
    }
    #endregion
}
