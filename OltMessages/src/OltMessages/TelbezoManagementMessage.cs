namespace OltMessages
{
    /// <summary>
    /// One field layout serves both the get and set requests for the TELBEZO interoperability settings;
    /// only the message id changes.
    /// </summary>
    public class TelbezoManagementMessage : AutoPackMessage, IGetMessage, ISetMessage
    {
        #region IMessaging implementation
        public void SetToGetMessage()
        {
            SetType(AutoPacker.MessageTypes.GetRequest, MessageIds.TelbezoGetConfig);
        }

        public void SetToSetMessage()
        {
            SetType(AutoPacker.MessageTypes.SetRequest, MessageIds.TelbezoSetConfig);
        }
        #endregion

        [AutoPacker.MessageField((AutoPacker.PackAttributes.normal))]
        public Utilities.Oui telbezoOui = Utilities.Oui.Default;
        /// <summary>
        /// Sent as a single byte, with zero as the starting value for both flags.
        /// </summary>
        [AutoPacker.MessageField((AutoPacker.PackAttributes.normal))]
        public byte enabled = 0;
        [AutoPacker.MessageField((AutoPacker.PackAttributes.normal))]
        public byte simultainiousDiscovery = 0; 
    }
}
