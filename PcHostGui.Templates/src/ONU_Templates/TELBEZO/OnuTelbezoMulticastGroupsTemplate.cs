/*
 * Keeps the multicast groups of a TELBEZO subscriber unit as one flat, sorted list of
 * TelbezoOnuPortMulticastGroup, where Type says which of four label layouts an entry uses. Reading
 * unpacks every label list in the response into flat entries and sorts them with CompareTo.
 * Applying compares the current list with the one held by the last revert and sends deletes, then
 * adds. Each pass sends one request per group type, because ToMsgGroupList packs a whole list by
 * the type of its first entry. SendClearMessage is a separate request and does not touch Groups.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OltCommunicationLib;
using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    /// <summary>
    /// Template for the multicast group list of a TELBEZO subscriber unit, applied as a difference
    /// against the last list read from the unit.
    /// </summary>
    [OnuSettings("TELBEZO Multicast Groups", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Telbezo)]
    public class OnuTelbezoMulticastGroupsTemplate : OnuSettingsTemplate
    {
        public List<TelbezoOnuPortMulticastGroup> Groups { get; set; }

        public OnuTelbezoMulticastGroupsTemplate()
            : base()
        {
            Groups = new List<TelbezoOnuPortMulticastGroup>();
        }

        /// <summary>
        /// Sends a clear request addressed to this unit's MAC. The send result is not returned, and
        /// Groups is not changed.
        /// </summary>
        public void SendClearMessage()
        {
            TelbezoClearMulticastGroupsNIRequest request = new TelbezoClearMulticastGroupsNIRequest();
            request.TargetOnu = Onu.Mac;
            request.TrySend(Comm.Comm);
        }

        protected override bool ApplySingleInner()
        {
            // Before the first diff, a revert is forced through RevertSingleLastCopy. If it fails,
            // nothing is sent.
            if (!HasRevertedAtLeastOnce)
            {
                if (!RevertSingleLastCopy())
                {
                    return false;
                }
            }
            // The diff needs OnLastRevert as its baseline, so apply fails before sending anything
            // when it is missing.
            if (OnLastRevert == null)
            {
                return false;
            }

            // Calculate the difference
            OnuTelbezoMulticastGroupsTemplate rev = (OnuTelbezoMulticastGroupsTemplate)OnLastRevert;

            // Membership is tested with List.Contains, which relies on the group type's Equals.
            // Example: with Groups {A, B} and a last-read list {B, C}, added is {A} and deleted is
            // {C}; B appears in both and is not sent.
            List<TelbezoOnuPortMulticastGroup> added = new List<TelbezoOnuPortMulticastGroup>();
            List<TelbezoOnuPortMulticastGroup> deleted = new List<TelbezoOnuPortMulticastGroup>();

            foreach (TelbezoOnuPortMulticastGroup g in Groups)
            {
                if (rev.Groups.Contains(g) == false)
                {
                    added.Add(g);
                }
            }
            foreach (TelbezoOnuPortMulticastGroup g in rev.Groups)
            {
                if (Groups.Contains(g) == false)
                {
                    deleted.Add(g);
                }
            }

            // Remove groups
            if (deleted.Count > 0)
            {
                // Group types are walked in enum order, and types with no deleted entry are
                // skipped. The first failed request returns false, and requests already sent are
                // not undone.
                foreach (TelbezoOnuPortMulticastGroupTypes t in Enum.GetValues(typeof(TelbezoOnuPortMulticastGroupTypes)))
                {
                    // FindAll keeps the order the entries have within one type.
                    List<TelbezoOnuPortMulticastGroup> part = deleted.FindAll(x => x.Type == t);
                    if (part.Count == 0)
                        continue;
                    DeleteTelbezoMulticastGroupsNIRequest rmreq = new DeleteTelbezoMulticastGroupsNIRequest();
                    rmreq.TargetOnu = Onu.Mac;
                    // ToMsgGroupList builds one message list from the type of the first entry, so
                    // one request is sent per group type.
                    rmreq.Groups = TelbezoOnuPortMulticastGroup.ToMsgGroupList(part);
                    SendRawMessageResponse rmsr = rmreq.TrySend(
                        Comm.Comm);
                    if (!rmsr.IsSuccess)
                        return false;
                }
            }

            // Add groups
            if (added.Count > 0)
            {
                // Uses the same per-type split as the delete pass. A failure here returns false
                // after all deletes have already been sent.
                foreach (TelbezoOnuPortMulticastGroupTypes t in Enum.GetValues(typeof(TelbezoOnuPortMulticastGroupTypes)))
                {
                    List<TelbezoOnuPortMulticastGroup> part = added.FindAll(x => x.Type == t);
                    if (part.Count == 0)
                        continue;
                    AddTelbezoMulticastGroupsNIRequest addreq = new AddTelbezoMulticastGroupsNIRequest();
                    addreq.TargetOnu = Onu.Mac;
                    addreq.Groups = TelbezoOnuPortMulticastGroup.ToMsgGroupList(part);
                    SendRawMessageResponse addsr = addreq.TrySend(Comm.Comm);
                    if (!addsr.IsSuccess)
                        return false;
                }
            }

            return true;

        }

        protected override bool RevertSingleInner()
        {
            GetTelbezoMulticastGroupsNIRequest request =
                new GetTelbezoMulticastGroupsNIRequest();
            request.TargetOnu = Onu.Mac;
            GetTelbezoMulticastGroupsNIRequest.SendResult result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;
            
            // The list is cleared only after a successful read, so on failure the previous groups
            // remain.
            Groups.Clear();
            foreach (TelbezoMulticastGroupListAndLength gpLen in result.Response.Groups)
            {
                // Each response list variant maps to one group type and fills only the fields that
                // layout carries. Other fields keep their constructor defaults, so IP entries keep
                // the default Da.
                if (gpLen.Groups is TelbezoMulticastGroupListDa)
                {
                    foreach (TelbezoMulticastDa multicastDa
                        in ((TelbezoMulticastGroupListDa)gpLen.Groups).Labels)
                    {
                        TelbezoOnuPortMulticastGroup grp = new TelbezoOnuPortMulticastGroup();
                        grp.Type = TelbezoOnuPortMulticastGroupTypes.UserIdAndDa;
                        grp.Da = multicastDa.Da;
                        grp.UserID = multicastDa.UserID;
                        Groups.Add(grp);
                    }
                }
                else if (gpLen.Groups is TelbezoMulticastGroupListDaSa)
                {
                    foreach (TelbezoMulticastDaSa multicastDa
                        in ((TelbezoMulticastGroupListDaSa)gpLen.Groups).Labels)
                    {
                        TelbezoOnuPortMulticastGroup grp = new TelbezoOnuPortMulticastGroup();
                        grp.Type = TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa;
                        grp.UserID = multicastDa.UserID;
                        grp.Da = multicastDa.Da;
                        grp.Sa = multicastDa.Sa;
                        Groups.Add(grp);
                    }
                }
                else if (gpLen.Groups is TelbezoMulticastGroupListDaVid)
                {
                    foreach (TelbezoMulticastDaVid multicastDa
                        in ((TelbezoMulticastGroupListDaVid)gpLen.Groups).Labels)
                    {
                        TelbezoOnuPortMulticastGroup grp = new TelbezoOnuPortMulticastGroup();
                        grp.Type = TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndVlan;
                        grp.UserID = multicastDa.UserID;
                        grp.Da = multicastDa.Da;
                        grp.Vlan = multicastDa.Vid;
                        Groups.Add(grp);
                    }
                }
                else if (gpLen.Groups is TelbezoMulticastGroupListDaipVid)
                {
                    foreach (TelbezoMulticastDaipVid multicastDa
                        in ((TelbezoMulticastGroupListDaipVid)gpLen.Groups).Labels)
                    {
                        TelbezoOnuPortMulticastGroup grp = new TelbezoOnuPortMulticastGroup();
                        grp.Type = TelbezoOnuPortMulticastGroupTypes.UserIdAndIpAndMVlan;
                        grp.UserID = multicastDa.Userid;
                        grp.Ip = multicastDa.Ip;
                        grp.Vlan = multicastDa.Vid;
                        Groups.Add(grp);
                    }
                    
                }
            }

            // Sorting orders entries by type, user ID, Da and then one type-specific field, so the
            // same groups read in any order give the same list.
            Groups.Sort();

            return true;
        }
    }

    public partial class TelbezoOnuPortMulticastGroup : ExtensibleObject, IComparable
    {
        /// <summary>
        /// Decides which optional fields the packing and comparison use. Vlan is used for the
        /// Da-and-VLAN and IP types, Sa for Da-and-SA, and Ip for the IP type. Da is packed for
        /// every type except IP.
        /// </summary>
        public TelbezoOnuPortMulticastGroupTypes Type { get; set; }
        public ushort UserID { get; set; }
        public MacAddress Da { get; set; }
        /// <summary>
        /// Holds the VLAN ID for two layouts: Da-and-VLAN labels and IP labels.
        /// </summary>
        public ushort Vlan { get; set; }
        public MacAddress Sa { get; set; }
        public IpAddress Ip { get; set; }

        public TelbezoOnuPortMulticastGroup()
        {
            // A new group defaults to the Da type, with every address at its default and both IDs
            // 0.
            Type = TelbezoOnuPortMulticastGroupTypes.UserIdAndDa;
            UserID = 0;
            Da = MacAddress.Default;
            Vlan = 0;
            Sa = MacAddress.Default;
            Ip = IpAddress.Default;
        }

        /// <summary>
        /// Packs every entry into the message list chosen by the first entry's type and copies only
        /// that layout's fields. Example: [user 1 of Da type, user 2 of Da-and-VLAN type with vlan
        /// 10] becomes a Da list of two labels with the VLAN dropped. An empty list, or a first
        /// type that matches no case, yields an empty Da list.
        /// </summary>
        public static TelbezoMulticastGroupListBase ToMsgGroupList(List<TelbezoOnuPortMulticastGroup> pList)
        {
            if (pList.Count > 0)
            {
                switch (pList[0].Type)
                {
                    case TelbezoOnuPortMulticastGroupTypes.UserIdAndDa:
                        {
                            TelbezoMulticastGroupListDa list =new TelbezoMulticastGroupListDa();
                            foreach (TelbezoOnuPortMulticastGroup grp in pList)
                            {
                                TelbezoMulticastDa group = new TelbezoMulticastDa();
                                group.UserID = grp.UserID;
                                group.Da = grp.Da;
                                list.Labels.Add(group);
                            }
                            return list;
                        }
                    case TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndVlan:
                        {
                            TelbezoMulticastGroupListDaVid list = new TelbezoMulticastGroupListDaVid();
                            foreach (TelbezoOnuPortMulticastGroup grp in pList)
                            {
                                TelbezoMulticastDaVid group = new TelbezoMulticastDaVid();
                                group.UserID = grp.UserID;
                                group.Da = grp.Da;
                                group.Vid = grp.Vlan;
                                list.Labels.Add(group);
                            }
                            return list;
                        }
                    case TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa:
                        {
                            TelbezoMulticastGroupListDaSa list = new TelbezoMulticastGroupListDaSa();
                            foreach (TelbezoOnuPortMulticastGroup grp in pList)
                            {
                                TelbezoMulticastDaSa group = new TelbezoMulticastDaSa();
                                group.UserID = grp.UserID;
                                group.Da = grp.Da;
                                group.Sa = grp.Sa;
                                list.Labels.Add(group);
                            }
                            return list;
                        }
                    case TelbezoOnuPortMulticastGroupTypes.UserIdAndIpAndMVlan:
                        {
                            TelbezoMulticastGroupListDaipVid list = new TelbezoMulticastGroupListDaipVid();
                            foreach (TelbezoOnuPortMulticastGroup grp in pList)
                            {
                                TelbezoMulticastDaipVid group = new TelbezoMulticastDaipVid();
                                group.Userid = grp.UserID;
                                group.Ip = grp.Ip;
                                group.Vid = grp.Vlan;
                                list.Labels.Add(group);
                            }
                            return list;
                        }
                } // switch (pList[0].Type)
            } // if (pList.Count > 0)
            return new TelbezoMulticastGroupListDa();
        }

        #region IComparable Members

        /// <summary>
        /// Orders by Type as an integer, then UserID, then Da, then the field for that type (Vlan,
        /// Sa or Ip). A null or non-group argument compares as equal. Example: two Da-and-VLAN
        /// entries with the same user and Da and VLANs 5 and 7 give a negative result. For the IP
        /// type Vlan is not compared, so entries differing only in Vlan return 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            TelbezoOnuPortMulticastGroup grp = obj as TelbezoOnuPortMulticastGroup;
            if (grp == null)
                return 0;

            int ret = ((int)Type).CompareTo((int)grp.Type);
            if (ret != 0)
                return ret;

            ret = UserID.CompareTo(grp.UserID);
            if (ret != 0)
                return ret;

            ret = Da.CompareTo(grp.Da);
            if (ret != 0)
                return ret;

            if (Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndVlan)
            {
                ret = Vlan.CompareTo(grp.Vlan);
                if (ret != 0)
                    return ret;
            }
            else if (Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa)
            {
                ret = Sa.CompareTo(grp.Sa);
                if (ret != 0)
                    return ret;
            }
            else if (Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndIpAndMVlan)
            {
                ret = Ip.CompareTo(grp.Ip);
                if (ret != 0)
                    return ret;
            }

            return 0;
        }
        #endregion
    }
}
