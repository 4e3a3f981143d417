using System.Collections.Generic;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a field that is a length field in a structure that can
    /// be used by this API.
    /// </summary>
    public interface ILengthFieldInfo
    {
        /// <summary>
        /// Gets the length field.
        /// </summary>
        IFieldDescriptor Field { get; }

        /// <summary>
        /// Gets a value that should be added to the length field's value for the
        /// purpose of getting the number of bytes to extract.
        /// </summary>
        int Add { get; }

        /// <summary>
        /// Gets options specified for the length field.
        /// </summary>
        LengthFieldOptions Options { get; }

        /// <summary>
        /// Gets the unparsed bytes specified by this length field.
        /// </summary>
        /// <param name="parent">The parent structure.</param>
        /// <returns>A list of bytes that contains the unparsed bytes.</returns>
        IList<byte> GetUnparsedBytes(object parent);
    }
}
