namespace OltMessages
{
    /// <summary>
    /// This message gets the MAC of each LLID
    /// discovered on a PON port.
    /// </summary>
    public class GetLLIDSMessage : AutoPackMessage, IGetMessage, INoLabel
    {
        #region IGetMessage Members
        /// <summary>
        /// Only a get form is supplied; the message carries no label, so the request names no link.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(AutoPacker.MessageTypes.GetRequest, MessageIds.GetListofDiscoveredLinks);
        }

        #endregion
        /// <summary>
        /// Contains a list of all reachable LLIDS at this time.
        /// </summary>
        [AutoPacker.MessageField(AutoPacker.PackAttributes.TerminatingArray)]
        public Utilities.MacAddress[] linkMacs = new Utilities.MacAddress[0];
        /// <summary>
        /// Returns the array itself, not a copy; it is empty, never null, until a response fills
        /// it.
        /// </summary>
        public Utilities.MacAddress[] LLIDS
        {
            get { return linkMacs; }
        }
     }
}
