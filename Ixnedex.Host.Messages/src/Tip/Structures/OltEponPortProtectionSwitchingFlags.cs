using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Sixteen-bit mask using bits 0x01 to 0x10. Types B and C are separate bits, and nothing here
    /// keeps both from being set.
    /// </summary>
    [Flags]
    public enum OltEponPortProtectionSwitchingFlags : ushort
    {
        None = 0,
        /// <summary>
        /// The protection-type bits are 0x01 and 0x02. The behavior bits start at 0x04.
        /// </summary>
        ProtectionTypeB = 0x01,
        ProtectionTypeC = 0x02,

        // If this bit is set, it works the same as if a non-Y1564 command from the Optical App
        // specified an LED or GPIO driving high when traffic is on the working path. 
        PSStateWorkingGpioHigh = 0x04,

        // If this bit is set, The Optical App will treat a loss of signal from the standby NNI as a 
        // switch to working link event, but will not allow switching back to standby until the event is cleared.
        StandbyLosDetect = 0x08,

        // This bit affects how the Optical App responds to a loss of signal for the standby NNI. If it is set,
        // The Optical App will force traffic to switch back to the working link when a standby LoS is detected.
        SwitchToWorkingOnStandbyLos = 0x10,
    }
}
