/*
 * Gives the framework typed 16-bit access to StatisticId on a
 * BeltaraAttributeValuePortStatThreshold: it reads it, writes it through the property setter, and
 * reports presence.
 */
using System;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValuePortStatThreshold_StatisticIdFieldDescriptor
                    :
                    FieldDescriptor<UInt16, BeltaraAttributeValuePortStatThreshold >
    {
        #region Construction
        public BeltaraAttributeValuePortStatThreshold_StatisticIdFieldDescriptor()
            :
            base(shortName: "StatisticId",
                 longName: "Statistic ID",
                 description: "")
        {
        }
        #endregion

        #region MessageFramework.FieldDescriptor<> Members
        public override UInt16 GetValue(BeltaraAttributeValuePortStatThreshold parent)
        {
            return parent.StatisticId;
        }

        public override void SetValue(BeltaraAttributeValuePortStatThreshold parent, UInt16 value)
        {
            // Goes through the property, so an unchanged value raises no PropertyChanged event.
            parent.StatisticId = value;
        }

        public override Boolean GetHasValue(BeltaraAttributeValuePortStatThreshold parent)
        {
            // Reports HasStatisticId, which is false whenever the parent's widthCache is 128 or
            // more.
            return parent.HasStatisticId;
        }
        #endregion
    }
}
