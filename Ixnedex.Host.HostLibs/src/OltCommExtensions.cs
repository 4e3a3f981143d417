/*
 * Builds a readable report for a FailedReturnCodeException. It tries to turn the sent bytes back
 * into a request and print it, then adds descriptions of the received and sent headers. If the
 * request cannot be rebuilt, a note takes its place and the report is still produced.
 */
using OltCommunicationLib;
using System.Text;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.HostLibs
{
    public static class OltCommExtensions
    {
        public static string GetDescription(this FailedReturnCodeException ex)
        {
            StringBuilder bld = new StringBuilder();
            if (ex.MessageManagement == null)
            {
                bld.AppendLine("Message request could not be printed because MessageManagement was not set!");
            }
            else
            {
                IMessageRequest sent = null;
                try
                {
                    // Any exception thrown while unpacking is swallowed, so a bad byte buffer
                    // leaves sent as null and leads to the note below.
                    sent = MessagePacker.UnpackRequest(ex.MessageManagement, ex.SentBytes);
                }
                catch { }
                if (sent == null)
                {
                    bld.AppendLine("Message request could not be printed it could not be parsed!");
                }
                else
                {
                    var d = ex.MessageManagement.GetMessageDescriptor(sent.MessageID);
                    MessagePrinter printer = new MessagePrinter(ex.MessageManagement);
                    // The descriptor lookup may return null, in which case the line ends with an
                    // empty name.
                    bld.AppendLine("Sent Message: " + (d != null ? d.LongName : string.Empty));
                    bld.AppendLine(printer.Print(sent));
                }
            }

            // The headers are added in every branch, so they appear even when the request could
            // not be printed.
            bld.AppendLine("Received Header:");
            bld.AppendLine(ex.ReceivedHeader.GetDescription());
            bld.AppendLine("Sent Header:");
            bld.AppendLine(ex.SentHeader.GetDescription());
            return bld.ToString();
        }
    }
}
