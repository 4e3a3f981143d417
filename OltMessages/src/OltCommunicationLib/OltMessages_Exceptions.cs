/*
 * Exception types for failed exchanges with an OLT: a badly formed response, a correlation tag
 * already in use, a multi-part response out of sequence, no response within a wait, and a response
 * with an unexpected correlation tag. The last two hold the sent message and raw bytes and build
 * their text when it is read, formatting bytes with OltMessaging.WriteSentBytes or
 * WriteReceivedBytes.
 */
using System;
using System.Linq;
using OltMessages;
using AutoPacker;

namespace OltCommunicationLib
{
    public class MessageResponseFormatException : ApplicationException
    {
        public MessageResponseFormatException() : base() { }
        public MessageResponseFormatException(string s) : base(s) { }
    }
    public class CorellationTagAlreadyInUseException : ApplicationException
    {
        public CorellationTagAlreadyInUseException(string s) : base(s) { }
    }
    public class MultiResponseOutOfSequenceException : ApplicationException
    {
        public MultiResponseOutOfSequenceException(string s) : base(s) { }
    }
    /// <summary>
    /// Derives from Exception directly, unlike the three types above, so a catch on
    /// ApplicationException does not catch it.
    /// </summary>
    public class NoOltResponseException : Exception
    {
        int waitTime;
        object msgSent;
        public byte[] msgData;
        /// <summary>
        /// Starts empty so ToString appends nothing unless the four-argument constructor adds the "
        /// Extra Info: " prefix.
        /// </summary>
        string extraInfo = "";

        public NoOltResponseException(int waitTime, object msgSent, byte[] msgData)
        {
            this.msgData = msgData;
            this.msgSent = msgSent;
            this.waitTime = waitTime;
        }

        public NoOltResponseException(int waitTime, object msgSent, byte[] msgData, string extraInfo)
        {
            this.msgData = msgData;
            this.msgSent = msgSent;
            this.waitTime = waitTime;
            this.extraInfo = " Extra Info: " + extraInfo;
        }

        /// <summary>
        /// Message and ToString return the same text, and the ToString override drops the type name
        /// and stack trace that Exception.ToString would give.
        /// </summary>
        public override string Message
        {
            get { return ToString(); }
        }

        public override string ToString()
        {
            return "When sending " + msgSent + " waited " + waitTime + " microSeconds for response from Olt but got none, message data: " + OltMessaging.WriteSentBytes(msgData) + extraInfo;
        }
        
    }

    public class WrongCorrelationTagException : Exception
    {
        public OltMessages.Message SentMessage;
        public byte[] RxBytes;
        public UInt16 ExpectedTag;
        public UInt16 ReceivedTag;

        /// <summary>
        /// Built on every read from the public fields, so changing them after construction changes
        /// the text.
        /// </summary>
        public override string Message
        {
            get
            {
                return "Sent " + SentMessage.MessageId + " with tag " + ExpectedTag + " but received tag " + ReceivedTag  + " in message: " + OltMessaging.WriteReceivedBytes(RxBytes);
            }
        }

        public WrongCorrelationTagException(OltMessages.Message SentMessage, byte[] RxBytes, UInt16 ExpectedTag, UInt16 ReceivedTag)
        {
            this.SentMessage = SentMessage;
            this.RxBytes = RxBytes;
            this.ExpectedTag = ExpectedTag;
            this.ReceivedTag = ReceivedTag;
        }
    }
}
