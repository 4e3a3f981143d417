using System;
using System.Collections.Generic;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a message that can be dealt with by the API.
    /// </summary>
    public interface IMessageDescriptor : IDescribed
    {
        /// <summary>
        /// Gets the message ID of the message.
        /// </summary>
        ushort MessageID { get; }

        /// <summary>
        /// Gets the .NET Type of the request for this message.  Null if this
        /// message has no request.
        /// </summary>
        Type RequestType { get; }

        /// <summary>
        /// Gets the .NET Type of the response for this message.  Null if this
        /// message has no response.
        /// </summary>
        Type ResponseType { get; }

        /// <summary>
        /// Gets the category for this message.
        /// </summary>
        ICategory Category { get; }

        /// <summary>
        /// Gets the options for this message.
        /// </summary>
        MessageOptions Options { get; }

        /// <summary>
        /// Gets the request converters for this message.
        /// </summary>
        IEnumerable<IMessageConverter> RequestConverters { get; }

        /// <summary>
        /// Gets the response converters for this message.
        /// </summary>
        IEnumerable<IMessageConverter> ResponseConverters { get; }

        /// <summary>
        /// Gets all fields for this message type.
        /// </summary>
        /// <returns>All of the fields that are in this message type's request and response structures.</returns>
        IEnumerable<IFieldDescriptor> GetAllFields();

        /// <summary>
        /// Gets all ID fields for this message type.
        /// </summary>
        /// <returns>All of the ID fields that are in this message type's request and response structures.</returns>
        IEnumerable<IFieldDescriptor> GetIDFields();

        /// <summary>
        /// Gets all of the fields for this message type's request structure.
        /// </summary>
        /// <returns>Request fields.</returns>
        IEnumerable<IFieldDescriptor> GetRequestFields();

        /// <summary>
        /// Gets all of the fields for this message type's response structure.
        /// </summary>
        /// <returns>Response fields.</returns>
        IEnumerable<IFieldDescriptor> GetResponseFields();
    }
}
