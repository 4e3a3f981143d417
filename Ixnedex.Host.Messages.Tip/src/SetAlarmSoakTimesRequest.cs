#pragma warning disable 1591
#pragma warning disable 649
using System;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This is an OLT alarm soak timer setting
    /// </summary>
    public sealed class SetAlarmSoakTimesRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetAlarmSoakTimesRequest>
    {
        /// <summary>
        /// Alarm ID
        /// </summary>
        private Alarm alarmId;
        /// <summary>
        /// Report alarm
        /// </summary>
        private Boolean report;
        /// <summary>
        /// Soak time until set (100 ms increments)
        /// </summary>
        private UInt16 setSoak;
        /// <summary>
        /// Soak time until clear (100 ms increments)
        /// </summary>
        private UInt16 clearSoak;

        /// <summary>
        /// Constructs a <see cref="SetAlarmSoakTimesRequest"/> with default values
        /// </summary>
        public SetAlarmSoakTimesRequest()
        {
            // Default state: alarm 0, reporting off and both soak times 0.
            this.alarmId = (Alarm)0;
            this.report = false;
            this.setSoak = 0;
            this.clearSoak = 0;
        }

        /// <summary>
        /// Constructs a <see cref="SetAlarmSoakTimesRequest"/> with the specified values for all of its fields
        /// </summary>
        public SetAlarmSoakTimesRequest(Alarm alarmId, Boolean report, UInt16 setSoak, UInt16 clearSoak)
            : this()
        {
            // Chains to the default constructor first, then overwrites every field through its
            // property.
            this.AlarmId = alarmId;
            this.Report = report;
            this.SetSoak = setSoak;
            this.ClearSoak = clearSoak;
        }

        /// <summary>
        /// The ID of the alarm to set soak time of.
        /// </summary>
        public Alarm AlarmId
        {
            get
            {
                return this.alarmId;
            }
            set
            {
                this.alarmId = value;
            }
        }

        /// <summary>
        /// TRUE to report alarm changes
        /// </summary>
        public Boolean Report
        {
            get
            {
                return this.report;
            }
            set
            {
                this.report = value;
            }
        }

        /// <summary>
        /// Soak until set (100msec increments)
        /// </summary>
        public UInt16 SetSoak
        {
            get
            {
                return this.setSoak;
            }
            set
            {
                this.setSoak = value;
            }
        }

        /// <summary>
        /// Soak until clear (100msec increments)
        /// </summary>
        public UInt16 ClearSoak
        {
            get
            {
                return this.clearSoak;
            }
            set
            {
                this.clearSoak = value;
            }
        }

        /// <summary>
        /// Gets the message id for this message
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 61;
            }
        }


        /// <summary>Sends the request to the OLT via the given <see cref="OltCommunication"/> object</summary>
        /// <returns>A <see cref="SendMessageResponse"/> class containing information about the results of the operation</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh empty response is supplied for the reply to be unpacked into. SendResult
            // then checks that its AlarmId matches.
            return new SendResult(olt.Send(this, new SetAlarmSoakTimesResponse()));
        }

        /// <summary>Sends the request to the OLT via the given <see cref="OltCommunication"/> object</summary>
        /// <param name="timeout">How long to wait for an reply before deciding an error has occured</param>
        /// <returns>A <see cref="SendMessageResponse"/> class containing information about the results of the operation</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetAlarmSoakTimesResponse(), timeout));
        }

        /// <summary>Sends the request to the OLT via the given <see cref="OltCommunication"/> object</summary>
        /// <param name="timeoutMs">How long (in ms) to wait for an reply before deciding an error has occured</param>
        /// <returns>A <see cref="SendMessageResponse"/> class containing information about the results of the operation</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetAlarmSoakTimesResponse(), timeoutMs));
        }

        /// <summary>
        /// Compares all four fields. A null other gives false. Casting to Object keeps the null
        /// test from calling any equality operator.
        /// </summary>
        public Boolean Equals(SetAlarmSoakTimesRequest other)
        {
            if ((Object)other == null)
            {
                return false;
            }

            return this.AlarmId.Equals(other.AlarmId) &&
                this.Report.Equals(other.Report) &&
                this.SetSoak.Equals(other.SetSoak) &&
                this.ClearSoak.Equals(other.ClearSoak) &&
                true;
        }

        /// <summary>Packs all of its fields/properties into the writer</summary>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is AlarmId, Report, SetSoak, ClearSoak. Unpack must read in exactly
            // this order and with the same widths.
            writer.Write((Byte)this.AlarmId);
            // BinaryWriter writes a Boolean as one byte.
            writer.Write(this.Report);
            // BinaryWriter writes a UInt16 little-endian.
            writer.Write(this.SetSoak);
            writer.Write(this.ClearSoak);
        }

        /// <summary>Unpacks into its fields/properties from the reader</summary>
        public override void Unpack(BinaryReader reader)
        {
            // The byte is cast to Alarm without checking it against the defined values.
            this.AlarmId = (Alarm)reader.ReadByte();
            this.Report = reader.ReadBoolean();
            this.SetSoak = reader.ReadUInt16();
            this.ClearSoak = reader.ReadUInt16();
        }

        /// <summary>Gets the number of bytes that would be written by Pack</summary>
        public Int32 GetByteLength()
        {
            // Adds one byte for AlarmId, one for Report and two each for SetSoak and ClearSoak,
            // for 6 bytes in all. Keep this in step with Pack.
            var ret = 0;
            ret += 1;
            ret += 1;
            ret += 2;
            ret += 2;
            return ret;
        }


        /// <summary>Gets a clone of this instance with all the same values copied</summary>
        public SetAlarmSoakTimesRequest Clone()
        {
            var u = new SetAlarmSoakTimesRequest();
            u.AlarmId = this.AlarmId;
            u.Report = this.Report;
            u.SetSoak = this.SetSoak;
            u.ClearSoak = this.ClearSoak;
            return u;
        }

        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Gives the Get response that reading this alarm back would be expected to return after
        /// this Set succeeds.
        /// </summary>
        public GetAlarmSoakTimesResponse ToGetResponse()
        {
            var ret = new GetAlarmSoakTimesResponse();
            ret.AlarmId = this.AlarmId;
            ret.Report = this.Report;
            ret.SetSoak = this.SetSoak;
            ret.ClearSoak = this.ClearSoak;
            return ret;
        }

        /// <summary>
        /// Typed wrapper around the reply. A successful reply for a different alarm throws
        /// IDFieldMismatchException when the wrapper is constructed.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only on success, so a failed send leaves Response unchecked.
                if (this.IsSuccess && !this.Request.AlarmId.Equals(Response.AlarmId))
                {
                    throw new IDFieldMismatchException("ID field mismatch! AlarmId value was "+this.Request.AlarmId+", is now "+this.Response.AlarmId);
                }
            }

            /// <summary>Gets the request that was sent</summary>
            public new SetAlarmSoakTimesRequest Request
            {
                get
                {
                    return (SetAlarmSoakTimesRequest)(Object)base.Request;
                }
            }

            /// <summary>Gets the response, if applicable and one was received</summary>
            public new SetAlarmSoakTimesResponse Response
            {
                get
                {
                    return (SetAlarmSoakTimesResponse)(Object)base.Response;
                }
            }
        }
    }
}
