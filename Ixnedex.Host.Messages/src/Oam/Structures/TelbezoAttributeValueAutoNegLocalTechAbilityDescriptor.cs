/*
 * Describes a structure with two fields to the message framework: a read-only element count and a
 * list of uint values. GetFields returns the count first and the list second. The list's
 * GetListInfo names a new count descriptor as the field that carries the list's length, which ties
 * the two together. Every getter and presence check reads directly from the parent object.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;
    using System.Collections.Generic;

    #region StructureDescriptor
    internal class TelbezoAttributeValueAutoNegLocalTechAbilityDescriptor : StructureDescriptor<TelbezoAttributeValueAutoNegLocalTechAbility>
    {
        public TelbezoAttributeValueAutoNegLocalTechAbilityDescriptor()
            : base(
                "TelbezoAttributeValueAutoNegLocalTechAbility",
                "TELBEZO Attribute Value Auto Neg Local Tech Ability",
                "",
                Categories.Misc,
                null)
        {
        }

        /// <summary>
        /// The count comes before the list, and each call builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new TelbezoAttributeValueAutoNegLocalTechAbility_TechnologiesCountFieldDescriptor(),
                    new TelbezoAttributeValueAutoNegLocalTechAbility_TechnologiesFieldDescriptor(),
                };
        }
    }
    #endregion

    #region FieldDescriptors
    internal class TelbezoAttributeValueAutoNegLocalTechAbility_TechnologiesCountFieldDescriptor : FieldDescriptor<uint, TelbezoAttributeValueAutoNegLocalTechAbility>
    {
        public TelbezoAttributeValueAutoNegLocalTechAbility_TechnologiesCountFieldDescriptor()
            : base(
                "TechnologiesCount",
                "Technologies Count",
                "Number of elements in Technologies")
        {
        }

        /// <summary>
        /// Returns false, so the framework treats the count as read-only. This class has no
        /// SetValue override, unlike the list descriptor below.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override uint GetValue(TelbezoAttributeValueAutoNegLocalTechAbility parent)
        {
            return parent.TechnologiesCount;
        }

        /// <summary>
        /// Presence comes from the parent's separate HasTechnologiesCount flag rather than from the
        /// value, so a count of zero and a missing count stay distinct.
        /// </summary>
        public override bool GetHasValue(TelbezoAttributeValueAutoNegLocalTechAbility parent)
        {
            return parent.HasTechnologiesCount;
        }
    }

    internal class TelbezoAttributeValueAutoNegLocalTechAbility_TechnologiesFieldDescriptor : FieldDescriptor<BoundedList<uint>, TelbezoAttributeValueAutoNegLocalTechAbility>
    {
        public TelbezoAttributeValueAutoNegLocalTechAbility_TechnologiesFieldDescriptor()
            : base(
                "Technologies",
                "Technologies",
                "Auto-negotiation technology bitmaps (IEEE 802.3-2005 clause 40)")
        {
        }

        /// <summary>
        /// Only the third slot is filled, with the count descriptor that holds this list's element
        /// count. The other three slots are left null.
        /// </summary>
        public override IListFieldInfo GetListInfo() 
        {
            return new ListFieldInfo<uint>(
                null,
                null,
                new TelbezoAttributeValueAutoNegLocalTechAbility_TechnologiesCountFieldDescriptor(),
                null);
        }

        public override BoundedList<uint> GetValue(TelbezoAttributeValueAutoNegLocalTechAbility parent)
        {
            return parent.Technologies;
        }

        public override void SetValue(TelbezoAttributeValueAutoNegLocalTechAbility parent, BoundedList<uint> value)
        {
            parent.Technologies = value;
        }

        /// <summary>
        /// Presence of the list is reported by the parent's HasTechnologies flag, independently of
        /// the count's own flag.
        /// </summary>
        public override bool GetHasValue(TelbezoAttributeValueAutoNegLocalTechAbility parent)
        {
            return parent.HasTechnologies;
        }
    }
    #endregion

}
