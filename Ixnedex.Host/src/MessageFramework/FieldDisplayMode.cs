namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes the type of display modes that can be used to show a field
    /// to the user.
    /// Used by:
    ///  - IFieldDescriptor
    /// </summary>
    public enum FieldDisplayMode
    {
        /// <summary>
        /// Default leaves formatting to the viewer; Hexadecimal asks for hex display.
        /// </summary>
        Default,
        Hexadecimal,

        // Further display hints of the message sets; viewers that do not know one show the
        // field as Default.
        List,
        TextBox,
        Inline,
        Raw,
        Input,
        Table,
        TableColumns,
        Plain,
        Ascii,
        Advanced,
        Aggregate,
        Edit,
        Expanded,
        Flags,
        Full,
        Hidden,
        ReadWrite,
        Reserved,
        Summarized,
        TextArea,
        ValueOnly,
        VariableFixedList,

        // Second names used by the message sets for the two modes above.
        Hex = Hexadecimal,
        Hex8 = Hexadecimal,
        HexOnly = Hexadecimal,
        FixedHex = Hexadecimal,
        Automatic = Default,
    }
}
