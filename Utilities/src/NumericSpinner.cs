using System;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// A NumericUpDown that can offer a context menu for switching between decimal and hex display.
    /// </summary>
    public class NumericSpinner : NumericUpDown
    {
        private ContextMenuStrip hexMenu;
        private ToolStripMenuItem mnuDecimal, mnuHex;

        /// <summary>
        /// When true, right-clicking the spinner offers "Decimal" and "Hexadecimal".
        /// </summary>
        public bool HasHexContextMenu
        {
            get { return hexMenu != null && ContextMenuStrip == hexMenu; }
            set
            {
                if (value == HasHexContextMenu)
                    return;
                if (value)
                {
                    if (hexMenu == null)
                    {
                        hexMenu = new ContextMenuStrip();
                        mnuDecimal = new ToolStripMenuItem("Decimal", null, (s, e) => Hexadecimal = false);
                        mnuHex = new ToolStripMenuItem("Hexadecimal", null, (s, e) => Hexadecimal = true);
                        hexMenu.Items.AddRange(new ToolStripItem[] { mnuDecimal, mnuHex });
                        hexMenu.Opening += (s, e) =>
                        {
                            mnuDecimal.Checked = !Hexadecimal;
                            mnuHex.Checked = Hexadecimal;
                        };
                    }
                    ContextMenuStrip = hexMenu;
                }
                else
                {
                    ContextMenuStrip = null;
                }
            }
        }
    }
}
