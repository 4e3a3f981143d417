/*
 * Builds, serializes and sends the request and response of the port-settings message with ID
 * 0x0016. SetPortRequest holds a port label and ten settings. Each setting sits behind a setter
 * that skips equal values and otherwise raises PropertyChanged. Pack and Unpack write and read the
 * fields in one fixed order, and GetByteLength counts the same bytes. The TrySend overloads pass
 * the request and a new SetPortResponse to OltCommunication.Send, and SendResult then checks that
 * a successful reply names the same port; Send also calls ThrowErrorExceptions on that result.
 * SetPortResponse carries only the port label.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using PortSpeed = Ixnedex.Host.Messages.Tip.Structures.PortSpeed;

namespace Ixnedex.Host.Messages.Tip
{
    public class SetPortRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<SetPortRequest>
    {
        /// <summary>
        /// Never null: the constructor creates a PortLabel and the Port setter rejects null, so
        /// Pack, Equals and Clone use it without checks.
        /// </summary>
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
        /// Decides whether the trailing ExtraPacketFiltering byte is on the wire. It starts true,
        /// so a new request packs 18 bytes. Unpack resets it from the bytes left in the stream, and
        /// its setter raises no PropertyChanged.
        /// </summary>
        private Boolean hasExtraPacketFiltering = true;

        /// <summary>
        /// Defaults are a new PortLabel, 10 Mbps speed, all four flags false, MDI None, and FEC and
        /// Raman mitigation off. Fields are assigned directly, so construction raises no
        /// PropertyChanged.
        /// </summary>
        public SetPortRequest()
        {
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
        /// Runs the default constructor first and then assigns through the properties, so a null
        /// port throws ArgumentNullException. HasExtraPacketFiltering keeps its default of true.
        /// </summary>
        public SetPortRequest(PortLabel port, PortSpeed speed, Boolean duplex, Boolean flowControl, Boolean autonegotiate, Boolean lengthErrorDiscard, MdiMode mdiMode, FecMode fecUp, FecMode fecDown, RamanMitigationMode ramanMitigation, Boolean extraPacketFiltering)
            : this()
        {
            this.Port = port;
            this.Speed = speed;
            this.Duplex = duplex;
            this.FlowControl = flowControl;
            this.Autonegotiate = autonegotiate;
            this.LengthErrorDiscard = lengthErrorDiscard;
            this.MdiMode = mdiMode;
            this.FecUp = fecUp;
            this.FecDown = fecDown;
            this.RamanMitigation = ramanMitigation;
            this.ExtraPacketFiltering = extraPacketFiltering;
        }

        public PortLabel Port
        {
            get { return port; }
            set
            {
                // An equal value returns early, so no PropertyChanged is raised; every setter
                // below follows the same pattern.
                if (value == Port)
                    return;

                // Keeps the rule that Port is never null.
                if (value == null) throw new ArgumentNullException();

                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }
        public PortSpeed Speed
        {
            get { return speed; }
            set
            {
                if (value == Speed)
                    return;

                speed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Speed"));
            }
        }
        public Boolean Duplex
        {
            get { return duplex; }
            set
            {
                if (value == Duplex)
                    return;

                duplex = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Duplex"));
            }
        }
        public Boolean FlowControl
        {
            get { return flowControl; }
            set
            {
                if (value == FlowControl)
                    return;

                flowControl = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FlowControl"));
            }
        }
        public Boolean Autonegotiate
        {
            get { return autonegotiate; }
            set
            {
                if (value == Autonegotiate)
                    return;

                autonegotiate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Autonegotiate"));
            }
        }
        public Boolean LengthErrorDiscard
        {
            get { return lengthErrorDiscard; }
            set
            {
                if (value == LengthErrorDiscard)
                    return;

                lengthErrorDiscard = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LengthErrorDiscard"));
            }
        }
        public MdiMode MdiMode
        {
            get { return mdiMode; }
            set
            {
                if (value == MdiMode)
                    return;

                mdiMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MdiMode"));
            }
        }
        public FecMode FecUp
        {
            get { return fecUp; }
            set
            {
                if (value == FecUp)
                    return;

                fecUp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FecUp"));
            }
        }
        public FecMode FecDown
        {
            get { return fecDown; }
            set
            {
                if (value == FecDown)
                    return;

                fecDown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FecDown"));
            }
        }
        public RamanMitigationMode RamanMitigation
        {
            get { return ramanMitigation; }
            set
            {
                if (value == RamanMitigation)
                    return;

                ramanMitigation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RamanMitigation"));
            }
        }
        public Boolean ExtraPacketFiltering
        {
            get { return extraPacketFiltering; }
            set
            {
                if (value == ExtraPacketFiltering)
                    return;

                extraPacketFiltering = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ExtraPacketFiltering"));
            }
        }

        /// <summary>
        /// Has no change notification. Pack, GetByteLength, Equals and Clone all read it, so
        /// toggling it changes the packed length by one byte.
        /// </summary>
        public Boolean HasExtraPacketFiltering
        {
            get { return this.hasExtraPacketFiltering; }
            set
            {
                this.hasExtraPacketFiltering = value;
            }
        }

        /// <summary>
        /// Explicit implementation. SetPortResponse and SetPortDescriptor use the same ID 0x0016,
        /// and all three must stay equal.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x0016; }
        }

        /// <summary>
        /// Passes the request and a new SetPortResponse to the OLT connection without throwing on
        /// reported errors. The SendResult constructor can still throw IDFieldMismatchException
        /// when a successful reply names another port.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetPortResponse()));
        }

        /// <summary>
        /// Same as TrySend, but calls ThrowErrorExceptions on the result before returning it.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The timeout overloads pass the TimeSpan or millisecond value on to OltCommunication.Send
        /// and otherwise match the untimed pair.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetPortResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetPortResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Compares every field, HasExtraPacketFiltering included. A request unpacked from a
        /// 17-byte body therefore never equals an otherwise identical new request, whose flag is
        /// true. A null argument gives false.
        /// </summary>
        public Boolean Equals(SetPortRequest other)
        {
            if (other == null) return false;

            return Port.Equals(other.Port)
                && Speed.Equals(other.Speed)
                && Duplex.Equals(other.Duplex)
                && FlowControl.Equals(other.FlowControl)
                && Autonegotiate.Equals(other.Autonegotiate)
                && LengthErrorDiscard.Equals(other.LengthErrorDiscard)
                && MdiMode.Equals(other.MdiMode)
                && FecUp.Equals(other.FecUp)
                && FecDown.Equals(other.FecDown)
                && RamanMitigation.Equals(other.RamanMitigation)
                && ExtraPacketFiltering.Equals(other.ExtraPacketFiltering)
                && HasExtraPacketFiltering == other.HasExtraPacketFiltering
            ;
        }

        /// <summary>
        /// Writes Port first. It then writes one byte for speed, one byte for each of the four
        /// flags (BinaryWriter writes a bool as one byte), one byte for each of the four modes, and
        /// finally the optional filtering byte. This order must match Unpack and GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
            writer.Write((Byte)this.Speed);
            writer.Write(this.Duplex);
            writer.Write(this.FlowControl);
            writer.Write(this.Autonegotiate);
            writer.Write(this.LengthErrorDiscard);
            writer.Write((Byte)this.MdiMode);
            writer.Write((Byte)this.FecUp);
            writer.Write((Byte)this.FecDown);
            writer.Write((Byte)this.RamanMitigation);
            // Omitted when HasExtraPacketFiltering is false, which makes the body one byte
            // shorter.
            if (this.HasExtraPacketFiltering) writer.Write(this.ExtraPacketFiltering);
        }

        /// <summary>
        /// Reads fields in Pack's order and assigns them through the properties, so changed values
        /// raise PropertyChanged. Any failure in a step, such as running out of bytes, becomes a
        /// MessageUnpackException naming that field. The byte-to-enum casts accept any byte,
        /// whether or not it matches a named member.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing PortLabel instead of replacing it.
            try { this.Port.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Port"); }
            try { this.Speed = (PortSpeed)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Speed"); }
            try { this.Duplex = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("Duplex"); }
            try { this.FlowControl = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("FlowControl"); }
            try { this.Autonegotiate = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("Autonegotiate"); }
            try { this.LengthErrorDiscard = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("LengthErrorDiscard"); }
            try { this.MdiMode = (MdiMode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("MdiMode"); }
            try { this.FecUp = (FecMode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("FecUp"); }
            try { this.FecDown = (FecMode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("FecDown"); }
            try { this.RamanMitigation = (RamanMitigationMode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("RamanMitigation"); }
            try
            {
                // Infers the optional byte from what is left in the stream. With one or more bytes
                // remaining, the flag becomes true and exactly one byte is read. With none, the
                // flag becomes false and ExtraPacketFiltering keeps its earlier value. Length and
                // Position need a seekable stream; on any other stream the exception surfaces as a
                // MessageUnpackException for ExtraPacketFiltering.
                this.hasExtraPacketFiltering = reader.BaseStream.Length - reader.BaseStream.Position >= 1;
                if (this.HasExtraPacketFiltering) this.ExtraPacketFiltering = reader.ReadBoolean();
            }
            catch (Exception) { throw new MessageUnpackException("ExtraPacketFiltering"); }
        }

        /// <summary>
        /// Mirrors Pack field for field: 8 bytes for Port, 1 for speed, 4 for the flags and 4 for
        /// the modes, giving 17, or 18 with the filtering byte. The 8 for Port is fixed here, so it
        /// must follow any change in the port's packed size.
        /// </summary>
        public virtual int GetByteLength()
        {
            int count = 0;

            count += 8;
            count += sizeof(Byte);
            count += sizeof(Boolean);
            count += sizeof(Boolean);
            count += sizeof(Boolean);
            count += sizeof(Boolean);
            count += sizeof(Byte);
            count += sizeof(Byte);
            count += sizeof(Byte);
            count += sizeof(Byte);
            if (this.HasExtraPacketFiltering) count += sizeof(Boolean);

            return count;
        }

        /// <summary>
        /// Builds a default request and copies each value through its setter,
        /// HasExtraPacketFiltering included. Port goes through PortLabel.Clone instead of copying
        /// the reference.
        /// </summary>
        public SetPortRequest Clone()
        {
            SetPortRequest clone = new SetPortRequest();

            clone.Port = this.Port.Clone();
            clone.Speed = this.Speed;
            clone.Duplex = this.Duplex;
            clone.FlowControl = this.FlowControl;
            clone.Autonegotiate = this.Autonegotiate;
            clone.LengthErrorDiscard = this.LengthErrorDiscard;
            clone.MdiMode = this.MdiMode;
            clone.FecUp = this.FecUp;
            clone.FecDown = this.FecDown;
            clone.RamanMitigation = this.RamanMitigation;
            clone.ExtraPacketFiltering = this.ExtraPacketFiltering;
            clone.HasExtraPacketFiltering = this.HasExtraPacketFiltering;

            return clone;
        }

        /// <summary>
        /// ICloneable entry point that returns the typed clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Typed view of the send outcome. Its constructor checks that a successful reply answers
        /// for the same port as the request.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Checked only on success. A mismatch throws IDFieldMismatchException with both
                // port values in its message, so even the TrySend overloads can throw.
                if (IsSuccess && !Request.Port.Equals(Response.Port)) throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
            }

            /// <summary>
            /// Hides the base property with a cast. The cast holds for results built by the TrySend
            /// overloads, which pass this request and a SetPortResponse.
            /// </summary>
            public new SetPortRequest Request
            {
                get
                {
                    return (SetPortRequest)base.Request;
                }
            }
            public new SetPortResponse Response
            {
                get
                {
                    return (SetPortResponse)base.Response;
                }
            }
        }

    }

    /// <summary>
    /// Reply to SetPortRequest. It holds only the port label that SendResult compares with the
    /// request's.
    /// </summary>
    public class SetPortResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<SetPortResponse>
    {
        /// <summary>
        /// Never null: the constructor creates it and the setter rejects null.
        /// </summary>
        private PortLabel port;

        public SetPortResponse()
        {
            this.port = new PortLabel();
        }

        public PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == Port)
                    return;

                if (value == null) throw new ArgumentNullException();

                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// Same ID 0x0016 as the request.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x0016; }
        }

        public Boolean Equals(SetPortResponse other)
        {
            if (other == null) return false;

            // Equality rests on Port alone, since it is the only field.
            return Port.Equals(other.Port)
            ;
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { this.Port.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Port"); }
        }

        /// <summary>
        /// Only the 8 bytes counted for Port, the single field Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int count = 0;

            count += 8;

            return count;
        }

        /// <summary>
        /// The port is copied through PortLabel.Clone rather than by reference.
        /// </summary>
        public SetPortResponse Clone()
        {
            SetPortResponse clone = new SetPortResponse();

            clone.Port = this.Port.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
