/*
 * Enums shared by the common templates: scheduling, SLA grant and traffic types, advanced filter
 * flags and port shaping units. Several are byte-backed, so each value fits in one byte.
 */
using System;

namespace PcHostGui.Templates.Common_Templates
{
    public enum SchedulingAlgorithms : byte
    {
        WeightedFair = 0,
        StrictPriority = 1
    }

    public enum SlaParamsGrantMode
    {
        QueueSla = 0,
        Dynamic = 1,
        Tdm = 2,
        DynamicAndTdm = 3
    }

    public enum SlaParamsSimpleType
    {
        Tolerant = 0,
        Sensitive = 1,
        Tdm = 2
    }
    
    [Flags]
    public enum OltAdvFilterGlobalFlags : byte
    {
        None = 0
    }

    public enum PortShapingRateUnits : byte
    {
        Kbps = 0,
        FramesPerSecond = 1
    }
}
