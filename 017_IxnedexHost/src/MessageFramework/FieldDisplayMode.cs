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
    }
}
