/*
 * Lists three named behaviors, Gray, Collapse and None, for a disabled app action.
 */
namespace Utilities
{
    public enum AppActionDisabledBehavior
    {
        Gray,
        Collapse,
        None
    }
}
