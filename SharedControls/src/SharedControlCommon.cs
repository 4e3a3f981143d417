/*
 * Provides static helpers for Windows Forms controls. One plays a system beep on errors, and the
 * other tears down a control's whole subtree.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SharedControls
{
    public static class SharedControlCommon
    {
        #region: Windows API Interop :
        [DllImport("User32.dll")]
        private static extern bool MessageBeep(uint beepType);

        [DllImport("uxtheme", CharSet = System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
        private extern static Int32 GetCurrentThemeName(System.Text.StringBuilder pThemeName, Int32 pThemeNameLen, System.Text.StringBuilder pColorName, Int32 pColorNameLen, System.Text.StringBuilder pSizeName, Int32 pSizeNameLen);

        #endregion

        public static void ErrorBeep()
        {
            MessageBeep(0);
        }

        /// <summary>
        /// Works depth first, so every grandchild is disposed before its parent. The control passed
        /// in is emptied but not disposed.
        /// </summary>
        public static void SuperClear (Control ctrl)
        {
            Control[] children = new Control[ctrl.Controls.Count];
            ctrl.Controls.CopyTo(children, 0);
            foreach (Control childCtrl in children)
            {
                SuperClear(childCtrl);

                childCtrl.Dispose();
            }
            // The loop walks a copy because disposing a child removes it from Controls; Clear then
            // empties whatever remains.
            ctrl.Controls.Clear();
        }
    }
}
