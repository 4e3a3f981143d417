/*
 * Describes the four fields of PassThroughParams to the message framework. The StructureDescriptor
 * supplies names, a category and the field list. Each nested FieldDescriptor reads or writes one
 * property of a PassThroughParams instance that arrives as an untyped parent. Every accessor
 * rejects a null parent with ArgumentNullException and any parent not assignable to
 * PassThroughParams with ArgumentException, so callers must pass the structure itself and not
 * something that wraps it. The count field can only be read, while the list field also reports
 * list info for its entries.
 */
using System;

using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip.Structures
{
    sealed class PassThroughParamsDescriptor : StructureDescriptor<PassThroughParams>
    {
        public override string ShortName { get { return "PassThroughParams"; } }
        public override string LongName { get { return "Pass Through Params"; } }
        public override string Description { get { return "Pass-through message parameters"; } }
        public override ICategory Category { get { return Categories.Orphan; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Builds a new array on every call, in the order tagged, non-tagged, count, then list,
        /// with OverridesCount directly before Overrides.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new DefaultTaggedFieldDescriptor(),
                new DefaultNonTaggedFieldDescriptor(),
                new OverridesCountFieldDescriptor(),
                new OverridesFieldDescriptor(),
            };
        }

        sealed class DefaultTaggedFieldDescriptor : FieldDescriptor<PassThroughAction>
        {
            public override string ShortName { get { return "DefaultTagged"; } }
            public override string LongName { get { return "Default Tagged"; } }
            public override string Description { get { return "Default behavior for all VLANs"; } }

            /// <summary>
            /// Checks the parent's runtime type with IsAssignableFrom before casting, so
            /// PassThroughParams or a type derived from it is accepted. A null parent fails first
            /// with ArgumentNullException naming parent.
            /// </summary>
            public override PassThroughAction GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughParams).IsAssignableFrom(parent.GetType()))
                    return ((PassThroughParams)parent).DefaultTagged;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Uses the same null and type checks as GetValue, so a parent of the wrong type throws
            /// before any property is assigned.
            /// </summary>
            public override void SetValue(object parent, PassThroughAction value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughParams).IsAssignableFrom(parent.GetType()))
                    ((PassThroughParams)parent).DefaultTagged = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Follows the tagged descriptor's pattern but is bound to the DefaultNonTagged property
        /// instead of DefaultTagged.
        /// </summary>
        sealed class DefaultNonTaggedFieldDescriptor : FieldDescriptor<PassThroughAction>
        {
            public override string ShortName { get { return "DefaultNonTagged"; } }
            public override string LongName { get { return "Default Non Tagged"; } }
            public override string Description { get { return "Default behavior for non-tagged frames"; } }

            public override PassThroughAction GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughParams).IsAssignableFrom(parent.GetType()))
                    return ((PassThroughParams)parent).DefaultNonTagged;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, PassThroughAction value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughParams).IsAssignableFrom(parent.GetType()))
                    ((PassThroughParams)parent).DefaultNonTagged = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// This field is read-only through the descriptor. CanSetValue is false and no SetValue is
        /// overridden, so only GetValue is available, and it reads OverridesCount from the parent.
        /// </summary>
        sealed class OverridesCountFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "OverridesCount"; } }
            public override string LongName { get { return "Overrides Count"; } }
            public override string Description { get { return "Number of elements in Overrides"; } }
            public override bool CanSetValue { get { return false; } }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughParams).IsAssignableFrom(parent.GetType()))
                    return ((PassThroughParams)parent).OverridesCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Exposes the whole Overrides list as one field. SetValue passes the given list to the
        /// parent's Overrides property rather than adding entries one by one.
        /// </summary>
        sealed class OverridesFieldDescriptor : FieldDescriptor<BoundedList<PassThroughOverride>>
        {
            public override string ShortName { get { return "Overrides"; } }
            public override string LongName { get { return "Overrides"; } }
            public override string Description { get { return "Override VLAN entries"; } }

            /// <summary>
            /// Creates a new ListFieldInfo for PassThroughOverride entries on every call. Only the
            /// third constructor argument is non-null.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<PassThroughOverride>(null, null, new OverridesFieldDescriptor(), null);
            }
            public override BoundedList<PassThroughOverride> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughParams).IsAssignableFrom(parent.GetType()))
                    return ((PassThroughParams)parent).Overrides;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, BoundedList<PassThroughOverride> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughParams).IsAssignableFrom(parent.GetType()))
                    ((PassThroughParams)parent).Overrides = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
