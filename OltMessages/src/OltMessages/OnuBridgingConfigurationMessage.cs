/*
 * Gets or sets an ONU's learn limit, flood and switching options and a downstream burst option,
 * addressed by MAC. The constructor starts it as a get.
 */
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class OnuBridgingConfigurationMessage : AutoPackMessage, IGetMessage, ISetMessage
    {
        public OnuBridgingConfigurationMessage()
            : base()
        {
            this.SetToGetMessage();
        }

        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.GetOnuBridgingConfiguration);
        }

        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.Set, MessageIds.SetOnuBridgingConfiguration);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public MacAddress onuMac = MacAddress.Default;

        [MessageField(PackAttributes.Data)]
        public ushort learnLimit;

        [MessageField(PackAttributes.Data)]
        public byte floodOpt;

        [MessageField(PackAttributes.Data)]
        public byte switchingOpt;

        /// <summary>
        /// Only this last field carries MessageContinueOnlyIfDataLeft, with an argument of 1, which
        /// sets it apart from the fields above.
        /// </summary>
        [MessageContinueOnlyIfDataLeft(1)]
        [MessageField(PackAttributes.Data)]
        public byte downstreamBurstOpt;
    }
}
