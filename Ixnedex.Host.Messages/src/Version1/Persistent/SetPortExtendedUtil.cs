/*
 * Holds the settings for one extended port configuration as change-notifying properties and pushes
 * them to an OLT connection as a SetPortExtendedRequest. Each TrySet copies the nine settings into
 * a fresh request, sends it over the stored connection, and on success takes back only the port
 * label from the response. The connection comes from the constructor or ReInitializeOltConnection,
 * is passed as is to TrySend, and is shared by clones. Pack and Unpack keep one fixed field order,
 * and Clone and Equals cover the same nine values but not the connection.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.ComponentModel;
    using Utilities;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;

    public class SetPortExtendedUtil : PackableNotifyBase, ICloneable, IEquatable<SetPortExtendedUtil>
    {
        /// <summary>
        /// Stays null after the parameterless constructor until ReInitializeOltConnection sets it;
        /// TrySet sends over whatever value it holds, and Clone hands it to the copy.
        /// </summary>
        OltCommunicationLib.OltCommunication olt = null;

        public SetPortExtendedUtil(OltCommunicationLib.OltCommunication olt)
        {
            // The parameterless constructor chains here with null, so a util built that way has no
            // connection until ReInitializeOltConnection is called.
            this.ReInitializeOltConnection(olt);

            //Initialize fields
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

        public SetPortExtendedUtil() : this(null)
        {
        }

        private PortLabel port;
        public PortLabel Port
        {
            get { return port; }
            set
            {
                // An unchanged value returns before the null check and raises no event; null is
                // rejected so Port stays non-null, which Clone, Equals, Pack and Unpack rely on
                // when they call members on it.
                if (value == this.Port) return;
                if (value == null) throw new System.ArgumentNullException();
                
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        private PortSpeed speed;
        public PortSpeed Speed
        {
            get { return speed; }
            set
            {
                // Like every setter here, it raises PropertyChanged only when the new value
                // differs from the stored one.
                if (value == this.Speed) return;
                
                speed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Speed"));
            }
        }

        private bool duplex;
        public bool Duplex
        {
            get { return duplex; }
            set
            {
                if (value == this.Duplex) return;
                
                duplex = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Duplex"));
            }
        }

        private bool flowControl;
        public bool FlowControl
        {
            get { return flowControl; }
            set
            {
                if (value == this.FlowControl) return;
                
                flowControl = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FlowControl"));
            }
        }

        private bool autonegotiate;
        public bool Autonegotiate
        {
            get { return autonegotiate; }
            set
            {
                if (value == this.Autonegotiate) return;
                
                autonegotiate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Autonegotiate"));
            }
        }

        private bool lengthErrorDiscard;
        public bool LengthErrorDiscard
        {
            get { return lengthErrorDiscard; }
            set
            {
                if (value == this.LengthErrorDiscard) return;
                
                lengthErrorDiscard = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LengthErrorDiscard"));
            }
        }

        private MdiMode mdi;
        public MdiMode Mdi
        {
            get { return mdi; }
            set
            {
                if (value == this.Mdi) return;
                
                mdi = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mdi"));
            }
        }

        private FecMode fecUp;
        public FecMode FecUp
        {
            get { return fecUp; }
            set
            {
                if (value == this.FecUp) return;
                
                fecUp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FecUp"));
            }
        }

        private FecMode fecDown;
        public FecMode FecDown
        {
            get { return fecDown; }
            set
            {
                if (value == this.FecDown) return;
                
                fecDown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FecDown"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Set()
        {
            // Gives the same result as TrySet but turns any error in the send result into an
            // exception through ThrowErrorExceptions.
            TrySet().ThrowErrorExceptions();
        }

        public SetPortExtendedRequest.SendResult TrySet()
        {
            // A new request is built on every call; value settings are copied, while Port assigns
            // the same PortLabel instance rather than a clone.
            SetPortExtendedRequest outgoing = new SetPortExtendedRequest();
            
            outgoing.Port = this.Port;
            outgoing.Speed = this.Speed;
            outgoing.Duplex = this.Duplex;
            outgoing.FlowControl = this.FlowControl;
            outgoing.Autonegotiate = this.Autonegotiate;
            outgoing.LengthErrorDiscard = this.LengthErrorDiscard;
            outgoing.Mdi = this.Mdi;
            outgoing.FecUp = this.FecUp;
            outgoing.FecDown = this.FecDown;

            
            SetPortExtendedRequest.SendResult result = outgoing.TrySend(olt);

            // Only the port label is taken back from the response, and the setter raises
            // PropertyChanged only if it differs; failed sends leave every property as it was.
            if (result.IsSuccess)
            {
                this.Port = result.Response.Port;
            }

            return result;
        }

        public SetPortExtendedUtil Clone()
        {
            // The copy shares the connection but gets its own PortLabel through Clone, so
            // unpacking into one copy's port does not change the other.
            SetPortExtendedUtil clone = new SetPortExtendedUtil(olt);
            
            clone.Port = (PortLabel)this.Port.Clone();
            clone.Speed = this.Speed;
            clone.Duplex = this.Duplex;
            clone.FlowControl = this.FlowControl;
            clone.Autonegotiate = this.Autonegotiate;
            clone.LengthErrorDiscard = this.LengthErrorDiscard;
            clone.Mdi = this.Mdi;
            clone.FecUp = this.FecUp;
            clone.FecDown = this.FecDown;
            
            return clone;
        }
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(SetPortExtendedUtil other)
        {
            // Compares only the nine settings, so two utils bound to different connections are
            // equal when their values match.
            if (other == null) return false;

            return this.Port.Equals(other.Port)
                && this.Speed.Equals(other.Speed)
                && this.Duplex.Equals(other.Duplex)
                && this.FlowControl.Equals(other.FlowControl)
                && this.Autonegotiate.Equals(other.Autonegotiate)
                && this.LengthErrorDiscard.Equals(other.LengthErrorDiscard)
                && this.Mdi.Equals(other.Mdi)
                && this.FecUp.Equals(other.FecUp)
                && this.FecDown.Equals(other.FecDown);
        }

        
        /// <summary>
        /// Layout is the port label, the speed byte, four booleans of one byte each, then Mdi,
        /// FecUp and FecDown as one byte each; enum values are cast to byte.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Port.Pack(writer);
            writer.Write((byte)this.Speed);
            writer.Write(this.Duplex);
            writer.Write(this.FlowControl);
            writer.Write(this.Autonegotiate);
            writer.Write(this.LengthErrorDiscard);
            writer.Write((byte)this.Mdi);
            writer.Write((byte)this.FecUp);
            writer.Write((byte)this.FecDown);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Reads fields in the order Pack writes them. Port is unpacked into the existing
            // PortLabel, so no PropertyChanged fires for it. A failure there is rethrown under the
            // field name "Port" together with the nested failure path.
            try { this.Port.Unpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Port", ex.FailurePath); }
            
            // Any read failure, such as running out of bytes, becomes a MessageUnpackException
            // naming the field; the enum cast is not range-checked, so undefined byte values are
            // stored as they are.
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
            
            try { this.Mdi = (MdiMode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Mdi"); }
            
            try { this.FecUp = (FecMode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("FecUp"); }
            
            try { this.FecDown = (FecMode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("FecDown"); }
        }
    }
}
