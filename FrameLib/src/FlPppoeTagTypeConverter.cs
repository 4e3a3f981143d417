using System.ComponentModel;

namespace FrameLib
{
    /// <summary>
    /// Property-grid converter for a PPPoE discovery tag: shows the tag's type name and offers the
    /// tags that can be picked, like FlLayerIpv6OptionsConverter does for IPv6 options.
    /// </summary>
    public class FlPppoeTagTypeConverter : FlLayerIpv6OptionsConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            object[] tags = { new FlPppoeTagEndOfList(), new FlPppoeTagServiceName(), new FlPppoeTagAccessConcentratorName(),
                            new FlPppoeTagHostUnique(), new FlPppoeTagAccessConcentratorCookie(), new FlPppoeTagVendorSpecific(),
                            new FlPppoeTagRelaySessionId(), new FlPppoeTagServiceNameError(),
                            new FlPppoeTagAccessConcentratorSystemError(), new FlPppoeTagGenericError() };
            return new StandardValuesCollection(tags);
        }
    }
}
