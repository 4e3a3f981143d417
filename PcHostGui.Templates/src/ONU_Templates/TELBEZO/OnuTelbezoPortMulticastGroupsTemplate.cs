/*
 * Keeps a port's Telbezo multicast group list in step with the device by sending only the
 * differences. Revert reads the groups with a GET, converts each entry and sorts the list. Apply
 * makes sure a revert has happened, compares the desired list with the last reverted copy, then
 * sends deletes and adds for what differs. SendClearMessage is a separate action that asks the
 * device to drop the port's groups without touching the local list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VelvaLin;
using VelvaLin.Telbezo;

using Ixnedex.Utils.Internal;


namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    [OnuPortSettings("TELBEZO Multicast Groups", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser, VendorOamTypes.Telbezo)]
    public class OnuTelbezoPortMulticastGroupsTemplate : Common_Templates.PortSettingsTemplate
    {
        /// <summary>
        /// These are the desired groups. Membership is tested with List.Contains, so matching
        /// depends on the group type's Equals.
        /// </summary>
        public List<TelbezoOnuPortMulticastGroup> Groups = new List<TelbezoOnuPortMulticastGroup>();

        public void SendClearMessage()
        {
            TkTelbezoOnuClearMulticastGroups message = new TkTelbezoOnuClearMulticastGroups();
            message.targetPort = Port.Label.ToTkTelbezoOnuPortLabel();

            // The action's result is not returned, so the caller cannot tell whether the device
            // accepted the clear.
            Comm.SendAct(message);
        }

        protected override bool ApplySingleInner()
        {
            // Until a revert has happened, RevertSingleLastCopy runs first, and a false result
            // stops the apply before anything is sent.
            if (HasRevertedAtLeastOnce == false
                && RevertSingleLastCopy() == false)
            {
                return false;
            }

            // OnLastRevert is the baseline the diff is taken against; without it nothing is sent.
            if (OnLastRevert == null)
                return false;

            OnuTelbezoPortMulticastGroupsTemplate lastRevert = (OnuTelbezoPortMulticastGroupsTemplate)OnLastRevert;

            List<TelbezoOnuPortMulticastGroup> addGroups = new List<TelbezoOnuPortMulticastGroup>();
            List<TelbezoOnuPortMulticastGroup> deleteGroups = new List<TelbezoOnuPortMulticastGroup>();

            //find which groups need to be added and which need to be deleted
            foreach (TelbezoOnuPortMulticastGroup group in Groups)
            {
                // For example, if the device has A and B and Groups holds B and C, then C goes to
                // addGroups, A goes to deleteGroups and B is left alone. A group listed twice in
                // Groups lands twice in addGroups.
                if (lastRevert.Groups.Contains(group) == false)
                {
                    addGroups.Add(group);
                }
            }

            foreach (TelbezoOnuPortMulticastGroup group in lastRevert.Groups)
            {
                if (Groups.Contains(group) == false)
                {
                    deleteGroups.Add(group);
                }
            }

            // Deletes go first so a group being replaced is removed before new ones are added; a
            // failed delete stops the apply with no adds sent.
            // ToTtrGroupList encodes a whole list as the type of its first entry, so one message
            // is sent per group type.
            foreach (TelbezoOnuPortMulticastGroupTypes type in Enum.GetValues(typeof(TelbezoOnuPortMulticastGroupTypes)))
            {
                // FindAll keeps the order of deleteGroups within each type, and a type with no
                // entries sends no message.
                List<TelbezoOnuPortMulticastGroup> part = deleteGroups.FindAll(g => g.Type == type);
                if (part.Count == 0)
                    continue;
                TkTelbezoOnuPortMulticastGroups delMessage = new TkTelbezoOnuPortMulticastGroups();
                delMessage.targetPort = Port.Label.ToTkTelbezoOnuPortLabel();
                delMessage.groups = TelbezoOnuPortMulticastGroup.ToTtrGroupList(part);

                if (Comm.SendDelete(delMessage).IsSuccess == false)
                    return false;
            }

            // Adds run only after every delete has succeeded. A failed add returns false, but the
            // deletes and earlier adds have already reached the device.
            foreach (TelbezoOnuPortMulticastGroupTypes type in Enum.GetValues(typeof(TelbezoOnuPortMulticastGroupTypes)))
            {
                List<TelbezoOnuPortMulticastGroup> part = addGroups.FindAll(g => g.Type == type);
                if (part.Count == 0)
                    continue;
                TkTelbezoOnuPortMulticastGroups addMessage = new TkTelbezoOnuPortMulticastGroups();
                addMessage.targetPort = Port.Label.ToTkTelbezoOnuPortLabel();
                addMessage.groups = TelbezoOnuPortMulticastGroup.ToTtrGroupList(part);

                if (Comm.SendAdd(addMessage).IsSuccess == false)
                    return false;
            }

            return true;
        }

        protected override bool RevertSingleInner()
        {
            TkTelbezoOnuPortGetMulticastGroups getMessage = new TkTelbezoOnuPortGetMulticastGroups();
            getMessage.targetPort = Port.Label.ToTkTelbezoOnuPortLabel();

            // On failure Groups is left as it was.
            if (Comm.SendGet(getMessage).IsSuccess == false)
                return false;

            //load the converted list into the groups
            Groups.Clear();
            foreach (TkTelbezoMulticastGroupBase group in getMessage.groups)
            {
                Groups.Add(TelbezoOnuPortMulticastGroup.FromTtrGroup(group));
            }
            // List.Sort needs the group type to be comparable, and it puts the read list in that
            // type's own order.
            Groups.Sort();

            return true;
        }
    }
}
