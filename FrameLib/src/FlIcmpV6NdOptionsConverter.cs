using System.ComponentModel;

namespace FrameLib
{
    /// <summary>
    /// Property-grid converter for a neighbour discovery option: shows the option's type name and
    /// offers the options that can be picked, like FlLayerIpv6OptionsConverter does for IPv6
    /// extension header options.
    /// </summary>
    public class FlIcmpV6NdOptionsConverter : FlLayerIpv6OptionsConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            object[] options = { new FlIcmpV6NdSourceAddressOption(), new FlIcmpV6NdTargetAddressOption(),
                               new FlIcmpV6NdPrefixInfoOption() };
            return new StandardValuesCollection(options);
        }
    }
}
