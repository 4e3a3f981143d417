/*
 * Reads or writes the bridging mode and MAC entry count for one logical link through the
 * AutoPackMessage base. The link is held as a LogicalLinkLabel. The LinkLabel property exposes and
 * replaces it as a plain MacAddress for callers that use ILinkLabel.
 */
using AutoPacker;
using OltCommunicationLib;
using Utilities;

namespace OltMessages
{
    public class BridgingModeMessageV0 : AutoPackMessage, ISetMessage, IGetMessage, ILinkLabel
    {
        /// <summary>
        /// Wraps the given MAC in a new LogicalLinkLabel, while the parameterless constructor keeps
        /// LogicalLinkLabel.Default.
        /// </summary>
        public BridgingModeMessageV0(MacAddress linkLabel)
        {
            this.linkLabel = new LogicalLinkLabel(linkLabel);
        }

        public BridgingModeMessageV0()
        {}

        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public BridgeModes bridgingMode;
        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public ushort macEntries;
        [MessageField(PackAttributes.ComparisonHard)]
        public LogicalLinkLabel linkLabel = LogicalLinkLabel.Default;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetOltBridgingModeV0);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Set, MessageIds.SetOltBridgingModeV0);
        }

        /// <summary>
        /// The setter assigns a new LogicalLinkLabel instead of changing the current one. The
        /// Default instance from the field initializer is therefore never mutated.
        /// </summary>
        public MacAddress LinkLabel
        {
            get { return linkLabel.linkMac; }
            set { linkLabel = new LogicalLinkLabel(value); }
        }
    }
}
