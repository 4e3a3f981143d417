/*
 * Collects subscribers to StatusMessages in one static delegate, and Status sends each text to
 * them with a fixed prefix.
 */
using System;
using System.Runtime.CompilerServices;

namespace OltMessages.HostUtilities
{
	/// <summary>
	/// Miscellaneous debugging output processing.
	/// </summary>
	public class ProvDebug
	{
		static Utilities.StringSender ar;

		public static event Utilities.StringSender StatusMessages 
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add 
			{
				ar = 
					(Utilities.StringSender) System.Delegate.Combine(
					ar, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove 
			{
				ar =
					(Utilities.StringSender) System.Delegate.Remove(
					ar, value);
			}
		}

		internal static void Status(string s)
		{
			// With no subscribers, the message is dropped.
			if (ar != null)
			{
				ar("Host Utilties: " + s);
			}
		}
	}
}
