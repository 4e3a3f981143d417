using System;
using System.Runtime.InteropServices;

namespace PersonalityEditor
{
    /// <summary>
    /// Native declarations DescriptionBox uses for EM_GETSCROLLPOS / EM_SETSCROLLPOS.
    /// </summary>
    public static class Win32
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;
        }

        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);
    }
}
