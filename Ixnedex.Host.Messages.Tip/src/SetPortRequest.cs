/*
 * Holds the settings for one port in a SetPort request and converts them to bytes and back for an
 * OltCommunication connection. Pack, Unpack and GetByteLength all walk the fields in one fixed
 * order (the port label, then nine one-byte values), so the three must change together. Send wraps
 * the connection's result in SendResult, which throws when a successful reply names a different
 * port. Equals and Clone cover all ten fields.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetPortRequest :
        PackableBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<SetPortRequest>
    {
        /// <summary>
        /// Never null: the constructor creates a PortLabel and the Port setter rejects null. Pack,
        /// Unpack, Equals and Clone therefore call into it without checks.
        /// </summary>
        private PortLabel port;
        private Ixnedex.Host.Messages.Tip.Structures.PortSpeed speed;
        private bool duplex;
        private bool flowControl;
        private bool autonegotiate;
        private bool lengthErrorDiscard;
        private Ixnedex.Host.Messages.Tip.Structures.MdiMode mdiMode;
        private Ixnedex.Host.Messages.Tip.Structures.FecMode fecUp;
        private Ixnedex.Host.Messages.Tip.Structures.FecMode fecDown;
        private Ixnedex.Host.Messages.Tip.Structures.RamanMitigationMode ramanMitigation;

        /// <summary>
        /// Sets the defaults: TenMbps, every flag false, MdiMode None, both FEC directions Off and
        /// Raman mitigation Off. A request sent without changes packs these values.
        /// </summary>
        public SetPortRequest()
        {
            port = new PortLabel();
            speed = Ixnedex.Host.Messages.Tip.Structures.PortSpeed.TenMbps;
            duplex = false;
            flowControl = false;
            autonegotiate = false;
            lengthErrorDiscard = false;
            mdiMode = Ixnedex.Host.Messages.Tip.Structures.MdiMode.None;
            fecUp = Ixnedex.Host.Messages.Tip.Structures.FecMode.Off;
            fecDown = Ixnedex.Host.Messages.Tip.Structures.FecMode.Off;
            ramanMitigation = Ixnedex.Host.Messages.Tip.Structures.RamanMitigationMode.Off;
        }

        /// <summary>
        /// Throws ArgumentNullException, with no parameter name, when given null.
        /// </summary>
        public PortLabel Port { get { return port; } set { if(value == null) { throw new ArgumentNullException(); } port = value; } }
        public Ixnedex.Host.Messages.Tip.Structures.PortSpeed Speed { get { return speed; } set { speed = value; } }
        public bool Duplex { get { return duplex; } set { duplex = value; } }
        public bool FlowControl { get { return flowControl; } set { flowControl = value; } }
        public bool Autonegotiate { get { return autonegotiate; } set { autonegotiate = value; } }
        public bool LengthErrorDiscard { get { return lengthErrorDiscard; } set { lengthErrorDiscard = value; } }
        public Ixnedex.Host.Messages.Tip.Structures.MdiMode MdiMode { get { return mdiMode; } set { mdiMode = value; } }
        public Ixnedex.Host.Messages.Tip.Structures.FecMode FecUp { get { return fecUp; } set { fecUp = value; } }
        public Ixnedex.Host.Messages.Tip.Structures.FecMode FecDown { get { return fecDown; } set { fecDown = value; } }
        public Ixnedex.Host.Messages.Tip.Structures.RamanMitigationMode RamanMitigation { get { return ramanMitigation; } set { ramanMitigation = value; } }

        #region IMessagePart Members

        /// <summary>
        /// Reported only through the IMessagePart interface. SetPortResponse returns the same 0x16.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x16; } }

        #endregion

        #region Sending Data

        /// <summary>
        /// Gives a typed view over the connection's send result and runs a port check when it is
        /// constructed.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // A failed result skips the check. On success, a reply for another port throws
                // IDFieldMismatchException from this constructor, so Send never hands back a
                // result whose ports differ.
                if (base.IsSuccess && (!Request.Port.Equals(Response.Port)))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", 
                        Request.Port, Response.Port));
                }
            }

            /// <summary>
            /// These casts throw InvalidCastException if the base result holds a request or
            /// response of another type.
            /// </summary>
            public SetPortRequest Request { get { return (SetPortRequest)base.Request; } }
            public SetPortResponse Response { get { return (SetPortResponse)base.Response; } }
        }

        /// <summary>
        /// Each overload passes this request and a new default SetPortResponse to the connection,
        /// then wraps the result. The three differ only in whether and how a timeout is given.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt) { return new SendResult(olt.Send(this, new SetPortResponse())); }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) { return new SendResult(olt.Send(this, new SetPortResponse(), timeout)); }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) { return new SendResult(olt.Send(this, new SetPortResponse(), timeoutMs)); }

        #endregion

        #region IEquatable<SetPortRequest> Members

        /// <summary>
        /// Returns false for null. Otherwise all ten fields must be equal, with the port compared
        /// through PortLabel.Equals.
        /// </summary>
        public bool Equals(SetPortRequest other)
        {
            if (other == (SetPortRequest)null) return false;
            return  (Port.Equals(other.Port)) &&
                    (Speed.Equals(other.Speed)) &&
                    (Duplex.Equals(other.Duplex)) &&
                    (FlowControl.Equals(other.FlowControl)) &&
                    (Autonegotiate.Equals(other.Autonegotiate)) &&
                    (LengthErrorDiscard.Equals(other.LengthErrorDiscard)) &&
                    (MdiMode.Equals(other.MdiMode)) &&
                    (FecUp.Equals(other.FecUp)) &&
                    (FecDown.Equals(other.FecDown)) &&
                    (RamanMitigation.Equals(other.RamanMitigation));
        }

        #endregion

        #region Packing Support

        /// <summary>
        /// Wire layout is the packed port label, then one byte each for speed, the four flags, MDI
        /// mode, FEC up, FEC down and Raman mitigation. BinaryWriter writes each bool as a single
        /// byte of 0 or 1.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            writer.Write((byte)Speed);
            writer.Write((bool)Duplex);
            writer.Write((bool)FlowControl);
            writer.Write((bool)Autonegotiate);
            writer.Write((bool)LengthErrorDiscard);
            writer.Write((byte)MdiMode);
            writer.Write((byte)FecUp);
            writer.Write((byte)FecDown);
            writer.Write((byte)RamanMitigation);
        }

        /// <summary>
        /// Reads in exactly the Pack order, unpacking the port into the existing label rather than
        /// a new one. ReadBoolean treats any nonzero byte as true, and the enum casts keep any byte
        /// value, including ones no named member has.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
            Speed = (Ixnedex.Host.Messages.Tip.Structures.PortSpeed)reader.ReadByte();
            Duplex = reader.ReadBoolean();
            FlowControl = reader.ReadBoolean();
            Autonegotiate = reader.ReadBoolean();
            LengthErrorDiscard = reader.ReadBoolean();
            MdiMode = (Ixnedex.Host.Messages.Tip.Structures.MdiMode)reader.ReadByte();
            FecUp = (Ixnedex.Host.Messages.Tip.Structures.FecMode)reader.ReadByte();
            FecDown = (Ixnedex.Host.Messages.Tip.Structures.FecMode)reader.ReadByte();
            RamanMitigation = (Ixnedex.Host.Messages.Tip.Structures.RamanMitigationMode)reader.ReadByte();
        }

        /// <summary>
        /// Adds the port's own length to one byte for each of the nine single-byte fields written
        /// by Pack. For example, a port that packs to 4 bytes gives 4 + 9 = 13.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += Port.GetByteLength();
            byteLength++;
            byteLength++;
            byteLength++;
            byteLength++;
            byteLength++;
            byteLength++;
            byteLength++;
            byteLength++;
            byteLength++;
            return byteLength;
        }

        #endregion

        #region ICloneable<SetPortRequest> Members

        /// <summary>
        /// Starts from a default request and assigns every field. Port is taken from Port.Clone()
        /// instead of reusing the same label object.
        /// </summary>
        public SetPortRequest Clone()
        {
            var clone = new SetPortRequest();
            clone.Port = Port.Clone();
            clone.Speed = Speed;
            clone.Duplex = Duplex;
            clone.FlowControl = FlowControl;
            clone.Autonegotiate = Autonegotiate;
            clone.LengthErrorDiscard = LengthErrorDiscard;
            clone.MdiMode = MdiMode;
            clone.FecUp = FecUp;
            clone.FecDown = FecDown;
            clone.RamanMitigation = RamanMitigation;
            return clone;
        }

        /// <summary>
        /// This explicit ICloneable version returns the typed clone as object.
        /// </summary>
        object ICloneable.Clone() { return Clone(); }

        #endregion
    }
}
