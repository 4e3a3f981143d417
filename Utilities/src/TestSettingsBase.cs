/*
 * Test settings base whose internal Reload calls the base class Reload.
 */
using Utilities;

namespace Utilities
{
	public class TestSettingsBase : SettingsHolderBase
	{
		protected TestSettingsBase()
		{
	    }

        internal void Reload()
        {
            base.Reload();
        }
    }
}
