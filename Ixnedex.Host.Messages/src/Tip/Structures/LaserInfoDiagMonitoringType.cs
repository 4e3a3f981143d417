using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Bits 0x01 and 0x02 are undefined. The existing comment makes a clear 0x10 mean internal
    /// calibration.
    /// </summary>
    [Flags]
    public enum LaserInfoDiagMonitoringType : byte
    {
        None = 0x00,
        AddressChangeRequired = 0x04,
        AveragePowerMeasurement = 0x08,
        ExternallyCalibrated = 0x10, // if 0x10 is clear we are internally calibrated
        InternallyCalibrated = 0x20,
        DigitalDiagMonitoringImplemented = 0x40,
        LegacyDiag = 0x80
    }
}
