/*
 * Gets or sets a 16-bit LACP passthrough settings value for an ONU entity given as a tagged label.
 */
using Utilities;
using AutoPacker;
using OltCommunicationLib;

namespace OltMessages
{
    public class OnuLacpPassthrough : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.GetOnuLacpPassThrough);
        }

        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.Set, MessageIds.SetOnuLacpPassThrough);
        }

        /// <summary>
        /// Typed as TaggedLabel, so any tagged label can be assigned; it defaults to an ONU logical
        /// link label.
        /// </summary>
        [MessageField(PackAttributes.OnuEntity)]
        public TaggedLabel onuPortOrLink = OnuTaggedLogicalLinkLabel.Default;

        [MessageField(PackAttributes.Data)]
        public ushort settings;
    }
}
