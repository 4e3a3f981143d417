/*
 * Request half of message 60, naming one alarm by its Alarm value and encoding that value as a
 * single byte. Send pairs it with a new GetAlarmSoakTimesResponse and wraps the result in
 * SendResult. SendResult throws when a successful reply carries a different AlarmId. ToSetResponse
 * starts a SetAlarmSoakTimesResponse for the same alarm.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetAlarmSoakTimesRequest : PackableBase, IMessageRequest, IEquatable<GetAlarmSoakTimesRequest>
    {
        private Alarm alarmId;

        public GetAlarmSoakTimesRequest() : base()
        {
            // Zero is the starting alarm whether or not Alarm defines a member for it. An enum
            // cannot be null, so no guard is needed here.
            alarmId = (Alarm)0;
        }

        public GetAlarmSoakTimesRequest(Alarm alarmId) : this()
        {
            this.AlarmId = alarmId;
        }

        /// <summary>
        /// Alarm ID from the ALarms enumeration.
        /// </summary>
        public Alarm AlarmId
        {
            get
            {
                return alarmId;
            }
            set
            {
                alarmId = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 60;
            }
        }

        public  SendResult  Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetAlarmSoakTimesResponse()));
        }

        public  SendResult  Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetAlarmSoakTimesResponse(), timeout));
        }

        public  SendResult  Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetAlarmSoakTimesResponse(), timeoutMs));
        }

        public bool Equals(GetAlarmSoakTimesRequest other)
        {
            if ((object)other == null) { return false; }
                
            // Object.Equals boxes both enum values and compares them by value, so two requests for
            // the same alarm are equal.
            return Object.Equals(this.AlarmId, other.AlarmId);
        }

        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// IsSuccess gates the check. For a successful reply, sending alarm 3 and receiving
            /// alarm 4 throws IDFieldMismatchException with both values in its message.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess == true)
                {
                    if (!Object.Equals(this.Request.AlarmId, this.Response.AlarmId))
                    {
                        throw new IDFieldMismatchException(
                                String.Format("ID field mismatch! AlarmId value was {0}, is now {1}",
                                    Request.AlarmId,
                                    Response.AlarmId));
                    }
                }
            }

            public GetAlarmSoakTimesRequest Request
            {
                get
                {
                    return (GetAlarmSoakTimesRequest)base.Request;
                }
            }

            public GetAlarmSoakTimesResponse Response
            {
                get
                {
                    return (GetAlarmSoakTimesResponse)base.Response;
                }
            }
        }

        public  override void Pack(System.IO.BinaryWriter writer)
        {
            // The cast stores the alarm in one byte, which matches the 1 returned by GetByteLength
            // and the ReadByte in Unpack.
            writer.Write((byte)AlarmId);
        }

        public  override void Unpack(System.IO.BinaryReader reader)
        {
            AlarmId = (Alarm)reader.ReadByte();
        }

        public int  GetByteLength()
        {
            int ret = 0;
            ret += 1;
            return ret;
        }

        public  GetAlarmSoakTimesRequest Clone()
        {

            GetAlarmSoakTimesRequest  ret = new GetAlarmSoakTimesRequest();
            ret.AlarmId = AlarmId;
            return ret;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Copies only AlarmId. The returned object's other members keep whatever its constructor
        /// gives them.
        /// </summary>
        public  SetAlarmSoakTimesResponse ToSetResponse()
        {
            SetAlarmSoakTimesResponse  ret = new SetAlarmSoakTimesResponse();
            ret.AlarmId = AlarmId;
            return ret;
        }
    }
}
