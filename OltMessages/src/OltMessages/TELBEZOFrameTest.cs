/*
 * An exception for data that cannot be packed or unpacked, and an EAP frame handled as an
 * autonomous message, with id EAPFrame and a starting timeout of 10000.
 */
using Utilities;

namespace OltMessages
{
    public class CannotPackUnpackException : OltCommunicationLib.MessageResponseFormatException
    {
        public CannotPackUnpackException(string s) : base(s) { }
    }


    public class AutonomousEapFrame : EapFrameMessage, IAutonomousMessage
    {
        private int timeout;
        public AutonomousEapFrame()
        {
            msgId = MessageIds.EAPFrame;
            Timeout = 10000;
        }

        public int Timeout { get { return timeout; } set { timeout = value; } }

    }
}
