/*
 * Declares two messages for the deprecated SLA commands on one logical link, both packed by the
 * AutoPackMessage base from their attributed fields. DepericatedEnableDisableSlaMessage carries
 * only the link and a direction, and it switches among the enable, disable and delete ids.
 * DepericatedSlaManagement adds bandwidth, delay, burst and state fields and switches between set
 * and get. Each exposes its link as a MacAddress through LinkLabel, and each assignment wraps the
 * address in a fresh LogicalLinkLabel.
 */
using OltCommunicationLib;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class DepericatedEnableDisableSlaMessage : AutoPackMessage, IEnableMessage, IDisableMessage, IDeleteMessage, ILinkLabel
    {
        [MessageField(PackAttributes.ComparisonHard)]
        public LogicalLinkLabel link = LogicalLinkLabel.Default;
        /// <summary>
        /// dir has no initializer, so it holds the enum's zero value until set.
        /// </summary>
        [MessageField(PackAttributes.ComparisonHard)]
        public Directions dir;

        public void SetToEnableMessage()
        {
            SetType(MessageTypes.Enable, MessageIds.EnableSlaDepericated);
        }

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.Delete, MessageIds.DeleteSlaDepericated);
        }

        public void SetToDisableMessage()
        {
            SetType(MessageTypes.Disable, MessageIds.DisableSlaDepericated);
        }

        public MacAddress LinkLabel
        {
            get { return link.linkMac; }
            set { link = new LogicalLinkLabel(value); }
        }
    }

    /// <summary>
    /// Set and get counterpart of the class above, keyed by the same link and direction pair.
    /// </summary>
    public class DepericatedSlaManagement : AutoPackMessage, ISetMessage, IGetMessage, ILinkLabel
    {
        [MessageField(PackAttributes.ComparisonHard)]
        public LogicalLinkLabel link = LogicalLinkLabel.Default;
        /// <summary>
        /// direction also starts at the enum's zero value.
        /// </summary>
        [MessageField(PackAttributes.ComparisonHard)]
        public Directions direction;

        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public uint minBandwidth;
        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public uint maxBandwidth;

        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public ushort delaySensitive;
        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public ushort maxBurstSize;
        /// <summary>
        /// Unlike the fields above, slaState carries only DisplayField and has no
        /// SendValueReturnUnPack flag.
        /// </summary>
        [MessageField(PackAttributes.DisplayField)]
        public byte slaState;

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Set, MessageIds.SetSLADepericated);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetSLADepericated);
        }

        public MacAddress LinkLabel
        {
            get { return link.linkMac; }
            set { link = new LogicalLinkLabel(value); }
        }
    }
}
