/*
 * Defines the reply to message 125, which carries one link's priority VLAN settings, and registers
 * the message with the framework. GetPriorityVlanResponseBase holds the seven fields and raises
 * PropertyChanged when a setter changes one. It packs them in a fixed order that Unpack reads back
 * in that same order. GetPriorityVlanResponse adds the message ID, cloning, and conversion to a
 * SetPriorityVlanRequest. GetPriorityVlanDescriptor binds both types to ID 125, lists the ID,
 * request and response fields, and offers converters to the Set messages under ID 126; the field
 * descriptor classes read and write each property.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetPriorityVlanResponseBase
        : PackableNotifyBase, IEquatable<GetPriorityVlanResponseBase>
    {
        #region Fields

        /// <summary>
        /// Identity of the link the settings belong to; GetPriorityVlanRequest.SendResult compares
        /// it with the request's Link.
        /// </summary>
        LogLink link;
        UInt16 netVid;
        TosCos upCos;
        PriSelect priSelect;
        TosCos minPri;
        TosCos maxPri;
        Boolean transmitNonTos;

        #endregion Fields

        #region Construction Methods

        /// <summary>
        /// Defaults are an empty LogLink, zero for the VLAN ID and the priorities, PriSelect.COS,
        /// and false, so a new object can be packed before any field is set.
        /// </summary>
        public GetPriorityVlanResponseBase()
        {
            link = new LogLink();
            netVid = (UInt16)0;
            upCos = (TosCos)(Byte)0;
            priSelect = PriSelect.COS;
            minPri = (TosCos)(Byte)0;
            maxPri = (TosCos)(Byte)0;
            transmitNonTos = (Boolean)false;
        }

        /// <summary>
        /// Values go through the property setters, so a null link throws ArgumentNullException and
        /// each changed value raises PropertyChanged.
        /// </summary>
        public GetPriorityVlanResponseBase(LogLink link, UInt16 netVid, TosCos upCos, PriSelect priSelect, TosCos minPri, TosCos maxPri, Boolean transmitNonTos)
            : this()
        {
            this.Link = link;
            this.NetVid = netVid;
            this.UpCos = upCos;
            this.PriSelect = priSelect;
            this.MinPri = minPri;
            this.MaxPri = maxPri;
            this.TransmitNonTos = transmitNonTos;
        }

        #endregion Construction Methods

        #region Properties

        public LogLink Link { 
            get { return link; } 
            set {
                // Only the same instance counts as unchanged; an equal but separate LogLink still
                // replaces the field and raises PropertyChanged.
                if (ReferenceEquals(value, this.Link)) return;
                // Null is refused because Pack, Unpack, Equals and Clone all dereference Link.
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                link = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Link")); 
            } 
        }

        public UInt16 NetVid { 
            get { return netVid; } 
            set {
                // An unchanged value returns early, so PropertyChanged fires only on a real
                // change; the other value setters below work the same way.
                if (value == NetVid) return;
                netVid = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("NetVid")); 
            } 
        }

        public TosCos UpCos { 
            get { return upCos; } 
            set {
                if (value == UpCos) return;
                upCos = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("UpCos")); 
            } 
        }

        public PriSelect PriSelect { 
            get { return priSelect; } 
            set {
                if (value == PriSelect) return;
                priSelect = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("PriSelect")); 
            } 
        }

        public TosCos MinPri { 
            get { return minPri; } 
            set {
                if (value == MinPri) return;
                minPri = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("MinPri")); 
            } 
        }

        public TosCos MaxPri { 
            get { return maxPri; } 
            set {
                if (value == MaxPri) return;
                maxPri = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("MaxPri")); 
            } 
        }

        public Boolean TransmitNonTos { 
            get { return transmitNonTos; } 
            set {
                if (value == TransmitNonTos) return;
                transmitNonTos = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("TransmitNonTos")); 
            } 
        }

        #endregion Properties

        #region Comparison Methods

        public Boolean Equals(GetPriorityVlanResponseBase other)
        {
            if (ReferenceEquals(other, null)) return false;
            // Compares all seven fields by value, Link through LogLink.Equals, and stops at the
            // first mismatch.
            return Link.Equals(other.Link) &&
                NetVid.Equals(other.NetVid) &&
                UpCos.Equals(other.UpCos) &&
                PriSelect.Equals(other.PriSelect) &&
                MinPri.Equals(other.MinPri) &&
                MaxPri.Equals(other.MaxPri) &&
                TransmitNonTos.Equals(other.TransmitNonTos);
        }

        #endregion Comparison Methods

        #region Pack/Unpack Methods

        /// <summary>
        /// Wire order is Link, then NetVid as two bytes, then UpCos, PriSelect, MinPri and MaxPri
        /// as one byte each, then TransmitNonTos as one byte; Unpack and GetByteLength must keep
        /// the same order and sizes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            // BinaryWriter writes a UInt16 little-endian, so a VLAN ID of 300 (0x012C) is written
            // as bytes 2C 01.
            writer.Write(NetVid);
            writer.Write((Byte)UpCos);
            writer.Write((Byte)PriSelect);
            writer.Write((Byte)MinPri);
            writer.Write((Byte)MaxPri);
            // BinaryWriter stores a Boolean as one byte: 1 for true, 0 for false.
            writer.Write(TransmitNonTos);
        }

        public override void Unpack(BinaryReader reader)
        {
            #region Link
            try
            {
                // Link.Unpack is called on the existing object rather than through the setter, so
                // no PropertyChanged is raised for Link; its failure path is kept and this field's
                // name is added in front.
                Link.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Link", ex.FailurePath);
            }
            #endregion Link

            #region NetVid
            try
            {
                // Any read error, such as running out of bytes, is replaced by a
                // MessageUnpackException that names the field; fields already read keep their new
                // values.
                NetVid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NetVid");
            }
            #endregion NetVid

            #region UpCos
            try
            {
                // The byte is cast with no range check, so any value from 0 to 255 is accepted as
                // a TosCos.
                UpCos = (TosCos)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UpCos");
            }
            #endregion UpCos

            #region PriSelect
            try
            {
                // The value is not checked against PriSelect's defined members; an undefined byte
                // is stored as it is and packed back unchanged.
                PriSelect = (PriSelect)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PriSelect");
            }
            #endregion PriSelect

            #region MinPri
            try
            {
                MinPri = (TosCos)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinPri");
            }
            #endregion MinPri

            #region MaxPri
            try
            {
                MaxPri = (TosCos)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxPri");
            }
            #endregion MaxPri

            #region TransmitNonTos
            try
            {
                // ReadBoolean treats any non-zero byte as true, so a 2 on the wire is read as true
                // and packed again as 1.
                TransmitNonTos = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TransmitNonTos");
            }
            #endregion TransmitNonTos
        }

        /// <summary>
        /// Fixed total of 10 bytes for the packed Link, 2 for NetVid, 1 for each of the four byte
        /// fields and 1 for the Boolean, which gives 17. The 10 is not taken from Link, so any
        /// change to Link's packed size must be made here as well.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 length = 0;
            length += 10;
            length += sizeof(UInt16);
            length += sizeof(Byte);
            length += sizeof(Byte);
            length += sizeof(Byte);
            length += sizeof(Byte);
            length += sizeof(Boolean);
            return length;
        }

        #endregion Pack/Unpack Methods
    }

    public class GetPriorityVlanResponse
        : GetPriorityVlanResponseBase, IMessageResponse, ICloneable, IEquatable<GetPriorityVlanResponse>
    {
        #region Construction Methods

        public GetPriorityVlanResponse() { }

        #endregion Construction Methods

        #region IMessagePart Members

        /// <summary>
        /// Same ID as the request (125); the framework pairs the two by it.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)125; } }

        #endregion

        #region Comparison Methods

        public Boolean Equals(GetPriorityVlanResponse other)
        {
            if (ReferenceEquals(other, null)) return false;
            return base.Equals(other);
        }

        #endregion Comparison Methods

        #region Pack/Unpack Methods

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override Int32 GetByteLength()
        {
            Int32 length = 0;
            length += base.GetByteLength();
            return length;
        }

        #endregion Pack/Unpack Methods

        #region Clone Methods

        /// <summary>
        /// Copies every field through the setters; Link is cloned so the copy has its own LogLink.
        /// </summary>
        public GetPriorityVlanResponse Clone()
        {
            GetPriorityVlanResponse cl = new GetPriorityVlanResponse();
            cl.Link = this.Link.Clone();
            cl.NetVid = this.NetVid;
            cl.UpCos = this.UpCos;
            cl.PriSelect = this.PriSelect;
            cl.MinPri = this.MinPri;
            cl.MaxPri = this.MaxPri;
            cl.TransmitNonTos = this.TransmitNonTos;
            return cl;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion Clone Methods
    
        /// <summary>
        /// Turns settings that were read back into a Set request with the same seven values and a
        /// cloned Link, so the request can be changed without touching this response.
        /// </summary>
        public SetPriorityVlanRequest ToSetRequest()
        {
            SetPriorityVlanRequest request = new SetPriorityVlanRequest();
            request.Link = this.Link.Clone();
            request.NetVid = this.NetVid;
            request.UpCos = this.UpCos;
            request.PriSelect = this.PriSelect;
            request.MinPri = this.MinPri;
            request.MaxPri = this.MaxPri;
            request.TransmitNonTos = this.TransmitNonTos;
            return request;
        }
    }

    internal class GetPriorityVlanDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers the request type, the response type, message ID 125, a name, a display name, a
        /// description and a category.
        /// </summary>
        public GetPriorityVlanDescriptor()
            : base(typeof(GetPriorityVlanRequest),
            typeof(GetPriorityVlanResponse),
            (UInt16)125,
            "GetPriorityVlan",
            "Get Priority VLAN",
            "Link Priority VLAN",
            Categories.Classification) { }

        #region Converters
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Converts a Get request into a Set response under message ID 126; only the link
                // is carried over.
                yield return new MessageConverter<GetPriorityVlanRequest, SetPriorityVlanResponse>("Set Priority VLAN Response", (UInt16)126, ToSetResponse);
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Converts a Get response into a Set request under message ID 126, with all
                // settings carried over.
                yield return new MessageConverter<GetPriorityVlanResponse, SetPriorityVlanRequest>("Set Priority VLAN Request", (UInt16)126, ToSetRequest);
            }
        }

        private static SetPriorityVlanResponse ToSetResponse(GetPriorityVlanRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetPriorityVlanRequest ToSetRequest(GetPriorityVlanResponse source)
        {
            return source.ToSetRequest();
        }

        #endregion

        #region Fields
        /// <summary>
        /// The link ID field comes first, then the six response-only settings, in the same order as
        /// they are packed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetPriorityVlan_IDField_LinkFieldDescriptor();
            yield return new GetPriorityVlan_Response_NetVidFieldDescriptor();
            yield return new GetPriorityVlan_Response_UpCosFieldDescriptor();
            yield return new GetPriorityVlan_Response_PriSelectFieldDescriptor();
            yield return new GetPriorityVlan_Response_MinPriFieldDescriptor();
            yield return new GetPriorityVlan_Response_MaxPriFieldDescriptor();
            yield return new GetPriorityVlan_Response_TransmitNonTosFieldDescriptor();
        }

        /// <summary>
        /// Link is the only field that identifies which link a message concerns.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetPriorityVlan_IDField_LinkFieldDescriptor();
        }

        /// <summary>
        /// The request carries only the link.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetPriorityVlan_IDField_LinkFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetPriorityVlan_IDField_LinkFieldDescriptor();
            yield return new GetPriorityVlan_Response_NetVidFieldDescriptor();
            yield return new GetPriorityVlan_Response_UpCosFieldDescriptor();
            yield return new GetPriorityVlan_Response_PriSelectFieldDescriptor();
            yield return new GetPriorityVlan_Response_MinPriFieldDescriptor();
            yield return new GetPriorityVlan_Response_MaxPriFieldDescriptor();
            yield return new GetPriorityVlan_Response_TransmitNonTosFieldDescriptor();
        }

        #endregion Fields
    }

    #region FieldDescriptors

    /// <summary>
    /// Works for both the request and the response base types, since Link is the only field they
    /// share.
    /// </summary>
    internal class GetPriorityVlan_IDField_LinkFieldDescriptor : FieldDescriptor<LogLink, GetPriorityVlanRequestBase, GetPriorityVlanResponseBase>
    {
        public GetPriorityVlan_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Link") { }

        public override LogLink GetValue(GetPriorityVlanRequestBase parent) { return parent.Link; }
        public override void SetValue(GetPriorityVlanRequestBase parent, LogLink value) { parent.Link = value; }
        public override LogLink GetValue(GetPriorityVlanResponseBase parent) { return parent.Link; }
        public override void SetValue(GetPriorityVlanResponseBase parent, LogLink value) { parent.Link = value; }
    }

    /// <summary>
    /// Applies to the response only; the request has no NetVid.
    /// </summary>
    internal class GetPriorityVlan_Response_NetVidFieldDescriptor : FieldDescriptor<UInt16, GetPriorityVlanResponseBase>
    {
        public GetPriorityVlan_Response_NetVidFieldDescriptor()
            : base("NetVid", "Net Vid", "Network VLAN ID") { }

        public override UInt16 GetValue(GetPriorityVlanResponseBase parent) { return parent.NetVid; }
        public override void SetValue(GetPriorityVlanResponseBase parent, UInt16 value) { parent.NetVid = value; }
    }

    internal class GetPriorityVlan_Response_UpCosFieldDescriptor : FieldDescriptor<TosCos, GetPriorityVlanResponseBase>
    {
        public GetPriorityVlan_Response_UpCosFieldDescriptor()
            : base("UpCos", "Up Cos", "Upstream COS") { }

        public override TosCos GetValue(GetPriorityVlanResponseBase parent) { return parent.UpCos; }
        public override void SetValue(GetPriorityVlanResponseBase parent, TosCos value) { parent.UpCos = value; }
    }

    internal class GetPriorityVlan_Response_PriSelectFieldDescriptor : FieldDescriptor<PriSelect, GetPriorityVlanResponseBase>
    {
        public GetPriorityVlan_Response_PriSelectFieldDescriptor()
            : base("PriSelect", "Pri Select", "Priority select") { }

        public override PriSelect GetValue(GetPriorityVlanResponseBase parent) { return parent.PriSelect; }
        public override void SetValue(GetPriorityVlanResponseBase parent, PriSelect value) { parent.PriSelect = value; }
    }

    internal class GetPriorityVlan_Response_MinPriFieldDescriptor : FieldDescriptor<TosCos, GetPriorityVlanResponseBase>
    {
        public GetPriorityVlan_Response_MinPriFieldDescriptor()
            : base("MinPri", "Min Pri", "Min prin") { }

        public override TosCos GetValue(GetPriorityVlanResponseBase parent) { return parent.MinPri; }
        public override void SetValue(GetPriorityVlanResponseBase parent, TosCos value) { parent.MinPri = value; }
    }

    internal class GetPriorityVlan_Response_MaxPriFieldDescriptor : FieldDescriptor<TosCos, GetPriorityVlanResponseBase>
    {
        public GetPriorityVlan_Response_MaxPriFieldDescriptor()
            : base("MaxPri", "Max Pri", "Max pri") { }

        public override TosCos GetValue(GetPriorityVlanResponseBase parent) { return parent.MaxPri; }
        public override void SetValue(GetPriorityVlanResponseBase parent, TosCos value) { parent.MaxPri = value; }
    }

    internal class GetPriorityVlan_Response_TransmitNonTosFieldDescriptor : FieldDescriptor<Boolean, GetPriorityVlanResponseBase>
    {
        public GetPriorityVlan_Response_TransmitNonTosFieldDescriptor()
            : base("TransmitNonTos", "Transmit Non Tos", "Transmit non TOS frames") { }

        public override Boolean GetValue(GetPriorityVlanResponseBase parent) { return parent.TransmitNonTos; }
        public override void SetValue(GetPriorityVlanResponseBase parent, Boolean value) { parent.TransmitNonTos = value; }
    }

    #endregion FieldDescriptors	
}
