using System.Collections.Generic;
using Utilities;
using VelvaLin.Telbezo;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    /// <summary>
    /// Conversions to and from the legacy (VelvaLin) TELBEZO multicast group messages, the
    /// counterparts of ToMsgGroupList for the TIP messages.
    /// </summary>
    public partial class TelbezoOnuPortMulticastGroup
    {
        /// <summary>
        /// As ToMsgGroupList, only pList[0].Type picks the list kind; the legacy lists have no IP
        /// kind, so that type, like an empty list, gives an empty DA list.
        /// </summary>
        public static TkTelbezoMulticastGroupListBase ToTtrGroupList(List<TelbezoOnuPortMulticastGroup> pList)
        {
            if (pList.Count > 0)
            {
                switch (pList[0].Type)
                {
                    case TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndVlan:
                        {
                            var list = new TkTelbezoMulticastGroupListDaVid { lblType = TkTelbezoMulticastLabelType.IdDaVid };
                            foreach (TelbezoOnuPortMulticastGroup grp in pList)
                                list.labels.Add(new TkTelbezoMulticastDaVid { userID = grp.UserID, da = grp.Da, vid = grp.Vlan });
                            return list;
                        }
                    case TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa:
                        {
                            var list = new TkTelbezoMulticastGroupListDaSa { lblType = TkTelbezoMulticastLabelType.IdDaSa };
                            foreach (TelbezoOnuPortMulticastGroup grp in pList)
                                list.labels.Add(new TkTelbezoMulticastDaSa { userID = grp.UserID, da = grp.Da, sa = grp.Sa });
                            return list;
                        }
                    case TelbezoOnuPortMulticastGroupTypes.UserIdAndDa:
                        {
                            var list = new TkTelbezoMulticastGroupListDa { lblType = TkTelbezoMulticastLabelType.IdDa };
                            foreach (TelbezoOnuPortMulticastGroup grp in pList)
                                list.labels.Add(new TkTelbezoMulticastDa { userID = grp.UserID, da = grp.Da });
                            return list;
                        }
                }
            }
            return new TkTelbezoMulticastGroupListDa { lblType = TkTelbezoMulticastLabelType.IdDa };
        }

        /// <summary>
        /// One group read back from the ONU; a label of unknown kind keeps only the user ID.
        /// </summary>
        public static TelbezoOnuPortMulticastGroup FromTtrGroup(TkTelbezoMulticastGroupBase group)
        {
            var ret = new TelbezoOnuPortMulticastGroup { UserID = group.userVlan };
            if (group is TkTelbezoMulticastGroupDa)
            {
                ret.Type = TelbezoOnuPortMulticastGroupTypes.UserIdAndDa;
                ret.Da = new MacAddress(((TkTelbezoMulticastGroupDa)group).da.ToLong());
            }
            else if (group is TkTelbezoMulticastGroupDaVid)
            {
                var daVid = (TkTelbezoMulticastGroupDaVid)group;
                ret.Type = TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndVlan;
                ret.Da = new MacAddress(daVid.da.ToLong());
                ret.Vlan = daVid.vid;
            }
            else if (group is TkTelbezoMulticastGroupDaSa)
            {
                var daSa = (TkTelbezoMulticastGroupDaSa)group;
                ret.Type = TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa;
                ret.Da = new MacAddress(daSa.da.ToLong());
                ret.Sa = new MacAddress(daSa.sa.ToLong());
            }
            return ret;
        }
    }
}
