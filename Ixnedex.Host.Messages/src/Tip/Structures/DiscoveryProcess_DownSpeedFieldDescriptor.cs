/*
 * Gives the framework get and set access to the DownSpeed property of DiscoveryProcess, typed as
 * EponSpeeds, under the name "DownSpeed" and title "Downstream Speed". Both accessors forward
 * directly to that property.
 */
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class DiscoveryProcess_DownSpeedFieldDescriptor : FieldDescriptor<EponSpeeds, DiscoveryProcess>
    {
	    public DiscoveryProcess_DownSpeedFieldDescriptor() :
            base("DownSpeed", "Downstream Speed", "Downstream speed (where gate is sent)")
        {
        }

        public override EponSpeeds GetValue(DiscoveryProcess parent)
        {
            return parent.DownSpeed;
        }

        public override void SetValue(DiscoveryProcess parent, EponSpeeds value)
        {
            parent.DownSpeed = value;
        }
    }
}
