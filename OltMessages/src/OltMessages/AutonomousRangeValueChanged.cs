/*
 * A message whose type is set once in the constructor, as a get request with the
 * AutoRangeValueChanged id. It carries a tagged logical-link label and a 16-bit range as
 * MessageField members.
 */
using AutoPacker;
using Utilities;
using OltCommunicationLib;

namespace OltMessages
{
    public class AutonomousRangeValueChanged : AutoPackMessage
    {
        public AutonomousRangeValueChanged()
        {
            SetType(MessageTypes.GetRequest, MessageIds.AutoRangeValueChanged);
        }

        [MessageField(PackAttributes.NoUserDefined | PackAttributes.AllowAddresses)]
        public TaggedLabel link = new OltTaggedLogicalLinkLabel(MacAddress.Default);

        [MessageField(PackAttributes.NoUserDefined | PackAttributes.AllowAddresses)]
        public ushort range;
    }
}
