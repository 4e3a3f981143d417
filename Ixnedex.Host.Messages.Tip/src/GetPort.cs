/*
 * Defines the request/response pair for message 21. The request carries only a port label, and the
 * response carries that label plus the port's speed, link flags and mode settings. Each Send
 * overload passes the request and a new empty GetPortResponse to OltCommunication.Send, then wraps
 * the outcome in SendResult, which checks that a successful reply names the same port. Pack,
 * Unpack and GetByteLength must list the fields in the same order and sizes, or the byte stream
 * and its declared length drift apart.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetPortRequest : PackableBase, IMessageRequest, IEquatable<GetPortRequest>
    {
        #region Fields

        /// <summary>
        /// Never null: the constructor creates it and the Port setter rejects null, so Pack, Equals
        /// and GetByteLength dereference it without checks.
        /// </summary>
        private PortLabel port;

        #endregion

        #region Constructor

        public GetPortRequest()
        {
            this.port = new PortLabel();
        }

        /// <summary>
        /// Chaining to this() builds a default label first; the assignment then goes through the
        /// setter, so passing null throws ArgumentNullException.
        /// </summary>
        public GetPortRequest(PortLabel port)
            : this()
        {
            this.Port = port;
        }

        #endregion

        #region Properties

        public PortLabel Port { get { return this.port; } set { if (value == null) throw new ArgumentNullException(); this.port = value; } }

        #endregion

        #region IMessageRequest members

        /// <summary>
        /// Explicit interface member, so the ID is reached only through IMessagePart; it matches
        /// GetPortResponse's ID of 21.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 21; } }

        public SendResult Send(OltCommunication olt)
        {
            // The three overloads differ only in how the timeout is passed on; each wraps the
            // outcome so the port check in SendResult runs before the caller sees it.
            return new SendResult(olt.Send(this, new GetPortResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetPortResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetPortResponse(), timeoutMs));
        }

        /// <summary>
        /// Typed result for this message; its constructor validates the reply before the caller can
        /// read it.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {

            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The check runs only on success. If the request asked for port label A and the
                // reply carries label B, the constructor throws IDFieldMismatchException, so the
                // caller of Send gets an exception instead of a result.
                if (this.IsSuccess == true && !this.Request.Port.Equals(this.Response.Port))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
            }

            /// <summary>
            /// These hide the base members with typed views that cast the stored request and
            /// response.
            /// </summary>
            public new GetPortRequest Request { get { return (GetPortRequest)base.Request; } }
            public new GetPortResponse Response { get { return (GetPortResponse)base.Response; } }
        }
        #endregion

        #region IEquatable<GetPortRequest> Members

        /// <summary>
        /// Equality depends only on Port, the request's single field.
        /// </summary>
        public bool Equals(GetPortRequest other)
        {
            if ((object)other == null)
                return false;

            // Check Port
            if (!this.Port.Equals(other.Port)) return false;

            // Success!
            return true;
        }
        #endregion

        #region IBytePackable members

        /// <summary>
        /// The request's wire body is just the port label's own bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Fills the existing PortLabel in place rather than assigning a new one.
            this.Port.Unpack(reader);
        }

        #endregion

        #region IHasByteLength members

        /// <summary>
        /// Equals Port's length, since Pack writes nothing else.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += this.Port.GetByteLength();

            return length;
        }
        #endregion

        #region IClonable members

        public GetPortRequest Clone()
        {
            GetPortRequest clone = new GetPortRequest();

            // The default constructor's label is replaced with Port.Clone(), which takes the copy
            // through PortLabel's own Clone instead of assigning this.Port.
            clone.Port = this.Port.Clone();

            return clone;
        }
        /// <summary>
        /// Explicit ICloneable member that forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }

    /// <summary>
    /// Reply to GetPortRequest. The framework compares its Port with the request's Port; the other
    /// fields describe that port's state.
    /// </summary>
    public sealed class GetPortResponse : PackableBase, IMessageResponse, IEquatable<GetPortResponse>
    {
        #region Fields

        private PortLabel port;
        private PortSpeed speed;
        private bool duplex;
        private bool flowControl;
        private bool autonegotiate;
        private bool lengthErrorDiscard;
        private bool enabled;
        private bool linked;
        private MdiMode mdiMode;
        private FecMode fecUp;
        private FecMode fecDown;
        private RamanMitigationMode ramanMitigation;
        #endregion

        #region Constructor

        /// <summary>
        /// These values stand until Unpack overwrites every field from the reply bytes.
        /// </summary>
        public GetPortResponse()
        {
            this.port = new PortLabel();
            this.speed = PortSpeed.TenMbps;
            this.duplex = false;
            this.flowControl = false;
            this.autonegotiate = false;
            this.lengthErrorDiscard = false;
            this.enabled = false;
            this.linked = false;
            this.mdiMode = MdiMode.None;
            this.fecUp = FecMode.Off;
            this.fecDown = FecMode.Off;
            this.ramanMitigation = RamanMitigationMode.Off;
        }

        #endregion

        #region Properties

        public PortLabel Port { get { return this.port; } set { if (value == null) throw new ArgumentNullException(); this.port = value; } }
        /// <summary>
        /// Only Port rejects null; the value-type properties accept any value unchecked.
        /// </summary>
        public PortSpeed Speed { get { return this.speed; } set { this.speed = value; } }
        public bool Duplex { get { return this.duplex; } set { this.duplex = value; } }
        public bool FlowControl { get { return this.flowControl; } set { this.flowControl = value; } }
        public bool Autonegotiate { get { return this.autonegotiate; } set { this.autonegotiate = value; } }
        public bool LengthErrorDiscard { get { return this.lengthErrorDiscard; } set { this.lengthErrorDiscard = value; } }
        public bool Enabled { get { return this.enabled; } set { this.enabled = value; } }
        public bool Linked { get { return this.linked; } set { this.linked = value; } }
        public MdiMode MdiMode { get { return this.mdiMode; } set { this.mdiMode = value; } }
        public FecMode FecUp { get { return this.fecUp; } set { this.fecUp = value; } }
        public FecMode FecDown { get { return this.fecDown; } set { this.fecDown = value; } }
        public RamanMitigationMode RamanMitigation { get { return this.ramanMitigation; } set { this.ramanMitigation = value; } }

        #endregion

        #region IMessageResponse members

        ushort IMessagePart.MessageID { get { return 21; } }

        #endregion

        #region IEquatable<GetPortResponse> Members

        /// <summary>
        /// Compares all twelve fields in the order they are packed and returns false at the first
        /// difference.
        /// </summary>
        public bool Equals(GetPortResponse other)
        {
            if ((object)other == null)
                return false;

            // Check Port
            if (!this.Port.Equals(other.Port)) return false;

            // Check Speed
            if (!this.Speed.Equals(other.Speed)) return false;

            // Check Duplex
            if (!this.Duplex.Equals(other.Duplex)) return false;

            // Check FlowControl
            if (!this.FlowControl.Equals(other.FlowControl)) return false;

            // Check Autonegotiate
            if (!this.Autonegotiate.Equals(other.Autonegotiate)) return false;

            // Check LengthErrorDiscard
            if (!this.LengthErrorDiscard.Equals(other.LengthErrorDiscard)) return false;

            // Check Enabled
            if (!this.Enabled.Equals(other.Enabled)) return false;

            // Check Linked
            if (!this.Linked.Equals(other.Linked)) return false;

            // Check MdiMode
            if (!this.MdiMode.Equals(other.MdiMode)) return false;

            // Check FecUp
            if (!this.FecUp.Equals(other.FecUp)) return false;

            // Check FecDown
            if (!this.FecDown.Equals(other.FecDown)) return false;

            // Check RamanMitigation
            if (!this.RamanMitigation.Equals(other.RamanMitigation)) return false;

            // Success!
            return true;
        }
        #endregion

        #region IBytePackable members

        /// <summary>
        /// Wire layout: the port label bytes, then eleven single bytes. Speed comes first, then the
        /// six booleans (BinaryWriter writes each as one byte), then MdiMode, FecUp, FecDown and
        /// RamanMitigation, each cast to a byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
            writer.Write((byte)this.Speed);                     // Custom Type : PortSpeed
            writer.Write(this.Duplex);
            writer.Write(this.FlowControl);
            writer.Write(this.Autonegotiate);
            writer.Write(this.LengthErrorDiscard);
            writer.Write(this.Enabled);
            writer.Write(this.Linked);
            writer.Write((byte)this.MdiMode);                     // Custom Type : MdiMode
            writer.Write((byte)this.FecUp);                     // Custom Type : FecMode
            writer.Write((byte)this.FecDown);                     // Custom Type : FecMode
            writer.Write((byte)this.RamanMitigation);                     // Custom Type : RamanMitigationMode
        }

        /// <summary>
        /// Must mirror Pack exactly. ReadBoolean treats any nonzero byte as true, and enum casts
        /// accept any byte value without checking it against the enum's defined members.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Port.Unpack(reader);
            this.Speed = (PortSpeed)reader.ReadByte();                     // Custom Type : PortSpeed
            this.Duplex = reader.ReadBoolean();
            this.FlowControl = reader.ReadBoolean();
            this.Autonegotiate = reader.ReadBoolean();
            this.LengthErrorDiscard = reader.ReadBoolean();
            this.Enabled = reader.ReadBoolean();
            this.Linked = reader.ReadBoolean();
            this.MdiMode = (MdiMode)reader.ReadByte();                     // Custom Type : MdiMode
            this.FecUp = (FecMode)reader.ReadByte();                     // Custom Type : FecMode
            this.FecDown = (FecMode)reader.ReadByte();                     // Custom Type : FecMode
            this.RamanMitigation = (RamanMitigationMode)reader.ReadByte();                     // Custom Type : RamanMitigationMode
        }

        #endregion

        #region IHasByteLength members

        /// <summary>
        /// The label's length plus one byte for each of the eleven packed fields; a label that
        /// packs to 4 bytes gives 4 + 11 = 15.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += this.Port.GetByteLength();
            length++;                     // Custom Type : PortSpeed
            length++;
            length++;
            length++;
            length++;
            length++;
            length++;
            length++;                     // Custom Type : MdiMode
            length++;                     // Custom Type : FecMode
            length++;                     // Custom Type : FecMode
            length++;                     // Custom Type : RamanMitigationMode

            return length;
        }
        #endregion

        #region IClonable members

        public GetPortResponse Clone()
        {
            GetPortResponse clone = new GetPortResponse();

            // Port is the only reference-typed field and goes through its own Clone; the rest are
            // value types and copy by assignment.
            clone.Port = this.Port.Clone();
            clone.Speed = this.Speed;
            clone.Duplex = this.Duplex;
            clone.FlowControl = this.FlowControl;
            clone.Autonegotiate = this.Autonegotiate;
            clone.LengthErrorDiscard = this.LengthErrorDiscard;
            clone.Enabled = this.Enabled;
            clone.Linked = this.Linked;
            clone.MdiMode = this.MdiMode;
            clone.FecUp = this.FecUp;
            clone.FecDown = this.FecDown;
            clone.RamanMitigation = this.RamanMitigation;

            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
}
