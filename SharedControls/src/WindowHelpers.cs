/*
 * Defines a parameterless delegate type that returns a sequence of menu items.
 */
using System.Windows.Forms;

namespace SharedControls
{
    public delegate System.Collections.Generic.IEnumerable<ToolStripMenuItem> CollapsableLogMenuItemGetter();
}
