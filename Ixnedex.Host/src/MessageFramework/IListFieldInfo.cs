using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Contains information about how to treat a list field, all rolled up into
    /// one object.
    /// </summary>
    public interface IListFieldInfo
    {
        /// <summary>
        /// Gets the type of the element contained in the list.
        /// </summary>
        Type ElementType { get; }

        /// <summary>
        /// Gets the minimum allowed length of this list, or null if there is
        /// no minimum allowed length.
        /// </summary>
        int? MinLength { get; }

        /// <summary>
        /// Gets the maximum allowed length of this list, or null if there is
        /// no maximum allowed length.
        /// </summary>
        int? MaxLength { get; }

        /// <summary>
        /// Get the field describing the count for this list or null if list is fixed-length or variable-length
        /// </summary>
        IFieldDescriptor CountField { get; }

        /// <summary>
        /// Gets the value of the field which will indicate the end of the list.
        /// Null if there is no delimiter, in which case the list's length is
        /// determined only by the Length field.
        /// </summary>
        object DelimiterValue { get; }
    }
}
