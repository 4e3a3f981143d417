using System;
using Utilities.ExtensibleObject;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Templates.Common_Templates
{
    public class SlaShaper : ExtensibleObject
    {
        #region Public Properties 

        public Boolean Enabled { get; set; }
        public UInt32 Bandwidth { get; set; }
        public UInt16 Burst { get; set; }
        public Byte SchedulerLevel { get; set; }
        public UInt16 Weight { get; set; }

        #endregion

        #region Constructors

        public SlaShaper()
        {
            Enabled = false;
            Bandwidth = 256;
            Burst = 255;
            SchedulerLevel = 0;
            Weight = 2;
        }

        #endregion

        #region Msg Conversions

        /// <summary>
        /// Converts a shaper to the SlaShaperParams structure required for
        /// when setting the Min param in SetLinkSla or SetQueueSla.
        /// </summary>
        internal SlaShaperParams ToMinMsgStruct()
        {
            // Disabled Min is encoded as zero bandwidth with the other fields at their maximum
            // values; FromMinMsgStruct treats bandwidth 0 as disabled.
            if (Enabled == false)
            {
                return new SlaShaperParams()
                {
                    Bandwidth = 0,
                    Burst = 65535,
                    SchedulerLevel = 255,
                    Weight = 65535
                };
            }
            return new SlaShaperParams()
            {
                Bandwidth = Bandwidth,
                Burst = Burst,
                SchedulerLevel = SchedulerLevel,
                Weight = Weight
            };
        }

        /// <summary>
        /// Converts a shaper to the SlaShaperParams structure required for
        /// when setting the Max param in SetLinkSla or SetQueueSla.
        /// </summary>
        /// <param name="minBandwidth">The bandwidth to set if if the max shaper is disabled.</param>
        internal SlaShaperParams ToMaxMsgStruct(UInt32 minBandwidth)
        {
            SlaShaperParams ret = ToMinMsgStruct();
            if (Enabled == false)
            {
                ret.Bandwidth = minBandwidth;
            }
            return ret;
        }

        /// <summary>
        /// Converts a SlaParams structure from the Max or Min in a Get
        /// SLA Response.  Any fields that don't exist in the Min msg type
        /// will conspictously not be actually set.
        /// </summary>
        internal static SlaShaper FromMinMsgStruct(SlaShaperParams msgStruct)
        {
            // Bandwidth 0 marks the shaper as disabled; the other fields keep the constructor
            // defaults.
            if (0 == msgStruct.Bandwidth)
                return new SlaShaper()
                {
                    Enabled = false,
                };
            return new SlaShaper()
            {
                Enabled = true,
                Bandwidth = msgStruct.Bandwidth,
                Burst = msgStruct.Burst,
                SchedulerLevel = msgStruct.SchedulerLevel,
                Weight = msgStruct.Weight,
            };
        }

        /// <summary>
        /// Converts a SlaParams structure from the Max or Min in a Get
        /// SLA Response.  Any fields that don't exist in the Min msg type
        /// will conspictously not be actually set.
        /// </summary>
        internal static SlaShaper FromMaxMsgStruct(SlaShaperParams msgStruct, UInt32 minBandwidth)
        {
            // A Max equal to Min's bandwidth is read as disabled, so an enabled Max set equal to
            // Min does not survive a round trip.
            if (msgStruct.Bandwidth == minBandwidth)
                return new SlaShaper()
                {
                    Enabled = false,
                };
            return FromMinMsgStruct(msgStruct);
        }

        #endregion
    }
}
