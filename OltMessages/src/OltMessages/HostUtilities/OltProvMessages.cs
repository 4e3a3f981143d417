namespace OltMessages.HostUtilities
{
    using MeldeRo;

    /// <summary>
    /// Authenticated encryption provision parameters.
    /// </summary>
    public class ProvEncrypt : ProvBase
    {
    }

    /// <summary>
    /// Autonomous provision properties.
    /// There are no host-settable properties.
    /// </summary>
    public class ProvAutonomous : ProvBase
    {
    }
}
