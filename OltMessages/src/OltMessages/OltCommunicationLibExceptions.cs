/*
 * Defines exception types for message packing and format failures: one for an unset message type
 * at pack time, one for a wrong returned length that appends the bytes involved, and a general
 * format error.
 */
using System;
using OltCommunicationLib;

namespace OltMessages
{
    public class UnsetMessageTypeWhenPackingException : ApplicationException
    {
        public UnsetMessageTypeWhenPackingException(string s)
            : base(s)
        {
        }
    }

    public class BadReturnLengthException
        : MessageResponseFormatException
    {
        /// <summary>
        /// The bytes are rendered by Utilities.util.WriteBytes and added on a new line after Data:.
        /// </summary>
        public BadReturnLengthException(string s, byte[] bytes)
            : base(s + "\nData: " + Utilities.util.WriteBytes(bytes))
        {
        }
    }


    public class MessageFormatException
        : ApplicationException
    {
        public MessageFormatException()
        {
        }

        public MessageFormatException(string s)
            : base(s)
        {
        }
    }

}
