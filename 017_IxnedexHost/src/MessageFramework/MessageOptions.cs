using System;
using System.Linq;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a set of options for a message.  These can be used to
    /// hide the messages from the user interface and to specify arbitrary
    /// requirements for messages.
    /// </summary>
    [Flags]
    public enum MessageOptions
    {
        /// <summary>
        /// No message options were specified.  This is the normal behavior for messages.
        /// </summary>
        None = 0,

        /// <summary>
        /// This message is deprecated, and should not be used.  It will be removed from a future
        /// release of this API.
        /// </summary>
        Deprecated = 1,

        /// <summary>
        /// This message is obsolete, and no longer is supported.  However, for historical reasons,
        /// it is left in the API.
        /// </summary>
        Obsolete = 2,

        /// <summary>
        /// This operation is intended for Ixnedex developers only.
        /// </summary>
        Developer = 4,

        /// <summary>
        /// This operation does not have a response, but maybe converted to a Request based operation.
        /// </summary>
        RequestOnly = 8
    }
}
