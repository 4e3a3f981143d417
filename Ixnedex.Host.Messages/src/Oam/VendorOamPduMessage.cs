/*
 * Holds a vendor OAM frame together with the logical link it belongs to. It packs the link, a
 * 32-bit reserved word and the frame, in that order, and Unpack reads them back in the same order.
 * Link is filled in place, while VendorExtendedOamBase.StaticUnpack builds the Frame object. The
 * descriptor half exposes no converters and lists the three fields in wire order. Each field
 * descriptor reads and writes through the properties, so their null checks and change
 * notifications apply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;
using Utilities;

using Ixnedex.Host.Messages.Oam.Structures;

namespace Ixnedex.Host.Messages.Oam
{
    public class VendorOamPduMessage : PackableNotifyBase, IMessageResponse, System.ICloneable, System.IEquatable<VendorOamPduMessage>
    {
        /// <summary>
        /// Non-null defaults let Pack, GetByteLength and Equals work on a new instance. The default
        /// frame is a VendorExtendedOamUnknown.
        /// </summary>
        private MacAddress link = new MacAddress();
        private uint reserved;
        private VendorExtendedOamBase frame = new VendorExtendedOamUnknown();

 
        #region Properties

        /// <summary>Logical link associated with the frame</summary>
        public MacAddress Link
        {
            get { return link; }
            set 
            { 
                // An equal link is a no-op, and null throws ArgumentNullException.
                if (value == link) return;
                if (value is null) throw new ArgumentNullException();
                link = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Link")); 
             }
        }

        /// <summary>Reserved -- ignore</summary>
        public uint Reserved
        {
            get { return reserved; }
            set 
            { 
                if (value == reserved) return;
                reserved = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved")); 
             }
        }

        /// <summary>Vendor OAM PDU frame (starting at the OUI)</summary>
        public VendorExtendedOamBase Frame
        {
            get { return frame; }
            set 
            { 
                // Compared by reference, so assigning an equal but distinct frame still replaces
                // it and raises PropertyChanged.
                if ((object)value == (object)frame) return;
                if (value is null) throw new ArgumentNullException();
                frame = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Frame")); 
             }
        }

        #endregion
        /// <summary>
        /// Fixed ID 32774, the same ID the descriptor registers.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 32774; } }

        #region Equality

        /// <summary>Check if another object is equal to this object.</summary>
        public bool Equals(VendorOamPduMessage other)
        {
            if (other is null) return false;
            // Compared field by field with each field's own Equals. The setters reject null, so
            // these calls have a target.
            if (! this.Link.Equals(other.Link)) return false;
            if (! this.Reserved.Equals(other.Reserved)) return false;
            if (! this.Frame.Equals(other.Frame)) return false;
            return true;
        }

        #endregion

        #region Pack/Unpack/Length/Clone

        public override void Pack(BinaryWriter writer)
        {
            // Field order here must match Unpack and the field descriptor lists.
            Link.Pack(writer);
            writer.Write(this.Reserved);
            Frame.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks into the current Link object rather than replacing it, so no
                // PropertyChanged is raised for Link.
                this.Link.Unpack(reader);
            }
            catch(Exception)
            {
               // A failure in any field becomes a MessageUnpackException naming that field, and
               // the later fields are not read.
               throw new MessageUnpackException("Link");
            }
            try
            {
                this.Reserved = reader.ReadUInt32();
            }
            catch(Exception)
            {
               throw new MessageUnpackException("Reserved");
            }
            try
            {
                // StaticUnpack chooses and builds the frame object. Assigning through Frame raises
                // PropertyChanged.
                this.Frame = VendorExtendedOamBase.StaticUnpack(reader);;
            }
            catch(MessageUnpackException e)
            {
               // Only MessageUnpackException is wrapped, with "Frame" prefixed to the inner
               // failure path. Other exceptions pass through unchanged.
               throw new MessageUnpackException("Frame", e.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            int size = 0;
            
            // 6 bytes for Link and 4 for Reserved, plus the frame's own length. Example: a 20-byte
            // frame gives 30.
            size += 6;
            size += 4;
            size += Frame.GetByteLength();
            return size;
        }

        public VendorOamPduMessage Clone()
        {
            VendorOamPduMessage dupe = new VendorOamPduMessage();
            // Link and Frame come from their own Clone methods instead of being assigned by
            // reference.
            dupe.Link = this.Link.Clone();
            dupe.Reserved = this.Reserved;
            dupe.Frame = (VendorExtendedOamBase)this.Frame.Clone();
            return dupe;
        }

        /// <summary>
        /// The ICloneable form returns the typed clone.
        /// </summary>
        object System.ICloneable.Clone() { return this.Clone(); }

        #endregion

    }

    #region Descriptor class

    partial class VendorOamPduDescriptor
    {
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // There are no converters in either direction.
                return new IMessageConverter[]{
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                };
            }
        }
        
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Listed in the same order as Pack writes them.
            return new IFieldDescriptor[]{
                new VendorOamPdu_Response_LinkFieldDescriptor(),
                new VendorOamPdu_Response_ReservedFieldDescriptor(),
                new VendorOamPdu_Response_FrameFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Same three fields as GetAllFields, since the descriptor has no request type.
            return new IFieldDescriptor[]{
                new VendorOamPdu_Response_LinkFieldDescriptor(),new VendorOamPdu_Response_ReservedFieldDescriptor(),
                new VendorOamPdu_Response_FrameFieldDescriptor()
            };
        }
    }

    #endregion

    #region Field Descriptors

    class VendorOamPdu_Response_LinkFieldDescriptor : FieldDescriptor<MacAddress, VendorOamPduMessage>
    {
        public VendorOamPdu_Response_LinkFieldDescriptor()
            : base("Link", "Link", "Logical link associated with the frame"){}

        /// <summary>
        /// Each accessor goes through the property, so null values throw and changes raise
        /// PropertyChanged.
        /// </summary>
        public override MacAddress GetValue(VendorOamPduMessage parent){ return parent.Link; }
        public override void SetValue(VendorOamPduMessage parent, MacAddress value){ parent.Link = value; }
    }

    class VendorOamPdu_Response_ReservedFieldDescriptor : FieldDescriptor<uint, VendorOamPduMessage>
    {
        public VendorOamPdu_Response_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved -- ignore"){}

        public override uint GetValue(VendorOamPduMessage parent){ return parent.Reserved; }
        public override void SetValue(VendorOamPduMessage parent, uint value){ parent.Reserved = value; }
    }

    class VendorOamPdu_Response_FrameFieldDescriptor : FieldDescriptor<VendorExtendedOamBase, VendorOamPduMessage>
    {
        public VendorOamPdu_Response_FrameFieldDescriptor()
            : base("Frame", "Frame", "Vendor OAM PDU frame (starting at the OUI)"){}

        public override VendorExtendedOamBase GetValue(VendorOamPduMessage parent){ return parent.Frame; }
        public override void SetValue(VendorOamPduMessage parent, VendorExtendedOamBase value){ parent.Frame = value; }
    }

    #endregion

}
