/*
 * A panel that keeps its scroll position when a child control gets focus instead of scrolling that
 * control into view.
 */
using System.Windows.Forms;
using System.Drawing;

namespace SharedControls
{
    public class PanelWithoutFocusScroll : Panel
    {
        protected override Point ScrollToControl(Control activeControl)
        {
            return AutoScrollPosition;
        }
    }
}
