/*
 * Defines the set-holdover message, ID 551, which writes a holdover time and mode for one ONU
 * port. Its request carries a port, a time byte and a flags byte, and its response echoes only the
 * port. Both classes pack to and unpack from a binary stream field by field, clone themselves, and
 * convert to the matching get-holdover parts (ID 550). Sending goes through an OltCommunication
 * that fills a fresh response, and the nested SendResult checks that the echoed port equals the
 * one sent. The descriptor at the end lists time and mode as request fields and the port alone as
 * the response field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
    public sealed class SetOnuHoldoverRequest : PackableBase, IMessageRequest, IEquatable<SetOnuHoldoverRequest> {

        /// <summary>
        /// Never null after construction: the constructor seeds a new PortLabel and the OnuPort
        /// setter rejects null.
        /// </summary>
        private PortLabel onuPort;
        private Byte holdoverTime;
        private HoldoverFlags holdoverMode;

        /// <summary>
        /// The defaults are a fresh port, time 0 and HoldoverFlags.None; the fresh port also gives
        /// Unpack an existing object to fill.
        /// </summary>
        public SetOnuHoldoverRequest() {
            onuPort = new PortLabel();
            holdoverTime = 0;
            holdoverMode = HoldoverFlags.None;
        }
        /// <summary>
        /// Chains to the default constructor first, then goes through the property setters, so a
        /// null onuPort throws ArgumentNullException just as a later assignment would.
        /// </summary>
        public SetOnuHoldoverRequest(PortLabel onuPort, Byte holdoverTime, HoldoverFlags holdoverMode)
         : this() {
            OnuPort = onuPort;
            HoldoverTime = holdoverTime;
            HoldoverMode = holdoverMode;
        }

        public PortLabel OnuPort {
            get { return onuPort; }
            set { 
                if (value == null)
                    throw new ArgumentNullException();
                onuPort = value;
            }
        }
        public Byte HoldoverTime {
            get { return holdoverTime; }
            set { holdoverTime = value; }
        }
        public HoldoverFlags HoldoverMode {
            get { return holdoverMode; }
            set { holdoverMode = value; }
        }

        /// <summary>
        /// The explicit implementation keeps the wire ID off the public surface. It must stay equal
        /// to SetOnuHoldoverDescriptor.MessageID and to the response's ID.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 551; } }

        /// <summary>
        /// Each overload hands a new, empty SetOnuHoldoverResponse to the OLT connection to be
        /// filled, then wraps the outcome in SendResult, whose constructor can throw on a port
        /// mismatch. The overloads differ only in how the timeout is given.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            return new SendResult(olt.Send(this, new SetOnuHoldoverResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new SetOnuHoldoverResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, Int32 timeoutMs) {
            return new SendResult(olt.Send(this, new SetOnuHoldoverResponse(), timeoutMs));
        }

        /// <summary>
        /// Typed view of the send outcome; the new Request and Response properties cast the base
        /// values back to the set-holdover classes.
        /// </summary>
        public sealed class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result) : base(result) {
                // The port check runs only when the base reports success, and a failed result is
                // returned without comparing. If the echoed port differs from the one sent,
                // IDFieldMismatchException names both values.
                if (base.IsSuccess && !Request.OnuPort.Equals(Response.OnuPort))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
            }
            public new SetOnuHoldoverRequest Request { get { return (SetOnuHoldoverRequest)base.Request; } }
            public new SetOnuHoldoverResponse Response { get { return (SetOnuHoldoverResponse)base.Response; } }
        }

        /// <summary>
        /// Value equality over all three fields, with null giving false; what counts as equal ports
        /// is whatever PortLabel.Equals defines.
        /// </summary>
        public bool Equals(SetOnuHoldoverRequest other) {
            if (other == null)
                return false;
            return
                this.OnuPort.Equals(other.OnuPort) &&
                this.HoldoverTime.Equals(other.HoldoverTime) &&
                this.HoldoverMode.Equals(other.HoldoverMode);
        }

        /// <summary>
        /// Wire layout: the port as PortLabel packs it, then one byte of time, then the mode cast
        /// to one byte. Unpack and GetByteLength must follow the same order and sizes.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            this.OnuPort.Pack(writer);
            writer.Write(this.HoldoverTime);
            writer.Write((Byte)this.HoldoverMode);
        }
        /// <summary>
        /// Reads in the order Pack writes. The port is filled in place rather than replaced, and
        /// any byte read for the mode is cast to HoldoverFlags as it is.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            this.OnuPort.Unpack(reader);
            this.HoldoverTime = reader.ReadByte();
            this.HoldoverMode = (HoldoverFlags)reader.ReadByte();
        }
        /// <summary>
        /// The port's length plus two single bytes; a port that packs to 4 bytes gives 4 + 1 + 1 =
        /// 6.
        /// </summary>
        public Int32 GetByteLength() {
            Int32 length = 0;
            length += this.OnuPort.GetByteLength();
            length += sizeof(Byte);
            length += sizeof(Byte);
            return length;
        }

        /// <summary>
        /// Builds through the default constructor and copies the fields, taking the port from
        /// PortLabel.Clone rather than sharing this request's reference.
        /// </summary>
        public SetOnuHoldoverRequest Clone() {
            SetOnuHoldoverRequest result = new SetOnuHoldoverRequest();
            result.OnuPort = this.OnuPort.Clone();
            result.HoldoverTime = this.HoldoverTime;
            result.HoldoverMode = this.HoldoverMode;
            return result;
        }
        Object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Maps a set request onto the get response that would report the same configuration; the
        /// descriptor's request converter uses this.
        /// </summary>
        public GetOnuHoldoverResponse ToGetResponse() {
            GetOnuHoldoverResponse result = new GetOnuHoldoverResponse();
            result.OnuPort = this.OnuPort.Clone();
            result.HoldoverTime = this.HoldoverTime;
            result.HoldoverMode = this.HoldoverMode;
            return result;
        }
    }

    public sealed class SetOnuHoldoverResponse : PackableBase, IMessageResponse, IEquatable<SetOnuHoldoverResponse> {

        /// <summary>
        /// The response's only field. The OLT echoes the port here, and SendResult compares it
        /// against the request.
        /// </summary>
        private PortLabel onuPort;

        public SetOnuHoldoverResponse() {
            onuPort = new PortLabel();
        }

        public PortLabel OnuPort {
            get { return onuPort; }
            set { 
                if (value == null)
                    throw new ArgumentNullException();
                onuPort = value;
            }
        }

        UInt16 IMessagePart.MessageID { get { return 551; } }

        public bool Equals(SetOnuHoldoverResponse other) {
            if (other == null)
                return false;
            return
                this.OnuPort.Equals(other.OnuPort);
        }

        /// <summary>
        /// The response's wire form is the port alone, so GetByteLength below equals the port's
        /// length.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            this.OnuPort.Pack(writer);
        }
        public override void Unpack(BinaryReader reader) {
            this.OnuPort.Unpack(reader);
        }
        public Int32 GetByteLength() {
            Int32 length = 0;
            length += this.OnuPort.GetByteLength();
            return length;
        }

        public SetOnuHoldoverResponse Clone() {
            SetOnuHoldoverResponse result = new SetOnuHoldoverResponse();
            result.OnuPort = this.OnuPort.Clone();
            return result;
        }
        Object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Produces the get request for the same port, so the configuration just written can be
        /// read back; the descriptor's response converter uses this.
        /// </summary>
        public GetOnuHoldoverRequest ToGetRequest() {
            GetOnuHoldoverRequest result = new GetOnuHoldoverRequest();
            result.OnuPort = this.OnuPort.Clone();
            return result;
        }
    }

    /// <summary>
    /// Framework metadata for ID 551. Its nested field descriptors repeat the ones in
    /// GetOnuHoldoverDescriptor and dispatch on the same four classes, so a change to one set
    /// belongs in the other.
    /// </summary>
    internal sealed class SetOnuHoldoverDescriptor : MessageDescriptor {

        private sealed class OnuPortIDFieldDescriptor : FieldDescriptor<PortLabel> {
            public override String ShortName { get { return "OnuPort"; } }
            public override String LongName { get { return "ONU Port"; } }
            public override String Description { get { return "Target ONU port"; } }
            public override PortLabel GetValue(Object parent) {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuHoldoverRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuHoldoverRequest)parent).OnuPort;
                if (parent != null && typeof(GetOnuHoldoverResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuHoldoverResponse)parent).OnuPort;
                if (parent != null && typeof(SetOnuHoldoverRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuHoldoverRequest)parent).OnuPort;
                if (parent != null && typeof(SetOnuHoldoverResponse).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuHoldoverResponse)parent).OnuPort;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(Object parent, PortLabel value) {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuHoldoverRequest).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuHoldoverRequest)parent).OnuPort = value;
                    return;
                }
                if (parent != null && typeof(GetOnuHoldoverResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuHoldoverResponse)parent).OnuPort = value;
                    return;
                }
                if (parent != null && typeof(SetOnuHoldoverRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuHoldoverRequest)parent).OnuPort = value;
                    return;
                }
                if (parent != null && typeof(SetOnuHoldoverResponse).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuHoldoverResponse)parent).OnuPort = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Accepts only the get response and the set request. The description gives units of 10 ms,
        /// so the byte spans 0 to 2550 ms.
        /// </summary>
        private sealed class HoldoverTimeResponseFieldDescriptor : FieldDescriptor<Byte> {
            public override String ShortName { get { return "HoldoverTime"; } }
            public override String LongName { get { return "Holdover Time"; } }
            public override String Description { get { return "Holdover Time in 10ms"; } }
            public override Byte GetValue(Object parent) {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuHoldoverResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuHoldoverResponse)parent).HoldoverTime;
                if (parent != null && typeof(SetOnuHoldoverRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuHoldoverRequest)parent).HoldoverTime;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(Object parent, Byte value) {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuHoldoverResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuHoldoverResponse)parent).HoldoverTime = value;
                    return;
                }
                if (parent != null && typeof(SetOnuHoldoverRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuHoldoverRequest)parent).HoldoverTime = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private sealed class HoldoverModeResponseFieldDescriptor : FieldDescriptor<HoldoverFlags> {
            public override String ShortName { get { return "HoldoverMode"; } }
            public override String LongName { get { return "Holdover Mode"; } }
            public override String Description { get { return "Holdover Mode"; } }
            public override HoldoverFlags GetValue(Object parent) {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuHoldoverResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuHoldoverResponse)parent).HoldoverMode;
                if (parent != null && typeof(SetOnuHoldoverRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuHoldoverRequest)parent).HoldoverMode;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(Object parent, HoldoverFlags value) {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuHoldoverResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuHoldoverResponse)parent).HoldoverMode = value;
                    return;
                }
                if (parent != null && typeof(SetOnuHoldoverRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuHoldoverRequest)parent).HoldoverMode = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override Type RequestType { get { return typeof(SetOnuHoldoverRequest); } }
        public override Type ResponseType { get { return typeof(SetOnuHoldoverResponse); } }
        public override UInt16 MessageID { get { return 551; } }
        public override String ShortName { get { return "SetOnuHoldover"; } }
        public override String LongName { get { return "Set ONU Holdover"; } }
        public override String Description { get { return "ONU Holdover Configuration"; } }
        public override ICategory Category { get { return Categories.Developer; } }
        public override MessageOptions Options { get { return MessageOptions.Generic; } }
        /// <summary>
        /// Converts a set request into a get response (ID 550) that carries the same port, time and
        /// mode.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<SetOnuHoldoverRequest, GetOnuHoldoverResponse>("To Get ONU Holdover Response", 550, new MessagePartConverter<SetOnuHoldoverRequest, GetOnuHoldoverResponse>(ToGetResponse)),
                };
            }
        }
        /// <summary>
        /// Converts a set response into a get request for the same port.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<SetOnuHoldoverResponse, GetOnuHoldoverRequest>("To Get ONU Holdover Request", 550, new MessagePartConverter<SetOnuHoldoverResponse, GetOnuHoldoverRequest>(ToGetRequest)),
                };
            }
        }
        static private GetOnuHoldoverResponse ToGetResponse(SetOnuHoldoverRequest source) {
            return source.ToGetResponse();
        }
        static private GetOnuHoldoverRequest ToGetRequest(SetOnuHoldoverResponse source) {
            return source.ToGetRequest();
        }
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
                new HoldoverTimeResponseFieldDescriptor(),
                new HoldoverModeResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// The port is the ID field, the same one SendResult compares after a send.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// Time and mode travel in the request; GetResponseFields lists only the port, matching
        /// what SetOnuHoldoverResponse packs.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
                new HoldoverTimeResponseFieldDescriptor(),
                new HoldoverModeResponseFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
            };
        }
    }

}
