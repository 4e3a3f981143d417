/*
 * Per-domain IGMP bandwidth figures, with separate lists for NNI and EPON ports.
 */
using System;
using System.Collections.Generic;

namespace PcHostGui.Templates
{
    public class IgmpDomainBandwidth
    {
        public UInt16 DomainID;
        public List<UInt32> NniBandwidth = new List<UInt32>();
        public List<UInt32> EponBandwidth = new List<UInt32>();
    }
}
