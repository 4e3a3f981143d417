/*
 * Reads an ONU's capability data with one of two TELBEZO capability utils, picked by the version
 * the ONU reports. Revert connects both utils to the current connection, then runs only the
 * matching one, targeting the ONU by MAC. Caps20 exposes the whole util held by Caps20Util, while
 * Caps21 exposes only the Capabilities object of Caps21Util's value.
 */
using Ixnedex.Host.Messages.Tip.Persistent;
using System.Windows.Forms;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    /// <summary>
    /// Read-only: there is no apply, only a revert that loads capabilities in the format matching
    /// the unit's reported TELBEZO version.
    /// </summary>
    [OnuSettings("Onu Capabilities", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Telbezo)]
    public class OnuTelbezoCapabilitiesTemplate : OnuSettingsTemplate
    {
        #region Exposed Properties

        public ExtensibleObjectAdapter<GetTelbezoOnuCapabilitiesUtil> Caps20Util { get; set; }
        public ExtensibleObjectAdapter<GetTelbezo21OnuCapabilitiesUtil> Caps21Util { get; set; }

        public GetTelbezoOnuCapabilitiesUtil Caps20 { get { return this.Caps20Util.Value; } }
        public TelbezoOnuCapabilities21 Caps21 { get { return this.Caps21Util.Value.Capabilities; } }
        /// <summary>
        /// Value is read without a check, so this needs the unit's TELBEZO version to be known first.
        /// </summary>
        public TelbezoVersion TelbezoVersion { get { return Onu.Info.Info.TelbezoVersion.Value; } }
        #endregion

        #region Constructors

        public OnuTelbezoCapabilitiesTemplate()
            : base()
        {
           Caps20Util = new ExtensibleObjectAdapter<GetTelbezoOnuCapabilitiesUtil>();
           Caps21Util = new ExtensibleObjectAdapter<GetTelbezo21OnuCapabilitiesUtil>();
        }

        #endregion

        #region Private Methods

        protected override bool RevertSingleInner()
        {
            // Both utils are reconnected on every revert, even the one this call does not query.
            Caps20Util.Value.ReInitializeOltConnection(Comm.Comm);
            Caps21Util.Value.ReInitializeOltConnection(Comm.Comm);

            // Only Telbezo21 takes the second util; any other reported version falls back to the
            // first.
            if (TelbezoVersion == TelbezoVersion.Telbezo21)
            {
                Caps21Util.Value.TargetOnu = Onu.Mac;                
                // Only the util chosen here is refreshed; the other keeps whatever it last loaded.
                return Caps21Util.Value.TryGet().IsSuccess;
            }
            else
            {
                Caps20Util.Value.TargetOnu = Onu.Mac;
                return Caps20Util.Value.TryGet().IsSuccess;
            }
        }
        #endregion
    }
}
