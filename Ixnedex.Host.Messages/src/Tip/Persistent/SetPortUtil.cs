/*
 * Holds an editable copy of an ONU port's settings and pushes them to the OLT. The settings are
 * the port label, speed, duplex, flow control, auto-negotiation, length-error discard, MDI mode,
 * upstream and downstream FEC, Raman mitigation and an optional extra packet filtering flag. Each
 * property setter raises PropertyChanged only when the value actually changes. TrySet copies every
 * setting into a new SetPortRequest, sends it over the stored OltCommunication, and on success
 * takes the port label back from the response; Set does the same but throws on errors. Pack and
 * Unpack serialize the settings in a fixed order with an optional trailing byte.
 */
using System;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using PortSpeed = Ixnedex.Host.Messages.Tip.Structures.PortSpeed;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class SetPortUtil : PackableNotifyBase, ICloneable, IEquatable<SetPortUtil>
    {
        /// <summary>Default constructor.</summary>
        public SetPortUtil(OltCommunication olt)
        {
            // The connection is only stored here and used later by TrySet; the parameterless
            // constructor passes null.
            this.ReInitializeOltConnection(olt);
	    // Fields are assigned directly rather than through the properties, so construction raises
	    // no PropertyChanged events; port starts as a new PortLabel so Port is non-null from the
	    // start.
	    this.port = new PortLabel();
            this.speed = PortSpeed.TenMbps;
            this.duplex = false;
            this.flowControl = false;
            this.autonegotiate = false;
            this.lengthErrorDiscard = false;
            this.mdiMode = MdiMode.None;
            this.fecUp = FecMode.Off;
            this.fecDown = FecMode.Off;
            this.ramanMitigation = RamanMitigationMode.Off;
            this.extraPacketFiltering = false;
        }
        /// <summary>
        /// Creates an instance with no OLT connection; ReInitializeOltConnection can supply one
        /// later.
        /// </summary>
        public SetPortUtil()
            : this(null)
        {
        }

	public PortLabel Port
	{
	    get { return port; }
	    set 
	    {
	    	// An equal value returns early so no event fires; null is rejected with
	    	// ArgumentNullException, keeping port non-null for Clone, Equals, Pack and Unpack,
	    	// which all dereference it.
	    	if(value == Port) { return; }
	    	if(value == null) { throw new ArgumentNullException(); }
	    	port = value;
	    	OnPropertyChanged(new PropertyChangedEventArgs("Port"));
	    }
	}

	public PortSpeed Speed
	{
	    get { return speed; }
	    set 
	    {
	    	// Same pattern as Port, so listeners see one event per real change; no range check is
	    	// made, so any PortSpeed value, including an undefined one read by Unpack, is
	    	// accepted.
	    	if(value == Speed) { return; }
	    	speed = value;
	    	OnPropertyChanged(new PropertyChangedEventArgs("Speed"));
	    }
	}

	public Boolean Duplex
	{
	    get { return duplex; }
	    set 
	    {
	    	if(value == Duplex) { return; }
	    	duplex = value;
	    	OnPropertyChanged(new PropertyChangedEventArgs("Duplex"));
	    }
	}

	public Boolean FlowControl
	{
	    get { return flowControl; }
	    set 
	    {
	    	if(value == FlowControl) { return; }
	    	flowControl = value;
	    	OnPropertyChanged(new PropertyChangedEventArgs("FlowControl"));
	    }
	}

	public Boolean Autonegotiate
	{
	    get { return autonegotiate; }
	    set 
	    {
	    	if(value == Autonegotiate) { return; }
	    	autonegotiate = value;
	    	OnPropertyChanged(new PropertyChangedEventArgs("Autonegotiate"));
	    }
	}

	public Boolean LengthErrorDiscard
	{
	    get { return lengthErrorDiscard; }
	    set 
	    {
	    	if(value == LengthErrorDiscard) { return; }
	    	lengthErrorDiscard = value;
	    	OnPropertyChanged(new PropertyChangedEventArgs("LengthErrorDiscard"));
	    }
	}

	public MdiMode MdiMode
	{
	    get { return mdiMode; }
	    set 
	    {
	    	if(value == MdiMode) { return; }
	    	mdiMode = value;
	    	OnPropertyChanged(new PropertyChangedEventArgs("MdiMode"));
	    }
	}

	public FecMode FecUp
	{
	    get { return fecUp; }
	    set 
	    {
	    	if(value == FecUp) { return; }
	    	fecUp = value;
	    	OnPropertyChanged(new PropertyChangedEventArgs("FecUp"));
	    }
	}

	public FecMode FecDown
	{
	    get { return fecDown; }
	    set 
	    {
	    	if(value == FecDown) { return; }
	    	fecDown = value;
	    	OnPropertyChanged(new PropertyChangedEventArgs("FecDown"));
	    }
	}

	public RamanMitigationMode RamanMitigation
	{
	    get { return ramanMitigation; }
	    set 
	    {
	    	if(value == RamanMitigation) { return; }
	    	ramanMitigation = value;
	    	OnPropertyChanged(new PropertyChangedEventArgs("RamanMitigation"));
	    }
	}

	public Boolean ExtraPacketFiltering
	{
	    get { return extraPacketFiltering; }
	    set 
	    {
	    	if(value == ExtraPacketFiltering) { return; }
	    	extraPacketFiltering = value;
	    	OnPropertyChanged(new PropertyChangedEventArgs("ExtraPacketFiltering"));
	    }
	}

	public Boolean HasExtraPacketFiltering
	{
	    get { return hasExtraPacketFiltering; }
	    set 
	    {
	    	// Unlike the other setters, this one neither compares nor raises PropertyChanged, so
	    	// changes to the presence flag are not reported to listeners.
	    	hasExtraPacketFiltering = value;
	    }
	}


        /// <summary>
        /// Replaces the connection that TrySet sends over; Clone hands this same instance to its
        /// copy.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Performs a SendMessage. On successful send (where no errors are reported), 
        /// the utility fields are updated to reflect the present state of the ONU.
        /// </summary>
        /// <exception cref="OltCommunicationException">
        /// Thrown when a communication exception is detected.
        /// </exception>
        /// <exception cref="MessageIdMismatchException">
        /// Thrown when a message with the wrong ID is received.</exception>
        /// <exception cref="MessageOperationCodeMismatchException">
        /// Thrown when a message with the wrong Operation Code is received.</exception>
        /// <exception cref="MessageUnpackException">
        /// Thrown when message unpacking fails.</exception>
        /// <exception cref="IDFieldMismatchException">
        /// Thrown when the internal state does not match with the response.</exception>        
        /// <exception cref="MessageLostException">
        /// Thrown when no response is received.</exception>        
        public void Set()
        {
            // ThrowErrorExceptions turns the failures reported in the result into the exceptions
            // listed above; on success TrySet has already updated the port label.
            TrySet().ThrowErrorExceptions();
        }


        /// <summary>
        /// Performs a SendMessage, returning any errors as exceptions or error codes. 
        /// On successful send (where no errors are reported), the utility fields are
        /// updated to reflect the present state of the ONU.
        /// </summary>
        public SetPortRequest.SendResult TrySet()
        {
            // A new request is built from the current property values on every call, so edits made
            // after the call do not change what was sent.
            var request = new SetPortRequest();
	    request.Port = Port;
            request.Speed = Speed;
            request.Duplex = Duplex;
            request.FlowControl = FlowControl;
            request.Autonegotiate = Autonegotiate;
            request.LengthErrorDiscard = LengthErrorDiscard;
            request.MdiMode = MdiMode;
            request.FecUp = FecUp;
            request.FecDown = FecDown;
            request.RamanMitigation = RamanMitigation;
            request.ExtraPacketFiltering = ExtraPacketFiltering;
            // The presence flag is copied too, so the request's optional-field flag matches this
            // object's.
            request.HasExtraPacketFiltering= HasExtraPacketFiltering;
            SetPortRequest.SendResult result = request.TrySend(olt);
	    // Only the port label is taken from the response; the other settings keep the values that
	    // were sent. Assigning through Port raises PropertyChanged when the returned label
	    // differs.
	    if (result.IsSuccess) 
            {
		this.Port = result.Response.Port;
            }
            return result;
        }

        /// <summary>Clones this object.</summary>
        /// <returns>A deep copy of this object.</returns>
        public SetPortUtil Clone()
        {
            // The copy shares the same OltCommunication instance; only the port label is
            // deep-copied with PortLabel.Clone, the rest being value types. Fields are set
            // directly, so the copy raises no events.
            var ins = new SetPortUtil(olt);
            
            ins.port = Port.Clone();
            ins.speed = Speed;
            ins.duplex = Duplex;
            ins.flowControl = FlowControl;
            ins.autonegotiate = Autonegotiate;
            ins.lengthErrorDiscard = LengthErrorDiscard;
            ins.mdiMode = MdiMode;
            ins.fecUp = FecUp;
            ins.fecDown = FecDown;
            ins.ramanMitigation = RamanMitigation;
            ins.extraPacketFiltering = ExtraPacketFiltering;
            ins.hasExtraPacketFiltering = HasExtraPacketFiltering;
            return ins;
        }

        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone, so both give the
        /// same deep copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>Compares this SetPortUtil object to another object.</summary>
        /// <param name="other">The object to compare against this SetPortUtil.</param>
        /// <returns>
        /// true if the objects are equal and false if they are not equal.
        /// </returns>
        public bool Equals(SetPortUtil other)
        {
            // If parameter is null, return false.
            if (Object.ReferenceEquals(other, null)) { return false; }
            // Compares every setting in declaration order and stops at the first difference; the
            // OLT connection is not part of equality, so copies bound to different connections can
            // still be equal.
            if (!this.Port.Equals(other.Port))
                { return false; }
            if (!this.Speed.Equals(other.Speed))
                { return false; }
            if (!this.Duplex.Equals(other.Duplex))
                { return false; }
            if (!this.FlowControl.Equals(other.FlowControl))
                { return false; }
            if (!this.Autonegotiate.Equals(other.Autonegotiate))
                { return false; }
            if (!this.LengthErrorDiscard.Equals(other.LengthErrorDiscard))
                { return false; }
            if (!this.MdiMode.Equals(other.MdiMode))
                { return false; }
            if (!this.FecUp.Equals(other.FecUp))
                { return false; }
            if (!this.FecDown.Equals(other.FecDown))
                { return false; }
            if (!this.RamanMitigation.Equals(other.RamanMitigation))
                { return false; }
            if (!this.ExtraPacketFiltering.Equals(other.ExtraPacketFiltering))
                { return false; }
            // The presence flag counts too: equal ExtraPacketFiltering values with different
            // presence flags make the objects unequal.
            if (!this.HasExtraPacketFiltering.Equals(other.HasExtraPacketFiltering))
                { return false; }
            return true;
        }

        /// <summary>Packs the SetPortUtil into a byte stream.</summary>
        /// <param name="writer">Byte stream to be written to.</param>
        public override void Pack(BinaryWriter writer)
        {
	    // Layout is the port label, then one byte each for speed, duplex, flow control,
	    // auto-negotiation, length-error discard, MDI mode, FEC up, FEC down and Raman mitigation,
	    // so nine bytes follow the label. BinaryWriter writes each Boolean as a single byte.
	    Port.Pack(writer);
            // Enum values are narrowed to one byte here and widened back from one byte in Unpack.
            writer.Write((byte) this.Speed);
            writer.Write(this.Duplex);
            writer.Write(this.FlowControl);
            writer.Write(this.Autonegotiate);
            writer.Write(this.LengthErrorDiscard);
            writer.Write((byte) this.MdiMode);
            writer.Write((byte) this.FecUp);
            writer.Write((byte) this.FecDown);
            writer.Write((byte) this.RamanMitigation);
            // The extra filtering byte is written only when the presence flag is set, giving 10
            // bytes after the label instead of 9.
            if (this.HasExtraPacketFiltering)
            {
                writer.Write(this.ExtraPacketFiltering);
            }
        }

        /// <summary>Unpacks a byte stream into a SetPortUtil object.</summary>
        /// <param name="reader">Byte stream to be read from.</param>
        public override void Unpack(BinaryReader reader)
        {
	    // Each read is wrapped so that any failure, such as EndOfStreamException on a short
	    // stream, is reported as a MessageUnpackException naming the field. Fields are assigned
	    // through the properties as they are read, so a failure part way leaves the earlier fields
	    // updated and their PropertyChanged events already raised.
	    try	{ Port.Unpack(reader); }
	    catch (Exception) { throw new MessageUnpackException("Port"); }
            // The byte is cast without a range check, so an unknown code is kept as an undefined
            // enum value.
            try { this.Speed = (PortSpeed) reader.ReadByte(); } 
            catch (Exception) { throw new MessageUnpackException("Speed"); }
            try { this.Duplex = reader.ReadBoolean(); } 
            catch (Exception) { throw new MessageUnpackException("Duplex"); }
            try { this.FlowControl = reader.ReadBoolean(); } 
            catch (Exception) { throw new MessageUnpackException("FlowControl"); }
            try { this.Autonegotiate = reader.ReadBoolean(); } 
            catch (Exception) { throw new MessageUnpackException("Autonegotiate"); }
            try { this.LengthErrorDiscard = reader.ReadBoolean(); } 
            catch (Exception) { throw new MessageUnpackException("LengthErrorDiscard"); }
            try { this.MdiMode = (MdiMode) reader.ReadByte(); } 
            catch (Exception) { throw new MessageUnpackException("MdiMode"); }
            try { this.FecUp = (FecMode) reader.ReadByte(); } 
            catch (Exception) { throw new MessageUnpackException("FecUp"); }
            try { this.FecDown = (FecMode) reader.ReadByte(); } 
            catch (Exception) { throw new MessageUnpackException("FecDown"); }
            try { this.RamanMitigation = (RamanMitigationMode) reader.ReadByte(); } 
            catch (Exception) { throw new MessageUnpackException("RamanMitigation"); }
            try
            {
                // Presence is inferred from the bytes left in the whole underlying stream. With
                // one or more bytes after Raman mitigation the flag is set and one Boolean is
                // read; with zero it is cleared and ExtraPacketFiltering keeps its previous value.
                // This relies on the structure ending the stream and on a stream that supports
                // Length and Position; otherwise the error surfaces as MessageUnpackException for
                // ExtraPacketFiltering.
                this.HasExtraPacketFiltering = reader.BaseStream.Length - reader.BaseStream.Position >= 1;
                if (this.HasExtraPacketFiltering)
                {
                    this.ExtraPacketFiltering = reader.ReadBoolean();
                }
            }
            catch (Exception) { throw new MessageUnpackException("ExtraPacketFiltering"); }
        }


        /// <summary>
        /// Connection used by TrySet; it is not serialized, deep-copied or compared.
        /// </summary>
        private OltCommunication olt;
	private PortLabel port;
        private PortSpeed speed;
        private Boolean duplex;
        private Boolean flowControl;
        private Boolean autonegotiate;
        private Boolean lengthErrorDiscard;
        private MdiMode mdiMode;
        private FecMode fecUp;
        private FecMode fecDown;
        private RamanMitigationMode ramanMitigation;
        private Boolean extraPacketFiltering;
        /// <summary>
        /// Defaults to true, so a new object packs the extra filtering byte and TrySet marks it
        /// present in the request until Unpack or the setter clears it.
        /// </summary>
        private bool hasExtraPacketFiltering = true;
    }
}
