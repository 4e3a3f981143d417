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
        OltFirmwareOnly = 4,

        /// <summary>
        /// Second names of Optional: the field's presence is read and written through
        /// GetHasValue/SetHasValue.
        /// </summary>
        HasField = Optional,
        IsOptional = Optional,
        HasValueFlag = Optional,

        /// <summary>
        /// Editor hints used by the message sets.
        /// </summary>
        Hidden = 8,
        Fixed = 16,
        FixedLength = Fixed,
        ReadOnly = 32,
        UserDefinable = 64,
        TransmitFromSubSet = 128,
        AutomaticComplexHex = 256,
        TrackChildLength = 512,
        Required = 1024,
        List = 2048,
        IgnoreList = 4096,
        HasFieldRange = 8192,
        Custom = 16384,
        ArraySizesSame = 32768,
        AlwaysIgnored = 65536,
        Hex = 131072,
        Hexadecimal = Hex,
        HexEdit = 262144,
    }
}
