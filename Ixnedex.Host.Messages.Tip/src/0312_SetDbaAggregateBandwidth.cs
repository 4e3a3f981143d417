/*
 * Defines the request/response pair for message 412, which sets an aggregate bandwidth parameter
 * block on one port, plus the descriptor that registers the pair with the message framework. A
 * caller fills a request with a PortLabel and an AggregateBandwidthParams and sends it through
 * OltCommunication. The reply carries only the port back, and SendResult checks on a successful
 * exchange that it is the same port that was sent. Both message classes serialize by delegating to
 * their structures in a fixed order. The descriptor can turn either message into its counterpart
 * in message 411 and exposes the Port and Param fields through reflection-free type dispatch.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Outgoing half of message 412; its wire payload is the port label followed directly by the
    /// bandwidth parameters.
    /// </summary>
    public sealed class SetDbaAggregateBandwidthRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetDbaAggregateBandwidthRequest>
    {
        /// <summary>
        /// Identifies the target port and is echoed back in the response, so it doubles as the ID
        /// field checked in SendResult.
        /// </summary>
        private Structures.PortLabel port;
        private Structures.AggregateBandwidthParams param;

        /// <summary>
        /// Starts both structures as fresh default instances so Pack, Unpack and GetByteLength
        /// never meet a null field on a default-constructed request.
        /// </summary>
        public SetDbaAggregateBandwidthRequest()
        {
            port = new Structures.PortLabel();
            param = new Structures.AggregateBandwidthParams();
        }

        /// <summary>
        /// Chains to the default constructor and then assigns through the properties, so a null
        /// argument throws ArgumentNullException instead of being stored.
        /// </summary>
        public SetDbaAggregateBandwidthRequest(Structures.PortLabel port, Structures.AggregateBandwidthParams param) : this()
        {
            Port = port;
            Param = param;
        }

        /// <summary>
        /// Both setters reject null, keeping the invariant that Pack, Equals and Clone can
        /// dereference Port and Param without checks.
        /// </summary>
        public Structures.PortLabel Port { get { return port; } set { if (value == null) throw new ArgumentNullException(); port = value; } }
        public Structures.AggregateBandwidthParams Param { get { return param; } set { if (value == null) throw new ArgumentNullException(); param = value; } }
        UInt16 IMessagePart.MessageID { get { return 412; } }

        /// <summary>
        /// Each overload pairs this request with a new empty response for the OltCommunication call
        /// to fill, then wraps the outcome so the port echo is validated; the overloads differ only
        /// in how a timeout is passed.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetDbaAggregateBandwidthResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetDbaAggregateBandwidthResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetDbaAggregateBandwidthResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful exchange is compared, because a failed one may have no
                // meaningful response port; if the OLT answers for a different port, construction
                // throws IDFieldMismatchException.
                if (IsSuccess && !this.Request.Port.Equals(this.Response.Port))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                }
            }

            public new SetDbaAggregateBandwidthRequest Request { get { return (SetDbaAggregateBandwidthRequest)base.Request; } }
            public new SetDbaAggregateBandwidthResponse Response { get { return (SetDbaAggregateBandwidthResponse)base.Response; } }
        }

        /// <summary>
        /// Value equality over both fields, delegated to the structures' own Equals; a null
        /// argument yields false rather than throwing.
        /// </summary>
        public bool Equals(SetDbaAggregateBandwidthRequest other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return Port.Equals(other.Port) && Param.Equals(other.Param);
        }

        /// <summary>
        /// Port must be written before Param because Unpack reads in the same order; swapping
        /// either side would misread the payload.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
            this.Param.Pack(writer);
        }

        /// <summary>
        /// Fills the existing Port and Param instances in place rather than replacing them.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Port.Unpack(reader);
            this.Param.Unpack(reader);
        }

        /// <summary>
        /// Total payload size is the sum of the two structure sizes, matching exactly what Pack
        /// writes.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 length = 0;

            length += this.Port.GetByteLength();
            length += this.Param.GetByteLength();

            return length;
        }

        /// <summary>
        /// Builds the copy from each structure's Clone result, assigned through the null-checking
        /// setters.
        /// </summary>
        public SetDbaAggregateBandwidthRequest Clone()
        {
            var obj = new SetDbaAggregateBandwidthRequest();
            obj.Port = this.Port.Clone();
            obj.Param = this.Param.Clone();

            return obj;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Converts the settings being applied into the shape of a message-411 reply, copying Port
        /// and Param via Clone.
        /// </summary>
        public GetDbaAggregateBandwidthResponse ToGetResponse()
        {
            var response = new GetDbaAggregateBandwidthResponse();
            response.Port = this.Port.Clone();
            response.Param = this.Param.Clone();
            return response;
        }
    }

    /// <summary>
    /// Reply half of message 412; it carries only the port label, which SendResult compares with
    /// the request's port.
    /// </summary>
    public sealed class SetDbaAggregateBandwidthResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<SetDbaAggregateBandwidthResponse>
    {
        private Structures.PortLabel port;

        public SetDbaAggregateBandwidthResponse()
        {
            port = new Structures.PortLabel();
        }

        public Structures.PortLabel Port { get { return port; } set { if (value == null) throw new ArgumentNullException(); port = value; } }
        UInt16 IMessagePart.MessageID { get { return 412; } }

        public bool Equals(SetDbaAggregateBandwidthResponse other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return Port.Equals(other.Port);
        }

        /// <summary>
        /// The payload is just the port label, so GetByteLength below counts only that structure.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.Port.Unpack(reader);
        }

        public Int32 GetByteLength()
        {
            Int32 length = 0;

            length += this.Port.GetByteLength();

            return length;
        }

        public SetDbaAggregateBandwidthResponse Clone()
        {
            var obj = new SetDbaAggregateBandwidthResponse();
            obj.Port = this.Port.Clone();

            return obj;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a message-411 query for the same port, so a caller can read back the values that
        /// were just set.
        /// </summary>
        public GetDbaAggregateBandwidthRequest ToGetRequest()
        {
            var request = new GetDbaAggregateBandwidthRequest();
            request.Port = this.Port.Clone();
            return request;
        }
    }

    /// <summary>
    /// Registers message 412 with the framework: its types, names, category, converters to message
    /// 411 and field accessors.
    /// </summary>
    sealed class SetDbaAggregateBandwidthDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(SetDbaAggregateBandwidthRequest); } }

        public override Type ResponseType { get { return typeof(SetDbaAggregateBandwidthResponse); } }

        public override UInt16 MessageID { get { return 412; } }

        public override string ShortName { get { return "SetDbaAggregateBandwidth"; } }

        public override string LongName { get { return "Set DBA Aggregate Bandwidth"; } }

        public override string Description { get { return "Manage the ingress/DBA aggregate bandwidth limit per EPON port"; } }

        public override ICategory Category { get { return Categories.SlaControl; } }

        /// <summary>
        /// Offers one conversion per direction, each labelled and tied to message 411 and backed by
        /// the static helpers below, which forward to the message's own To... method.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] 
                { 
                    new MessageConverter<SetDbaAggregateBandwidthRequest, GetDbaAggregateBandwidthResponse>("To Get DBA Aggregate Bandwidth Response", 411, ToGetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] 
                { 
                    new MessageConverter<SetDbaAggregateBandwidthResponse, GetDbaAggregateBandwidthRequest>("To Get DBA Aggregate Bandwidth Request", 411, ToGetRequest)
                };
            }
        }

        private static GetDbaAggregateBandwidthResponse ToGetResponse(SetDbaAggregateBandwidthRequest source) { return source.ToGetResponse(); }

        private static GetDbaAggregateBandwidthRequest ToGetRequest(SetDbaAggregateBandwidthResponse source) { return source.ToGetRequest(); }

        /// <summary>
        /// Port appears in both request and response, while Param is only part of the request, so
        /// the request list holds both and the response list holds only Port.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new PortIDFieldDescriptor(), new ParamResponseFieldDescriptor() }; }

        /// <summary>
        /// Port is the single ID field, matching the check performed in SendResult.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new PortIDFieldDescriptor() }; }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new PortIDFieldDescriptor(), new ParamResponseFieldDescriptor() }; }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new PortIDFieldDescriptor() }; }

        /// <summary>
        /// Reads and writes Port on any of the four 411/412 message classes, since all of them
        /// carry a port.
        /// </summary>
        class PortIDFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PortLabel>
        {
            public override String ShortName { get { return "Port"; } }

            public override String LongName { get { return "Port"; } }

            public override String Description { get { return "OLT EPON port to control"; } }

            /// <summary>
            /// Tests the parent against each supported class in turn and returns the first match's
            /// Port; a null parent throws ArgumentNullException.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.PortLabel GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if ((parent != null) && typeof(GetDbaAggregateBandwidthRequest).IsAssignableFrom(parent.GetType())) { return ((GetDbaAggregateBandwidthRequest)parent).Port; }
                else if ((parent != null) && typeof(GetDbaAggregateBandwidthResponse).IsAssignableFrom(parent.GetType())) { return ((GetDbaAggregateBandwidthResponse)parent).Port; }
                else if ((parent != null) && typeof(SetDbaAggregateBandwidthRequest).IsAssignableFrom(parent.GetType())) { return ((SetDbaAggregateBandwidthRequest)parent).Port; }
                else if ((parent != null) && typeof(SetDbaAggregateBandwidthResponse).IsAssignableFrom(parent.GetType())) { return ((SetDbaAggregateBandwidthResponse)parent).Port; }

                // Reached when the parent is none of the four supported classes.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Same dispatch as GetValue; the assignment goes through the target's setter, so a
            /// null value throws there.
            /// </summary>
            public override void SetValue(Object parent, Ixnedex.Host.Messages.Tip.Structures.PortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof(GetDbaAggregateBandwidthRequest).IsAssignableFrom(parent.GetType())) { ((GetDbaAggregateBandwidthRequest)parent).Port = value; return; }
                else if ((parent != null) && typeof(GetDbaAggregateBandwidthResponse).IsAssignableFrom(parent.GetType())) { ((GetDbaAggregateBandwidthResponse)parent).Port = value; return; }
                else if ((parent != null) && typeof(SetDbaAggregateBandwidthRequest).IsAssignableFrom(parent.GetType())) { ((SetDbaAggregateBandwidthRequest)parent).Port = value; return; }
                else if ((parent != null) && typeof(SetDbaAggregateBandwidthResponse).IsAssignableFrom(parent.GetType())) { ((SetDbaAggregateBandwidthResponse)parent).Port = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Param is carried only by the 411 response and the 412 request, so just those two classes
        /// are accepted here; anything else reaches the ArgumentException.
        /// </summary>
        class ParamResponseFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.AggregateBandwidthParams>
        {
            public override String ShortName { get { return "Param"; } }

            public override String LongName { get { return "Param"; } }

            public override String Description { get { return "Aggregate shaping parameters"; } }

            public override Ixnedex.Host.Messages.Tip.Structures.AggregateBandwidthParams GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if ((parent != null) && typeof(GetDbaAggregateBandwidthResponse).IsAssignableFrom(parent.GetType())) { return ((GetDbaAggregateBandwidthResponse)parent).Param; }
                else if ((parent != null) && typeof(SetDbaAggregateBandwidthRequest).IsAssignableFrom(parent.GetType())) { return ((SetDbaAggregateBandwidthRequest)parent).Param; }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, Ixnedex.Host.Messages.Tip.Structures.AggregateBandwidthParams value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof(GetDbaAggregateBandwidthResponse).IsAssignableFrom(parent.GetType())) { ((GetDbaAggregateBandwidthResponse)parent).Param = value; return; }
                else if ((parent != null) && typeof(SetDbaAggregateBandwidthRequest).IsAssignableFrom(parent.GetType())) { ((SetDbaAggregateBandwidthRequest)parent).Param = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
