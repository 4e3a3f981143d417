/*
 * Registers an OLT settings template named "Filtering" for all OLT products. It adds no settings
 * of its own.
 */
using System.Linq;

using Utilities;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates
{
    #pragma warning disable 0659
    [OltSettings("Filtering", OltProductIDs.All)]
    public class OltFilteringTemplate : OltSettingsTemplate
    {
        public OltFilteringTemplate() : base() {}    
    }
}
