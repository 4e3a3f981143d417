namespace Utilities
{
    /// <summary>
    /// used by the SmartActions
    /// to determine which networkoperations they can perform.
    /// </summary>
    public enum NetworkOperation
    {
        None = 0,
        DisableOlt = 1,
        EnableOlt = 2,
        RegisterLinks = 4,
        EnableAllLinkSlas = 8,

        /// <summary>
        /// Combined mask of every operation except DisableOlt; values are single bits so a
        /// SmartAction can hold any mix of them.
        /// </summary>
        NetworkEnable = EnableOlt | RegisterLinks | EnableAllLinkSlas
    }
}
