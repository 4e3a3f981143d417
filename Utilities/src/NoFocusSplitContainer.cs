using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// A SplitContainer that does not take the focus when its splitter is dragged, so the focused
    /// control inside a panel keeps it.
    /// </summary>
    public class NoFocusSplitContainer : SplitContainer
    {
        public NoFocusSplitContainer()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Control focused = FindFocused(this);
            base.OnMouseUp(e);
            if (focused != null && !focused.Focused)
                focused.Focus();
        }

        private static Control FindFocused(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.Focused)
                    return c;
                Control inner = FindFocused(c);
                if (inner != null)
                    return inner;
            }
            return null;
        }
    }
}
