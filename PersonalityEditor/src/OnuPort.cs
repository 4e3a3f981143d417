using System.Collections.Generic;
using Ixnedex.Utils.Internal;
using SharedControls.Panels;

namespace PersonalityEditor
{
    /// <summary>
    /// One port of the ONU a profile describes, with the lookup fields its rules may match on.
    /// </summary>
    public class OnuPort : IOnuPortInfo
    {
        public OnuInfo Onu { get; set; }
        public ushort PortNum { get; set; }
        public PortType PortType { get; set; }
        public List<OnuFieldSelector> Fields { get; private set; }

        public OnuPort(OnuInfo onu, ushort portNum, PortType portType, List<OnuFieldSelector> fields)
        {
            Onu = onu;
            PortNum = portNum;
            PortType = portType;
            Fields = fields;
        }

        IOnuInfo IOnuPortInfo.Onu
        {
            get { return Onu; }
            set { Onu = (OnuInfo)value; }
        }

        IList<IOnuFieldSelector> IOnuPortInfo.Fields
        {
            get { return Utilities.GenericVariance.Convert<OnuFieldSelector, IOnuFieldSelector>(Fields); }
        }
    }
}
