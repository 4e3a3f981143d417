using System.ComponentModel;

namespace Utilities
{
    /// <summary>
    /// Initializes to Default.  Used as the default AppActionSet display.
    /// </summary>
    public enum AppActionToolBarDisplay
    {
        /// <summary>
        /// Default means follow the owning AppActionSet's display setting.
        /// </summary>
        [Description("(Default)")]
        Default,
        [Description("Image and Text")]
        ImageAndText,
        [Description("Image only")]
        Image,
        [Description("Text only")]
        Text
    }
}
