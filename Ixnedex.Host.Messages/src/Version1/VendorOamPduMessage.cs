/*
 * Defines message ID 32774, which has no request counterpart and consists of a LogLink followed by
 * a raw frame of bytes with no length field. Unpack reads the link and then takes every remaining
 * byte of the stream as the frame, so the frame ends where the stream ends. Pack writes the two
 * parts back in the same order. VendorOamPduDescriptor registers the type with the message
 * framework, and the two field descriptors let generic code get and set Link and Frame, with the
 * frame shown in hex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.OltCommunication.Transport.Udp;

namespace Ixnedex.Host.Messages.Version1 {
    /// <summary>
    /// This is a OamPdu sent by the OLT
    /// MessageID: 32774
    /// </summary>
    public class VendorOamPduMessage : PackableNotifyBase, IMessageResponse, IEquatable<VendorOamPduMessage> {
        /// <summary>
        /// Starts non-null because Unpack fills this instance in place.
        /// </summary>
        private LogLink link = new LogLink();
        /// <summary>
        /// Built with the parameterless BoundedList constructor. The Frame setter accepts only
        /// lists whose bounds match this one.
        /// </summary>
        private BoundedList<byte> frame = new BoundedList<byte>();

        public VendorOamPduMessage() : base() {            
        }

        #region Properties
        public LogLink Link {
            get { return link; }
            set {
                if(value == Link) { return; }
                if(value == null) { throw new ArgumentNullException(); }
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        /// <summary>
        /// Variable length
        /// </summary>
        public BoundedList<byte> Frame {
            get { return frame; }
            set {
                if(value == Frame) { return; }
                if(value == null) { throw new ArgumentNullException(); }
                if((value.MinimumEntries != frame.MinimumEntries) ||
                    (value.MaximumEntries != frame.MaximumEntries)) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                frame = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Frame"));
            }
        }
        #region Interface-Required
        ushort IMessagePart.MessageID { get { return 32774; } }
        #endregion
        #endregion

        #region Overrides of PackableNotifyBase

        public bool Equals(VendorOamPduMessage other) {
            if(other == null) { return false; }
            return (Link.Equals(other.Link) &&
                Frame.EntriesEqual(other.Frame));
        }

        public override void Pack(BinaryWriter writer) {
            Link.Pack(writer);
            // No count or length is written before the frame bytes, so a reader can find the end
            // of the frame only from the end of the stream.
            for (int i = 0; i < Frame.Count; i++) {
                writer.Write(Frame[i]);
            }
        }

        public override void Unpack(BinaryReader reader) {
            // Only a MessageUnpackException from LogLink.Unpack is wrapped, with its FailurePath
            // kept beneath Link; other exceptions pass through unchanged.
            try { Link.Unpack(reader); }
            catch(MessageUnpackException e) {
                throw new MessageUnpackException("Link", e.FailurePath);
            }
            try {
                // Clearing first makes a repeat Unpack replace the frame. The loop reads one byte
                // at a time until Position reaches Length, so the stream must hold only this
                // message and must support Position and Length. A stream without them throws
                // NotSupportedException, which is rethrown as MessageUnpackException naming Frame.
                Frame.Clear();
                while(reader.BaseStream.Position < reader.BaseStream.Length) { Frame.Add(reader.ReadByte()); ; }
            }
            catch(Exception) { throw new MessageUnpackException("Frame"); }
        }
        #endregion
        #region Implementation of IHasByteLength

        public virtual int GetByteLength() {
            int len = 0;
            // Ten bytes for the link plus one per frame byte, with no length prefix; a 20-byte
            // frame gives 30.
            len += 10; // Link Length 
            len += Frame.Count;
            return len;
        }
        #endregion

        #region Implementation of ICloneable<VendorOamPduMessage>
        /// <summary>
        /// Clones the existing VendorOamPduMessage
        /// </summary>
        /// <returns>The cloned VendorOamPduMessage</returns>
        public VendorOamPduMessage Clone() {
            // Link and Frame are set through their setters, so the cloned Frame must report the
            // same bounds as the new object's list.
            var clone = new VendorOamPduMessage();
            clone.Link  = this.Link.Clone();
            clone.Frame  = this.Frame.Clone();
            return clone;
        }

        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion
    }

    internal class VendorOamPduDescriptor : MessageDescriptor {
        /// <summary>
        /// null stands in for the request type, and only the response type VendorOamPduMessage is
        /// registered, under the same ID 32774 that it reports.
        /// </summary>
        public VendorOamPduDescriptor() : 
            base(null, // No Request message for this one
                 typeof(VendorOamPduMessage),
                 32774, 
                 "VendorOamPdu",
                 "Vendor OAM PDU",
                 "Sent by the OLT when it receives an OAM frame with non-Ixnedex OUI",
                 Categories.OltLowLevel
                ) { }
        /// <summary>
        /// No converters are given in either direction, and each call returns a new empty array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[0] { };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[0] { };
            }
        }

        /// <summary>
        /// With no request side, the full field list and the response field list hold the same two
        /// descriptors, created anew on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] { 
                new VendorOamPdu_Response_LinkFieldDescriptor(), 
                new VendorOamPdu_Response_FrameFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] { 
                new VendorOamPdu_Response_LinkFieldDescriptor(), 
                new VendorOamPdu_Response_FrameFieldDescriptor() }; 
        }
    }

    #region Field Descriptors
    #region VendorOamPdu Field Descriptors
    // These descriptors can be used by generalized code to query information about:
    //  -each field in a message
    //  -any restrictions put on the field's value by the message
    //  -set/get the field's value without worrying about the implementation
    internal class VendorOamPdu_Response_LinkFieldDescriptor : FieldDescriptor<LogLink, VendorOamPduMessage> {
        public VendorOamPdu_Response_LinkFieldDescriptor() : 
            base("Link",
               "Link",
               "Logical link associated with the frame"
               ) { }
        /// <summary>
        /// Both reads and writes go through the Link property, so setting null throws
        /// ArgumentNullException.
        /// </summary>
        public override LogLink GetValue(VendorOamPduMessage parent) { return parent.Link; }
        public override void SetValue(VendorOamPduMessage parent, LogLink value) { parent.Link = value; }
    }
    internal class VendorOamPdu_Response_FrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, VendorOamPduMessage> {
        public VendorOamPdu_Response_FrameFieldDescriptor() : 
            base("Frame",
               "Frame",
               "Vendor OAM PDU frame (variable length)"
               ) { }
        /// <summary>
        /// Frame bytes are displayed in hex, and GetListInfo describes the field as a list of byte.
        /// </summary>
        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>();
        }
        public override BoundedList<byte> GetValue(VendorOamPduMessage parent) { return parent.Frame; }
        /// <summary>
        /// Goes through the Frame setter, which throws unless the new list has the same bounds as
        /// the current one.
        /// </summary>
        public override void SetValue(VendorOamPduMessage parent, BoundedList<byte> value) { parent.Frame = value; }
    }
    #endregion
    #endregion
}
