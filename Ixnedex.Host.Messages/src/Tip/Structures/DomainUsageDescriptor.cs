/*
 * Exposes DomainUsage to the descriptor framework as a structure in the Domain category. Its two
 * field descriptors read and write Id and UsageCount on a given instance.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class DomainUsageDescriptor : StructureDescriptor<DomainUsage>
    {
        public DomainUsageDescriptor()
            : base("DomainUsage", "Domain Usage", "A domain ID with its usage count", Categories.Domain, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new DomainUsage_IdFieldDescriptor(), 
                new DomainUsage_UsageCountFieldDescriptor(), 
            };
        }
    }
                internal class DomainUsage_IdFieldDescriptor : FieldDescriptor<ushort, DomainUsage>
                {
                    public DomainUsage_IdFieldDescriptor()
                        : base("Id", "ID", "Domain ID (user-defined)")
                    {
                    }

                    public override ushort GetValue(DomainUsage parent)
                    {
                        return parent.Id;
                    }

                    /// <summary>
                    /// Writes go through the property setter, so PropertyChanged fires only when
                    /// the new value differs.
                    /// </summary>
                    public override void SetValue(DomainUsage parent, ushort value)
                    {
                        parent.Id = value;
                    }
                }
                internal class DomainUsage_UsageCountFieldDescriptor : FieldDescriptor<ushort, DomainUsage>
                {
                    public DomainUsage_UsageCountFieldDescriptor()
                        : base("UsageCount", "Usage Count", "Usage count")
                    {
                    }

                    public override ushort GetValue(DomainUsage parent)
                    {
                        return parent.UsageCount;
                    }

                    /// <summary>
                    /// Works the same way as the Id descriptor. Any ushort from 0 to 65535 is
                    /// accepted, since the setter checks nothing beyond equality.
                    /// </summary>
                    public override void SetValue(DomainUsage parent, ushort value)
                    {
                        parent.UsageCount = value;
                    }
                }
}
