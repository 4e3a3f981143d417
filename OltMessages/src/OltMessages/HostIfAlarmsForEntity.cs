/*
 * Fetches the alarms for one tagged entity through the AutoPackMessage base. numEntities is marked
 * as the counter field for the entities array.
 */
using AutoPacker;
using OltCommunicationLib;
using Utilities;

namespace OltMessages
{
    public class HostIfAlarmsForEntity : AutoPackMessage, IGetMessage
    {
        [MessageField(PackAttributes.ComparisonHard)]
        public TaggedLabel entityToGetFor = new OltTaggedLogicalLinkLabel(MacAddress.Default);
        /// <summary>
        /// Counter for the entities array below.
        /// </summary>
        [MessageField(PackAttributes.CounterField)]
        public uint numEntities;
        [MessageField(PackAttributes.DisplayField)]
        public AlarmsForSingleEntity[] entities = new AlarmsForSingleEntity[0];

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetAlarmsForEntity);
        }
    }
}
