namespace OltMessages
{
    /// <summary>
    /// This message gets the MAC of each LLID
    /// known to the OLT.
    /// </summary>
    public class GetAllLLIDSMessage : AutoPackMessage, IGetMessage, INoLabel
    {
        #region IGetMessage Members

        /// <summary>
        /// Asks for every link the unit knows, not only those reachable now as in the
        /// discovered-links request.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(AutoPacker.MessageTypes.GetRequest, MessageIds.GetListofAllKnownLinks);
        }

        #endregion

        /// <summary>
        /// Contains a list of all known LLIDS at this time.
        /// </summary>
        [AutoPacker.MessageField(AutoPacker.PackAttributes.TerminatingArray)]
        public Utilities.MacAddress[] linkMacs = new Utilities.MacAddress[0];
        /// <summary>
        /// Returns the same array instance as linkMacs, so changes made by a caller are seen here.
        /// </summary>
        public Utilities.MacAddress[] LLIDS
        {
            get { return linkMacs; }
        } 
    }
}
