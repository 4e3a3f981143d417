using System.ComponentModel;

namespace Utilities
{
    /// <summary>
    /// Used in AppActionSet.  Default for AppActionDisplay.
    /// </summary>
    public enum AppActionSetToolBarDisplay
    {
        /// <summary>
        /// Description text is what users see in pickers; the member name is what is stored.
        /// </summary>
        [Description("Image and Text")]
        ImageAndText,
        [Description("Image only")]
        Image,
        [Description("Text only")]
        Text
    }
}
