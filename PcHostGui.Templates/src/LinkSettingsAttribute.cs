/*
 * Marks a class as a link settings template for the given OLT chips. It passes every ONU product
 * and every vendor OAM type to the base device settings attribute.
 */
using System;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates
{
    /// <summary>
    /// Used to allow links configuration templates
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class LinkSettingsAttribute : DeviceSettingsAttribute
    {
        public LinkSettingsAttribute(String name, OltProductIDs allowOltChips)
            : base(name, allowOltChips, OnuProductIDs.All, VendorOamTypes.All)
        {
            
        }
    }
}
