/*
 * Holds an ONU's product id, user-port count and port list, and hands the ports to SharedControls
 * panels through an explicit IOnuInfo implementation that converts between OnuPort and
 * IOnuPortInfo lists.
 */
using System;
using System.Collections.Generic;

namespace PersonalityEditor
{
    public class OnuInfo : SharedControls.Panels.IOnuInfo
    {
        public UInt16 ProductId { get; set; }
        private UInt16 numUserPorts;
        /// <summary>
        /// Read-only from outside: only the constructor sets the user-port count.
        /// </summary>
        public UInt16 NumUserPorts { get { return numUserPorts; } }
        public IList<OnuPort> Ports { get; set; }

        /// <summary>
        /// Defaults to product id 0, zero user ports and an empty port list, so Ports starts
        /// non-null.
        /// </summary>
        public OnuInfo()
            : this(0,0, new List<OnuPort>())
        {
        }
        public OnuInfo(UInt16 productId, UInt16 userPorts, IList<OnuPort> ports)
        {
            ProductId = productId;
            numUserPorts = userPorts;
            Ports = ports;
        }

        IList<SharedControls.Panels.IOnuPortInfo> SharedControls.Panels.IOnuInfo.Ports
        {
            get
            {
                return Utilities.GenericVariance.Convert<OnuPort, SharedControls.Panels.IOnuPortInfo>(Ports);
            }
            set
            {
                // Setting through the interface replaces Ports with the TryConvert result.
                Ports = Utilities.GenericVariance.TryConvert<SharedControls.Panels.IOnuPortInfo,OnuPort>(value);
            }
        }
    }
}
