/*
 * Plain result counters and delay figures from an integrated loopback test.
 */
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates
{
    public class IntegratedLoopbackResults
    {
        public ushort FramesSent;
        public ushort FramesRxOk;
        public ushort CorruptFramesRx;
        public ushort MinDelay;
        public ushort MaxDelay;
        public ushort AverageDelay;
    }
}
