using System.Runtime.InteropServices;

namespace PersonalityEditor
{
    /// <summary>
    /// The POINT DescriptionBox passes with EM_GETSCROLLPOS / EM_SETSCROLLPOS.
    /// </summary>
    public static class Win32
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;
        }
    }
}
