using AutoPacker;

namespace VelvaLin
{
    /// <summary>
    /// The different possiblities for the visibility of a message
    /// </summary>
    public enum MessageVisibility
    {
        /// <summary>
        /// Indicates that the message is visible to all
        /// </summary>
        Everybody,
        /// <summary>
        /// Indicates that the message is only visible to the developer
        /// </summary>
        Developer
    }
}
