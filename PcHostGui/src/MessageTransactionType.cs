/*
 * Lists whether a message is a request, a response, or autonomous.
 */
namespace PcHostGui

{
    public enum MessageTransactionType
    {
        Request,
        Response,
        Autonomous,
    }

}
