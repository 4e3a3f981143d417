/*
 * Describes DomainMulticastLink to the message framework field by field. GetFields lists the
 * descriptors in the same order Pack writes the structure: option, flooding count, flooding IDs,
 * IPMC count, IPMC IDs. Each descriptor reads and writes through the structure's public
 * properties, so the setters keep their change notifications and list bound checks. The two count
 * descriptors are read-only because the counts are computed from the lists.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class DomainMulticastLinkDescriptor : StructureDescriptor<DomainMulticastLink>
    {
        /// <summary>
        /// Registered under the Domain category; the final base argument is left null.
        /// </summary>
        public DomainMulticastLinkDescriptor()
            : base(
                "DomainMulticastLink",
                "Domain Multicast Link",
                "Provisioning for a single multicast link in a domain",
                Categories.Domain,
                null)
        { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new set of descriptor instances is built on every call.
            return new IFieldDescriptor[] 
            {
                new DomainMulticastLink_AllocOptionFieldDescriptor(),
                
                new DomainMulticastLink_FloodingPathIDsCountFieldDescriptor(),
                
                new DomainMulticastLink_FloodingPathIDsFieldDescriptor(),

                new DomainMulticastLink_IpmcPathIDsCountFieldDescriptor(),
                
                new DomainMulticastLink_IpmcPathIDsFieldDescriptor()
            };
        }
    }

    internal class DomainMulticastLink_AllocOptionFieldDescriptor : FieldDescriptor<DomainLinkAllocOption, DomainMulticastLink>
    {
        public DomainMulticastLink_AllocOptionFieldDescriptor()
            : base("AllocOption", "Alloc Option", "Link allocation option")
        { }

        public override DomainLinkAllocOption GetValue(DomainMulticastLink parent)
        {
            return parent.AllocOption;
        }

        public override void SetValue(DomainMulticastLink parent, DomainLinkAllocOption value)
        {
            // Goes through the property, so an unchanged value raises no notification.
            parent.AllocOption = value;
        }

    }

    internal class DomainMulticastLink_FloodingPathIDsCountFieldDescriptor : FieldDescriptor<byte, DomainMulticastLink>
    {
        public DomainMulticastLink_FloodingPathIDsCountFieldDescriptor()
            : base("FloodingPathIDsCount", 
                "Flooding Path I Ds Count", 
                "Number of elements in Flooding Path I Ds")
        { }

		/// <summary>
		/// The count can't be set: it has no backing field and is computed from FloodingPathIDs, so
		/// only GetValue is overridden.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

        public override byte GetValue(DomainMulticastLink parent)
        {
            return parent.FloodingPathIDsCount;
        }

    }

    internal class DomainMulticastLink_FloodingPathIDsFieldDescriptor : FieldDescriptor<BoundedList<UInt16>, DomainMulticastLink>
    {
        public DomainMulticastLink_FloodingPathIDsFieldDescriptor()
            : base("FloodingPathIDs", 
                "Flooding Path I Ds", 
                "Flooding paths and rules")
        { }

        public override IListFieldInfo GetListInfo()
        {
            // The 4 matches the maximum the list is built with in DomainMulticastLink. A fresh
            // count descriptor ties the list to the byte that precedes it on the wire.
            return new ListFieldInfo<UInt16>(null, 4, (new DomainMulticastLink_FloodingPathIDsCountFieldDescriptor()), null);
        }

        public override BoundedList<UInt16> GetValue(DomainMulticastLink parent)
        {
            return parent.FloodingPathIDs;
        }

        public override void SetValue(DomainMulticastLink parent, BoundedList<UInt16> value)
        {
            // Replacing the list goes through the property setter, which throws on null or on a
            // list whose bounds differ from the current one.
            parent.FloodingPathIDs = value;
        }

    }

    internal class DomainMulticastLink_IpmcPathIDsCountFieldDescriptor : FieldDescriptor<byte, DomainMulticastLink>
    {
        public DomainMulticastLink_IpmcPathIDsCountFieldDescriptor()
            : base("IpmcPathIDsCount", 
                "Ipmc Path I Ds Count", 
                "Number of elements in Ipmc Path I Ds")
        { }

		/// <summary>
		/// Read-only for the same reason as the flooding count: the value is computed from
		/// IpmcPathIDs.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

        public override byte GetValue(DomainMulticastLink parent)
        {
            return parent.IpmcPathIDsCount;
        }

    }

    internal class DomainMulticastLink_IpmcPathIDsFieldDescriptor : FieldDescriptor<BoundedList<UInt16>, DomainMulticastLink>
    {
        public DomainMulticastLink_IpmcPathIDsFieldDescriptor()
            : base("IpmcPathIDs", 
                "Ipmc Path I Ds", 
                "IPMC paths and rules")
        { }

        public override IListFieldInfo GetListInfo()
        {
            // Same bound and count link as the flooding list, for the IPMC list.
            return new ListFieldInfo<UInt16>(null, 4, (new DomainMulticastLink_IpmcPathIDsCountFieldDescriptor()), null);
        }

        public override BoundedList<UInt16> GetValue(DomainMulticastLink parent)
        {
            return parent.IpmcPathIDs;
        }

        public override void SetValue(DomainMulticastLink parent, BoundedList<UInt16> value)
        {
            // The same null and bound checks as the flooding list setter apply.
            parent.IpmcPathIDs = value;
        }

    }
}
