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
        NetworkEnable = EnableOlt | RegisterLinks | EnableAllLinkSlas,

        /// <summary>
        /// Names OltMessages uses for the two steps above: waiting for the links to register, and
        /// enabling every link.
        /// </summary>
        WaitForDiscover = RegisterLinks,
        EnableAllOnus = EnableAllLinkSlas,

        /// <summary>
        /// Per-network steps OltMessages names as the pre/post operations of port, bridge and layer-3
        /// changes. Each is a bit of its own; ManagementOlt.PerformNetworkOperations acts only on
        /// the four bits above, so these run no step there.
        /// </summary>
        FireDatapathStatusChanges = 16,
        UpdateCamAndBuildDb = 32,
        RepullNetwork = 64,
        Reliable = 128,
        Upstream = 256,
        UpstreamAndDownstream = 512,
        VoiceToData = 1024,
        PublicTrustedData = 2048
    }
}
