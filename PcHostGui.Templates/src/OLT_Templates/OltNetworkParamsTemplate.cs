/*
 * Moves OLT-wide network settings between the properties and the device: the default OAM rate
 * limits and response timeout, the loopback timeout, and the C-VLAN and S-VLAN ethertypes with
 * per-direction C-tag use. Apply builds three set requests from the properties. Revert sends the
 * matching get requests and copies each response back into the same properties. Every helper pair
 * covers one request, so a field added to a set request must also be read in its get counterpart.
 * All traffic goes through the Comm connection from the base template.
 */
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("NetworkParams", OltProductIDs.All)]
    public class OltNetworkParamsTemplate : OltSettingsTemplate
    {
        /// <summary>
        /// The three OAM values are bytes, so each ranges from 0 to 255, and they always travel
        /// together in one request.
        /// </summary>
        public byte MinOamRate { get; set; }
        public byte MaxOamRate { get; set; }
        public byte OamResponseTimeout { get; set; }

        public ushort LoopbackTimeout { get; set; }

        public ushort CvlanEthType { get; set; }
        /// <summary>
        /// Only the C-VLAN has per-direction tag flags; the S-VLAN carries just an ethertype.
        /// </summary>
        public bool CvlanTagUpstream { get; set; }
        public bool CvlanTagDownstream { get; set; }

        public ushort SvlanEthType { get; set; }

        public OltNetworkParamsTemplate()
        {
            // Zero stays in place until a revert reads the device's values.
            MinOamRate = 0;
            MaxOamRate = 0;
            OamResponseTimeout = 0;

            // 600 is the default used until a revert reads the device's value.
            LoopbackTimeout = 600;

            // 0x8100 and 0x88A8 are the standard IEEE 802.1Q C-tag and 802.1ad S-tag ethertypes.
            CvlanEthType = 0x8100;
            CvlanTagUpstream = false;
            CvlanTagDownstream = false;

            SvlanEthType = 0x88A8;
        }

        protected override bool ApplySingleInner()
        {
            // The results are ANDed, so this reports success only if all three sends work,
            // and all three are always tried even after a failure.
            bool result = true;

            result &= ApplyDefaultOamRate();
            result &= ApplyLoopbackTimeout();
            result &= ApplyVlanEthType();

            return result;
        }

        protected override bool RevertSingleInner()
        {
            // Same AND rule as apply: true only if every read worked, and fields from failed reads
            // keep their old values.
            bool result = true;

            result &= RevertDefaultOamRate();
            result &= RevertLoopbackTimeout();
            result &= RevertVlanEthType();

            return result;
        }

        /// <summary>
        /// One request carries all three OAM fields, so none can be set alone, and a failure gives
        /// no hint of which value was refused.
        /// </summary>
        private bool ApplyDefaultOamRate()
        {
            SetDefaultOamRateRequest request = new SetDefaultOamRateRequest();
            request.MinRate = MinOamRate;
            request.MaxRate = MaxOamRate;
            request.OamTimeout = OamResponseTimeout;

            return request.TrySend(this.Comm.Comm).IsSuccess;
        }

        private bool RevertDefaultOamRate()
        {
            GetDefaultOamRateRequest request = new GetDefaultOamRateRequest();
            var result = request.TrySend(Comm.Comm);
            // Returning before any assignment keeps the three OAM fields consistent: either all
            // take the device's values or none change.
            if (!result.IsSuccess)
                return false;

            MinOamRate = result.Response.MinRate;
            MaxOamRate = result.Response.MaxRate;
            OamResponseTimeout = result.Response.OamTimeout;
            return true;
        }

        private bool ApplyLoopbackTimeout()
        {
            SetLoopbackTimeoutRequest request = new SetLoopbackTimeoutRequest();
            request.Timeout = LoopbackTimeout;

            return request.TrySend(this.Comm.Comm).IsSuccess;
        }

        private bool RevertLoopbackTimeout()
        {
            GetLoopbackTimeoutRequest request = new GetLoopbackTimeoutRequest();
            var result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;

            LoopbackTimeout = result.Response.Timeout;
            return true;
        }

        /// <summary>
        /// All four VLAN fields go in one request, so a change to any one resends the others as
        /// they stand in the template.
        /// </summary>
        private bool ApplyVlanEthType()
        {
            SetOltAdditionalVlanEthertypeRequest request = new SetOltAdditionalVlanEthertypeRequest();
            request.CvlanEtherType = CvlanEthType;
            request.UseCvlanUp = CvlanTagUpstream;
            request.UseCvlanDown = CvlanTagDownstream;
            request.SvlanEtherType = SvlanEthType;

            return request.TrySend(Comm.Comm).IsSuccess;
        }

        private bool RevertVlanEthType()
        {
            GetOltAdditionalVlanEthertypeRequest request = new GetOltAdditionalVlanEthertypeRequest();
            var result = request.TrySend(Comm.Comm);
            // On a failed read all four VLAN fields keep their earlier values together, matching
            // the OAM revert.
            if (!result.IsSuccess)
                return false;

            CvlanEthType = result.Response.CvlanEtherType;
            CvlanTagUpstream = result.Response.UseCvlanUp;
            CvlanTagDownstream = result.Response.UseCvlanDown;
            SvlanEthType = result.Response.SvlanEtherType;
            return true;
        }
    }
}
