/*
 * Describes the advertised technology attribute's fields to the message framework, in the same
 * order Pack writes them: the count, then the list. Each field descriptor reads its value straight
 * from the parent object and reports presence through the parent's Has flags. As a result, a field
 * is shown as absent exactly when it is not packed.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoAttributeValueAutoNegAdvertisedTechAbilityDescriptor
        : StructureDescriptor<TelbezoAttributeValueAutoNegAdvertisedTechAbility>
    {
        public TelbezoAttributeValueAutoNegAdvertisedTechAbilityDescriptor()
            : base("TelbezoAttributeValueAutoNegAdvertisedTechAbility", "TELBEZO Attribute Value Auto Neg Advertised Tech Ability", "",
            Categories.Misc, null) {}


        /// <summary>
        /// Gets all field info descriptors for the fields of this message
        /// in the order they occur in the packed byte array.
        /// </summary>
        /// <returns>
        /// An IEnumerable containing IField all field info descriptors.
        /// </returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order matters: it must follow the packed layout, with the count before the list.
            return new IFieldDescriptor[]
                {
                    new TelbezoAttributeValueAutoNegAdvertisedTechAbility_TechnologiesCountFieldDescriptor(), 
                    new TelbezoAttributeValueAutoNegAdvertisedTechAbility_TechnologiesFieldDescriptor()
                };
        }
    }

    internal class TelbezoAttributeValueAutoNegAdvertisedTechAbility_TechnologiesCountFieldDescriptor
        : FieldDescriptor<uint, TelbezoAttributeValueAutoNegAdvertisedTechAbility>
    {
        public TelbezoAttributeValueAutoNegAdvertisedTechAbility_TechnologiesCountFieldDescriptor()
            : base("TechnologiesCount", "Technologies Count", "Number of elements in Technologies") {}
        /// <summary>
        /// Read-only because the count is computed from the list length; to change the count, edit
        /// Technologies.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override uint GetValue(TelbezoAttributeValueAutoNegAdvertisedTechAbility parent) { return parent.TechnologiesCount; }
        /// <summary>
        /// Mirrors the widthCache test that decides whether the count is packed.
        /// </summary>
        public override bool GetHasValue(TelbezoAttributeValueAutoNegAdvertisedTechAbility parent) { return parent.HasTechnologiesCount; }
    }

    internal class TelbezoAttributeValueAutoNegAdvertisedTechAbility_TechnologiesFieldDescriptor
        : FieldDescriptor<BoundedList<uint>, TelbezoAttributeValueAutoNegAdvertisedTechAbility>
    {
        public TelbezoAttributeValueAutoNegAdvertisedTechAbility_TechnologiesFieldDescriptor()
            : base("Technologies", "Technologies", "Auto-negotiation technology bitmaps (IEEE 802.3-2005 clause 40)") {}

        public override IListFieldInfo GetListInfo() 
        {
            // Links the list to a fresh count descriptor and passes null for the other arguments,
            // so the list's length is tied to TechnologiesCount rather than fixed.
            return new ListFieldInfo<uint>(null, null, new TelbezoAttributeValueAutoNegAdvertisedTechAbility_TechnologiesCountFieldDescriptor(), null);
        }

        public override BoundedList<uint> GetValue(TelbezoAttributeValueAutoNegAdvertisedTechAbility parent) { return parent.Technologies; }
        /// <summary>
        /// Goes through the parent setter, so a list with different entry bounds throws
        /// ArgumentException and null throws ArgumentNullException.
        /// </summary>
        public override void SetValue(TelbezoAttributeValueAutoNegAdvertisedTechAbility parent, BoundedList<uint> value) { parent.Technologies = value; }
        public override bool GetHasValue(TelbezoAttributeValueAutoNegAdvertisedTechAbility parent) { return parent.HasTechnologies; }
    }
}
