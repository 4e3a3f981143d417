/*
 * Represents an unsolicited alarm report that is only ever decoded from incoming bytes, never
 * packed. Unpack fills the public fields in wire order, and MessageData, Equals and Clone all work
 * from those same fields. Timeout is carried alongside but plays no part in decoding or
 * comparison.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Utilities;

namespace OltMessages
{
    public class AutonomousAlarmMessageV0 : AutoPackMessage, IAutonomousMessage
    {
        public AlarmCodes alarmCode;
        public TaggedLabel entity = new OltTaggedLogicalLinkLabel(MacAddress.Default);
        public StatisticsIds statAlarm;
        public Directions statDir;
        public byte alarmState;
        public byte alarmCount;
        private int myTimeout;

        public AutonomousAlarmMessageV0()
        {
            msgId = MessageIds.AlarmReportV0;
        }

        /// <summary>
        /// Always throws, so an instance of this message can only be filled through Unpack or
        /// Clone.
        /// </summary>
        public override byte[] Pack(UInt16 corrTag)
        {
            //Host never sends these messages
            throw new Exception("You cannot pack an autonomous message");
        }

        /// <summary>
        /// Unpacks a byte stream in to our message instance.
        /// </summary>
        /// <param name="data">Byte array representation of packet.</param>
        public override void Unpack(byte[] data)
        {
            BinaryReader buf;

            // The remaining fields are read from buf in strict wire order: label, alarm code, two
            // optional statistic bytes, then state and count. Any reordering misaligns every later
            // byte.
            UnpackWithNoReturnCode(data, out buf);

            entity = TaggedLabel.GetTaggedLabel(buf);
            alarmCode = (AlarmCodes)buf.ReadByte();
            // The statistic id and direction bytes exist only for statistics alarms. For any other
            // code they are not read, so statAlarm and statDir keep their previous values, which
            // are 0 on a fresh instance.
            if (alarmCode == AlarmCodes.StatisticsAlarm)
            {
                statAlarm = (StatisticsIds)buf.ReadByte();
                statDir = (Directions)buf.ReadByte();
            }

            alarmState = buf.ReadByte();
            alarmCount = buf.ReadByte();
        }

        public int Timeout
        {
            get { return myTimeout; }
            set { myTimeout = value; }
        }

        public override string MessageData()
        {
            // The tab-prefixed continuation lines line up the fields under the first one when the
            // text is embedded in an indented log line.
            return string.Format("alarmCode    {0}\r\n" +
                                 "\t\t\t\talarmCount   {1}\r\n" +
                                 "\t\t\t\talarmState   {2}\r\n" +
                                 "\t\t\t\tentity       {3}\r\n" +
                                 "\t\t\t\tstatAlarm    {4}\r\n" +
                                 "\t\t\t\tstatDir      {5}",
                                 alarmCode, alarmCount, alarmState, entity, statAlarm, statDir);
        }

        /// <summary>
        /// Timeout is deliberately not compared, so two messages that differ only in Timeout are
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            //null verification
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var comparisonTarget = (AutonomousAlarmMessageV0)obj;

            //compare the members
            return (comparisonTarget.alarmCode == alarmCode) &&
                (comparisonTarget.alarmCount) == alarmCount &&
                (comparisonTarget.alarmState == alarmState) &&
                (comparisonTarget.entity == entity) &&
                (comparisonTarget.statAlarm == statAlarm) &&
                (comparisonTarget.statDir == statDir);
        }

        // Define the is equal to operator.
        public static bool operator ==(AutonomousAlarmMessageV0 a, AutonomousAlarmMessageV0 b)
        {
            // The static object.Equals returns true for two nulls or the same reference and false
            // if only one is null, so the override is called only when both operands are non-null.
            return Equals(a, b);
        }

        // Define the is not equal to operator.
        public static bool operator !=(AutonomousAlarmMessageV0 a, AutonomousAlarmMessageV0 b)
        {
            return !Equals(a, b);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public object Clone()
        {
            // Entity is cloned rather than shared, so later changes to the copy's label do not
            // reach this instance.
            return new AutonomousAlarmMessageV0
            {
                alarmCode = alarmCode,
                alarmCount = alarmCount,
                alarmState = alarmState,
                entity = entity.Clone() as TaggedLabel,
                statAlarm = statAlarm,
                statDir = statDir,
                Timeout = Timeout
            };
        }
    }
}
