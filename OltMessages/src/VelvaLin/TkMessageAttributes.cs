using System;

namespace VelvaLin
{
    /// <summary>
    /// Represents any message attribute
    /// </summary>
    public abstract class TkAttribute : Attribute
    {
        protected TkAttribute()
        {
        }
    }

    /// <summary>
    /// Descriptive comment for a message, enum or field
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Field)]
    public sealed class CommentAttribute : TkAttribute
    {
        /// <summary>
        /// Text shown as the description of a message, enum or field.
        /// </summary>
        private string comment;

        public string Comment { get { return comment; } }

        public CommentAttribute(string comment)
        {
            this.comment = comment;
        }
    }

    /// <summary>
    /// Sets a minimum value on an attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class MinValueAttribute : TkAttribute
    {
        /// <summary>
        /// Min and max are kept as strings, so the consumer must parse them against the field type.
        /// </summary>
        private string _min;
        public string Min { get { return _min; } }
        public MinValueAttribute(string min)
        {
            _min = min;
        }
    }

    /// <summary>
    /// Sets a maximum value on an attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class MaxValueAttribute : TkAttribute
    {
        private string _max;
        public string Max { get { return _max; } }
        public MaxValueAttribute(string max)
        {
            _max = max;
        }
    }

    /// <summary>
    /// Sets the default value for the attribute when a message is initially
    /// constructed
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class DefaultValueAttribute : TkAttribute
    {
        /// <summary>
        /// Parsed by TkMessageConstructor through util.TryParse. A string that does not parse is
        /// ignored, and the field keeps its normal constructed value.
        /// </summary>
        private string _def;
        public string Default { get { return _def; } }
        public DefaultValueAttribute(string def)
        {
            _def = def;
        }
    }

    /// <summary>
    /// Units
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class UnitsAttribute : TkAttribute
    {
        private string _units;

        public string Units { get { return _units; } }

        public UnitsAttribute(string units)
        {
            _units = units;
        }
    }

    /// <summary>
    /// Message visibility attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Class)]
    public sealed class MessageVisibilityAttribute : Attribute
    {
        /// <summary>
        /// This derives straight from Attribute, not TkAttribute. Code that filters on TkAttribute
        /// will not see it.
        /// </summary>
        private MessageVisibility cm;
        public MessageVisibility Visibility
        {
            get { return cm; }
            private set { cm = value; }
        }

        public MessageVisibilityAttribute(MessageVisibility visibility)
        {
            this.Visibility = visibility;
        }
    }
}
