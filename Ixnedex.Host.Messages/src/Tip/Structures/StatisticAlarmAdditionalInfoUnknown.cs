/*
 * Represents additional info whose type has no class of its own. It adds no fields and keeps the
 * rest of the stream as unparsed bytes.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class StatisticAlarmAdditionalInfoUnknown : StatisticAlarmAdditionalInfoBase, IEquatable<StatisticAlarmAdditionalInfoUnknown>
    {
        public StatisticAlarmAdditionalInfoUnknown()
            : base()
        {
            InfoType = StatisticAlarmAdditionalInfoType.Unknown;
        }

        public bool Equals(StatisticAlarmAdditionalInfoUnknown other)
        {
            if (other == null) return false;

            return base.Equals(other);
        }

        public override bool Equals(StatisticAlarmAdditionalInfoBase other)
        {
            // Accepts other only when it is this class or a subclass, then defers to the typed
            // Equals and through it to the base comparison.
            return (other != null) && typeof(StatisticAlarmAdditionalInfoUnknown).IsAssignableFrom(other.GetType()) && Equals((StatisticAlarmAdditionalInfoUnknown)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public StatisticAlarmAdditionalInfoUnknown CloneSpecific()
        {
            StatisticAlarmAdditionalInfoUnknown clone = new StatisticAlarmAdditionalInfoUnknown();
            clone.InfoType = InfoType;

            return clone;
        }

        /// <summary>
        /// No specific fields, so zero bytes are added beyond the base length.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int count = 0;

            return count;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Reads from the current position to the end of the underlying stream. With 5 bytes
            // left, unparsedBytes holds those 5 and the reader is left at the stream's end.
            unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
