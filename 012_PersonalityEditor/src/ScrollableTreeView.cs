using System;
using System.Windows.Forms;

namespace PersonalityEditor
{
    public class ScrollableTreeView : TreeView
    {
        public event EventHandler ScrolledH;
        public event EventHandler ScrolledV;

        public int ScrollPosH
        {
            // Bar index 0 is the horizontal bar and 1 the vertical one.
            get { return NativeFuncs.GetScrollPos(Handle, 0); }
            // Posts a thumb-position scroll whose position sits in the high word, so 7 becomes 4 +
            // 7*65536; the scroll takes effect after this setter returns.
            set { NativeFuncs.PostMessage(Handle, 0x114, 4 + 0x10000 * value, 0); }
        }
        public int ScrollPosV
        {
            get { return NativeFuncs.GetScrollPos(Handle, 1); }
            set { NativeFuncs.PostMessage(Handle, 0x115, 4 + 0x10000 * value, 0); }
        }

        private void OnScrolledH()
        {
            if (ScrolledH != null)
                ScrolledH(this, EventArgs.Empty);
        }
        private void OnScrolledV()
        {
            if (ScrolledV != null)
                ScrolledV(this, EventArgs.Empty);
        }

        protected override void WndProc(ref Message pMsg)
        {
            // The base call runs first so handlers see the new scroll position when the event
            // fires.
            base.WndProc(ref pMsg);

            if (pMsg.Msg == 0x115) //WM_VSCROLL
            {
                OnScrolledV();
            }
            else if (pMsg.Msg == 0x114) //WM_HSCROLL
            {
                OnScrolledH();
            }
        }
    }
}
