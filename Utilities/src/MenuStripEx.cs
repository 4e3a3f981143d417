/*
 * Lets a menu strip act on a click that also activates its inactive form, instead of the click
 * being swallowed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Utilities
{
    public class MenuStripEx : MenuStrip
    {
        private const uint WmMouseActivate = 0x0021;
        private const uint MaActivate = 1;
        private const uint MaActivateAndEat = 2;

        private bool clickThrough = true;

        [Description("Whether to honor item clicks when containing form does not have focus")]
        [Category("Behavior")]
        [DefaultValue(true)]
        public bool ClickThrough
        {
            get { return clickThrough; }
            set { clickThrough = value; }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // After default handling, an activate-and-discard reply to WM_MOUSEACTIVATE becomes
            // plain activation, so the click reaches the menu item when ClickThrough is on.
            if (clickThrough && m.Msg == WmMouseActivate && m.Result == (IntPtr)MaActivateAndEat)
                m.Result = (IntPtr)MaActivate;
        }
    }
}
