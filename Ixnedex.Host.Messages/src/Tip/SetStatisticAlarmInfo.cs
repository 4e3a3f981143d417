using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request half of message pair 374. It derives from the Get response base, so a set request
    /// carries the same ID fields and payload that a get response returns, and packing, unpacking
    /// and equality all come from that base.
    /// </summary>
    public class SetStatisticAlarmInfoRequest : GetStatisticAlarmInfoResponseBase, IMessageRequest, IEquatable<SetStatisticAlarmInfoRequest>
    {
        public SetStatisticAlarmInfoRequest()
            : base()
        {}

        /// <summary>
        /// AddRange appends to the list the base constructor created, so a null sequence here fails
        /// in AddRange rather than being treated as empty.
        /// </summary>
        public SetStatisticAlarmInfoRequest(TaggedLabelBase target, StatId stat, StatisticAlarmInfoBase info, IEnumerable<StatisticAlarmAdditionalInfoBase> additionalInfo)
            : this()
        {
            Target = target;
            Stat = stat;
            Info = info;
            this.AdditionalInfo.AddRange(additionalInfo);
        }

        /// <summary>
        /// The params overload lets callers list additional info inline; with no extra arguments
        /// the list stays empty.
        /// </summary>
        public SetStatisticAlarmInfoRequest(TaggedLabelBase target, StatId stat, StatisticAlarmInfoBase info, params StatisticAlarmAdditionalInfoBase[] additionalInfo)
            : this()
        {
            Target = target;
            Stat = stat;
            Info = info;
            this.AdditionalInfo.AddRange(additionalInfo);
        }

        /// <summary>
        /// Must match the ID the descriptor registers (374) and the response's ID, or the pair
        /// would not be matched on the wire.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 374; }
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // ID fields are checked only on success, since a failed transaction may carry no
                // usable response to compare against.
                if (IsSuccess)
                {
                    // The OLT echoes the ID fields back; a differing Target means the response
                    // belongs to some other alarm, so this throws even from TrySend.
                    if (!this.Request.Target.Equals(this.Response.Target))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                    }
                    // Stat is the second ID field and is checked the same way.
                    if (!this.Request.Stat.Equals(this.Response.Stat))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Stat value was {0}, is now {1}", Request.Stat, Response.Stat));
                    }
                }
            }

            /// <summary>
            /// The original request that was sent
            /// </summary>
            public SetStatisticAlarmInfoRequest Request { get { return (SetStatisticAlarmInfoRequest)base.Request; } }
            /// <summary>
            /// The response that was returned, if applicable.
            /// </summary>
            public SetStatisticAlarmInfoResponse Response { get { return (SetStatisticAlarmInfoResponse)base.Response; } }
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received.  Timeouts and
        /// communication errors are indicted by inspecting the return value.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction.  If successful, the object will include the
        /// corresponding response messages.  If unsucessful, the object will
        /// indicate the reason for failure.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed to the transport to be filled in, so each send
            // gets its own instance.
            SetStatisticAlarmInfoResponse response = new SetStatisticAlarmInfoResponse();
            SendMessageResponse result = olt.Send(this, response);

            return new SendResult(result);
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received.  Timeouts and
        /// communication errors are indicted by raising an exception.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction.  If successful, the object will include the
        /// corresponding response messages.  If an error occurred, an exception will
        /// be raised.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Send differs from TrySend only in turning a failed result into an exception; an ID
            // mismatch throws from either.
            SendResult result = TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received or the timeout is exceeded.
        /// Timeouts and communication errors are indicted by inspecting the return value.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <param name="timeout">The length of time to wait before considering the
        /// message transaction to have timed out.</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction. If unsuccessful, the object will
        /// indicate the reason for failure.  If the timeout interval elapses before
        /// a response is recieved, the </returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            SetStatisticAlarmInfoResponse response = new SetStatisticAlarmInfoResponse();
            SendMessageResponse result = olt.Send(this, response, timeout);

            return new SendResult(result);
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received.  
        /// Timeouts and communication errors are indicted by raising an exception.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <param name="timeout">The length of time to wait before considering the
        /// message transaction to have timed out.</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction. If an error occurred, an exception will
        /// be raised.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received or the timeout is exceeded.
        /// Timeouts and communication errors are indicted by inspecting the return value.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <param name="timeoutMs">The length of time to wait before considering the
        /// message transaction to have timed out.</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction. If unsuccessful, the object will
        /// indicate the reason for failure.  If the timeout interval elapses before
        /// a response is recieved, the </returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            SetStatisticAlarmInfoResponse response = new SetStatisticAlarmInfoResponse();
            SendMessageResponse result = olt.Send(this, response, timeoutMs);

            return new SendResult(result);
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received or the timeout is exceeded.
        /// Timeouts and communication errors are indicted by raising an exception.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <param name="timeoutMs">The length of time to wait before considering the
        /// message transaction to have timed out.</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction. If an error occurred, an exception will
        /// be raised.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Adds no fields of its own, so equality is the base field comparison; only the null guard
        /// is local.
        /// </summary>
        public bool Equals(SetStatisticAlarmInfoRequest other)
        {
            if (object.ReferenceEquals(other, null))
                return false;

            return base.Equals(other);
        }

        /// <summary>
        /// Wire layout is entirely the base layout; any fields added here would also need Unpack
        /// and GetByteLength changed to match.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int byteLength =
                base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// Target and Info are cast after Clone because the base types clone to a general type.
        /// Clone is called on each field, so a null Target, Stat, Info or AdditionalInfo throws
        /// here.
        /// </summary>
        public SetStatisticAlarmInfoRequest Clone()
        {
            SetStatisticAlarmInfoRequest result =
                new SetStatisticAlarmInfoRequest();
            result.Target = (TaggedLabelBase)
                this.Target.Clone();
            result.Stat = this.Stat.Clone();
            result.Info = (StatisticAlarmInfoBase)
                this.Info.Clone();
            result.AdditionalInfo = this.AdditionalInfo.Clone();

            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds the get response that a successful set would lead a later get to return: every
        /// field is copied by cloning.
        /// </summary>
        public GetStatisticAlarmInfoResponse ToGetResponse()
        {
            GetStatisticAlarmInfoResponse res = 
                new GetStatisticAlarmInfoResponse();
            res.Target = (TaggedLabelBase)this.Target.Clone();
            res.Stat = this.Stat.Clone();
            res.Info = (StatisticAlarmInfoBase)this.Info.Clone();
            res.AdditionalInfo = this.AdditionalInfo.Clone();

            return res;
        }

    }

    /// <summary>
    /// Response half of pair 374. It derives from the Get request base, so it carries only the ID
    /// fields Target and Stat, not Info or AdditionalInfo.
    /// </summary>
    public class SetStatisticAlarmInfoResponse : GetStatisticAlarmInfoRequestBase, IMessageResponse, IEquatable<SetStatisticAlarmInfoResponse>
    {

        public SetStatisticAlarmInfoResponse()
            : base()
        {}

        ushort IMessagePart.MessageID
        {
            get { return 374; }
        }

        public bool Equals(SetStatisticAlarmInfoResponse other)
        {
            if (object.ReferenceEquals(other, null))
                return false;

            return base.Equals(other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int byteLength =
                base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// Only the two ID fields exist on the response, so only they are copied.
        /// </summary>
        public SetStatisticAlarmInfoResponse Clone()
        {
            SetStatisticAlarmInfoResponse result =
                new SetStatisticAlarmInfoResponse();
            result.Target = (TaggedLabelBase)
                this.Target.Clone();
            result.Stat = this.Stat.Clone();

            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The response's ID fields are exactly what a get request needs to read this alarm back.
        /// </summary>
        public GetStatisticAlarmInfoRequest ToGetRequest()
        {
            GetStatisticAlarmInfoRequest req =
                new GetStatisticAlarmInfoRequest();
            req.Target = (TaggedLabelBase)this.Target.Clone();
            req.Stat = this.Stat.Clone();

            return req;
        }

    }

    //This class ties the request and response together to allow
    //automatic transaction ID assignment, as well as some additional
    //services.  Note that this class does not need to be public.
    class SetStatisticAlarmInfoDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers request and response types under one ID; the display strings and category are
        /// metadata passed with them.
        /// </summary>
        public SetStatisticAlarmInfoDescriptor()
            : base(typeof(SetStatisticAlarmInfoRequest),
                    typeof(SetStatisticAlarmInfoResponse),
                    374, // ID for the actual message pair
                    "SetStatisticAlarmInfo",
                   "Set Statistic Alarm Info",
                   "Manage parameters for a particular statistic alarm",
                   Categories.Alarms) {}

        //This property should return any message converters that could
        //produce a request of this type from another type.
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Converter to message 373, the get pair, so a set request can be shown as the get
            // response it implies.
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetStatisticAlarmInfoRequest, 
                        GetStatisticAlarmInfoResponse>
                        ("Get Statistic Alarm Info Response",
                        373,
                        ToGetResponse)
                };
            }
        }

        //This property should return any message converters that could
        //produce a response of this type from another type.
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // Converter from this response to the get request (373) that reads back the same
            // alarm.
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetStatisticAlarmInfoResponse, 
                        GetStatisticAlarmInfoRequest>
                        ("Get Statistic Alarm Info Request",
                        373,
                        ToGetRequest)
                };
            }
        }

        private static GetStatisticAlarmInfoResponse ToGetResponse(
            SetStatisticAlarmInfoRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetStatisticAlarmInfoRequest ToGetRequest(
            SetStatisticAlarmInfoResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Field order follows the get response layout: the two ID fields first, then Info and
        /// AdditionalInfo.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] result = new IFieldDescriptor[4];
            result[0] = new GetStatisticAlarmInfo_IDField_TargetFieldDescriptor();
            result[1] = new GetStatisticAlarmInfo_IDField_StatFieldDescriptor();
            result[2] = new GetStatisticAlarmInfo_Response_InfoFieldDescriptor();
            result[3] = new GetStatisticAlarmInfo_Response_AdditionalInfoFieldDescriptor();

            return result;
        }

        /// <summary>
        /// Target and Stat identify the alarm and are the fields SendResult checks against the
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] result = new IFieldDescriptor[2];
            result[0] = new GetStatisticAlarmInfo_IDField_TargetFieldDescriptor();
            result[1] = new GetStatisticAlarmInfo_IDField_StatFieldDescriptor();

            return result;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] result = new IFieldDescriptor[4];
            result[0] = new GetStatisticAlarmInfo_IDField_TargetFieldDescriptor();
            result[1] = new GetStatisticAlarmInfo_IDField_StatFieldDescriptor();
            result[2] = new GetStatisticAlarmInfo_Response_InfoFieldDescriptor();
            result[3] = new GetStatisticAlarmInfo_Response_AdditionalInfoFieldDescriptor();

            return result;
        }

        /// <summary>
        /// The response carries only the ID fields, matching its Get request base.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] result = new IFieldDescriptor[2];
            result[0] = new GetStatisticAlarmInfo_IDField_TargetFieldDescriptor();
            result[1] = new GetStatisticAlarmInfo_IDField_StatFieldDescriptor();

            return result;
        }

    }
}
