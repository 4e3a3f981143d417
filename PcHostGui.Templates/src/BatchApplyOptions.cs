/*
 * Flag set of options for a batch apply, where only the reset bit is defined.
 */
using System;

namespace PcHostGui.Templates
{
    [Flags]
    public enum BatchApplyOptions
    {
        None = 0,
        ResetDeviceAfterApply = 1
    }
}
