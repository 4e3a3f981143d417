/*
 * Reads alarm reports from a binary stream: a group holds a tagged label and a count byte,
 * followed by that many alarms of variable length. Neither type can be packed, because Pack always
 * throws, and Clone gives a group its own copy of each alarm.
 */
using Utilities;
using System.IO;
using OltCommunicationLib;
using System;

namespace OltMessages
{
    public class AlarmGroup : IPackable, ICloneable
    {
        public TaggedLabel myTag;
        public byte alarmCount;
        public alarm[] alarms = new alarm[0];

        public void Pack(BinaryWriter b)
        {
            throw new System.Exception("Not IPackable");
        }
        public void Unpack(BinaryReader b)
        {
            myTag = TaggedLabel.GetTaggedLabel(b);
            alarmCount = b.ReadByte();
            // The array is sized from the count byte, so a group holds at most 255 alarms, and a
            // count of zero reads no alarm bytes.
            alarms = new alarm[alarmCount];
            for (int i = 0; i < alarms.Length; i++)
            {
                alarms[i] = new alarm();
                alarms[i].Unpack(b);
            }
        }

        public object Clone()
        {
            AlarmGroup ag = new AlarmGroup();
            ag.myTag = myTag;
            ag.alarmCount = alarmCount;
            ag.alarms = new alarm[alarms.Length];
            for (int i = 0; i < ag.alarms.Length; i++)
            {
                ag.alarms[i] = (alarm)alarms[i].Clone();
            }
            return ag;
        }
    }

    public class alarm : IPackable, ICloneable
    {

        public AlarmCodes alarmCode;
        public StatisticsIds statAlarm;
        public Directions statDir;
        public byte alarmState;
        public byte alarmCount;

        public void Pack(BinaryWriter b)
        {
            throw new System.Exception("Not IPackable");
        }
        /// <summary>
        /// A statistics alarm carries two extra bytes, the statistic and its direction, so it takes
        /// five bytes instead of three; for other codes those two fields are left untouched.
        /// </summary>
        public void Unpack(BinaryReader b)
        {
            alarmCode = (AlarmCodes)b.ReadByte();
            if (alarmCode == AlarmCodes.StatisticsAlarm)
            {
                statAlarm = (StatisticsIds)b.ReadByte();
                statDir = (Directions)b.ReadByte();
            }
            alarmState = b.ReadByte();
            alarmCount = b.ReadByte();
        }

        public object Clone()
        {
            return new alarm()
            {
                alarmCode = alarmCode,
                statAlarm = statAlarm,
                statDir = statDir,
                alarmState = alarmState,
                alarmCount = alarmCount
            };
        }
    }
}
