namespace Ixnedex.Host.Messages.Version1
{
    public partial class GetUniversalScratchPadRequest
    {
        /// <summary>
        /// Builds a SetUniversalScratchPadResponse from this message.  
        /// All data will be copied over.
        /// </summary>
        /// <returns>SetUniversalScratchPadResponse</returns>
        public SetUniversalScratchPadResponse ToSetResponse()
        {
            // The response is returned empty, because this request holds no data to copy.
            SetUniversalScratchPadResponse response = new SetUniversalScratchPadResponse();
            return response;
        }
    }
}
