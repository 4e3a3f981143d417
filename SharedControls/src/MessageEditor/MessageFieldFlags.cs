using System;

namespace SharedControls.MessageEditor
{
    /// <summary>
    /// How the editor marks a field in its description.
    /// </summary>
    [Flags]
    public enum MessageFieldFlags
    {
        None = 0,

        /// <summary>
        /// The field identifies the message or entry (shown as "&lt;ID Field&gt;").
        /// </summary>
        IDField = 1,
    }
}
