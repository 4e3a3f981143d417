/*
 * A first-class device that also exposes a MAC address and the product ID that validity checks
 * compare against settings attributes.
 */
using System;
using Utilities;

namespace PcHostGui.Templates
{
    public abstract class PhysicalDeviceTemplate : FirstClassDeviceTemplate
    {
        public abstract MacAddress Mac { get; }
        public abstract UInt16 GetProductID();
        
        public PhysicalDeviceTemplate(string name, Template parent)
            : base(name, parent)
        { }

        public PhysicalDeviceTemplate() { }
    }
}
