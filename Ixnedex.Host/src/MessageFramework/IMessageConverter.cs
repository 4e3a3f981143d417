using System;
using System.Linq;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// A function that can convert a given message type to an
    /// alternative message type of another format, possibly nothing.
    /// </summary>
    /// <typeparam name="TInput">The input message type.</typeparam>
    /// <typeparam name="TOutput">The output message type.</typeparam>
    /// <param name="source">The input message part to convert.</param>
    /// <returns>The corresponding output message part.</returns>
    public delegate TOutput MessagePartConverter<TInput, TOutput>(TInput source)
        where TInput : IMessagePart
        where TOutput : IMessagePart;

    /// <summary>
    /// An interface to describe a converter.  Use only as the 
    /// return type of a static method inside a message creator.
    /// </summary>
    public interface IMessageConverter
    {
        /// <summary>
        /// Gets the name of this converter.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the message ID that this converter is converting to/from.
        /// </summary>
        ushort LinkedMessageID { get; }

        /// <summary>
        /// Converts the given message to an appropriate alternative representation.
        /// </summary>
        /// <param name="msg">The input message to convert.</param>
        /// <returns>The output message.</returns>
        IMessagePart Convert(IMessagePart msg);
    }
}
