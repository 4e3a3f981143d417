using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
#if !SILVERLIGHT
#endif
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Enumerations;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    public class EthernetFrameMessage : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<EthernetFrameMessage>
    {
        private LogLink link;
        private BoundedList<Byte> frame;

        public EthernetFrameMessage()
        {
            // Initialize all classified message fields
            link = new LogLink();
            frame = new BoundedList<byte>();
        }

        #region Public Response Properties

        /// <summary>
        /// Logical link associated with the frame
        /// </summary>
        public LogLink Link
        {
            get { return link; }
            set
            {
                if (value == this.Link) return; // This optimization is based on the assumption that the underlying classified message is immutable
                if (value == null) throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        /// <summary>
        /// Ethernet frame (variable length)
        /// </summary>
        public BoundedList<Byte> Frame
        {
            get { return frame; }
            set
            {
                if (value == this.Frame) return; // This optimization is based on the assumption that the underlying classified message is immutable
                if (value == null) throw new ArgumentNullException();
                // Verify correct upper/lower bounds
                if (value.MinimumEntries != this.frame.MinimumEntries || value.MaximumEntries != this.frame.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                frame = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Frame"));
            }
        }

        #endregion

        #region IMessagePart members

        UInt16 IMessagePart.MessageID { get { return 32773; } }

        #endregion

        #region Equatable

        public bool Equals(EthernetFrameMessage other)
        {
            if ((Object)other == null) return false;
            return
                this.Link.Equals(other.Link) &&
                this.Frame.EntriesEqual(other.Frame) &&
                true;
        }

        #endregion

        #region Packable

        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
            for (Int32 i = 0; i < this.Frame.Count; i++)
            {
                writer.Write((Byte)this.Frame[i]);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try { this.Link.Unpack(reader); }
            catch (MessageUnpackException umex)
            {
                throw new MessageUnpackException("Link", umex.FailurePath);
            }

            try
            {
                this.Frame.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    Byte item = reader.ReadByte();
                    this.Frame.Add(item);
                }
            }
            catch (Exception ex) { throw new MessageUnpackException("Frame"); }
        }

        #endregion

        #region IHasByteLength

        public virtual Int32 GetByteLength()
        {
            Int32 length = 0;
            length += 10;
            length += this.Frame.Count;
            return length;
        }

        #endregion

        public EthernetFrameMessage Clone()
        {
            EthernetFrameMessage clone = new EthernetFrameMessage();
            clone.Link = this.Link.Clone();
            clone.Frame = this.Frame.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    internal class EthernetFrameDescriptor : MessageDescriptor
    {
        public EthernetFrameDescriptor()
            : base(null, typeof(EthernetFrameMessage), 32773, "EthernetFrame", "Ethernet Frame", "Sent by the OLT when an EAPOL frame is received with an SA that does not match an ONU link MAC", Categories.Security)
        {

        }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {};
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new EthernetFrame_Response_LinkFieldDescriptor(), new EthernetFrame_Response_FrameFieldDescriptor(), };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new EthernetFrame_Response_LinkFieldDescriptor(), new EthernetFrame_Response_FrameFieldDescriptor(), };
        }
    }

    internal class EthernetFrame_Response_LinkFieldDescriptor : FieldDescriptor<LogLink, EthernetFrameMessage>
    {
        public EthernetFrame_Response_LinkFieldDescriptor() : base("Link", "Link", "Logical link associated with the frame") { }
        public override LogLink GetValue(EthernetFrameMessage parent) { return parent.Link; }
        public override void SetValue(EthernetFrameMessage parent, LogLink value) { parent.Link = value; }
    }

    internal class EthernetFrame_Response_FrameFieldDescriptor : FieldDescriptor<BoundedList<Byte>, EthernetFrameMessage>
    {
        public EthernetFrame_Response_FrameFieldDescriptor() : base("Frame", "Frame", "Ethernet frame (variable length)") { }
        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.List; } }
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<Byte>(); }
        public override BoundedList<Byte> GetValue(EthernetFrameMessage parent) { return parent.Frame; }
        public override void SetValue(EthernetFrameMessage parent, BoundedList<Byte> value) { parent.Frame = value; }
    }
}
