/*
 * Flag bits for regression subsets; no member uses bit 0x01, so Nightly starts at 2.
 */
using System;

namespace Utilities
{
    [Flags]
    public enum RegressionSubset
    {
        None = 0,
        Nightly = 2,
        Weekend = 4,
        Release = 8
    }
}
