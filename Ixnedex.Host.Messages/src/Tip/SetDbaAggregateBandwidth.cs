/*
 * Defines the message pair with ID 412 that writes an aggregate bandwidth setting for one port,
 * plus the descriptor that registers it. The request inherits a PortLabel and an
 * AggregateBandwidthParams from GetDbaAggregateBandwidthResponseBase. The reply inherits only the
 * PortLabel from GetDbaAggregateBandwidthRequestBase, so it echoes which port was written. TrySend
 * passes the request and a fresh reply object to OltCommunication.Send and wraps the outcome in
 * SendResult, which checks that the echoed port matches. The descriptor adds converters that turn
 * the request into a get response and the reply into a get request, both labeled with ID 411.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Shared body carrying a port and its bandwidth parameters; on the wire, Port is followed by
    /// Param.
    /// </summary>
    public class GetDbaAggregateBandwidthResponseBase : PackableNotifyBase, IEquatable<GetDbaAggregateBandwidthResponseBase>
    {
        PortLabel port;
        AggregateBandwidthParams param;

        public GetDbaAggregateBandwidthResponseBase()
            : base()
        {
            // Both fields start as fresh objects, and the setters reject null, so Pack, Unpack and
            // Equals can use them without null checks.
            this.port = new PortLabel();
            this.param = new AggregateBandwidthParams();
        }

        public GetDbaAggregateBandwidthResponseBase(PortLabel port, AggregateBandwidthParams param)
            : this()
        {
            Port = port;
            Param = param;
        }

        public PortLabel Port
        {
            get { return port; }
            set
            {
                // An unchanged value returns early with no event, and null throws
                // ArgumentNullException.
                if (value == Port) return;
                if (value == null) throw new ArgumentNullException();
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        public AggregateBandwidthParams Param
        {
            get { return param; }
            set
            {
                if (value == Param) return;
                if (value == null) throw new ArgumentNullException();
                param = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }

        public bool Equals(GetDbaAggregateBandwidthResponseBase other)
        {
            if (other == null) return false;
            return Port.Equals(other.Port)
                && Param.Equals(other.Param);
        }

        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            Param.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Port and Param are filled in place rather than replaced, so this class raises no
                // PropertyChanged for them during Unpack.
                Port.Unpack(reader);
            }
            catch (Exception)
            {
                // Any exception while reading Port is reported under the single name Port.
                throw new MessageUnpackException("Port");
            }
            try
            {
                Param.Unpack(reader);
            }
            catch (MessageUnpackException mue)
            {
                // Only a MessageUnpackException from Param is caught; it is re-raised with Param
                // prepended to its FailurePath. Other exception types from Param propagate
                // unchanged.
                throw new MessageUnpackException("Param", mue.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            int ret = 0;
            // Port counts as a fixed 8 bytes, and Param reports its own size through
            // IHasByteLength. For example, if Param reports 12, the total is 20.
            ret += 8; // Port
            ret += ((IHasByteLength)this.Param).GetByteLength(); // Param
            return ret;
        }
    }

    /// <summary>
    /// Request with message ID 412. It adds sending to the shared port-and-params body and reuses
    /// that body's Pack, Unpack, Equals and length unchanged.
    /// </summary>
    public class SetDbaAggregateBandwidthRequest : GetDbaAggregateBandwidthResponseBase, IMessageRequest, IEquatable<SetDbaAggregateBandwidthRequest>
    {
        public SetDbaAggregateBandwidthRequest()
            : base()
        {
        }

        public SetDbaAggregateBandwidthRequest(PortLabel port, AggregateBandwidthParams param)
            : this()
        {
            Port = port;
            Param = param;
        }

        ushort IMessagePart.MessageID
        {
            get { return 412; }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            // Each TrySend creates a fresh SetDbaAggregateBandwidthResponse for the reply to be
            // read into. The SendResult constructor can itself throw IDFieldMismatchException, so
            // even TrySend may throw.
            return new SendResult(olt.Send(this, new SetDbaAggregateBandwidthResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions; the three Send overloads differ
            // only in how the timeout is given.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetDbaAggregateBandwidthResponse(), (TimeSpan)timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetDbaAggregateBandwidthResponse(), (int)timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(SetDbaAggregateBandwidthRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int ret = base.GetByteLength();
            return ret;
        }

        public SetDbaAggregateBandwidthRequest Clone()
        {
            SetDbaAggregateBandwidthRequest newObj = new SetDbaAggregateBandwidthRequest();
            // Port and Param are cloned, so the copy shares no PortLabel or
            // AggregateBandwidthParams object with this request.
            newObj.Port = Port.Clone();
            newObj.Param = Param.Clone();
            return newObj;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Builds the get response with the same port and parameters, both cloned; the descriptor's
        /// request converter uses it.
        /// </summary>
        public GetDbaAggregateBandwidthResponse ToGetResponse()
        {
            GetDbaAggregateBandwidthResponse newObj = new GetDbaAggregateBandwidthResponse();
            newObj.Port = Port.Clone();
            newObj.Param = Param.Clone();
            return newObj;
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On success the reply must name the port that was sent. A mismatch throws
                // IDFieldMismatchException with both values in the message, and failed sends skip
                // the check.
                if (IsSuccess && (!Request.Port.Equals(Response.Port)))
                {
                    throw new IDFieldMismatchException(
                        String.Format(
                            "ID field mismatch! Port value was {0}, is now {1}",
                            Request.Port, Response.Port
                        )
                    );
                }
            }

            public new SetDbaAggregateBandwidthRequest Request
            {
                // Typed views over the base Request and Response; the casts hold because TrySend
                // passes these two types.
                get { return (SetDbaAggregateBandwidthRequest)base.Request; }
            }

            public new SetDbaAggregateBandwidthResponse Response
            {
                get { return (SetDbaAggregateBandwidthResponse)base.Response; }
            }
        }
    }

    /// <summary>
    /// Port-only body that the set reply uses; it packs as the 8-byte Port alone.
    /// </summary>
    public class GetDbaAggregateBandwidthRequestBase : PackableNotifyBase, IEquatable<GetDbaAggregateBandwidthRequestBase>
    {
        PortLabel port;

        public GetDbaAggregateBandwidthRequestBase()
            : base()
        {
            this.port = new PortLabel();
        }

        public GetDbaAggregateBandwidthRequestBase(PortLabel port)
            : this()
        {
            Port = port;
        }

        public PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == Port) return;
                if (value == null) throw new ArgumentNullException();
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        public bool Equals(GetDbaAggregateBandwidthRequestBase other)
        {
            if (other == null) return false;
            return Port.Equals(other.Port);
        }

        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
        }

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
        }

        public virtual int GetByteLength()
        {
            int ret = 0;
            ret += 8; // Port
            return ret;
        }
    }

    /// <summary>
    /// Reply to ID 412, carrying only the Port of the entry that was written.
    /// </summary>
    public class SetDbaAggregateBandwidthResponse : GetDbaAggregateBandwidthRequestBase, IMessageResponse, IEquatable<SetDbaAggregateBandwidthResponse>
    {
        public SetDbaAggregateBandwidthResponse()
            : base()
        {
        }

        ushort IMessagePart.MessageID
        {
            get { return 412; }
        }

        public bool Equals(SetDbaAggregateBandwidthResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int ret = base.GetByteLength();
            return ret;
        }

        public SetDbaAggregateBandwidthResponse Clone()
        {
            SetDbaAggregateBandwidthResponse newObj = new SetDbaAggregateBandwidthResponse();
            newObj.Port = Port.Clone();
            return newObj;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Turns the reply into a get request for the same port, cloned; the descriptor's response
        /// converter uses it.
        /// </summary>
        public GetDbaAggregateBandwidthRequest ToGetRequest()
        {
            GetDbaAggregateBandwidthRequest newObj = new GetDbaAggregateBandwidthRequest();
            newObj.Port = Port.Clone();
            return newObj;
        }
    }

    /// <summary>
    /// Registers ID 412 with its request and reply types, names, description and the SlaControl
    /// category.
    /// </summary>
    class SetDbaAggregateBandwidthDescriptor : MessageDescriptor
    {
        public SetDbaAggregateBandwidthDescriptor()
            : base(
                typeof(SetDbaAggregateBandwidthRequest),
                typeof(SetDbaAggregateBandwidthResponse),
                412,
                "SetDbaAggregateBandwidth",
                "Set DBA Aggregate Bandwidth",
                "Manage the ingress/DBA aggregate bandwidth limit per EPON port",
                Categories.SlaControl)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Maps a set request to the matching get response through ToGetResponse, under ID
                // 411.
                return new IMessageConverter[] {
                    new MessageConverter<SetDbaAggregateBandwidthRequest, GetDbaAggregateBandwidthResponse>(
                        "Get DBA Aggregate Bandwidth Response",
                        411,
                        ToGetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetDbaAggregateBandwidthResponse, GetDbaAggregateBandwidthRequest>(
                        "Get DBA Aggregate Bandwidth Request",
                        411,
                        ToGetRequest)
                };
            }
        }

        private static GetDbaAggregateBandwidthResponse ToGetResponse(SetDbaAggregateBandwidthRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetDbaAggregateBandwidthRequest ToGetRequest(SetDbaAggregateBandwidthResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // All fields and request fields are Port and Param, while ID fields and response
            // fields are Port alone, matching what each side carries.
            return new IFieldDescriptor[] { new GetDbaAggregateBandwidth_IDField_PortFieldDescriptor(), new GetDbaAggregateBandwidth_Response_ParamFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new GetDbaAggregateBandwidth_IDField_PortFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetDbaAggregateBandwidth_IDField_PortFieldDescriptor(), new GetDbaAggregateBandwidth_Response_ParamFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new GetDbaAggregateBandwidth_IDField_PortFieldDescriptor() };
        }
    }
}
