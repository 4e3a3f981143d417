using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1
{
    #region SetPortRequest

    /// <summary>
    ///Set the port configuration on the OLT or ONU device
    ///
    ///IDF fields:
    ///  Port
    ///
    ///Request fields:
    ///  Port
    ///  Speed
    ///  Duplex
    ///  FlowControl
    ///  Autonegotiate
    ///  LengthErrorDiscard
    ///  MdiMode
    ///
    ///Response fields:
    ///  Port
    ///</summary>
    public class SetPortRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<SetPortRequest>
    {
        //default constructor
        public SetPortRequest()
        {
            // Every field is given a value here so a request made with the parameterless
            // constructor still packs without a null port; hasMdiMode starts as true from its
            // field initializer.
            port = new PortLabel();
            speed = Structures.PortSpeed.TenMbps;
            duplex = false;
            flowControl = false;
            autonegotiate = false;
            lengthErrorDiscard = false;
            mdiMode = Structures.MdiMode.None;
        }

        //main constructor
        public SetPortRequest(PortLabel port, Structures.PortSpeed speed, bool duplex, bool flowControl, bool autonegotiate, bool lengthErrorDiscard, Structures.MdiMode mdiMode) : this()
        {
            // Assignment goes through the property setters, so a null port throws
            // ArgumentNullException here instead of failing later during packing.
            Port = port;
            Speed = speed;
            Duplex = duplex;
            FlowControl = flowControl;
            Autonegotiate = autonegotiate;
            LengthErrorDiscard = lengthErrorDiscard;
            MdiMode = mdiMode;
        }


        public PortLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                // When the new label is the same reference as the current one, the setter returns
                // before the null check and raises no change notification.
                if (value == this.Port)
                {
                    return;
                }


                // Port is never allowed to become null, because Pack, Clone and Equals all
                // dereference it without checking.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }


                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        public Structures.PortSpeed Speed
        {
            get
            {
                return speed;
            }
            set
            {
                if (value == this.Speed)
                {
                    return;
                }

                speed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Speed"));
            }
        }

        public bool Duplex
        {
            get
            {
                return duplex;
            }
            set
            {
                if (value == this.Duplex)
                {
                    return;
                }

                duplex = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Duplex"));
            }
        }

        public bool FlowControl
        {
            get
            {
                return flowControl;
            }
            set
            {
                if (value == this.FlowControl)
                {
                    return;
                }

                flowControl = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FlowControl"));
            }
        }

        public bool Autonegotiate
        {
            get
            {
                return autonegotiate;
            }
            set
            {
                if (value == this.Autonegotiate)
                {
                    return;
                }

                autonegotiate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Autonegotiate"));
            }
        }

        public bool LengthErrorDiscard
        {
            get
            {
                return lengthErrorDiscard;
            }
            set
            {
                if (value == this.LengthErrorDiscard)
                {
                    return;
                }

                lengthErrorDiscard = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LengthErrorDiscard"));
            }
        }

        public Structures.MdiMode MdiMode
        {
            get
            {
                return mdiMode;
            }
            set
            {
                if (value == this.MdiMode)
                {
                    return;
                }

                mdiMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MdiMode"));
            }
        }

        /// <summary>
        /// Unlike the other properties, this raises no PropertyChanged and has no equality guard.
        /// It decides whether the trailing MdiMode byte is written, counted and compared.
        /// </summary>
        public Boolean HasMdiMode
        {
            get
            {
                return hasMdiMode;
            }
            set
            {
                hasMdiMode = value;
            }
        }


        #region IMessagePart Members

        /// <summary>
        /// Request and response share message ID 22; the descriptor registers the same number, so
        /// all three must change together.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 22; }
        }

        #endregion


        #region Sending
        /// <summary>
        ///Attempts to send this message over OLT.  The status
        ///reported back via the SendResult.
        ///</summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in for olt.Send to fill. The result wrapper then
            // checks that the identity field came back unchanged.
            return new SendResult(olt.Send(this, new SetPortResponse()));
        }

        /// <summary>
        ///Sends this message over OLT.
        ///</summary>
        ///<exception cref="OltCommunicationLib.ConnectionException">Thrown if an error occurs that prevents
        ///communication with the OLT.  This exception should often be assumed to be fatal.</exception>
        ///<exception cref=" Ixnedex.Host.MessageFramework.MessageFailedException">Thrown if the OLT returned a failure
        ///in response to the message sent.</exception>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Send differs from TrySend only here, where failures held in the result are turned
            // into exceptions.
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        ///Attempts to send this message over OLT.  The status
        ///reported back via the SendResult.
        ///</summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetPortResponse(), timeout));
        }

        /// <summary>
        ///Sends this message over OLT.
        ///</summary>
        ///<exception cref="OltCommunicationLib.ConnectionException">Thrown if an error occurs that prevents
        ///communication with the OLT.  This exception should often be assumed to be fatal.</exception>
        ///<exception cref=" Ixnedex.Host.MessageFramework.MessageFailedException">Thrown if the OLT returned a failure
        ///in response to the message sent.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        ///Attempts to send this message over OLT.  The status
        ///reported back via the SendResult.
        ///</summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetPortResponse(), timeoutMs));
        }

        /// <summary>
        ///Sends this message over OLT.
        ///</summary>
        ///<exception cref="OltCommunicationLib.ConnectionException">Thrown if an error occurs that prevents
        ///communication with the OLT.  This exception should often be assumed to be fatal.</exception>
        ///<exception cref=" Ixnedex.Host.MessageFramework.MessageFailedException">Thrown if the OLT returned a failure
        ///in response to the message sent.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        ///Represents the result of a TrySend operation.  Contains the original request and the
        ///OLT response.
        ///</summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The port is the identity field, so a successful reply naming a different port is
                // treated as an error. The constructor throws rather than returning a result that
                // looks successful. Failed replies are not checked.
                if (IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                }
            }

            /// <summary>
            /// These hide the base members and cast them. This holds because every SendResult here
            /// is built from a send of a SetPortRequest with a SetPortResponse.
            /// </summary>
            public new SetPortRequest Request
            {
                get
                {
                    return (SetPortRequest)(base.Request);
                }
            }

            public new SetPortResponse Response
            {
                get
                {
                    return (SetPortResponse)(base.Response);
                }
            }
        }
        #endregion


        #region Packing

        ///<summary>
        ///Packs the message request into the specified writer.  The request information in the byte stream can be
        ///sent to the device using a Device Communication Library like TcpCommunication.
        ///</summary>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is port label, then speed, duplex, flow control, autonegotiate and
            // length-error-discard, one byte each, then an optional MdiMode byte. Unpack and
            // GetByteLength must follow the same order.
            Port.Pack(writer);
            writer.Write((byte)Speed);
            writer.Write(Duplex);
            writer.Write(FlowControl);
            writer.Write(Autonegotiate);
            writer.Write(LengthErrorDiscard);
            // The MdiMode byte is left off entirely rather than sent as a default, so the frame is
            // one byte shorter when HasMdiMode is false.
            if (HasMdiMode)
            {
                writer.Write((byte)MdiMode);
            }
        }

        /// <summary>
        ///Unpacks the message request from the specified reader.  The request information will be placed in this message
        ///replacing any values that already existed in this message.
        ///</summary>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try block, so a short or bad stream reports which
            // field failed. The original exception is dropped.
            try
            {
                // The label is unpacked into the existing Port instance, replacing its contents in
                // place rather than assigning a new object.
                Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
            try
            {
                // The byte is cast to the enum without a range check, so an undefined speed value
                // is accepted as it is.
                Speed = (Structures.PortSpeed)reader.ReadByte();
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
                // A trailing MdiMode byte is recognised only by bytes left in the stream. This
                // needs a seekable base stream, and any extra trailing data would be read as
                // MdiMode. With nothing left, MdiMode keeps its previous value.
                hasMdiMode = reader.BaseStream.Length - reader.BaseStream.Position >= 1;
                if (HasMdiMode)
                {
                    MdiMode = (Structures.MdiMode)reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MdiMode");
            }
        }
        #endregion


        #region ByteLength
        /// <summary>
        ///Gets the number of bytes occupied by the entire message.
        ///</summary>
        public virtual int GetByteLength()
        {
            // This must match Pack. For example, 8 label bytes plus 5 single-byte fields gives 13,
            // or 14 when HasMdiMode is set.
            int l = 0;


            //8 bytes for identity field
            l+= 8;

            // These five bytes are speed, duplex, flow control, autonegotiate and
            // length-error-discard. BinaryWriter writes a bool as one byte.
            l++;
            l++;
            l++;
            l++;
            l++;
            if (HasMdiMode)
            {
                l++;
            }
            return l;
        }
        #endregion


        #region Cloning


        ///<summary>
        ///Creates a deep copy of this object.
        ///</summary>
        public SetPortRequest Clone()
        {
            SetPortRequest clone = new SetPortRequest();
            // The label is cloned so that editing the copy's port cannot change this request.
            clone.Port = Port.Clone();
            clone.Speed = Speed;
            clone.Duplex = Duplex;
            clone.FlowControl = FlowControl;
            clone.Autonegotiate = Autonegotiate;
            clone.LengthErrorDiscard = LengthErrorDiscard;
            clone.MdiMode = MdiMode;
            // HasMdiMode is copied last and directly, so the clone packs the same number of bytes
            // as the source.
            clone.HasMdiMode = HasMdiMode;
            return clone;
        }
    object ICloneable.Clone()
    {
        return Clone();
    }


        #endregion


        #region Equality
        ///<summary>
        ///Indicates whether the current object is equal to another object of the same type.
        ///</summary>
        public bool Equals(SetPortRequest other)
        {
            // The cast makes this a reference comparison against null, not a call back into this
            // method.
            if (other == (SetPortRequest)null)
            {
                return false;
            }


            if (!(Port.Equals(other.Port)))
            {
                return false;
            }
            if (!(Speed.Equals(other.Speed)))
            {
                return false;
            }
            if (!(Duplex.Equals(other.Duplex)))
            {
                return false;
            }
            if (!(FlowControl.Equals(other.FlowControl)))
            {
                return false;
            }
            if (!(Autonegotiate.Equals(other.Autonegotiate)))
            {
                return false;
            }
            if (!(LengthErrorDiscard.Equals(other.LengthErrorDiscard)))
            {
                return false;
            }
            if (!(MdiMode.Equals(other.MdiMode)))
            {
                return false;
            }
            // Two requests with equal MdiMode values still differ if only one of them would send
            // the byte.
            if (!(HasMdiMode.Equals(other.HasMdiMode)))
            {
                return false;
            }
            return true;
        }
        #endregion


        #region Fields
        private PortLabel port;

        private Structures.PortSpeed speed;

        private bool duplex;

        private bool flowControl;

        private bool autonegotiate;

        private bool lengthErrorDiscard;

        private Structures.MdiMode mdiMode;

        /// <summary>
        /// The optional byte is sent by default. Unpack overwrites this based on how many bytes
        /// remain.
        /// </summary>
        private bool hasMdiMode = true;
        #endregion


        #region Other
        #endregion
    }
    #endregion //SetPortRequest


    #region SetPortResponse

    /// <summary>
    ///Set the port configuration on the OLT or ONU device
    ///
    ///IDF fields:
    ///  Port
    ///
    ///Request fields:
    ///  Port
    ///  Speed
    ///  Duplex
    ///  FlowControl
    ///  Autonegotiate
    ///  LengthErrorDiscard
    ///  MdiMode
    ///
    ///Response fields:
    ///  Port
    ///</summary>
    public class SetPortResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<SetPortResponse>
    {
        //default constructor
        public SetPortResponse()
        {
            // The reply carries only the identity label, created here so that Unpack can fill it
            // in place.
            port = new PortLabel();
        }




        public PortLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                // The same reference returns early before the null check; null itself is rejected.
                if (value == this.Port)
                {
                    return;
                }


                if (value == null)
                {
                    throw new ArgumentNullException();
                }


                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }



        #region IMessagePart Members

        /// <summary>
        /// This must equal the request's ID so the pair matches the descriptor's registration.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 22; }
        }

        #endregion



        #region Packing

        ///<summary>
        ///Packs the message request into the specified writer.  The request information in the byte stream can be
        ///sent to the device using a Device Communication Library like TcpCommunication.
        ///</summary>
        public override void Pack(BinaryWriter writer)
        {
            // The response body is only the port label, 8 bytes by GetByteLength.
            Port.Pack(writer);
        }

        /// <summary>
        ///Unpacks the message request from the specified reader.  The request information will be placed in this message
        ///replacing any values that already existed in this message.
        ///</summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The label is filled in place. Any failure is reported under the field name
                // "Port".
                Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
        }
        #endregion


        #region ByteLength
        /// <summary>
        ///Gets the number of bytes occupied by the entire message.
        ///</summary>
        public virtual int GetByteLength()
        {
            int l = 0;


            //8 bytes for identity field
            l+= 8;
            return l;
        }
        #endregion


        #region Cloning


        ///<summary>
        ///Creates a deep copy of this object.
        ///</summary>
        public SetPortResponse Clone()
        {
            SetPortResponse clone = new SetPortResponse();
            // The port is cloned so the copy does not share a label with this response.
            clone.Port = Port.Clone();
            return clone;
        }
    object ICloneable.Clone()
    {
        return Clone();
    }


        #endregion


        #region Equality
        ///<summary>
        ///Indicates whether the current object is equal to another object of the same type.
        ///</summary>
        public bool Equals(SetPortResponse other)
        {
            // The reference check against null avoids recursing into this Equals.
            if (other == (SetPortResponse)null)
            {
                return false;
            }


            // Equality depends only on the port, since that is the only field a response carries.
            if (!(Port.Equals(other.Port)))
            {
                return false;
            }
            return true;
        }
        #endregion


    }
    #endregion //SetPortResponse
}
