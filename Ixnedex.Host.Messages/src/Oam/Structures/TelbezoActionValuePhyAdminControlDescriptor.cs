/*
 * Describes the PHY admin control action value to the message framework by name, display text and
 * category. It exposes the single State field through typed get, set and presence accessors, each
 * of which forwards to the structure's own properties.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoActionValuePhyAdminControlDescriptor : StructureDescriptor<TelbezoActionValuePhyAdminControl>
    {
        /// <summary>
        /// The final argument is null, whereas the serial-number descriptor passes length-field
        /// information in that slot.
        /// </summary>
        public TelbezoActionValuePhyAdminControlDescriptor(): base("TelbezoActionValuePhyAdminControl", "TELBEZO Action Value PHY Admin Control", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoActionValuePhyAdminControl_StateFieldDescriptor(),
            };
        }
    }

    internal class TelbezoActionValuePhyAdminControl_StateFieldDescriptor : FieldDescriptor<TelbezoEnabledState, TelbezoActionValuePhyAdminControl>
    {
        public TelbezoActionValuePhyAdminControl_StateFieldDescriptor() : base("State", "State", "")
        {

        }

        public override TelbezoEnabledState GetValue(TelbezoActionValuePhyAdminControl parent)
        {
            return parent.State;
        }

        public override void SetValue(TelbezoActionValuePhyAdminControl parent, TelbezoEnabledState value)
        {
            parent.State = value;
        }

        /// <summary>
        /// Presence follows HasState, which reports State absent once the structure's width cache
        /// is 128 or more. State can then still be read even though it is not packed.
        /// </summary>
        public override bool GetHasValue(TelbezoActionValuePhyAdminControl parent)
        {
            return parent.HasState;
        }
    }
}


#pragma warning restore
