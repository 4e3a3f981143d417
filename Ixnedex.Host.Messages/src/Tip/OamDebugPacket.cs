/*
 * Defines asynchronous message 0x8013, which carries a captured frame together with its source MAC
 * and a signed 64-bit nanosecond timestamp. The body layout is 6 source bytes, then 8 timestamp
 * bytes, then the frame bytes up to the end of the body. The frame has no length prefix, so Unpack
 * reads until the end of the reader's underlying stream. The message descriptor flags the message
 * as asynchronous and registers it in the Developer category. Three field descriptors expose
 * Source, TimeStampNs and Frame through the message's properties, so their setter checks apply to
 * framework edits too.
 */
using System;
using System.Diagnostics;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Enabling debug with TkOltOamDebug causes this message to be generated upon OLT recipt of OAM for some links
	/// </summary>
    public class OamDebugPacketMessage : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OamDebugPacketMessage>
    {
        /// <summary>
        /// Never null after construction, since the constructor assigns a fresh instance and the
        /// setter rejects null.
        /// </summary>
        private MacAddress source;
        private Int64 timeStampNs;
        /// <summary>
        /// Holds the raw captured bytes. Its minimum and maximum entry counts, fixed when the
        /// constructor creates it, are enforced on any replacement list.
        /// </summary>
        private BoundedList<Byte> frame;
        public OamDebugPacketMessage()
        {
            source = new MacAddress();
            timeStampNs = ((Int64)0);
            frame = new BoundedList<Byte>();
        }



		#region properties

        /// <summary>
        /// The source of the frame
        /// </summary>
		public MacAddress Source
        {
            get
            {
                return this.source;
            }
            set
            {
                if (value == Source)
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                source = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Source"));
            }
        }

        /// <summary>
        /// Nanoseconds since OLT booted
        /// </summary>
        public Int64 TimeStampNs
        {
            get
            {
                return this.timeStampNs;
            }
            set
            {
                // Int64 is a value type, so there is no null check. Negative values are accepted
                // as they are.
                if (value == TimeStampNs)
                    return;
                timeStampNs = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TimeStampNs"));
            }
        }

        /// <summary>
        /// The frame that was captured
        /// </summary>
        public BoundedList<Byte> Frame
        {
            get
            {
                return this.frame;
            }
            set
            {
                if (value == Frame)
                    return;

                if (value == null)
                    throw new ArgumentNullException();


                // A replacement frame list must carry the bounds of the current one, so the limits
                // chosen at construction persist.
                if (value.MinimumEntries != frame.MinimumEntries || value.MaximumEntries != frame.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                frame = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Frame"));
            }
        }

		#endregion
        #region IMessagePart

        UInt16 IMessagePart.MessageID
        {
            get { return 0x8013; }
        }

        #endregion
        #region Equality

        /// <summary>
        /// Frame is compared entry by entry with EntriesEqual rather than by list identity, so two
        /// messages with equal bytes in separate lists are equal.
        /// </summary>
        public bool Equals(OamDebugPacketMessage other)
        {
            if (other == null)
                return false;

            if (!Source.Equals(other.Source))
                return false;

            if (!TimeStampNs.Equals(other.TimeStampNs))
                return false;

            if (!Frame.EntriesEqual(other.Frame))
                return false;

            return true;
        }
        #endregion

        #region Packing

        /// <summary>
        /// Writes Source, then the timestamp as 8 little-endian bytes, then each frame byte. A
        /// 64-byte frame therefore gives a 78-byte body.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Source.Pack(writer);
            writer.Write(TimeStampNs);
            for (int i = 0; i < Frame.Count; ++i)
            {
                writer.Write(Frame[i]);
            }
        }
        #endregion
        #region Unpacking

        /// <summary>
        /// Source is filled in place, bypassing its setter. A body shorter than 14 bytes fails
        /// before Frame is reached, and MessageUnpackException names the field being read.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {

            try
            {
                Source.Unpack(reader);

            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Source");
            }

            try
            {
                TimeStampNs = reader.ReadInt64();

            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("TimeStampNs");
            }

            try
            {
                // Clearing first means a failed read leaves Frame holding only the bytes read so
                // far. Bytes are read one at a time until Position reaches Length, so a 20-byte
                // body yields a 6-byte frame and an exactly 14-byte body yields an empty frame.
                Frame.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    Byte newItem = reader.ReadByte();
                    Frame.Add(newItem);
                }
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Frame");
            }
        }
        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Gives 6 + 8 + Frame.Count, so for example a 100-byte frame gives 114. This matches what
        /// Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int total = 0;

            total += 6; // Source
            total += 8; // TimeStampNs
            // Frame
            total += Frame.Count;
            return total;
        }
        #endregion
        #region ICloneable Members

        /// <summary>
        /// Uses the setters on the new instance, so the cloned frame list must keep the original
        /// bounds or the setter throws.
        /// </summary>
        public OamDebugPacketMessage Clone()
        {
            var m = new OamDebugPacketMessage();
            m.Source = Source.Clone();
            m.TimeStampNs = TimeStampNs;
            m.Frame = Frame.Clone();
            return m;
        }

        object 
