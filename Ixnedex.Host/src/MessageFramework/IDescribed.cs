namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// A common set of properties that are used by all described
    /// values.
    /// </summary>
    public interface IDescribed
    {
        /// <summary>
        /// Gets a short name for the described object, which is
        /// used by an ASCII interface.
        /// </summary>
        string ShortName { get; }

        /// <summary>
        /// Gets a long name for the described object, which is
        /// generally used by a display mechanism.
        /// </summary>
        string LongName { get; }

        /// <summary>
        /// Gets a description of the described object, which is
        /// generally used in an XML file.
        /// </summary>
        string Description { get; }
    }
}
