/*
 * Defines the response to message 21: a port's settings and link state, plus the descriptor that
 * registers the request/response pair and exposes each response field by name. A response is built
 * with defaults, filled either through its notifying property setters or by Unpack from a binary
 * reader, and written back by Pack in the same field order. The trailing ExtraPacketFiltering byte
 * is optional: a separate presence flag decides whether Pack writes it and GetByteLength counts
 * it, and Unpack sets that flag from whether any bytes remain in the stream. The field descriptors
 * are get/set adapters over the properties, listed in the order Pack writes them.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.IO;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;
using PortSpeed = Ixnedex.Host.Messages.Tip.Structures.PortSpeed;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds one port's state as a packable message whose setters raise PropertyChanged only when a
    /// value actually changes; every field but the presence flag goes through those setters,
    /// including during Unpack and Clone.
    /// </summary>
    public class GetPortResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetPortResponse>
    {

#pragma warning disable 0067
#pragma warning disable 0169
        /// <summary>
        /// Answers with 21, the same ID the descriptor below registers for this request/response
        /// pair, so the two numbers have to be changed together.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 21;  }
        }
#pragma warning restore 0067
#pragma warning restore 0169

        private PortLabel _port;
        
        /// <summary>
        /// The port label is the message's identity field and is shared with the request through
        /// the ID field descriptor; it starts as a new label and the setter refuses null, so Equals
        /// and Pack can call into it without a null check.
        /// </summary>
        public PortLabel Port
        {
            get { return _port; }
            set
            {
                // Assigning an equal label returns before the null check and raises no event, so
                // only a real change is validated and announced.
                if (value == this.Port) return;
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                _port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        private PortSpeed _speed;
        
        /// <summary>
        /// Speed goes on the wire as a single byte through a cast in Pack and comes back through
        /// the reverse cast in Unpack.
        /// </summary>
        public PortSpeed Speed
        {
            get { return _speed; }
            set
            {
                if (value == this.Speed) return;
                _speed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Speed"));
            }
        }

        private bool _duplex;
        
        public bool Duplex
        {
            get { return _duplex; }
            set
            {
                if (value == this.Duplex) return;
                _duplex = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Duplex"));
            }
        }

        private bool _flowControl;
        
        public bool FlowControl
        {
            get { return _flowControl; }
            set
            {
                if (value == this.FlowControl) return;
                _flowControl = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FlowControl"));
            }
        }

        private bool _autonegotiate;
        
        public bool Autonegotiate
        {
            get { return _autonegotiate; }
            set
            {
                if (value == this.Autonegotiate) return;
                _autonegotiate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Autonegotiate"));
            }
        }

        private bool _lengthErrorDiscard;
        
        public bool LengthErrorDiscard
        {
            get { return _lengthErrorDiscard; }
            set
            {
                if (value == this.LengthErrorDiscard) return;
                _lengthErrorDiscard = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LengthErrorDiscard"));
            }
        }

        private bool _enabled;
        
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (value == this.Enabled) return;
                _enabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }

        private bool _linked;
        
        public bool Linked
        {
            get { return _linked; }
            set
            {
                if (value == this.Linked) return;
                _linked = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Linked"));
            }
        }

        /// <summary>
        /// MdiMode, both FEC modes and RamanMitigation each take one byte on the wire, read and
        /// written in this declaration order.
        /// </summary>
        private MdiMode _mdiMode;
        
        public MdiMode MdiMode
        {
            get { return _mdiMode; }
            set
            {
                if (value == this.MdiMode) return;
                _mdiMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MdiMode"));
            }
        }

        private FecMode _fecUp;
        
        public FecMode FecUp
        {
            get { return _fecUp; }
            set
            {
                if (value == this.FecUp) return;
                _fecUp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FecUp"));
            }
        }

        private FecMode _fecDown;
        
        public FecMode FecDown
        {
            get { return _fecDown; }
            set
            {
                if (value == this.FecDown) return;
                _fecDown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FecDown"));
            }
        }

        private RamanMitigationMode _ramanMitigation;
        
        public RamanMitigationMode RamanMitigation
        {
            get { return _ramanMitigation; }
            set
            {
                if (value == this.RamanMitigation) return;
                _ramanMitigation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RamanMitigation"));
            }
        }

        /// <summary>
        /// The value itself starts false; the presence flag starts true, so a freshly built
        /// response packs and counts the trailing byte unless something clears the flag.
        /// </summary>
        private bool _extraPacketFiltering;
        /// <summary>
        /// Only Unpack, Clone and the HasExtraPacketFiltering setter change this flag, and none of
        /// them raise PropertyChanged for it.
        /// </summary>
        private bool _hasExtraPacketFiltering = true;

        public bool ExtraPacketFiltering
        {
            get { return _extraPacketFiltering; }
            set
            {
                if (value == this.ExtraPacketFiltering) return;
                _extraPacketFiltering = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ExtraPacketFiltering"));
            }
        }
        /// <summary>
        /// Controls whether ExtraPacketFiltering exists on the wire: when false, Pack skips the
        /// byte and GetByteLength is one smaller; the value property keeps whatever it last held.
        /// The setter stores without comparing and sends no notification.
        /// </summary>
        public bool HasExtraPacketFiltering
        {
            get
            {
                return _hasExtraPacketFiltering;
            }
            set
            {
                   _hasExtraPacketFiltering = value;
            }
        }

        /// <summary>
        /// Sets every field to its default directly, bypassing the setters, so construction raises
        /// no change events; Clone relies on these defaults being the starting point.
        /// </summary>
        public GetPortResponse()
        {
            _port = new Utilities.PortLabel();
            _speed = PortSpeed.TenMbps;
            _duplex = false;
            _flowControl = false;
            _autonegotiate = false;
            _lengthErrorDiscard = false;
            _enabled = false;
            _linked = false;
            _mdiMode = MdiMode.None;
            _fecUp = FecMode.Off;
            _fecDown = FecMode.Off;
            _ramanMitigation = RamanMitigationMode.Off;
            _extraPacketFiltering = false;
        }

        /// <summary>
        /// Compares every property in packing order and stops at the first difference, then the
        /// presence flag last, so two responses that differ only in whether the optional byte is
        /// present are unequal. ExtraPacketFiltering is compared even when both flags are false.
        /// </summary>
        public bool Equals(GetPortResponse other)
        {
            if (other == null)
                return false;


            if (!Port.Equals(other.Port)) return false;
            // Boxing the enum values makes the comparison go through object.Equals, which for
            // enums compares the type and the underlying value.
            if (!((object)Speed).Equals(other.Speed)) return false;
            if (!Duplex.Equals(other.Duplex)) return false;
            if (!FlowControl.Equals(other.FlowControl)) return false;
            if (!Autonegotiate.Equals(other.Autonegotiate)) return false;
            if (!LengthErrorDiscard.Equals(other.LengthErrorDiscard)) return false;
            if (!Enabled.Equals(other.Enabled)) return false;
            if (!Linked.Equals(other.Linked)) return false;
            if (!((object)MdiMode).Equals(other.MdiMode)) return false;
            if (!((object)FecUp).Equals(other.FecUp)) return false;
            if (!((object)FecDown).Equals(other.FecDown)) return false;
            if (!((object)RamanMitigation).Equals(other.RamanMitigation)) return false;
            if (!ExtraPacketFiltering.Equals(other.ExtraPacketFiltering))
                return false;
            return HasExtraPacketFiltering == other.HasExtraPacketFiltering;
        }

        /// <summary>
        /// The write order here has to match Unpack's read order exactly, because the format has no
        /// tags or lengths: port label, then speed, seven bools of one byte each from BinaryWriter,
        /// four enum bytes, then the optional filtering byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            writer.Write((byte)Speed);
            writer.Write(Duplex);
            writer.Write(FlowControl);
            writer.Write(Autonegotiate);
            writer.Write(LengthErrorDiscard);
            writer.Write(Enabled);
            writer.Write(Linked);
            writer.Write((byte)MdiMode);
            writer.Write((byte)FecUp);
            writer.Write((byte)FecDown);
            writer.Write((byte)RamanMitigation);
            // With the flag cleared the message ends after RamanMitigation, which is the shorter
            // form Unpack detects by finding no bytes left.
            if (HasExtraPacketFiltering)
                writer.Write(ExtraPacketFiltering);
        }

        /// <summary>
        /// Reads fields in the order Pack writes them and assigns through the setters, so each
        /// changed field raises PropertyChanged as it is read. Any failure, for example reading
        /// past the end of the stream, is replaced by a MessageUnpackException naming the field,
        /// and fields read before it keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The label unpacks into the existing instance rather than through the Port
                // setter, so no Port change event is raised here.
                Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
            try
            {
                // Casting a byte to an enum does not check it against the named values, so any
                // byte value is accepted here and in the other enum fields below.
                Speed = (PortSpeed)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Speed");
            }
            try
            {
                Duplex = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Duplex");
            }
            try
            {
                FlowControl = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FlowControl");
            }
            try
            {
                Autonegotiate = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Autonegotiate");
            }
            try
            {
                LengthErrorDiscard = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LengthErrorDiscard");
            }
            try
            {
                Enabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Enabled");
            }
            try
            {
                Linked = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Linked");
            }
            try
            {
                MdiMode = (MdiMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MdiMode");
            }
            try
            {
                FecUp = (FecMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FecUp");
            }
            try
            {
                FecDown = (FecMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FecDown");
            }
            try
            {
                RamanMitigation = (RamanMitigationMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RamanMitigation");
            }
            try
            {
                {
                    // Presence is decided by bytes left in the whole underlying stream, not by a
                    // length in the message: with 19 bytes consumed from a 20-byte stream, 1
                    // remains and the byte is read; with a 19-byte stream, 0 remains, the flag
                    // goes false and ExtraPacketFiltering keeps its prior value. The stream must
                    // end where this message ends, and Length and Position need a seekable stream;
                    // an exception from either is reported as this field.
                    _hasExtraPacketFiltering = reader.BaseStream.Length - reader.BaseStream.Position >= 1;
                    if (HasExtraPacketFiltering)
                        ExtraPacketFiltering = reader.ReadBoolean();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ExtraPacketFiltering");
            }
        }

        /// <summary>
        /// Sums the same fields Pack writes: 8 for the port label plus 11 one-byte fields gives 19,
        /// and 20 when the optional filtering byte is present. The port count is fixed here, so it
        /// has to be kept in step with the label's own packed size.
        /// </summary>
        public virtual int GetByteLength()
        {
            int retval = 0;

            retval += 8;        //Port
            retval += 1;        //Speed
            retval += 1;        //Duplex
            retval += 1;        //FlowControl
            retval += 1;        //Autonegotiate
            retval += 1;        //LengthErrorDiscard
            retval += 1;        //Enabled
            retval += 1;        //Linked
            retval += 1;        //MdiMode
            retval += 1;        //FecUp
            retval += 1;        //FecDown
            retval += 1;        //RamanMitigation
            if (HasExtraPacketFiltering)
                retval += 1;        //ExtraPacketFiltering

            return retval;
        }

        /// <summary>
        /// Builds a fresh default instance and copies each field through the setters, so the copy
        /// raises change events only for values that differ from the constructor defaults. The
        /// label is copied through its own Clone instead of sharing the reference.
        /// </summary>
        public GetPortResponse Clone()
        {
            GetPortResponse retval = new GetPortResponse();

            retval.Port = Port.Clone();
            retval.Speed = Speed;
            retval.Duplex = Duplex;
            retval.FlowControl = FlowControl;
            retval.Autonegotiate = Autonegotiate;
            retval.LengthErrorDiscard = LengthErrorDiscard;
            retval.Enabled = Enabled;
            retval.Linked = Linked;
            retval.MdiMode = MdiMode;
            retval.FecUp = FecUp;
            retval.FecDown = FecDown;
            retval.RamanMitigation = RamanMitigation;
            retval.ExtraPacketFiltering = ExtraPacketFiltering;
            // Set through the field, not the property, so the copy gets the same presence state
            // without any notification; with this line dropped the copy would always pack the
            // optional byte.
            retval._hasExtraPacketFiltering = HasExtraPacketFiltering;

            return retval;
        }

        #region ICloneable Members

        /// <summary>
        /// Routes the untyped interface call to the typed Clone so both produce the same copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    #region Message Descriptors
    
    //GetPortRequest
    //GetPortResponse
    //GetPortRequest : -
        //Port : PortLabel, OLT/ONU port to manage
    //GetPortResponse : -
        //Port : PortLabel, OLT/ONU port to manage
        //Speed : PortSpeed, Port speed
        //Duplex : System.Boolean, Is the port full-duplex?
        //FlowControl : System.Boolean, Is flow control enabled?
        //Autonegotiate : System.Boolean, Is auto-negotiation enabled?
        //LengthErrorDiscard : System.Boolean, Does the port discard frames with length errors?
        //Enabled : System.Boolean, Is the port enabled?
        //Linked : System.Boolean, Is the link up?
        //MdiMode : MdiMode, MDI mode
        //FecUp : FecMode, Upstream FEC mode
        //FecDown : FecMode, Downstream FEC mode
        //RamanMitigation : RamanMitigationMode, Raman Mitigation mode
        //ExtraPacketFiltering : System.Boolean, Extra Packet Filtering

    internal class GetPortDescriptor : MessageDescriptor
    { 
        /// <summary>
        /// Registers request and response types under message ID 21, which has to match the
        /// response's MessageID, together with the name, display name, description and category
        /// used to present the message.
        /// </summary>
        public GetPortDescriptor() 
            : base(typeof(GetPortRequest), 
            typeof(GetPortResponse), 
            (ushort)21, 
            "GetPort", 
            "Get Port", 
            "Manage OLT/ONU port parameters", 
            Ixnedex.Host.Messages.Tip.Categories.PortManagement)
        { 
        }

        /// <summary>
        /// Neither direction has converters; each access returns a new empty array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }

        /// <summary>
        /// Lists all thirteen fields in the order the response packs them; the first is the port
        /// descriptor shared with the request and used as the ID field. Each call builds new
        /// descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[13];
            fields[0] = new GetPort_IDField_PortFieldDescriptor();
            fields[1] = new GetPort_Response_SpeedFieldDescriptor();
            fields[2] = new GetPort_Response_DuplexFieldDescriptor();
            fields[3] = new GetPort_Response_FlowControlFieldDescriptor();
            fields[4] = new GetPort_Response_AutonegotiateFieldDescriptor();
            fields[5] = new GetPort_Response_LengthErrorDiscardFieldDescriptor();
            fields[6] = new GetPort_Response_EnabledFieldDescriptor();
            fields[7] = new GetPort_Response_LinkedFieldDescriptor();
            fields[8] = new GetPort_Response_MdiModeFieldDescriptor();
            fields[9] = new GetPort_Response_FecUpFieldDescriptor();
            fields[10] = new GetPort_Response_FecDownFieldDescriptor();
            fields[11] = new GetPort_Response_RamanMitigationFieldDescriptor();
            fields[12] = new GetPort_Response_ExtraPacketFilteringFieldDescriptor();
            return fields;
        }

        /// <summary>
        /// Port is the only identifying field, the one value the request and response have in
        /// common.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[1];
            fields[0] = new GetPort_IDField_PortFieldDescriptor();
            return fields;
        }

        /// <summary>
        /// The request carries only the port label, so its field list is the same single ID
        /// descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[1];
            fields[0] = new GetPort_IDField_PortFieldDescriptor();
            return fields;
        }

        /// <summary>
        /// Same thirteen descriptors and order as GetAllFields, because every field, including
        /// Port, appears in the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[13];
            fields[0] = new GetPort_IDField_PortFieldDescriptor();
            fields[1] = new GetPort_Response_SpeedFieldDescriptor();
            fields[2] = new GetPort_Response_DuplexFieldDescriptor();
            fields[3] = new GetPort_Response_FlowControlFieldDescriptor();
            fields[4] = new GetPort_Response_AutonegotiateFieldDescriptor();
            fields[5] = new GetPort_Response_LengthErrorDiscardFieldDescriptor();
            fields[6] = new GetPort_Response_EnabledFieldDescriptor();
            fields[7] = new GetPort_Response_LinkedFieldDescriptor();
            fields[8] = new GetPort_Response_MdiModeFieldDescriptor();
            fields[9] = new GetPort_Response_FecUpFieldDescriptor();
            fields[10] = new GetPort_Response_FecDownFieldDescriptor();
            fields[11] = new GetPort_Response_RamanMitigationFieldDescriptor();
            fields[12] = new GetPort_Response_ExtraPacketFilteringFieldDescriptor();
            return fields;
        }
    }

    /// <summary>
    /// Reads and writes Port on either message type, which lets one descriptor serve as ID, request
    /// and response field. Setting null on a response throws from the Port setter.
    /// </summary>
    internal class GetPort_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetPortRequest, GetPortResponse>
    {
        public GetPort_IDField_PortFieldDescriptor()
            : base("Port", "Port", "OLT/ONU port to manage")
        { 
        }

        public override PortLabel GetValue(GetPortRequest parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetPortRequest parent, PortLabel value)
        {
            parent.Port = value;
        }

        public override PortLabel GetValue(GetPortResponse parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetPortResponse parent, PortLabel value)
        {
            parent.Port = value;
        }
    }

    /// <summary>
    /// Reads and writes Speed on a response through its property, so setting through this
    /// descriptor raises the same change notification as direct assignment.
    /// </summary>
    internal class GetPort_Response_SpeedFieldDescriptor : FieldDescriptor<PortSpeed, GetPortResponse>
    {
        public GetPort_Response_SpeedFieldDescriptor()
            : base("Speed", "Speed", "Port speed")
        { 
        }

        public override PortSpeed GetValue(GetPortResponse parent)
        {
            return parent.Speed;
        }

        public override void SetValue(GetPortResponse parent, PortSpeed value)
        {
            parent.Speed = value;
        }
    }

    /// <summary>
    /// Like the other boolean descriptors below, this one passes values straight to the response
    /// property, which ignores an assignment equal to the current value.
    /// </summary>
    internal class GetPort_Response_DuplexFieldDescriptor : FieldDescriptor<bool, GetPortResponse>
    {
        public GetPort_Response_DuplexFieldDescriptor()
            : base("Duplex", "Duplex", "Is the port full-duplex?")
        { 
        }

        public override bool GetValue(GetPortResponse parent)
        {
            return parent.Duplex;
        }

        public override void SetValue(GetPortResponse parent, bool value)
        {
            parent.Duplex = value;
        }
    }

    internal class GetPort_Response_FlowControlFieldDescriptor : FieldDescriptor<bool, GetPortResponse>
    {
        public GetPort_Response_FlowControlFieldDescriptor()
            : base("FlowControl", "Flow Control", "Is flow control enabled?")
        { 
        }

        public override bool GetValue(GetPortResponse parent)
        {
            return parent.FlowControl;
        }

        public override void SetValue(GetPortResponse parent, bool value)
        {
            parent.FlowControl = value;
        }
    }

    internal class GetPort_Response_AutonegotiateFieldDescriptor : FieldDescriptor<bool, GetPortResponse>
    {
        public GetPort_Response_AutonegotiateFieldDescriptor()
            : base("Autonegotiate", "Autonegotiate", "Is auto-negotiation enabled?")
        { 
        }

        public override bool GetValue(GetPortResponse parent)
        {
            return parent.Autonegotiate;
        }

        public override void SetValue(GetPortResponse parent, bool value)
        {
            parent.Autonegotiate = value;
        }
    }

    internal class GetPort_Response_LengthErrorDiscardFieldDescriptor : FieldDescriptor<bool, GetPortResponse>
    {
        public GetPort_Response_LengthErrorDiscardFieldDescriptor()
            : base("LengthErrorDiscard", "Length Error Discard", "Does the port discard frames with length errors?")
        { 
        }

        public override bool GetValue(GetPortResponse parent)
        {
            return parent.LengthErrorDiscard;
        }

        public override void SetValue(GetPortResponse parent, bool value)
        {
            parent.LengthErrorDiscard = value;
        }
    }

    internal class GetPort_Response_EnabledFieldDescriptor : FieldDescriptor<bool, GetPortResponse>
    {
        public GetPort_Response_EnabledFieldDescriptor()
            : base("Enabled", "Enabled", "Is the port enabled?")
        { 
        }

        public override bool GetValue(GetPortResponse parent)
        {
            return parent.Enabled;
        }

        public override void SetValue(GetPortResponse parent, bool value)
        {
            parent.Enabled = value;
        }
    }

    internal class GetPort_Response_LinkedFieldDescriptor : FieldDescriptor<bool, GetPortResponse>
    {
        public GetPort_Response_LinkedFieldDescriptor()
            : base("Linked", "Linked", "Is the link up?")
        { 
        }

        public override bool GetValue(GetPortResponse parent)
        {
            return parent.Linked;
        }

        public override void SetValue(GetPortResponse parent, bool value)
        {
            parent.Linked = value;
        }
    }

    /// <summary>
    /// The enum-valued descriptors here and for FEC and Raman modes pass values through unchecked,
    /// as Unpack does.
    /// </summary>
    internal class GetPort_Response_MdiModeFieldDescriptor : FieldDescriptor<MdiMode, GetPortResponse>
    {
        public GetPort_Response_MdiModeFieldDescriptor()
            : base("MdiMode", "Mdi Mode", "MDI mode")
        { 
        }

        public override MdiMode GetValue(GetPortResponse parent)
        {
            return parent.MdiMode;
        }

        public override void SetValue(GetPortResponse parent, MdiMode value)
        {
            parent.MdiMode = value;
        }
    }

    internal class GetPort_Response_FecUpFieldDescriptor : FieldDescriptor<FecMode, GetPortResponse>
    {
        public GetPort_Response_FecUpFieldDescriptor()
            : base("FecUp", "Fec Up", "Upstream FEC mode")
        { 
        }

        public override FecMode GetValue(GetPortResponse parent)
        {
            return parent.FecUp;
        }

        public override void SetValue(GetPortResponse parent, FecMode value)
        {
            parent.FecUp = value;
        }
    }

    internal class GetPort_Response_FecDownFieldDescriptor : FieldDescriptor<FecMode, GetPortResponse>
    {
        public GetPort_Response_FecDownFieldDescriptor()
            : base("FecDown", "Fec Down", "Downstream FEC mode")
        { 
        }

        public override FecMode GetValue(GetPortResponse parent)
        {
            return parent.FecDown;
        }

        public override void SetValue(GetPortResponse parent, FecMode value)
        {
            parent.FecDown = value;
        }
    }

    internal class GetPort_Response_RamanMitigationFieldDescriptor : FieldDescriptor<RamanMitigationMode, GetPortResponse>
    {
        public GetPort_Response_RamanMitigationFieldDescriptor()
            : base("RamanMitigation", "Raman Mitigation", "Raman Mitigation mode")
        { 
        }

        public override RamanMitigationMode GetValue(GetPortResponse parent)
        {
            return parent.RamanMitigation;
        }

        public override void SetValue(GetPortResponse parent, RamanMitigationMode value)
        {
            parent.RamanMitigation = value;
        }
    }

    /// <summary>
    /// The one optional field: alongside the value it exposes the presence flag, so a caller can
    /// mark the byte absent and shrink what Pack writes.
    /// </summary>
    internal class GetPort_Response_ExtraPacketFilteringFieldDescriptor : FieldDescriptor<bool, GetPortResponse>
    {
        public GetPort_Response_ExtraPacketFilteringFieldDescriptor()
            : base("ExtraPacketFiltering", "Extra Packet Filtering", "Extra Packet Filtering")
        { 
        }

        /// <summary>
        /// Marks the field optional, which pairs with the GetHasValue and SetHasValue overrides
        /// that read and write the presence flag.
        /// </summary>
        public override FieldOptions Options
        {
            get
            {
                return FieldOptions.Optional;
            }
        }

        /// <summary>
        /// Returns the stored value whether or not the byte is marked present; after an Unpack that
        /// found no byte, that is the value the object held before.
        /// </summary>
        public override bool GetValue(GetPortResponse parent)
        {
            return parent.ExtraPacketFiltering;
        }

        public override void SetValue(GetPortResponse parent, bool value)
        {
            parent.ExtraPacketFiltering = value;
        }

        /// <summary>
        /// Reports the response's presence flag, which Unpack sets from the remaining stream length
        /// and Pack and GetByteLength consult.
        /// </summary>
        public override bool GetHasValue(GetPortResponse parent)
        {
            return parent.HasExtraPacketFiltering;
        }
        /// <summary>
        /// Writes the presence flag directly through HasExtraPacketFiltering, so it raises no
        /// change notification and leaves the stored value untouched.
        /// </summary>
        public override void SetHasValue(GetPortResponse parent, bool hasValue)
        {
            parent.HasExtraPacketFiltering = hasValue;
        }
    }

    
    #endregion
}