#line hidden
ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    /// <summary>
    /// Pairs the message type with ID 0x8013 and the Developer category. The ID matches the value
    /// returned by the message's IMessagePart.MessageID.
    /// </summary>
    internal class OamDebugPacketDescriptor : MessageDescriptor
    {
        public OamDebugPacketDescriptor() :
            base(null, typeof(OamDebugPacketMessage), 0x8013, "OamDebugPacket", "OAM Debug Packet", "Enabling debug with TkOltOamDebug causes this message to be generated upon OLT recipt of OAM for some links", Categories.Developer)
        {
        }

        #region IMessageDescriptor Members

        /// <summary>
        /// Unlike the not-allowed-link descriptor, this one overrides Options and reports the
        /// message as asynchronous.
        /// </summary>
        public override MessageOptions Options
        {
            get
            {
                return MessageOptions.IsAsynchronous;
            }
        }

        /// <summary>
        /// Returns a new empty array each time, so no request conversion is offered.
        /// ResponseConverters below behaves the same way.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { 
                } as IMessageConverter[];
            }
        }

        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
                } as IMessageConverter[];
            }
        }

        /// <summary>
        /// Lists the three fields in the same order Pack writes them. Fresh descriptor instances
        /// are created on each call, and GetResponseFields returns the same set.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new OamDebugPacket_Response_SourceFieldDescriptor()
                ,new OamDebugPacket_Response_TimeStampNsFieldDescriptor()
                ,new OamDebugPacket_Response_FrameFieldDescriptor()
                } as IFieldDescriptor[];
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new OamDebugPacket_Response_SourceFieldDescriptor()
                ,new OamDebugPacket_Response_TimeStampNsFieldDescriptor()
                ,new OamDebugPacket_Response_FrameFieldDescriptor()
                } as IFieldDescriptor[];
        }
        #endregion
    }

    #region OamDebugPacket Response Fields
    #region OamDebugPacket_Response_SourceFieldDescriptor

    /// <summary>
    /// Reads and writes Source through the message property, so setting null throws
    /// ArgumentNullException.
    /// </summary>
    internal class OamDebugPacket_Response_SourceFieldDescriptor : FieldDescriptor<MacAddress, OamDebugPacketMessage>
    {
        public OamDebugPacket_Response_SourceFieldDescriptor() :
            base("Source", "Source", "The source of the frame")
        {
        }

        #region IFieldDescriptor Members


        public override MacAddress GetValue(OamDebugPacketMessage parent)
        {
            return parent.Source;
        }

        public override void SetValue(OamDebugPacketMessage parent, MacAddress value)
        {
            parent.Source = value;
        }
        #endregion
    }

    #endregion
    #region OamDebugPacket_Response_TimeStampNsFieldDescriptor

    /// <summary>
    /// Exposes the timestamp as a plain Int64. Setting an unchanged value raises no
    /// PropertyChanged.
    /// </summary>
    internal class OamDebugPacket_Response_TimeStampNsFieldDescriptor : FieldDescriptor<Int64, OamDebugPacketMessage>
    {
        public OamDebugPacket_Response_TimeStampNsFieldDescriptor() :
            base("TimeStampNs", "Time Stamp Ns", "Nanoseconds since OLT booted")
        {
        }

        #region IFieldDescriptor Members


        public override Int64 GetValue(OamDebugPacketMessage parent)
        {
            return parent.TimeStampNs;
        }

        public override void SetValue(OamDebugPacketMessage parent, Int64 value)
        {
            parent.TimeStampNs = value;
        }
        #endregion
    }

    #endregion
    #region OamDebugPacket_Response_FrameFieldDescriptor

    /// <summary>
    /// List-valued field descriptor. GetListInfo reports Byte as the element type, and SetValue
    /// passes through the Frame setter's null and bounds checks.
    /// </summary>
    internal class OamDebugPacket_Response_FrameFieldDescriptor : FieldDescriptor<BoundedList<Byte>, OamDebugPacketMessage>
    {
        public OamDebugPacket_Response_FrameFieldDescriptor() :
            base("Frame", "Frame", "The frame that was captured")
        {
        }

        #region IFieldDescriptor Members


        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Byte>();
        }
        #endregion
        public override BoundedList<Byte> GetValue(OamDebugPacketMessage parent)
        {
            return parent.Frame;
        }

        public override void SetValue(OamDebugPacketMessage parent, BoundedList<Byte> value)
        {
            parent.Frame = value;
        }
    }

    #endregion

    #endregion
}
