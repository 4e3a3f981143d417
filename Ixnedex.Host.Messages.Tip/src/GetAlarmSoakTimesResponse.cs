/*
 * Response half of message 60, carrying a report flag and two soak times (set and clear delays in
 * milliseconds, per the property docs) for the alarm named by AlarmId. Pack, Unpack and
 * GetByteLength share one fixed six-byte layout, and all three must keep the same field order.
 * Equals compares all four fields. ToSetRequest builds a SetAlarmSoakTimesRequest carrying the
 * same four values.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetAlarmSoakTimesResponse : PackableBase, IMessageResponse, IEquatable<GetAlarmSoakTimesResponse>
    {
        private Alarm alarmId;
        private bool report;
        private ushort setSoak;
        private ushort clearSoak;

        /// <summary>
        /// Every field starts at zero or false, so a response that is never filled in packs as six
        /// zero bytes.
        /// </summary>
        public GetAlarmSoakTimesResponse() : base()
        {
            alarmId = (Alarm)0;
            report = false;
            setSoak = 0;
            clearSoak = 0;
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

        /// <summary>
        /// Specifies if this alarm object should report the event that corresponds to this alarm to the network management system(NMS)
        /// </summary>
        public bool Report
        {
            get
            {
                return report;
            }
            set
            {
                report = value;
            }
        }

        /// <summary>
        /// Number of milliseconds to wait to raise the alarm event after the condition has been established.  0 - 60,000
        /// </summary>
        public ushort SetSoak
        {
            get
            {
                return setSoak;
            }
            set
            {
                setSoak = value;
            }
        }

        /// <summary>
        /// Number of milliseconds to wait to clear the alarm event after the condtion has been cleared.  0 - 60,000
        /// </summary>
        public ushort ClearSoak
        {
            get
            {
                return clearSoak;
            }
            set
            {
                clearSoak = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 60;
            }
        }

        public bool Equals(GetAlarmSoakTimesResponse other)
        {
            if ((object)other == null) { return false; }
                
            // Compares fields in declaration order and returns false at the first difference.
            // AlarmId goes through Object.Equals, the rest through ==.
            if (Object.Equals(this.AlarmId, other.AlarmId))
            {
                if (this.Report == other.Report)
                {
                    if (this.SetSoak == other.SetSoak)
                    {
                        return (this.ClearSoak == other.ClearSoak);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// This order is the wire layout. It writes one byte for the alarm, then one byte for
        /// Report (BinaryWriter writes a bool as 1 or 0), then SetSoak and ClearSoak as two
        /// little-endian bytes each. For example, a SetSoak of 1000 goes out as 0xE8 0x03.
        /// </summary>
        public  override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write((byte)AlarmId);
            writer.Write(Report);
            writer.Write(SetSoak);
            writer.Write(ClearSoak);
        }

        public  override void Unpack(System.IO.BinaryReader reader)
        {
            AlarmId = (Alarm)reader.ReadByte();
            Report = reader.ReadBoolean();
            SetSoak = reader.ReadUInt16();
            ClearSoak = reader.ReadUInt16();
        }

        /// <summary>
        /// Sums the Pack widths, 1 + 1 + 2 + 2 = 6 bytes, for every response.
        /// </summary>
        public int  GetByteLength()
        {
            int ret = 0;
            ret += 1;
            ret += 1;
            ret += 2;
            ret += 2;
            return ret;
        }

        public  GetAlarmSoakTimesResponse Clone()
        {

            GetAlarmSoakTimesResponse  ret = new GetAlarmSoakTimesResponse();
            ret.AlarmId = AlarmId;
            ret.Report = Report;
            ret.SetSoak = SetSoak;
            ret.ClearSoak = ClearSoak;
            return ret;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Copies all four fields, so an unchanged reply turned into a set request carries exactly
        /// the values that were read.
        /// </summary>
        public  SetAlarmSoakTimesRequest ToSetRequest()
        {
            SetAlarmSoakTimesRequest  ret = new SetAlarmSoakTimesRequest();
            ret.AlarmId = AlarmId;
            ret.Report = Report;
            ret.SetSoak = SetSoak;
            ret.ClearSoak = ClearSoak;
            return ret;
        }
    }
}
