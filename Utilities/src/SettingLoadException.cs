/*
 * An application exception that carries only a message string.
 */
namespace Utilities
{
	public class SettingLoadException : System.ApplicationException
	{
		public SettingLoadException(string s) : base(s)
		{
		}
	}
}
