using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Structure descriptor for PassThroughStatsParams
    /// </summary>
    internal class PassThroughStatsParamsDescriptor : StructureDescriptor<PassThroughStatsParams>
    {
        /// <summary>
        /// Structure descriptor constructor
        /// </summary>
        public PassThroughStatsParamsDescriptor()
            : base("PassThroughStatsParams", "Pass Through Stats Params", "Pass-through statistics info", Categories.Orphan, (ILengthFieldInfo)null)
        {}
        
        /// <summary>
        /// Enumerates all fields contained in the Structure
        /// </summary>
        /// <returns>An enumeration of all fields</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order must follow Pack: the four 4-byte counters first, then the VLAN list.
            return new IFieldDescriptor[]
            {
                new PassThroughStatsParams_RxUntaggedFieldDescriptor(),
                new PassThroughStatsParams_HardwareLookupFailFieldDescriptor(),
                new PassThroughStatsParams_FramesDroppedFieldDescriptor(),
                new PassThroughStatsParams_SoftwareLookupFailFieldDescriptor(),
                new PassThroughStatsParams_VlansFieldDescriptor(),
                
            };
        }
    }
    
    /// <summary>
    /// Field descriptor class for the RxUntagged field of PassThroughStatsParams
    /// </summary>
    internal class PassThroughStatsParams_RxUntaggedFieldDescriptor : FieldDescriptor<UInt32, PassThroughStatsParams>
    {
        /// <summary>
        /// Initializes a RxUntagged instance of the PassThroughStatsParams field descriptor.
        /// </summary>
        public PassThroughStatsParams_RxUntaggedFieldDescriptor()
            : base("RxUntagged", "Rx Untagged", "Untagged frames received")
        { }

        // value accessors
        /// <summary>
        /// Returns the value of the field belonging to this descriptor instance.
        /// </summary>
        /// <param name="parent">The PassThroughStatsParams to retrieve the value of.</param>
        /// <returns>The value of the field.</returns>
        public override UInt32 GetValue(PassThroughStatsParams parent)
        { return parent.RxUntagged; }

        /// <summary>
        /// Sets the value of the field that belongs to this descriptor instance.
        /// </summary>
        /// <param name="parent">The PassThroughStatsParams in which to set the value of.</param>
        /// <param name="value">New value of the field.</param>
        public override void SetValue(PassThroughStatsParams parent, UInt32 value)
        { parent.RxUntagged = value; }
    }
    
    /// <summary>
    /// Field descriptor class for the HardwareLookupFail field of PassThroughStatsParams
    /// </summary>
    internal class PassThroughStatsParams_HardwareLookupFailFieldDescriptor : FieldDescriptor<UInt32, PassThroughStatsParams>
    {
        /// <summary>
        /// Initializes a HardwareLookupFail instance of the PassThroughStatsParams field descriptor.
        /// </summary>
        public PassThroughStatsParams_HardwareLookupFailFieldDescriptor()
            : base("HardwareLookupFail", "Hardware Lookup Fail", "Frames that got forwarded by hardware but failed at software")
        { }

        // value accessors
        /// <summary>
        /// Returns the value of the field belonging to this descriptor instance.
        /// </summary>
        /// <param name="parent">The PassThroughStatsParams to retrieve the value of.</param>
        /// <returns>The value of the field.</returns>
        public override UInt32 GetValue(PassThroughStatsParams parent)
        { return parent.HardwareLookupFail; }

        /// <summary>
        /// Sets the value of the field that belongs to this descriptor instance.
        /// </summary>
        /// <param name="parent">The PassThroughStatsParams in which to set the value of.</param>
        /// <param name="value">New value of the field.</param>
        public override void SetValue(PassThroughStatsParams parent, UInt32 value)
        { parent.HardwareLookupFail = value; }
    }
    
    /// <summary>
    /// Field descriptor class for the FramesDropped field of PassThroughStatsParams
    /// </summary>
    internal class PassThroughStatsParams_FramesDroppedFieldDescriptor : FieldDescriptor<UInt32, PassThroughStatsParams>
    {
        /// <summary>
        /// Initializes a FramesDropped instance of the PassThroughStatsParams field descriptor.
        /// </summary>
        public PassThroughStatsParams_FramesDroppedFieldDescriptor()
            : base("FramesDropped", "Frames Dropped", "Dropped frames")
        { }

        // value accessors
        /// <summary>
        /// Returns the value of the field belonging to this descriptor instance.
        /// </summary>
        /// <param name="parent">The PassThroughStatsParams to retrieve the value of.</param>
        /// <returns>The value of the field.</returns>
        public override UInt32 GetValue(PassThroughStatsParams parent)
        { return parent.FramesDropped; }

        /// <summary>
        /// Sets the value of the field that belongs to this descriptor instance.
        /// </summary>
        /// <param name="parent">The PassThroughStatsParams in which to set the value of.</param>
        /// <param name="value">New value of the field.</param>
        public override void SetValue(PassThroughStatsParams parent, UInt32 value)
        { parent.FramesDropped = value; }
    }
    
    /// <summary>
    /// Field descriptor class for the SoftwareLookupFail field of PassThroughStatsParams
    /// </summary>
    internal class PassThroughStatsParams_SoftwareLookupFailFieldDescriptor : FieldDescriptor<UInt32, PassThroughStatsParams>
    {
        /// <summary>
        /// Initializes a SoftwareLookupFail instance of the PassThroughStatsParams field descriptor.
        /// </summary>
        public PassThroughStatsParams_SoftwareLookupFailFieldDescriptor()
            : base("SoftwareLookupFail", "Software Lookup Fail", "Frames that were dropped by software lookup")
        { }

        // value accessors
        /// <summary>
        /// Returns the value of the field belonging to this descriptor instance.
        /// </summary>
        /// <param name="parent">The PassThroughStatsParams to retrieve the value of.</param>
        /// <returns>The value of the field.</returns>
        public override UInt32 GetValue(PassThroughStatsParams parent)
        { return parent.SoftwareLookupFail; }

        /// <summary>
        /// Sets the value of the field that belongs to this descriptor instance.
        /// </summary>
        /// <param name="parent">The PassThroughStatsParams in which to set the value of.</param>
        /// <param name="value">New value of the field.</param>
        public override void SetValue(PassThroughStatsParams parent, UInt32 value)
        { parent.SoftwareLookupFail = value; }
    }
    
    /// <summary>
    /// Field descriptor class for the Vlans field of PassThroughStatsParams
    /// </summary>
    internal class PassThroughStatsParams_VlansFieldDescriptor : FieldDescriptor<BoundedList<PassThroughStatsVlan>, PassThroughStatsParams>
    {
        /// <summary>
        /// Initializes a Vlans instance of the PassThroughStatsParams field descriptor.
        /// </summary>
        public PassThroughStatsParams_VlansFieldDescriptor()
            : base("Vlans", "Vlans", "Per-VLAN stats")
        { }
        /// <summary>
        /// Returns information about this field if and only if it is a variable-length list.
        /// For all other types, returns null.
        /// </summary>
        /// <returns>Information about this field if it is a list, or null</returns>
        public override IListFieldInfo GetListInfo()
        {
            // All four list parameters are null, which matches a list that has no count field and
            // runs to the end of the data, as Unpack reads it.
            return new ListFieldInfo<PassThroughStatsVlan>(null, null, null, null);
        }

        // value accessors
        /// <summary>
        /// Returns the value of the field belonging to this descriptor instance.
        /// </summary>
        /// <param name="parent">The PassThroughStatsParams to retrieve the value of.</param>
        /// <returns>The value of the field.</returns>
        public override BoundedList<PassThroughStatsVlan> GetValue(PassThroughStatsParams parent)
        { return parent.Vlans; }

        /// <summary>
        /// Sets the value of the field that belongs to this descriptor instance.
        /// </summary>
        /// <param name="parent">The PassThroughStatsParams in which to set the value of.</param>
        /// <param name="value">New value of the field.</param>
        public override void SetValue(PassThroughStatsParams parent, BoundedList<PassThroughStatsVlan> value)
        { parent.Vlans = value; }
    }
    
    
    
    
}
