using System.ComponentModel;

namespace FrameLib
{
    /// <summary>
    /// Property-grid converter for an IPv6 extension header: shows the header's type name and
    /// offers the headers that can be picked, like FlLayerIpv6OptionsConverter does for options.
    /// </summary>
    public class FlIpv6ExtHdrTypeConverter : FlLayerIpv6OptionsConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            object[] headers = { new FlIpv6ExtHdrHopByHop(), new FlIpv6ExtHdrRoutingHeader(),
                               new FlIpv6ExtHdrFragmentHeader(), new FlIpv6ExtHdrDestinationOptions() };
            return new StandardValuesCollection(headers);
        }
    }
}
