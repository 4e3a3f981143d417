/*
 * Describes one log entry as a header line, a list of body lines and optional colors for the
 * normal, hover and selected states.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Utilities.CollapsableLog
{
    public interface ICollapsableLogEntry
    {
        string Header { get; }
        IList<string> Body { get; }
        /// <summary>
        /// Each color is nullable, so an entry can leave any of them unset.
        /// </summary>
        Color? ForeColor { get; }
        Color? BackColor { get; }
        Color? HoverForeColor { get; }
        Color? HoverBackColor { get; }
        Color? HoverBorderColor { get; }
        Color? SelectedForeColor { get; }
        Color? SelectedBackColor { get; }
        Color? SelectedBorderColor { get; }
    }
}
