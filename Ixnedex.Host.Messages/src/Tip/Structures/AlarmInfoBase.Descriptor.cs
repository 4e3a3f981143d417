/*
 * Registers AlarmInfoBase with the framework as a structure classified by an Alarm value taken
 * from AlarmId. AlarmInfoLen gives the length of the alarm-specific bytes that follow. The common
 * fields are listed in the order AlarmId, AlarmState, AlarmCount, AlarmInfoLen. AlarmInfoStat is
 * tied to StatisticsAlarm, and AlarmInfoNonStat is registered with no Alarm value.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class AlarmInfoBaseDescriptor : ClassifiedStructureDescriptor<AlarmInfoBase, Alarm>
    {
        /// <summary>
        /// The length-field info and the AlarmId descriptor passed here are what the base is given
        /// to size and classify each instance.
        /// </summary>
        public AlarmInfoBaseDescriptor()
            : base(
                "AlarmInfoBase",
                "Alarm Info Base",
                "Base structure for alarm structures",
                Categories.Alarms,
                new AlarmInfoBaseLengthFieldInfo(), new AlarmInfoBase_AlarmIdFieldDescriptor())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            yield return new AlarmInfoBase_AlarmIdFieldDescriptor();
            yield return new AlarmInfoBase_AlarmStateFieldDescriptor();
            yield return new AlarmInfoBase_AlarmCountFieldDescriptor();
            yield return new AlarmInfoBase_AlarmInfoLenFieldDescriptor();
        }

        /// <summary>
        /// For example, an AlarmId of StatisticsAlarm matches the AlarmInfoStat entry, while the
        /// AlarmInfoNonStat entry carries no Alarm key at all.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<Alarm>> GetSubStructures()
        {
            yield return new SubStructureDescriptor<Alarm>(typeof(AlarmInfoNonStat));
            yield return new SubStructureDescriptor<Alarm>(typeof(AlarmInfoStat), Alarm.StatisticsAlarm);
        }

        /// <summary>
        /// Links the length to AlarmInfoLen, and exposes the bytes the chosen substructure did not
        /// parse.
        /// </summary>
        class AlarmInfoBaseLengthFieldInfo : ILengthFieldInfo
        {
            #region ILengthFieldInfo Members

            public IFieldDescriptor Field
            {
                get { return new AlarmInfoBase_AlarmInfoLenFieldDescriptor(); }
            }

            /// <summary>
            /// Zero, so the value in AlarmInfoLen is used with no offset.
            /// </summary>
            public int Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                // No option flags are set.
                get { return 0; }
            }

            public System.Collections.Generic.IList<byte> GetUnparsedBytes(object parent)
            {
                // The cast assumes the framework passes an AlarmInfoBase; any other object throws
                // InvalidCastException.
                return ((AlarmInfoBase)parent).GetUnparsedBytes();
            }

            #endregion
        }
    }

    class AlarmInfoBase_AlarmIdFieldDescriptor : FieldDescriptor<Alarm, AlarmInfoBase>
    {
        public AlarmInfoBase_AlarmIdFieldDescriptor()
            : base(
                "AlarmId",
                "Alarm ID",
                "Who the alarm was reported against")
        {
        }

        public override Alarm GetValue(AlarmInfoBase parent)
        {
            return parent.AlarmId;
        }

        public override void SetValue(AlarmInfoBase parent, Alarm value)
        {
            parent.AlarmId = value;
        }
    }

    class AlarmInfoBase_AlarmStateFieldDescriptor : FieldDescriptor<bool, AlarmInfoBase>
    {
        public AlarmInfoBase_AlarmStateFieldDescriptor()
            : base(
                "AlarmState",
                "Alarm State",
                "Alarm state (on or off)")
        {
        }

        public override bool GetValue(AlarmInfoBase parent)
        {
            return parent.AlarmState;
        }

        public override void SetValue(AlarmInfoBase parent, bool value)
        {
            parent.AlarmState = value;
        }
    }

    /// <summary>
    /// The count is a single byte, so its values run from 0 to 255.
    /// </summary>
    class AlarmInfoBase_AlarmCountFieldDescriptor : FieldDescriptor<byte, AlarmInfoBase>
    {
        public AlarmInfoBase_AlarmCountFieldDescriptor()
            : base(
                "AlarmCount",
                "Alarm Count",
                "Alarm count")
        {
        }

        public override byte GetValue(AlarmInfoBase parent)
        {
            return parent.AlarmCount;
        }

        public override void SetValue(AlarmInfoBase parent, byte value)
        {
            parent.AlarmCount = value;
        }
    }

    /// <summary>
    /// Read-only: there is no SetValue override and CanSetValue reports false, so the length is
    /// only ever read from the structure.
    /// </summary>
    class AlarmInfoBase_AlarmInfoLenFieldDescriptor : FieldDescriptor<byte, AlarmInfoBase>
    {
        public AlarmInfoBase_AlarmInfoLenFieldDescriptor()
            : base(
                "AlarmInfoLen",
                "Alarm Info Len",
                "Length of the alarm-specific data to follow")
        {
        }

        public override bool CanSetValue
        {
            get { return false; }
        }

        public override byte GetValue(AlarmInfoBase parent)
        {
            return parent.AlarmInfoLen;
        }
    }
}
