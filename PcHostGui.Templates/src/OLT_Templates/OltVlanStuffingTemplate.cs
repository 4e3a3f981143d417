/*
 * Holds one global OLT option, whether VLAN tags are stuffed, which starts off. Applying sends the
 * property value in a set request; reverting reads the option back and stores it, returning false
 * and leaving the property unchanged if the read fails.
 */
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("VLAN Stuffing", OltProductIDs.TK3723)]
    public class OltVlanStuffingTemplate : OltSettingsTemplate
    {
        public bool EnableStuffing { get; set; }

        public OltVlanStuffingTemplate()
        {
            EnableStuffing = false;
        }

        protected override bool ApplySingleInner()
        {
            var request = new SetVlanStuffingOptionRequest 
            {   
                StuffTags = EnableStuffing
            };

            // Success reflects only whether the send succeeded.
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var request = new GetVlanStuffingOptionRequest();

            GetVlanStuffingOptionRequest.SendResult result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
            {
                return false;
            }

            EnableStuffing = result.Response.StuffTags;
            return true;
        }
    }
}
