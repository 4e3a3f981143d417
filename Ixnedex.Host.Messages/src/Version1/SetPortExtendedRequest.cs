/*
 * Holds the settings of message 162 and moves them between object form and the byte stream. The
 * property setters are the single write path: they skip unchanged values, raise PropertyChanged
 * otherwise and keep Port non-null, and Unpack, Clone and the full constructor all write through
 * them. Pack and Unpack must handle the nine fields in the same order, and GetByteLength must
 * match what Pack writes. Send and TrySend pass the request to an OltCommunication together with a
 * new SetPortExtendedResponse. The nested SendResult then ties the pair back together and rejects
 * successful replies whose port differs.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetPortExtendedRequest: PackableNotifyBase, IMessageRequest, System.IEquatable<SetPortExtendedRequest>
    {
        /// <summary>
        /// Never null, because the default constructor creates a PortLabel and the Port setter
        /// rejects null.
        /// </summary>
        private PortLabel port;
        private PortSpeed speed;
        private bool duplex;
        private bool flowControl;
        private bool autonegotiate;
        private bool lengthErrorDiscard;
        private MdiMode mdi;
        private FecMode fecUp;
        private FecMode fecDown;
        
        /// <summary>
        /// Sets the defaults: TenMbps, all four flags off, MdiMode.None and FecOff in both
        /// directions. A request that is built and sent without edits carries these values.
        /// </summary>
        public SetPortExtendedRequest()
        {
            this.port = new PortLabel();
            this.speed = PortSpeed.TenMbps;
            this.duplex = false;
            this.flowControl = false;
            this.autonegotiate = false;
            this.lengthErrorDiscard = false;
            this.mdi = MdiMode.None;
            this.fecUp = FecMode.FecOff;
            this.fecDown = FecMode.FecOff;
        }
        
        /// <summary>
        /// Chaining to this() runs first, so Port already holds a PortLabel when the setters below
        /// compare against it. A null port argument throws ArgumentNullException.
        /// </summary>
        public SetPortExtendedRequest(PortLabel port, PortSpeed speed, bool duplex, bool flowControl, bool autonegotiate, bool lengthErrorDiscard, MdiMode mdi, FecMode fecUp, FecMode fecDown) : 
                this()
        {
            this.Port = port;
            this.Speed = speed;
            this.Duplex = duplex;
            this.FlowControl = flowControl;
            this.Autonegotiate = autonegotiate;
            this.LengthErrorDiscard = lengthErrorDiscard;
            this.Mdi = mdi;
            this.FecUp = fecUp;
            this.FecDown = fecDown;
        }
        
        public PortLabel Port
        {
            get { return this.port; }
            set
            {
                // This compares references, not Equals, so assigning an equal but distinct
                // PortLabel still replaces the field and raises PropertyChanged.
                if ((object)value == (object)this.Port)
                {
                    return;
                }
                
                if ((object)value == null)
                {
                    throw new System.ArgumentNullException();
                }
                this.port = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
            }
        }
        
        public PortSpeed Speed
        {
            get { return this.speed; }
            set
            {
                // Setting the same speed returns early, so listeners see no PropertyChanged for
                // it; the other value properties below follow the same pattern.
                if (value == this.Speed)
                {
                    return;
                }
                
                this.speed = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Speed"));
            }
        }
        
        public bool Duplex
        {
            get { return this.duplex; }
            set
            {
                if (value == this.Duplex)
                {
                    return;
                }
                
                this.duplex = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Duplex"));
            }
        }
        
        public bool FlowControl
        {
            get { return this.flowControl; }
            set
            {
                if (value == this.FlowControl)
                {
                    return;
                }
                
                this.flowControl = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FlowControl"));
            }
        }
        
        public bool Autonegotiate
        {
            get { return this.autonegotiate; }
            set
            {
                if (value == this.Autonegotiate)
                {
                    return;
                }
                
                this.autonegotiate = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Autonegotiate"));
            }
        }
        
        public bool LengthErrorDiscard
        {
            get { return this.lengthErrorDiscard; }
            set
            {
                if (value == this.LengthErrorDiscard)
                {
                    return;
                }
                
                this.lengthErrorDiscard = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LengthErrorDiscard"));
            }
        }
        
        public MdiMode Mdi
        {
            get { return this.mdi; }
            set
            {
                if (value == this.Mdi)
                {
                    return;
                }
                
                this.mdi = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Mdi"));
            }
        }
        
        public FecMode FecUp
        {
            get { return this.fecUp; }
            set
            {
                if (value == this.FecUp)
                {
                    return;
                }
                
                this.fecUp = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FecUp"));
            }
        }
        
        public FecMode FecDown
        {
            get { return this.fecDown; }
            set
            {
                if (value == this.FecDown)
                {
                    return;
                }
                
                this.fecDown = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FecDown"));
            }
        }
        
        ushort IMessagePart.MessageID
        {
            // Must stay equal to the ID in SetPortExtendedDescriptor and in
            // SetPortExtendedResponse.
            get { return 162; }
        }
        
        /// <summary>
        /// The Try variants do not call ThrowErrorExceptions. However, the SendResult constructor
        /// still throws IDFieldMismatchException when a successful reply names a different port.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetPortExtendedResponse()));
        }
        
        /// <summary>
        /// Send is TrySend followed by ThrowErrorExceptions, so failures recorded in the result
        /// surface as exceptions. The overloads below differ only in how the timeout is passed, as
        /// a TimeSpan or as milliseconds.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetPortExtendedResponse(), timeout));
        }
        
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetPortExtendedResponse(), timeoutMs));
        }
        
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        ///
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        ///
        public bool Equals(SetPortExtendedRequest other)
        {
            // A null argument is unequal. After that check, fields are compared in Pack order, and
            // the first difference returns false.
            if ((object)other == null)
            {
                return false;
            }
            
            // Port relies on PortLabel.Equals, so two requests holding distinct but equal labels
            // compare equal.
            if ((!this.Port.Equals(other.Port)))
            {
                return false;
            }
            // Both sides are boxed before Equals and hold the same enum type, so this compares the
            // underlying enum values. Mdi, FecUp and FecDown are compared the same way.
            if ((!((object)this.Speed).Equals(other.Speed)))
            {
                return false;
            }
            if ((!this.Duplex.Equals(other.Duplex)))
            {
                return false;
            }
            if ((!this.FlowControl.Equals(other.FlowControl)))
            {
                return false;
            }
            if ((!this.Autonegotiate.Equals(other.Autonegotiate)))
            {
                return false;
            }
            if ((!this.LengthErrorDiscard.Equals(other.LengthErrorDiscard)))
            {
                return false;
            }
            if ((!((object)this.Mdi).Equals(other.Mdi)))
            {
                return false;
            }
            if ((!((object)this.FecUp).Equals(other.FecUp)))
            {
                return false;
            }
            if ((!((object)this.FecDown).Equals(other.FecDown)))
            {
                return false;
            }
            return true;
        }

        ///
        /// <summary>
        /// This method is used to conver an object to its byte stream
        /// representation.
        /// </summary>
        ///
        ///
        /// <param name="writer">
        /// This parameter is used to write to the serialized byte stream.
        /// </param>
        ///
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The wire layout is Port followed by eight one-byte fields. BinaryWriter writes each
            // bool as a single 1 or 0 byte, and each enum is cast to byte. With the defaults,
            // Port's bytes are followed by the speed byte, four zero bytes for the flags, then the
            // Mdi, FecUp and FecDown bytes.
            this.Port.Pack(writer);
            writer.Write(((byte)(this.Speed)));
            writer.Write(this.Duplex);
            writer.Write(this.FlowControl);
            writer.Write(this.Autonegotiate);
            writer.Write(this.LengthErrorDiscard);
            writer.Write(((byte)(this.Mdi)));
            writer.Write(((byte)(this.FecUp)));
            writer.Write(((byte)(this.FecDown)));
        }

        ///
        /// <summary>
        /// This method is used to interpret the byte stream
        /// into a valid type instantiation.
        /// </summary>
        ///
        ///
        /// <param name="reader">
        /// This parameter is used to read the serialized byte stream.
        /// </param>
        ///
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Fields are read through their setters in Pack order, so a change notification fires
            // for each value that differs. If a later field fails, the fields before it have
            // already been overwritten.
            try
            {
                // Port is filled in place on the existing PortLabel. Only a MessageUnpackException
                // is caught and rethrown with "Port" ahead of its FailurePath; any other exception
                // from Port.Unpack propagates unchanged.
                this.Port.Unpack(reader);
            }
            catch(MessageUnpackException ex)
            {
                throw new MessageUnpackException("Port", ex.FailurePath);
            }
            try
            {
                // The byte is cast straight to PortSpeed, so any byte value is accepted. If the
                // stream ends here, ReadByte throws, and that error is replaced by a
                // MessageUnpackException naming Speed; the original exception is not kept.
                this.Speed = ((PortSpeed)(reader.ReadByte()));
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Speed");
            }
            try
            {
                // ReadBoolean consumes one byte and treats any nonzero byte as true, so a packed 1
                // or 0 round-trips.
                this.Duplex = reader.ReadBoolean();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Duplex");
            }
            try
            {
                this.FlowControl = reader.ReadBoolean();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("FlowControl");
            }
            try
            {
                this.Autonegotiate = reader.ReadBoolean();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Autonegotiate");
            }
            try
            {
                this.LengthErrorDiscard = reader.ReadBoolean();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("LengthErrorDiscard");
            }
            try
            {
                this.Mdi = ((MdiMode)(reader.ReadByte()));
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Mdi");
            }
            try
            {
                this.FecUp = ((FecMode)(reader.ReadByte()));
            }
            catch(Exception)
            {
                throw new MessageUnpackException("FecUp");
            }
            try
            {
                this.FecDown = ((FecMode)(reader.ReadByte()));
            }
            catch(Exception)
            {
                throw new MessageUnpackException("FecDown");
            }
        }
        
        public virtual int GetByteLength()
        {
            int length = 0;
            // Counts 8 bytes for Port and one byte for each of the eight remaining fields, giving
            // 8 + 8 = 16. This total must track Pack if the field set or the size PortLabel writes
            // changes.
            length = (length + 8);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            return length;
        }
        
        public SetPortExtendedRequest Clone()
        {
            // Starts from the defaults and then copies each value through the setters. Port is
            // copied with PortLabel.Clone rather than by reference.
            SetPortExtendedRequest result = new SetPortExtendedRequest();
            result.Port = this.Port.Clone();
            result.Speed = this.Speed;
            result.Duplex = this.Duplex;
            result.FlowControl = this.FlowControl;
            result.Autonegotiate = this.Autonegotiate;
            result.LengthErrorDiscard = this.LengthErrorDiscard;
            result.Mdi = this.Mdi;
            result.FecUp = this.FecUp;
            result.FecDown = this.FecDown;
            return result;
        }
        /// <summary>
        /// The explicit ICloneable implementation forwards to the typed Clone, so both paths
        /// produce the same copy.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        ///
        /// <summary>
        /// SendResult specialization for given messages.
        ///
        /// Both wrappers are there to create a new type so extension methods
        /// are easier to access.
        ///
        /// </summary>
        ///
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// The port check runs only when IsSuccess is true, so a failed send is returned
            /// without comparing ports. A successful reply whose Port is not Equal to the request's
            /// throws IDFieldMismatchException from inside TrySend and Send.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result):
                    base(result)
            {
                if (this.IsSuccess && !this.Request.Port.Equals(this.Response.Port))
                {
                    throw new IDFieldMismatchException(
                        string.Format(
                            "ID field mismatch! Port value was {0}, is now {1}", 
                            this.Request.Port, this.Response.Port));
                }
            }
            
            /// <summary>
            /// Casts the base Request back to this request type. TrySend always passes this request
            /// to Send, so the cast holds for results it builds.
            /// </summary>
            public SetPortExtendedRequest Request
            {
                get
                {
                    return ((SetPortExtendedRequest)(base.Request));
                }
            }
            
            /// <summary>
            /// Casts the base Response back to the response type. TrySend always supplies a new
            /// SetPortExtendedResponse, so the cast holds for results it builds.
            /// </summary>
            public SetPortExtendedResponse Response
            {
                get
                {
                    return ((SetPortExtendedResponse)(base.Response));
                }
            }
        }
    }
}
