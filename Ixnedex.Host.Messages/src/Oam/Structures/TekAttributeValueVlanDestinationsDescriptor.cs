/*
 * Describes TekAttributeValueVlanDestinations to the message framework. The structure descriptor
 * lists six field descriptors, and each one forwards get, set and presence checks to the matching
 * property on the structure. The array order is match mode, flags, the two default indices, the
 * count and then the mappings, which is the same order in which Pack writes them, so generic tools
 * see the fields as they appear on the wire. The count is read-only and derived from the mappings
 * list.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class TekAttributeValueVlanDestinationsDescriptor : StructureDescriptor<TekAttributeValueVlanDestinations>
    {
        public TekAttributeValueVlanDestinationsDescriptor() 
            : base("TekAttributeValueVlanDestinations", "Tek Attribute Value VLAN Destinations", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Keep this order in step with Pack and UnpackClassifiedFields. MappingsCount must
            // come before Mappings because the count byte is read first and then decides how many
            // mapping entries are unpacked.
            IFieldDescriptor[] fields = new IFieldDescriptor[] {
                new TekAttributeValueVlanDestinations_MatchModeFieldDescriptor(),
                new TekAttributeValueVlanDestinations_FlagsFieldDescriptor(),
                new TekAttributeValueVlanDestinations_DefaultLinkIndexFieldDescriptor(),
                new TekAttributeValueVlanDestinations_DefaultQueueIndexFieldDescriptor(),
                new TekAttributeValueVlanDestinations_MappingsCountFieldDescriptor(),
                new TekAttributeValueVlanDestinations_MappingsFieldDescriptor()
                };

            return fields;
        }
    }

    /// <summary>
    /// Every presence check in this file returns the same result for a given structure, because
    /// each Has property on TekAttributeValueVlanDestinations tests the same condition, widthCache
    /// below 128. Pack casts the match mode to a byte before writing it.
    /// </summary>
    class TekAttributeValueVlanDestinations_MatchModeFieldDescriptor : FieldDescriptor<TekVlanDestinationMatchMode, TekAttributeValueVlanDestinations>
    {
        public TekAttributeValueVlanDestinations_MatchModeFieldDescriptor() : base("MatchMode", "Match Mode", "") { }
        public override TekVlanDestinationMatchMode GetValue(TekAttributeValueVlanDestinations parent) { return parent.MatchMode; }
        public override void SetValue(TekAttributeValueVlanDestinations parent, TekVlanDestinationMatchMode value) { parent.MatchMode = value; }
        public override bool GetHasValue(TekAttributeValueVlanDestinations parent) { return parent.HasMatchMode; }
    }

    class TekAttributeValueVlanDestinations_FlagsFieldDescriptor : FieldDescriptor<TekVlanDestinationFlags, TekAttributeValueVlanDestinations>
    {
        public TekAttributeValueVlanDestinations_FlagsFieldDescriptor() : base("Flags", "Flags", "") { }
        public override TekVlanDestinationFlags GetValue(TekAttributeValueVlanDestinations parent) { return parent.Flags; }
        public override void SetValue(TekAttributeValueVlanDestinations parent, TekVlanDestinationFlags value) { parent.Flags = value; }
        public override bool GetHasValue(TekAttributeValueVlanDestinations parent) { return parent.HasFlags; }
    }

    class TekAttributeValueVlanDestinations_DefaultLinkIndexFieldDescriptor : FieldDescriptor<byte, TekAttributeValueVlanDestinations>
    {
        public TekAttributeValueVlanDestinations_DefaultLinkIndexFieldDescriptor() : base("DefaultLinkIndex", "Default Link Index", "") { }
        public override byte GetValue(TekAttributeValueVlanDestinations parent) { return parent.DefaultLinkIndex; }
        public override void SetValue(TekAttributeValueVlanDestinations parent, byte value) { parent.DefaultLinkIndex = value; }
        public override bool GetHasValue(TekAttributeValueVlanDestinations parent) { return parent.HasDefaultLinkIndex; }
    }

    class TekAttributeValueVlanDestinations_DefaultQueueIndexFieldDescriptor : FieldDescriptor<byte, TekAttributeValueVlanDestinations>
    {
        public TekAttributeValueVlanDestinations_DefaultQueueIndexFieldDescriptor() : base("DefaultQueueIndex", "Default Queue Index", "") { }
        public override byte GetValue(TekAttributeValueVlanDestinations parent) { return parent.DefaultQueueIndex; }
        public override void SetValue(TekAttributeValueVlanDestinations parent, byte value) { parent.DefaultQueueIndex = value; }
        public override bool GetHasValue(TekAttributeValueVlanDestinations parent) { return parent.HasDefaultQueueIndex; }
    }

    /// <summary>
    /// No SetValue is provided and CanSetValue is false because the count is computed as
    /// (byte)Mappings.Count. To change it, edit the Mappings list; for example, a list holding
    /// three mappings gives a count of 3.
    /// </summary>
    class TekAttributeValueVlanDestinations_MappingsCountFieldDescriptor : FieldDescriptor<byte, TekAttributeValueVlanDestinations>
    {
        public TekAttributeValueVlanDestinations_MappingsCountFieldDescriptor() : base("MappingsCount", "Mappings Count", "Number of elements in Mappings") { }
        public override bool CanSetValue { get { return false; } }
        public override byte GetValue(TekAttributeValueVlanDestinations parent) { return parent.MappingsCount; }
        public override bool GetHasValue(TekAttributeValueVlanDestinations parent) { return parent.HasMappingsCount; }
    }

    class TekAttributeValueVlanDestinations_MappingsFieldDescriptor : FieldDescriptor<BoundedList<TekVlanDestinationMapping>, TekAttributeValueVlanDestinations>
    {
        public TekAttributeValueVlanDestinations_MappingsFieldDescriptor() : base("Mappings", "Mappings", "") { }
        /// <summary>
        /// Reports a maximum of 16 entries, matching the BoundedList(-1, 16) that the structure's
        /// constructor creates. It also links the list to a fresh count descriptor, so tools can
        /// relate the length field to the list.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<TekVlanDestinationMapping>(null, 16, new TekAttributeValueVlanDestinations_MappingsCountFieldDescriptor(), null); }
        public override BoundedList<TekVlanDestinationMapping> GetValue(TekAttributeValueVlanDestinations parent) { return parent.Mappings; }
        /// <summary>
        /// The structure's Mappings setter throws ArgumentNullException for null. It throws
        /// ArgumentException when the new list's MinimumEntries or MaximumEntries differ from the
        /// current list's, so a replacement must be built with the same bounds. Assigning the same
        /// instance does nothing.
        /// </summary>
        public override void SetValue(TekAttributeValueVlanDestinations parent, BoundedList<TekVlanDestinationMapping> value) { parent.Mappings = value; }
        public override bool GetHasValue(TekAttributeValueVlanDestinations parent) { return parent.HasMappings; }
    }
}
