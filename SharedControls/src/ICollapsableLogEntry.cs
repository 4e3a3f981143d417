/*
 * Declares what a log entry exposes to its display: a header, body text as separate lines, and
 * colors for plain, hover and selected states.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SharedControls
{
    public interface ICollapsableLogEntry
    {
        string Header { get; }
        IList<string> BodyLines { get; }
        Color TextColor { get; }
        Color BackgroundColor { get; }
        Color HoverTextColor { get; }
        Color HoverBackgroundColor { get; }
        Color HoverBorderColor { get; }
        Color SelectedBackgroundColor { get; }
        Color SelectedBorderColor { get; }
    }
}
