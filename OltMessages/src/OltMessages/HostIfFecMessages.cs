/*
 * Four FEC message classes built on AutoPackMessage, each with one Output-tagged target label
 * followed by two Both-tagged values. HostIfFecMode and HostIfFecConfiguration implement
 * IGetMessage and ISetMessage, so a caller picks the direction by calling SetToGetMessage or
 * SetToSetMessage before sending. HostIfFecAbility and HostIfFecAudit fix the Get type in their
 * constructors.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfFecMode : AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <summary>
        /// No constructor in this class calls SetType, so a caller must call one of these two
        /// before the message is sent.
        /// </summary>
        public void SetToGetMessage() { this.SetType(MessageTypes.Get, MessageIds.GetFecMode); }
        public void SetToSetMessage() { this.SetType(MessageTypes.Set, MessageIds.SetFecMode); }

        /// <summary>
        /// Starts as the object from OnuTaggedLogicalLinkLabel.Default but is typed as the base
        /// TaggedLabel, so another kind of label can be assigned to target a different entity.
        /// </summary>
        [MessageField(PackAttributes.Output)]
        public OltCommunicationLib.TaggedLabel entity = OltCommunicationLib.OnuTaggedLogicalLinkLabel.Default;

        [MessageField(PackAttributes.Both)]
        public FecMode upstream;

        [MessageField(PackAttributes.Both)]
        public FecMode downstream;
    }

    public class HostIfFecConfiguration : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage() { this.SetType(MessageTypes.Get, MessageIds.GetFecConfig); }
        public void SetToSetMessage() { this.SetType(MessageTypes.Set, MessageIds.SetFecConfig); }

        /// <summary>
        /// Names the EPON port whose two allowed bit-error counts are read or written, starting
        /// from PortLabel.Default.
        /// </summary>
        [MessageField(PackAttributes.Output)]
        public PortLabel eponPort = PortLabel.Default;

        [MessageField(PackAttributes.Both)]
        public byte sfecAllowedBitErrors;

        [MessageField(PackAttributes.Both)]
        public byte tfecAllowedBitErrors;
    }

    public class HostIfFecAbility : AutoPackMessage
    {
        public HostIfFecAbility()
        {
            SetType(MessageTypes.Get, MessageIds.GetFecAbility);
        }

        [MessageField(PackAttributes.Output)]
        public OltCommunicationLib.TaggedLabel entity = OltCommunicationLib.OnuTaggedLogicalLinkLabel.Default;

        [MessageField(PackAttributes.Both)]
        public FecAbility upstream;

        [MessageField(PackAttributes.Both)]
        public FecAbility downstream;
    }

    public class HostIfFecAudit : AutoPackMessage
    {
        public HostIfFecAudit()
        {
            SetType(MessageTypes.Get, MessageIds.GetFecAudit);
        }

        [MessageField(PackAttributes.Output)]
        public OltCommunicationLib.TaggedLabel entity = OltCommunicationLib.OnuTaggedLogicalLinkLabel.Default;

        /// <summary>
        /// The audit reply reuses the FecMode type for both directions, not FecAbility.
        /// </summary>
        [MessageField(PackAttributes.Both)]
        public FecMode upstream;

        [MessageField(PackAttributes.Both)]
        public FecMode downstream;
    }
}
