/*
 * Gives the framework get and set access to the UpSpeed property of DiscoveryProcess, typed as
 * EponSpeeds, under the name "UpSpeed" and title "Upstream Speed". Both accessors forward directly
 * to that property.
 */
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class DiscoveryProcess_UpSpeedFieldDescriptor : FieldDescriptor<EponSpeeds, DiscoveryProcess>
    {
	    public DiscoveryProcess_UpSpeedFieldDescriptor() :
            base("UpSpeed", "Upstream Speed", "Upstream speed (which speed is invited)")
        {
        }

        public override EponSpeeds GetValue(DiscoveryProcess parent)
        {
            return parent.UpSpeed;
        }

        public override void SetValue(DiscoveryProcess parent, EponSpeeds value)
        {
            parent.UpSpeed = value;
        }
    }
}
