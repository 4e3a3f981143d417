namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a type that can be used by this API that represents an
    /// entry in an enumerated type.
    /// </summary>
    public interface IEnumEntryDescriptor : IDescribed
    {
        /// <summary>
        /// Gets the value of the enumerated entry.
        /// </summary>
        object Value { get; }
    }
}
