/*
 * Provides field accessors for PassThroughParams. The two defaults can be read and written through
 * their properties. The count is read-only because it is derived from the list's length. The list
 * accessor also exposes list metadata that refers back to the count descriptor.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class PassThroughParams_DefaultTaggedFieldDescriptor : FieldDescriptor<PassThroughAction, PassThroughParams>
    {
        public PassThroughParams_DefaultTaggedFieldDescriptor()
            : base("DefaultTagged", "Default Tagged", "Default behavior for all VLANs")
        {
        }

        public override PassThroughAction GetValue(PassThroughParams parent)
        {
            return parent.DefaultTagged;
        }

        public override void SetValue(PassThroughParams parent, PassThroughAction value)
        {
            // Any enum value is accepted, and PropertyChanged is raised only on a change.
            parent.DefaultTagged = value;
        }
    }

    internal sealed class PassThroughParams_DefaultNonTaggedFieldDescriptor : FieldDescriptor<PassThroughAction, PassThroughParams>
    {
        public PassThroughParams_DefaultNonTaggedFieldDescriptor()
            : base("DefaultNonTagged", "Default Non Tagged", "Default behavior for non-tagged frames")
        {
        }

        public override PassThroughAction GetValue(PassThroughParams parent)
        {
            return parent.DefaultNonTagged;
        }

        public override void SetValue(PassThroughParams parent, PassThroughAction value)
        {
            parent.DefaultNonTagged = value;
        }
    }

    /// <summary>
    /// This descriptor has no SetValue override, and CanSetValue returns false. The count can only
    /// change by adding entries to or removing them from Overrides.
    /// </summary>
    internal sealed class PassThroughParams_OverridesCountFieldDescriptor : FieldDescriptor<ushort, PassThroughParams>
    {
        public PassThroughParams_OverridesCountFieldDescriptor()
            : base("OverridesCount", "Overrides Count", "Number of elements in Overrides")
        {
        }

        public override ushort GetValue(PassThroughParams parent)
        {
            return parent.OverridesCount;
        }

        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }
    }

    internal sealed class PassThroughParams_OverridesFieldDescriptor : FieldDescriptor<BoundedList<PassThroughOverride>, PassThroughParams>
    {
        public PassThroughParams_OverridesFieldDescriptor()
            : base("Overrides", "Overrides", "Override VLAN entries")
        {
        }

        /// <summary>
        /// A fresh count descriptor is supplied to the list info, linking the list to its count
        /// field. The other three arguments are null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<PassThroughOverride>(
                null, null, new PassThroughParams_OverridesCountFieldDescriptor(), null);
        }

        public override BoundedList<PassThroughOverride> GetValue(PassThroughParams parent)
        {
            return parent.Overrides;
        }

        /// <summary>
        /// The property setter throws if the value is null or if the list's bounds differ from
        /// those of the current list.
        /// </summary>
        public override void SetValue(PassThroughParams parent, BoundedList<PassThroughOverride> value)
        {
            parent.Overrides = value;
        }
    }
}
