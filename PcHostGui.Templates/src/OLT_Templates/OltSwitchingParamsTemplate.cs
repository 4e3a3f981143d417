/*
 * Settings template for an OLT's switching options. ApplySingleInner packs the four properties
 * into a SetOltSwitchingOptionsRequest, and RevertSingleInner reads them back from a
 * GetOltSwitchingOptionsRequest. The two flag enums exist both in this namespace and in the
 * message Structures namespace, and each direction converts between them by numeric value.
 */
using PcHostGui.Templates;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("Switching Options", Ixnedex.Utils.Internal.OltProductIDs.All)]
    public class OltSwitchingParamsTemplate : OltSettingsTemplate
    {
        public OltAclOptions AclOptions { get; set; }

        public bool AllowOnuTraffic { get; set; }

        public byte AclRulePrecedence { get; set; }

        public OltSwitchingMiscOptions MiscOptions { get; set; }

        /// <summary>
        /// Defaults stand for no ACL options, ONU traffic not allowed, precedence 0 and no misc
        /// options until a revert loads the device values.
        /// </summary>
        public OltSwitchingParamsTemplate()
        {
            AclOptions = OltAclOptions.None;
            AllowOnuTraffic = false;
            AclRulePrecedence = 0;
            MiscOptions = OltSwitchingMiscOptions.None;
        }

        protected override bool ApplySingleInner()
        {
            var message = new SetOltSwitchingOptionsRequest();
            // Casting through byte keeps only the low 8 bits, so the template and message flag
            // enums must use the same numbering for a value to keep its meaning in both
            // directions.
            message.AclOptions = (Ixnedex.Host.Messages.Tip.Structures.OltAclOptions)(byte)AclOptions;
            message.AllowOnuTraffic = AllowOnuTraffic;
            message.AclRulePrecedence = AclRulePrecedence;
            message.MiscOptions = (Ixnedex.Host.Messages.Tip.Structures.OltSwitchingMiscOptions)(byte)MiscOptions;

            // Returns only whether the send succeeded; the properties are not reread, so they show
            // what was sent rather than what the device holds.
            return message.TrySend(this.Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var message = new GetOltSwitchingOptionsRequest();
            var result = message.TrySend(this.Comm.Comm);

            if (!result.IsSuccess)
                return false;

            // Assigned only after a successful reply, so a failed send leaves all four properties
            // as they were.
            AclOptions = (PcHostGui.Templates.OLT_Templates.OltAclOptions)result.Response.AclOptions;
            AllowOnuTraffic = result.Response.AllowOnuTraffic;
            AclRulePrecedence = result.Response.AclRulePrecedence;
            MiscOptions = (PcHostGui.Templates.OLT_Templates.OltSwitchingMiscOptions)result.Response.MiscOptions;

            return true;
        }
    }
}
