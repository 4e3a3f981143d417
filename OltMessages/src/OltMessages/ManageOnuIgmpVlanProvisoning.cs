/*
 * Describes an ONU IGMP VLAN provisioning request, either a get or a set: the action for unknown
 * groups, a VLAN count and its VLAN entries, with the ONU label also reachable through LinkLabel.
 * There is no Pack or Unpack override; the fields carry MessageField attributes instead.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class ManageOnuIgmpVlanProvisoning : AutoPackMessage, IGetMessage, ISetMessage, ICanSetCountAndArrayLength, ILinkLabel
    {
        [MessageField(PackAttributes.CommonU8)] public OnuActionsForUnknownGroups action;
        [MessageField(PackAttributes.CommonU8|PackAttributes.SetCount)] public byte numVlans;

        [MessageField(PackAttributes.LinkLabel)] public MacAddress onu = MacAddress.Default;

        /// <summary>
        /// Starts empty, so a fresh message's numVlans of 0 matches it.
        /// </summary>
        [MessageField(PackAttributes.CommonU8)] 
        public OnuIgmpVlanEntry[] vlans = new OnuIgmpVlanEntry[0];


        public ManageOnuIgmpVlanProvisoning() { }

        public void SetToGetMessage()
        {
            // SetType records both the request type and the message id.
            SetType(MessageTypes.GetRequest, MessageIds.GetOnuIgmpProvisioning);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetOnuIgmpProvisioning);
        }

        /// <summary>
        /// Both SetLength overloads hand off to ICanGetSetLengthHelper, one by field info, one by
        /// count-field name.
        /// </summary>
        public void SetLength(System.Reflection.FieldInfo fiToSet, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
        }

        public void SetLength(string countFieldName, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
        }

        #region ILinkLabel Members

        public MacAddress LinkLabel { get { return onu; } set { onu = value; } }

        #endregion
    }
}
