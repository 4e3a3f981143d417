/*
 * OLT switching options as a get or set message: two option enums, a boolean packed with the
 * Interpreted flag, and an ACL rule precedence byte.
 */
using System;
using AutoPacker;

namespace OltMessages
{
    public class HostIfOltSwitchingOptions : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.Enum | PackAttributes.NoMarshal)]
        public OltAclOptions aclOptions;

        [MessageField(PackAttributes.Enum | PackAttributes.NoMarshal)]
        public MiscOltSwitchingOptions miscOptions;

        [MessageField(PackAttributes.Interpreted | PackAttributes.NoMarshal)]
        public bool allowOnuTraffic;

        /// <summary>
        /// aclRulePrecedence carries only NoMarshal and no size flag; as a byte, it ranges from 0
        /// to 255.
        /// </summary>
        [MessageField(PackAttributes.NoMarshal)]
        public byte aclRulePrecedence;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.OltGetSwitchingOptions);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.OLTSpecific, MessageIds.OltSetSwitchingOptions);
        }
    }
}
