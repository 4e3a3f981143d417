/*
 * Holds the reply to the get-alarms-for-entity request, which is the queried entity plus a bounded
 * list of AlarmForOneEntity entries, and converts it to and from binary. Pack, Unpack and
 * GetByteLength walk the same layout in the same order: the entity label, a 32-bit element count,
 * then each element. Equality and cloning cover both fields. The property setters keep both fields
 * non-null from construction on.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetAlarmsForEntityResponse : PackableBase, IMessageResponse, IEquatable<GetAlarmsForEntityResponse>
    {
        private TaggedLabelBase entity;
        /// <summary>
        /// The constructor fixes its MinimumEntries and MaximumEntries, and the PerEntity setter
        /// accepts only lists with the same bounds.
        /// </summary>
        private BoundedList<AlarmForOneEntity> perEntity;

        public GetAlarmsForEntityResponse()
        {
            entity = new TaggedLabelUnknown();
            perEntity = new BoundedList<AlarmForOneEntity>();
        }

        public TaggedLabelBase Entity { get { return entity; } set { if (value == null) throw new ArgumentNullException(); entity = value; } }
        /// <summary>
        /// Derived rather than stored, so it cannot disagree with the list it counts.
        /// </summary>
        public uint PerEntityCount { get { return (uint)PerEntity.Count; } }
        public BoundedList<AlarmForOneEntity> PerEntity { get { return perEntity; } set { if (value == null) throw new ArgumentNullException(); if (value.MinimumEntries != perEntity.MinimumEntries || value.MaximumEntries != perEntity.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); } perEntity = value; } }

        #region Implementation of IMessagePart

        ushort IMessagePart.MessageID { get { return 0x174; } }

        #endregion

        #region Implementation of IEquatable<in GetAlarmsForEntityResponse>

        public bool Equals(GetAlarmsForEntityResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // The lists are compared entry by entry with EntriesEqual, not by calling Equals on
            // the list objects.
            return
                Entity.Equals(other.Entity)
                && PerEntity.EntriesEqual(other.PerEntity)
                ;
        }

        #endregion

        #region Overrides of PackableBase

        public override void Pack(BinaryWriter writer)
        {
            Entity.Pack(writer);
            // The count is written as a 4-byte unsigned integer before the elements, and Unpack
            // reads it to know how many elements to expect.
            writer.Write(PerEntityCount);
            for (var i = 0; i < PerEntity.Count; i++)
            {
                PerEntity[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            // Assigned through the setter because StaticUnpack returns a label object instead of
            // filling in the existing one.
            Entity = TaggedLabelBase.StaticUnpack(reader);
            var tmpPerEntityCount = reader.ReadUInt32();
            // Clearing keeps the existing list and its bounds but drops entries from an earlier
            // unpack. With a count of 2, the loop reads exactly two AlarmForOneEntity records.
            PerEntity.Clear();
            while (PerEntity.Count < tmpPerEntityCount)
            {
                var tmpObj = new AlarmForOneEntity();
                tmpObj.Unpack(reader);
                PerEntity.Add(tmpObj);
            }
        }

        #endregion

        #region Implementation of IHasByteLength

        public int GetByteLength()
        {
            var ret = 0;
            ret += Entity.GetByteLength();
            // Matches the uint that Pack writes. For example, a 6-byte entity and two 10-byte
            // alarms give 6 + 4 + 20 = 30.
            ret += 4; //PerEntityCount
            for (var i = 0; i < PerEntity.Count; i++)
            {
                ret += PerEntity[i].GetByteLength();
            }
            return ret;
        }

        #endregion

        #region Implementation of ICloneable<out GetAlarmsForEntityResponse>

        public new GetAlarmsForEntityResponse Clone()
        {
            var ret = new GetAlarmsForEntityResponse();
            ret.Entity = (TaggedLabelBase)Entity.Clone();
            // The setter accepts the cloned list only if it keeps the same MinimumEntries and
            // MaximumEntries as the new response's default list.
            ret.PerEntity = PerEntity.Clone();
            return ret;
        }

        #endregion

        #region Implementation of ICloneable

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
