/*
 * Extends TreeView so other code can read and set its horizontal and vertical scroll positions
 * through Win32 calls. It also raises ScrolledH or ScrolledV once the control has handled a
 * horizontal or vertical scroll message.
 */
using System;
using System.Windows.Forms;

namespace PersonalityEditor
{
    /// <remarks>Under Mono, user32 has no GetScrollPos/PostMessage (EntryPointNotFoundException):
    /// the positions then read as 0 and setting them does nothing.</remarks>
    public class ScrollableTreeView : TreeView
    {
        public event EventHandler ScrolledH;
        public event EventHandler ScrolledV;

        public int ScrollPosH
        {
            get { try { return NativeFuncs.GetScrollPos(Handle, NativeFuncs.SB_HORZ); } catch (EntryPointNotFoundException) { return 0; } }
            // wParam carries SB_THUMBPOSITION in the low word and the position in the high word,
            // so a value of 5 adds 5 * 0x10000; because PostMessage only queues the message, the
            // position changes later, not before the setter returns.
            set { try { NativeFuncs.PostMessage(Handle, NativeFuncs.WM_HSCROLL, NativeFuncs.SB_THUMBPOSITION + 0x10000 * value, 0); } catch (EntryPointNotFoundException) { } }
        }
        public int ScrollPosV
        {
            get { try { return NativeFuncs.GetScrollPos(Handle, NativeFuncs.SB_VERT); } catch (EntryPointNotFoundException) { return 0; } }
            set { try { NativeFuncs.PostMessage(Handle, NativeFuncs.WM_VSCROLL, NativeFuncs.SB_THUMBPOSITION + 0x10000 * value, 0); } catch (EntryPointNotFoundException) { } }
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
            // The base handler runs first, so event handlers see the scroll position after it has
            // changed.
            base.WndProc(ref pMsg);

            if (pMsg.Msg == NativeFuncs.WM_VSCROLL)
            {
                OnScrolledV();
            }
            else if (pMsg.Msg == NativeFuncs.WM_HSCROLL)
            {
                OnScrolledH();
            }
        }
    }
}
