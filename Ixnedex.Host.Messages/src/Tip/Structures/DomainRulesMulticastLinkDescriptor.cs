/*
 * Describes DomainRulesMulticastLink to the message framework. One structure descriptor lists four
 * field descriptors, one per member, and each reads and writes its value through the link's public
 * properties. The count field is read-only. The list field's info links the list to that count
 * descriptor and caps it at 4 entries, the same maximum the link gives its own list.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region DomainRulesMulticastLinkDescriptor
    internal class DomainRulesMulticastLinkDescriptor : StructureDescriptor<DomainRulesMulticastLink>
    {
        public DomainRulesMulticastLinkDescriptor()
            : base("DomainRulesMulticastLink", "Domain Rules Multicast Link", "A single multicast link to set rules on", Categories.Classification, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Listed in the order the link packs them: offset, count, paths, reserved.
            return new IFieldDescriptor[]
            {
                new DomainRulesMulticastLink_LinkOffsetFieldDescriptor(), 
                new DomainRulesMulticastLink_FloodingPathsCountFieldDescriptor(), 
                new DomainRulesMulticastLink_FloodingPathsFieldDescriptor(), 
                new DomainRulesMulticastLink_ReservedFieldDescriptor(), 
            };
        }
    }
    #endregion

    #region DomainRulesMulticastLink_LinkOffsetFieldDescriptor
    internal class DomainRulesMulticastLink_LinkOffsetFieldDescriptor : FieldDescriptor<ushort, DomainRulesMulticastLink>
    {
        public DomainRulesMulticastLink_LinkOffsetFieldDescriptor()
            : base("LinkOffset", "Link Offset", "Link offset within the domain's list of multicast links")
        {
        }

        public override ushort GetValue(DomainRulesMulticastLink parent)
        {
            return parent.LinkOffset;
        }

        public override void SetValue(DomainRulesMulticastLink parent, ushort value)
        {
            parent.LinkOffset = value;
        }
    }
    #endregion

    #region DomainRulesMulticastLink_FloodingPathsCountFieldDescriptor
    /// <summary>
    /// Exposes the derived count. CanSetValue returns false and no SetValue is overridden, because
    /// the value comes from the list's length rather than from a stored field.
    /// </summary>
    internal class DomainRulesMulticastLink_FloodingPathsCountFieldDescriptor : FieldDescriptor<byte, DomainRulesMulticastLink>
    {
        public DomainRulesMulticastLink_FloodingPathsCountFieldDescriptor()
            : base("FloodingPathsCount", "Flooding Paths Count", "Number of elements in Flooding Paths")
        {
        }

        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(DomainRulesMulticastLink parent)
        {
            return parent.FloodingPathsCount;
        }
    }
    #endregion

    #region DomainRulesMulticastLink_FloodingPathsFieldDescriptor
    internal class DomainRulesMulticastLink_FloodingPathsFieldDescriptor : FieldDescriptor<BoundedList<DomainRulesMulticastPath>, DomainRulesMulticastLink>
    {
        public DomainRulesMulticastLink_FloodingPathsFieldDescriptor()
            : base("FloodingPaths", "Flooding Paths", "Flooding paths and rules")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // The maximum of 4 matches the BoundedList the link creates, and the count descriptor
            // passed here names the field that reports the list's length.
            return new ListFieldInfo<DomainRulesMulticastPath>(null, 4, new DomainRulesMulticastLink_FloodingPathsCountFieldDescriptor(), null);
        }

        public override BoundedList<DomainRulesMulticastPath> GetValue(DomainRulesMulticastLink parent)
        {
            return parent.FloodingPaths;
        }

        public override void SetValue(DomainRulesMulticastLink parent, BoundedList<DomainRulesMulticastPath> value)
        {
            // Goes through the link's setter, so a list with different bounds throws
            // ArgumentException.
            parent.FloodingPaths = value;
        }
    }
    #endregion

    #region DomainRulesMulticastLink_ReservedFieldDescriptor
    /// <summary>
    /// The link starts this at 0 and the field description asks for 0, but SetValue passes any byte
    /// through.
    /// </summary>
    internal class DomainRulesMulticastLink_ReservedFieldDescriptor : FieldDescriptor<byte, DomainRulesMulticastLink>
    {
        public DomainRulesMulticastLink_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved -- set to 0")
        {
        }

        public override byte GetValue(DomainRulesMulticastLink parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(DomainRulesMulticastLink parent, byte value)
        {
            parent.Reserved = value;
        }
    }
    #endregion
}
