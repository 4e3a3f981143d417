/*
 * Gets or sets bridging options for one ONU addressed by MAC: a learn limit and two option bytes.
 * ILinkLabel exposes the same field as LinkLabel, so either name reads and writes the same value.
 */
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class ManageOnuBridgingConfigMessage : AutoPackMessage, IGetMessage, ISetMessage, ILinkLabel
    {
        /// <summary>
        /// The only constructor requires the ONU MAC. It sets no type, so a SetTo call is still
        /// needed.
        /// </summary>
        public ManageOnuBridgingConfigMessage(MacAddress pOnu)
        {
            this.Onu = pOnu;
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
        public MacAddress Onu = MacAddress.Default;

        [MessageField(PackAttributes.Data)]
        public ushort AggregateLearnLimit;
        [MessageField(PackAttributes.Data)]
        public byte FloodUnknownDa;
        [MessageField(PackAttributes.Data)]
        public byte LocalSwitching;


        #region ILinkLabel Members

        public MacAddress LinkLabel
        {
            get { return this.Onu; }
            set { this.Onu = value; }
        }

        #endregion
    }
}
