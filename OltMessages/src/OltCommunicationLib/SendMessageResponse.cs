/*
 * Result of a typed exchange. It extends the raw result, which holds the sent and received bytes
 * and headers, with the request object and the parsed response object. The copy constructor
 * carries every field across, including MessageManagement, which the main constructor leaves
 * unset.
 */
using Ixnedex.Host.MessageFramework;

namespace OltCommunicationLib
{
    public class SendMessageResponse
        : SendRawMessageResponse
    {
        IMessageRequest request;
        IMessageResponse response;

        public IMessageRequest Request
        {
            get
            {
                return request;
            }
            private set
            {
                request = value;
            }
        }

        public IMessageResponse Response
        {
            get
            {
                return response;
            }
            private set
            {
                response = value;
            }
        }

        /// <summary>
        /// The byte arrays and headers go to the base, so IsSuccess, ReturnCode and
        /// ThrowErrorExceptions work on them unchanged.
        /// </summary>
        public SendMessageResponse(
            IMessageRequest request,
            IMessageResponse response,
            byte[] sentBytes,
            byte[] receivedBytes,
            MessageHeader sentHeader,
            MessageHeader receivedHeader)
            : base(sentBytes,
                   receivedBytes,
                   sentHeader,
                   receivedHeader)
        {
            this.Request = request;
            this.Response = response;

        }

        public SendMessageResponse(SendMessageResponse other)
            : this(
                    other.Request,
                    other.Response,
                    other.SentBytes,
                    other.ReceivedBytes,
                    other.SentHeader,
                    other.ReceivedHeader)
        {
            // Set here because neither constructor it chains to takes a message set; without this
            // line the copy would lose it.
            MessageManagement = other.MessageManagement;
        }
    }
}
