using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a set of options for length fields.
    /// </summary>
    [Flags]
    public enum LengthFieldOptions
    {
        /// <summary>
        /// No length field options were specified.
        /// </summary>
        None = 0,

        /// <summary>
        /// This is an OAM length field which has a variable container
        /// length.
        /// </summary>
        OamVariableContainerLength = 1,
    }
}
