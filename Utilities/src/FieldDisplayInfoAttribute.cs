using System;

namespace Utilities
{
    /// <summary>
    /// Text shown for a settings field when it is displayed for editing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = true)]
    public class FieldDisplayInfoAttribute : Attribute
    {
        public FieldDisplayInfoAttribute()
            : this(string.Empty)
        {
        }

        public FieldDisplayInfoAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }

    /// <summary>
    /// Display information for a numeric settings field; DisplayHex shows and saves it as hex.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = true)]
    public class FieldDisplayInfoNumericUpdownAttribute : FieldDisplayInfoAttribute
    {
        public FieldDisplayInfoNumericUpdownAttribute()
        {
        }

        public FieldDisplayInfoNumericUpdownAttribute(string description)
            : base(description)
        {
        }

        public bool DisplayHex { get; set; }
    }
}
