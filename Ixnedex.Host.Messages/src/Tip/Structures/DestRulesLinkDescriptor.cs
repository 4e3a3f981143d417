/*
 * Exposes DestRulesLink to the descriptor framework as a structure in the Classification category
 * with three fields. Each field descriptor reads or writes one property on a given DestRulesLink,
 * so writes go through the same setters and change notifications. The count field is read-only,
 * and the list field ties Paths to that count field.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class DestRulesLinkDescriptor : StructureDescriptor<DestRulesLink>
    {
        public DestRulesLinkDescriptor()
            : base("DestRulesLink", "Dest Rules Link", "A single link to set destination rules on", Categories.Classification, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new DestRulesLink_LinkOffsetFieldDescriptor(), 
                new DestRulesLink_PathsCountFieldDescriptor(), 
                new DestRulesLink_PathsFieldDescriptor(), 
            };
        }
    }
                internal class DestRulesLink_LinkOffsetFieldDescriptor : FieldDescriptor<ushort, DestRulesLink>
                {
                    public DestRulesLink_LinkOffsetFieldDescriptor()
                        : base("LinkOffset", "Link Offset", "Link offset within the destinations's list of links")
                    {
                    }

                    public override ushort GetValue(DestRulesLink parent)
                    {
                        return parent.LinkOffset;
                    }

                    /// <summary>
                    /// Assigning through the property raises PropertyChanged only when the offset
                    /// actually changes.
                    /// </summary>
                    public override void SetValue(DestRulesLink parent, ushort value)
                    {
                        parent.LinkOffset = value;
                    }
                }
                internal class DestRulesLink_PathsCountFieldDescriptor : FieldDescriptor<byte, DestRulesLink>
                {
                    public DestRulesLink_PathsCountFieldDescriptor()
                        : base("PathsCount", "Paths Count", "Number of elements in Paths")
                    {
                    }
                    /// <summary>
                    /// PathsCount is derived from Paths.Count and has no setter, so writing is
                    /// disabled here and SetValue is not overridden.
                    /// </summary>
                    public override bool CanSetValue
                    {
                        get
                        {
                            return false;
                        }
                    }
                    public override byte GetValue(DestRulesLink parent)
                    {
                        return parent.PathsCount;
                    }
                }
                internal class DestRulesLink_PathsFieldDescriptor : FieldDescriptor<BoundedList<DestRulesPath>, DestRulesLink>
                {
                    public DestRulesLink_PathsFieldDescriptor()
                        : base("Paths", "Paths", "Paths and rules within this link")
                    {
                    }

                    public override IListFieldInfo GetListInfo()
                    {
                        // The 8 matches the upper bound DestRulesLink gives its Paths list. The
                        // count descriptor passed here is a fresh read-only PathsCount descriptor.
                        return new ListFieldInfo<DestRulesPath>
                        (
                            null,
                            8,
                            new DestRulesLink_PathsCountFieldDescriptor(), 
                            null
                        );
                    }

                    public override BoundedList<DestRulesPath> GetValue(DestRulesLink parent)
                    {
                        return parent.Paths;
                    }

                    public override void SetValue(DestRulesLink parent, BoundedList<DestRulesPath> value)
                    {
                        // Goes through the Paths setter, so a null list or a list with different
                        // bounds throws rather than being stored.
                        parent.Paths = value;
                    }
                }
}
