using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes an enum entry/value pair that can be used by this API.
    /// </summary>
    public class EnumEntryDescriptor<TBase> : IEnumEntryDescriptor where TBase : struct
    {
        #region Constructors

        /// <summary>
        /// The value is stored as given; nothing checks that it is unique among the entries of one
        /// enum.
        /// </summary>
        public EnumEntryDescriptor(string shortName, string longName,
            string description, TBase value)
        {
            this.ShortName = shortName;
            this.LongName = longName;
            this.Description = description;
            // The non-generic Value property boxes this value, so callers comparing through the
            // interface must use Equals, not reference equality.
            this.Value = value;
        }

        #endregion Constructors

        #region IDescribed Properties

        /// <summary>
        /// Gets the short name of this enum entry.
        /// </summary>
        public string ShortName { get; private set; }

        /// <summary>
        /// Gets the long name of this enum entry.
        /// </summary>
        public string LongName { get; private set; }

        /// <summary>
        /// Gets a description of this enum entry.
        /// </summary>
        public string Description { get; private set; }

        #endregion IDescribed Properties

        #region Enum Entry Properties

        /// <summary>
        /// Gets the value of this enum entry.
        /// </summary>
        public TBase Value { get; private set; }

        /// <summary>
        /// Gets the value of this enum entry.
        /// </summary>
        object IEnumEntryDescriptor.Value { get { return Value; } }

        #endregion Enum Entry Properties
    }
}
