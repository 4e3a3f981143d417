using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    ///<summary>
    ///Maintains the values of SetPortRequest fields and provides methods to easily send one over OLT.
    ///</summary>
    public class SetPortUtil : PackableNotifyBase, ICloneable, IEquatable<SetPortUtil>
    {
        //default constructor
        public SetPortUtil(OltCommunication olt)
        {
            // The connection is stored before any field is set. It may be null when built through
            // the parameterless constructor, and then TrySet has nothing to send over.
            this.ReInitializeOltConnection(olt);

            // These defaults match SetPortRequest's, so a fresh utility produces the same request
            // as a fresh request object.
            port = new PortLabel();
            speed = Structures.PortSpeed.TenMbps;
            duplex = false;
            flowControl = false;
            autonegotiate = false;
            lengthErrorDiscard = false;
            mdiMode = Structures.MdiMode.None;
        }


        /// <summary>
        /// No connection is attached here; ReInitializeOltConnection must be called before Set or
        /// TrySet.
        /// </summary>
        public SetPortUtil()
            : this(null)
        {
        }


        #region Properties
        public PortLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                // Only a different reference is stored and announced. A null label throws, because
                // TrySet, Clone and Pack all use Port.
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
        /// This controls whether TrySet asks the request to send the optional MdiMode byte.
        /// Changing it raises no PropertyChanged.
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
        #endregion


        #region Other Methods

        /// <summary>
        ///Changes the OLT communication object used for sending and receiving
        ///messages for this request instance.
        ///</summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // This only swaps the stored reference; the field values set on this utility are kept.
            this.olt = olt;
        }



        /// <summary>
        ///Sends a SetPortRequest over OLT populated with the
        ///values of the SetPortUtil fields.  Throws an exception if
        ///there were fatal errors encountered sending or the response was
        ///not empty.  The IDENTITY fields on this utility is updated to reflect
        ///the identity returned by the response.
        ///</summary>
        public void Set()
        {
            // Failures become exceptions here. Any port update from a successful reply has already
            // happened inside TrySet.
            TrySet().ThrowErrorExceptions();
        }
    


        /// <summary>
        ///Sends a SetPortRequest over OLT populated with the
        ///values of the SetPortUtil fields.  Returns a partial-custom SendResult,
        ///containign the full request and partial response (idf fields only)
        ///along with the success status and potential exception. If 
        ///the operation is successful the IDENTITY fields on this utility
        ///are updated to reflect the identity returned by the response.
        ///</summary>
        public SetPortRequest.SendResult TrySet()
        {
            // A new request is built on every call, so later edits to this utility do not affect a
            // result already returned.
            SetPortRequest request = new SetPortRequest();
            // The label is passed by reference, not cloned, so the request shares this utility's
            // Port object.
            request.Port = Port;
            request.Speed = Speed;
            request.Duplex = Duplex;
            request.FlowControl = FlowControl;
            request.Autonegotiate = Autonegotiate;
            request.LengthErrorDiscard = LengthErrorDiscard;
            request.MdiMode = MdiMode;
            // Copied so the request packs the optional MdiMode byte exactly when this utility
            // does.
            request.HasMdiMode = HasMdiMode;
            // This uses the overload without a timeout, so the connection's default timeout
            // applies.
            SetPortRequest.SendResult result = request.TrySend(olt);
    
            // Port is taken from the reply only on success, because SendResult has already checked
            // that it matches the request.
            if (result.IsSuccess)
            {
            Port = result.Response.Port;
            }
            
            return result;
        }


        #endregion

        #region Cloning


        ///<summary>
        ///Creates a deep copy of this object.
        ///</summary>
        public SetPortUtil Clone()
        {
            // The clone shares the same connection object; only the field values are copied.
            SetPortUtil clone = new SetPortUtil(olt);
            // The label is cloned, so the copy can be sent with a different port without changing
            // this one.
            clone.Port = Port.Clone();
            clone.Speed = Speed;
            clone.Duplex = Duplex;
            clone.FlowControl = FlowControl;
            clone.Autonegotiate = Autonegotiate;
            clone.LengthErrorDiscard = LengthErrorDiscard;
            clone.MdiMode = MdiMode;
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
        public bool Equals(SetPortUtil other)
        {
            if (other == (SetPortUtil)null)
            {
                return false;
            }


            // The connection is not compared; two utilities on different OLTs with the same fields
            // are equal.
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
            if (!(HasMdiMode.Equals(other.HasMdiMode)))
            {
                return false;
            }
            return true;
        }
        #endregion


        #region Packing

        ///<summary>
        ///Packs the message request into the specified writer.  The request information in the byte stream can be
        ///sent to the device using a Device Communication Library like TcpCommunication.
        ///</summary>
        public override void Pack(BinaryWriter writer)
        {
            // This byte layout must stay identical to SetPortRequest.Pack, since both describe the
            // same message body.
            Port.Pack(writer);
            writer.Write((byte)Speed);
            writer.Write(Duplex);
            writer.Write(FlowControl);
            writer.Write(Autonegotiate);
            writer.Write(LengthErrorDiscard);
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
            try
            {
                Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
            try
            {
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
                // Remaining stream bytes decide HasMdiMode, as in SetPortRequest.Unpack; this
                // needs a stream that reports its Length.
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


        #region Fields

        private OltCommunication olt;

        private PortLabel port;

        private Structures.PortSpeed speed;

        private bool duplex;

        private bool flowControl;

        private bool autonegotiate;

        private bool lengthErrorDiscard;

        private Structures.MdiMode mdiMode;

        /// <summary>
        /// Starts true so the MdiMode byte is sent unless a caller or Unpack clears it.
        /// </summary>
        private bool hasMdiMode = true;
        #endregion


        #region Other
        #endregion
    }
}
