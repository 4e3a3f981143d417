/*
 * Marks an action as a separator by overriding IsSeparator to return true.
 */
using Utilities.Fields;

namespace Utilities
{
    public class AppActionSeparator : AppAction
    {
        public override bool IsSeparator
        {
            get
            {
                return true;
            }
        }
    }
}
