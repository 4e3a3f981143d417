using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Contains information about how to treat a list field, all rolled up into
    /// one object.
    /// </summary>
    /// <typeparam name="TElement">The type of the elements in the list.</typeparam>
    public class ListFieldInfo<TElement> : IListFieldInfo
    {
        #region Constructors

        /// <summary>
        /// The common constructor.
        /// </summary>
        /// <param name="minLength">The minimum allowed length of the list.</param>
        /// <param name="maxLength">The maximum allowed length of the list.</param>
        /// <param name="countField">The field describing the count for this list.</param>
        /// <param name="delimiterValue">
        /// The value of the field which will indicate
        /// the end of the list.  Null if there is no delimiter, in which case
        /// the length of the list is determined by the Length parameter only.
        /// </param>
        public ListFieldInfo(int? minLength, int? maxLength, IFieldDescriptor countField, object delimiterValue)
        {
            // Stored as given; nothing checks that minLength does not exceed maxLength.
            this.MinLength = minLength;
            this.MaxLength = maxLength;
            this.CountField = countField;
            // A null delimiter means no terminating value, so the length comes from the count
            // field or the limits.
            this.DelimiterValue = delimiterValue;
        }

        /// <summary>
        /// A list without limits, count field or delimiter.
        /// </summary>
        public ListFieldInfo()
            : this(null, null, null, null)
        {
        }

        /// <summary>
        /// A list with the given limits and no count field or delimiter.
        /// </summary>
        public ListFieldInfo(int? minLength, int? maxLength)
            : this(minLength, maxLength, null, null)
        {
        }

        /// <summary>
        /// A list with the given limits whose length is given by a count field.
        /// </summary>
        public ListFieldInfo(int? minLength, int? maxLength, IFieldDescriptor countField)
            : this(minLength, maxLength, countField, null)
        {
        }

        /// <summary>
        /// A list without limits whose length is given by a count field.
        /// </summary>
        public ListFieldInfo(IFieldDescriptor lenField)
            : this(null, null, lenField, null)
        {
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets the minimum allowed length of this list, or null if there is
        /// no minimum allowed length.
        /// </summary>
        public int? MinLength { get; private set; }

        /// <summary>
        /// Gets the maximum allowed length of this list, or null if there is
        /// no maximum allowed length.
        /// </summary>
        public int? MaxLength { get; private set; }

        /// <summary>
        /// Get the field describing the count for this list or null if list is fixed-length or variable-length
        /// </summary>
        public IFieldDescriptor CountField { get; private set; }

        /// <summary>
        /// Gets the value of the field which will indicate the end of the list.
        /// Null if there is no delimiter, in which case the list's length is
        /// determined only by the Length field.
        /// </summary>
        public object DelimiterValue { get; private set; }

        /// <summary>
        /// Gets the type of the element contained in the list.
        /// </summary>
        Type IListFieldInfo.ElementType { get { return typeof(TElement); } }

        #endregion Public Properties
    }
}
