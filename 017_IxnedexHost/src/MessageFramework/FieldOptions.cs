using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a set of options for a field.  These can be used to
    /// hide the fields, make the messages easier to write, and to specify
    /// arbitrary requirements for fields.
    /// </summary>
    [Flags]
    public enum FieldOptions
    {
        /// <summary>
        /// No field options specified.  This is the normal behavior for fields.
        /// </summary>
        None = 0,

        /// <summary>
        /// The field is optional, meaning that it may or may not be present.
        /// </summary>
        Optional = 1,

        /// <summary>
        /// The field is used or reserved for a future feature.  Avoid use whenever possible.
        /// </summary>
        Reserved = 2,

        /// <summary>
        /// The field is for OLT only firmware support, and will not be sent to the board.
        /// </summary>
        OltFirmwareOnly = 4
    }
}
