/*
 * Declares the "Frame Copy" OLT settings template for all OLT product IDs; it adds no properties
 * or behavior beyond OltSettingsTemplate.
 */
#region Auto-generated custom imports
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
#endregion

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("Frame Copy", OltProductIDs.All)]
    public class OltHostFrameCopyTemplate : OltSettingsTemplate
    {
        #region Constructors

        public OltHostFrameCopyTemplate()
        {
        }

        #endregion Constructors
    }
}
