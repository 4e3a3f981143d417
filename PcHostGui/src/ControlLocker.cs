/*
 * Turns off painting and event notifications of a control through Win32 messages, and later
 * restores them. Lock saves the control's previous event mask in a static dictionary keyed by the
 * control, and that dictionary entry also marks the control as locked. Unlock writes the saved
 * mask back, turns redrawing on, removes the entry and repaints the control. Calls do not nest: a
 * second Lock is ignored, and a single Unlock ends the lock.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PcHostGui
{
    /// <summary>
    /// Suspends and resumes the redrawing and event notifications of a control.
    /// </summary>
    public static class ControlLocker
    {
        private const int WM_SETREDRAW = 0x0B;
        private const int WM_USER = 0x400;
        /// <summary>
        /// Event-mask messages for rich edit controls, numbered as offsets from WM_USER.
        /// </summary>
        private const int EM_GETEVENTMASK = WM_USER + 59;
        private const int EM_SETEVENTMASK = WM_USER + 69;

        [DllImport("user32", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr pHandle, int pMessage, int pWParam, IntPtr pLParam);

        public static bool Locked(Control pControl)
        {
            return _ctrlToIntPtr.ContainsKey(pControl);
        }

        public static void Lock(Control pControl)
        {
            if (!Locked(pControl))
            {
                // Stop redrawing and remember the current event mask.
                SendMessage(pControl.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
                // SendMessage returns the old mask here, and storing it is what makes Locked
                // return true.
                _ctrlToIntPtr[pControl] = SendMessage(pControl.Handle, EM_GETEVENTMASK, 0, IntPtr.Zero);
                SendMessage(pControl.Handle, EM_SETEVENTMASK, 0, IntPtr.Zero);
            }
        }

        public static void Unlock(Control pControl)
        {
            if (Locked(pControl))
            {
                // Restore the event mask and turn redrawing back on.
                SendMessage(pControl.Handle, EM_SETEVENTMASK, 0, _ctrlToIntPtr[pControl]);
                SendMessage(pControl.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
                _ctrlToIntPtr.Remove(pControl);
                // Refresh is needed because the content changed while redraw was off and was never
                // painted.
                pControl.Refresh();
            }
        }

        private static Dictionary<Control, IntPtr> _ctrlToIntPtr = new Dictionary<Control, IntPtr>();
    }
}
