/*
 * Keeps a local copy of one port's settings and state and refreshes it from the OLT. TryGet sends
 * a GetPortRequest for the current Port over the stored connection and, on success, copies every
 * field of the reply into the properties, HasMdiMode included; Get then calls
 * ThrowErrorExceptions. Pack writes the port, a speed byte, six boolean bytes and, only when
 * HasMdiMode is true, an MdiMode byte. Unpack reads the same layout and decides whether MdiMode is
 * present from the bytes left in the stream. The connection must be set before Get or TryGet, and
 * it is never serialized.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;
using PortLabel = Utilities.PortLabel;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class GetPortUtil : PackableNotifyBase, ICloneable, IEquatable<GetPortUtil>
    {
        /// <summary>
        /// Null after the parameterless constructor until ReInitializeOltConnection sets it.
        /// </summary>
        private OltCommunication olt;

        private PortLabel port;
        private PortSpeed speed;
        private bool duplex;
        private bool flowControl;
        private bool autonegotiate;
        private bool lengthErrorDiscard;
        private bool enabled;
        private bool linked;
        private MdiMode mdiMode;
        /// <summary>
        /// True by default, so Pack writes the MdiMode byte unless a reply or Unpack has found
        /// none.
        /// </summary>
        private bool hasMdiMode = true;



        public GetPortUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);


            port = new PortLabel();
            // The defaults are TenMbps, all flags false (new bool() is false) and MdiMode.None.
            speed = PortSpeed.TenMbps;
            duplex = new bool();
            flowControl = new bool();
            autonegotiate = new bool();
            lengthErrorDiscard = new bool();
            enabled = new bool();
            linked = new bool();
            mdiMode = MdiMode.None;

        }

        public GetPortUtil()
            : this(null)
        {
        }

        public PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == Port)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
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
        public bool Duplex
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
        public bool FlowControl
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
        public bool Autonegotiate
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
        public bool LengthErrorDiscard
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
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (value == Enabled)
                    return;
                enabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }
        public bool Linked
        {
            get { return linked; }
            set
            {
                if (value == Linked)
                    return;
                linked = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Linked"));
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
        /// <summary>
        /// A plain flag with no equality check and no change notification, unlike the other
        /// properties.
        /// </summary>
        public bool HasMdiMode
        {
            get { return hasMdiMode; }
            set { hasMdiMode = value; }
        }



        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Retrieves the current values from the OLT.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetPortRequest.SendResult TryGet()
        {
            GetPortRequest request = new GetPortRequest();

            // Port is the only value sent; every other property comes from the reply.
            request.Port = Port;

            GetPortRequest.SendResult result = request.TrySend(olt);

            // On failure every property keeps its previous value. On success each setter raises a
            // notification only for fields whose value changed.
            if (result.IsSuccess)
            {
                Port = result.Response.Port;
                Speed = result.Response.Speed;
                Duplex = result.Response.Duplex;
                FlowControl = result.Response.FlowControl;
                Autonegotiate = result.Response.Autonegotiate;
                LengthErrorDiscard = result.Response.LengthErrorDiscard;
                Enabled = result.Response.Enabled;
                Linked = result.Response.Linked;
                MdiMode = result.Response.MdiMode;
                HasMdiMode = result.Response.HasMdiMode;

            }

            return result;
        }


        public GetPortUtil Clone()
        {
            GetPortUtil ret = new GetPortUtil(olt);
            // Port is cloned; the remaining members are enums and bools, which copy by value.
            ret.Port = this.Port.Clone();
            ret.Speed = this.Speed;
            ret.Duplex = this.Duplex;
            ret.FlowControl = this.FlowControl;
            ret.Autonegotiate = this.Autonegotiate;
            ret.LengthErrorDiscard = this.LengthErrorDiscard;
            ret.Enabled = this.Enabled;
            ret.Linked = this.Linked;
            ret.MdiMode = this.MdiMode;
            ret.HasMdiMode = this.HasMdiMode;
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Compares all ten data members, HasMdiMode included, and ignores the connection.
        /// </summary>
        public Boolean Equals(GetPortUtil other)
        {
            if (other == null)
                return false;

            return
                Port.Equals(other.Port) &&
                Speed.Equals(other.Speed) &&
                Duplex.Equals(other.Duplex) &&
                FlowControl.Equals(other.FlowControl) &&
                Autonegotiate.Equals(other.Autonegotiate) &&
                LengthErrorDiscard.Equals(other.LengthErrorDiscard) &&
                Enabled.Equals(other.Enabled) &&
                Linked.Equals(other.Linked) &&
                MdiMode.Equals(other.MdiMode) &&
                HasMdiMode.Equals(other.HasMdiMode);
        }
        public override void Pack(BinaryWriter writer)
        {

            Port.Pack(writer);
            // Speed is written as one byte, and BinaryWriter writes each bool as one byte. With a
            // port of P bytes, the result is P + 7 bytes, or P + 8 when MdiMode is written.
            writer.Write((byte)Speed);
            writer.Write(Duplex);
            writer.Write(FlowControl);
            writer.Write(Autonegotiate);
            writer.Write(LengthErrorDiscard);
            writer.Write(Enabled);
            writer.Write(Linked);
            // When HasMdiMode is false, the trailing byte is left out entirely rather than written
            // as a placeholder.
            if (HasMdiMode)
                writer.Write((byte)MdiMode);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try, so the MessageUnpackException names the field
            // that failed. For example, a stream that ends right after Duplex fails on
            // FlowControl, because ReadBoolean throws EndOfStreamException there.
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
                // The byte is cast to PortSpeed with no range check.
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
                // Presence is judged from all bytes left in the base stream. If the length is 20
                // and the position is 19, one byte remains and MdiMode is read; at position 20,
                // HasMdiMode becomes false and MdiMode keeps its old value. This needs the
                // structure to end the stream's data, because any later bytes would be read as
                // MdiMode. Length and Position also need a seekable stream; otherwise the
                // NotSupportedException is rethrown as an MdiMode failure.
                hasMdiMode = (reader.BaseStream.Length - reader.BaseStream.Position) >= 1;
                if (HasMdiMode)
                    MdiMode = (MdiMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MdiMode");
            }
        }
    }
}
