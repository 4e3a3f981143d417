/*
 * Exposes the Windows kernel32 Beep function, which takes a frequency and a duration.
 */
using System;
using System.Runtime.InteropServices;

namespace Utilities
{
	public static class Beeper
	{
		[DllImport("kernel32.dll")]
        public static extern Boolean Beep(int freq, int duration);
	}
}
