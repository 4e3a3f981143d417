/*
 * Describes OnuEgressShapingParams to the message framework as four fields in the order Pack
 * writes them: traffic types, rate units, shaper count, then the shaper list. Three of the fields
 * read and write the matching property on a parent instance. The count field is read-only, because
 * ShapersCount is derived from Shapers.Count rather than stored. The Shapers field ties itself to
 * that count field through GetListInfo, so the list's length is known from the byte written just
 * before its entries.
 */
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.OltCommunication;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>Descriptor for the OnuEgressShapingParams structure</summary>
    internal class OnuEgressShapingParamsDescriptor : StructureDescriptor<OnuEgressShapingParams>
    {
        #region Construction

        /// <summary>Creates an instance of OnuEgressShapingParamsDescriptor</summary>
        public OnuEgressShapingParamsDescriptor() :
            base(
                "OnuEgressShapingParams",
                "ONU Egress Shaping Params",
                "Egress shaping information",
                Categories.SwitchProvisioning,
                null)
        {
        }

        #endregion

        #region Methods

        /// <summary>Gets the fields in this structure</summary>
        /// <returns>An IEnumerable of IFieldDescriptors with the same type
        /// as the type described by this descriptor.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Count is listed before Shapers here, just as the count byte comes before the entries
            // on the wire. The array size must match the four initializers.
            return new IFieldDescriptor[4]
            {
                new OnuEgressShapingParams_TrafficTypesFieldDescriptor(),
                new OnuEgressShapingParams_RateUnitsFieldDescriptor(),
                new OnuEgressShapingParams_ShapersCountFieldDescriptor(),
                new OnuEgressShapingParams_ShapersFieldDescriptor()
            };
        }

        #endregion
    }

    internal class OnuEgressShapingParams_TrafficTypesFieldDescriptor : FieldDescriptor<OnuTrafficType, OnuEgressShapingParams>
    {
        public OnuEgressShapingParams_TrafficTypesFieldDescriptor() :
            base("TrafficTypes", "Traffic Types", "Types of traffic to control")
        {
        }
        
        public override OnuTrafficType GetValue(OnuEgressShapingParams parent)
        {
            return parent.TrafficTypes;
        }

        public override void SetValue(OnuEgressShapingParams parent, OnuTrafficType value)
        {
            parent.TrafficTypes = value;
        }
    }

    internal class OnuEgressShapingParams_RateUnitsFieldDescriptor : FieldDescriptor<OnuRateUnits, OnuEgressShapingParams>
    {
        public OnuEgressShapingParams_RateUnitsFieldDescriptor() :
            base("RateUnits", "Rate Units", "Rate units")
        {
        }
        
        public override OnuRateUnits GetValue(OnuEgressShapingParams parent)
        {
            return parent.RateUnits;
        }

        public override void SetValue(OnuEgressShapingParams parent, OnuRateUnits value)
        {
            parent.RateUnits = value;
        }
    }

    internal class OnuEgressShapingParams_ShapersCountFieldDescriptor : FieldDescriptor<byte, OnuEgressShapingParams>
    {
        public OnuEgressShapingParams_ShapersCountFieldDescriptor() :
            base("ShapersCount", "Shapers Count", "Number of elements in Shapers")
        {
        }
        
        /// <summary>
        /// The count cannot be set directly; it changes only when entries are added to or removed
        /// from Shapers.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(OnuEgressShapingParams parent)
        {
            // ShapersCount is the current length of Shapers as a single byte, the same value Pack
            // writes before the shaper entries.
            return parent.ShapersCount;
        }
    }

    internal class OnuEgressShapingParams_ShapersFieldDescriptor : FieldDescriptor<BoundedList<OnuEgressShaper>, OnuEgressShapingParams>
    {
        public OnuEgressShapingParams_ShapersFieldDescriptor() :
            base("Shapers", "Shapers", "Egress shapers")
        {
        }
        
        public override IListFieldInfo  GetListInfo()
        {
            // A new ListFieldInfo is built on each call. It pairs the OnuEgressShaper element type
            // with a fresh count descriptor, so the framework knows which field holds this list's
            // length.
            return new ListFieldInfo<OnuEgressShaper>(
                new OnuEgressShapingParams_ShapersCountFieldDescriptor()
            );
        }
        
        public override BoundedList<OnuEgressShaper> GetValue(OnuEgressShapingParams parent)
        {
            return parent.Shapers;
        }

        public override void SetValue(OnuEgressShapingParams parent, BoundedList<OnuEgressShaper> value)
        {
            // This goes through the Shapers setter. That setter does nothing when given the same
            // list instance and throws ArgumentNullException on null. It throws ArgumentException
            // when the new list's MinimumEntries or MaximumEntries differ from those of the
            // current list.
            parent.Shapers = value;
        }
    }
}
