/*
 * A settings holder that adds nothing and starts with no file path.
 */
using Utilities;

namespace Utilities
{
	public class SettingsHolder : SettingsHolderBase
	{
		protected SettingsHolder()
		{
		}
	}
}
