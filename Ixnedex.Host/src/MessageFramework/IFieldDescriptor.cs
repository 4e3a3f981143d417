using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes one of the fields in a message structure that can be
    /// dealt with by this API.
    /// </summary>
    public interface IFieldDescriptor : IDescribed
    {
        /// <summary>
        /// Gets the type of the field.
        /// </summary>
        Type FieldType { get; }

        /// <summary>
        /// Gets the default value of this field.  Null indicates that there is no default
        /// value for this field.
        /// </summary>
        object DefaultValue { get; }

        /// <summary>
        /// Gets the minimum allowed value of this field (only applies to integral and floating
        /// point fields).  Null indicates there is no minimum for this field.
        /// </summary>
        object MinimumValue { get; }


        /// <summary>
        /// Gets the maximum value of this field (only applies to integral and floating
        /// point fields).  Null indicates there is no maximum for this field.
        /// </summary>
        object MaximumValue { get; }

        /// <summary>
        /// Gets whether or not this field has a default value.
        /// </summary>
        bool HasDefaultValue { get; }

        /// <summary>
        /// Gets whether or not this field has a minimum value.
        /// </summary>
        bool HasMinimumValue { get; }

        /// <summary>
        /// Gets whether or not this field has a maximum value.
        /// </summary>
        bool HasMaximumValue { get; }

        /// <summary>
        /// Gets the display mode of this field.
        /// </summary>
        FieldDisplayMode DisplayMode { get; }

        /// <summary>
        /// Gets the options for this field.
        /// </summary>
        FieldOptions Options { get; }

        /// <summary>
        /// Gets whether or not this field is able to get its value.
        /// </summary>
        bool CanGetValue { get; }

        /// <summary>
        /// Gets whether or not this field is able to set its value.
        /// </summary>
        bool CanSetValue { get; }

        /// <summary>
        /// Gets the information describing this list, or null if the field
        /// is not a list.
        /// </summary>
        IListFieldInfo GetListInfo();

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The parent structure.</param>
        /// <returns>The value of this field in the given structure.</returns>
        object GetValue(object parent);

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The parent structure.</param>
        /// <param name="value">The value to set.</param>
        void SetValue(object parent, object value);

        /// <summary>
        /// Returns whether or not the given parent object has an explicit
        /// value stored in this field.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>True if the field has a value, false otherwise.</returns>
        bool GetHasValue(object parent);

        /// <summary>
        /// Sets whether or not the given parent object has an explicit
        /// value stored in this field.  Useful for:
        /// A) Removing the restriction that a list or string end with a null value.
        /// B) Defining optional fields that may not fully get populated at once.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="hasValue">Whether or not the value is present.</param>
        void SetHasValue(object parent, bool hasValue);
    }
}
