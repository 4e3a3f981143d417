/*
 * Event argument types for traffic on an OLT connection, all deriving from TimedOltCommEventArgs
 * so that each carries a TimeStamp. RawBytesEventArgs carries an undecoded byte block, and
 * AutonomousMessageEventArgs carries a parsed message together with its bytes.
 * AutonomousFailedParseEventArgs carries bytes only, and UncorrelatedResponseEventArgs carries a
 * reply's bytes with its parsed header and correlation tag. Every value is set once in the
 * constructor and exposed read-only.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace OltCommunicationLib
{
    public class TimedOltCommEventArgs
        : EventArgs
    {
        /// <summary>
        /// Held as a TimeSpan, an elapsed offset, not a calendar time.
        /// </summary>
        TimeSpan timeStamp;

        public TimeSpan TimeStamp
        {
            get
            {
                return timeStamp;
            }
            private set
            {
                timeStamp = value;
            }
        }

        public TimedOltCommEventArgs(TimeSpan timeStamp)
        {
            this.TimeStamp = timeStamp;
        }
    }

    /// <summary>
    /// Base for events that report a block of bytes with no parsed form.
    /// </summary>
    public class RawBytesEventArgs
        : TimedOltCommEventArgs
    {
        byte[] bytes;

        public byte[] Bytes
        {
            get
            {
                return bytes;
            }
            private set
            {
                bytes = value;
            }
        }

        public RawBytesEventArgs(
            TimeSpan timeStamp,
            byte[] bytes)
            : base(timeStamp)
        {
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// Keeps the parsed object and the bytes it came from, so a handler can log or re-decode the
    /// raw form.
    /// </summary>
    public class AutonomousMessageEventArgs
        : TimedOltCommEventArgs
    {
        IMessageResponse message;
        byte[] messageBytes;

        public IMessageResponse Message
        {
            get
            {
                return message;
            }
            private set
            {
                message = value;
            }
        }

        public byte[] MessageBytes
        {
            get
            {
                return messageBytes;
            }
            private set
            {
                messageBytes = value;
            }
        }

        public AutonomousMessageEventArgs(
            TimeSpan timeStamp,
            IMessageResponse message,
            byte[] bytes)
            : base(timeStamp)
        {
            this.Message = message;
            this.MessageBytes = bytes;
        }
    }

    /// <summary>
    /// Carries bytes only; no parsed message or header is kept.
    /// </summary>
    public class AutonomousFailedParseEventArgs
        : TimedOltCommEventArgs
    {
        byte[] messageBytes;

        public byte[] MessageBytes
        {
            get
            {
                return messageBytes;
            }
            private set
            {
                messageBytes = value;
            }
        }

        public AutonomousFailedParseEventArgs(
            TimeSpan timeStamp,
            byte[] bytes)
            : base(timeStamp)
        {
            this.MessageBytes = bytes;
        }
    }

    public class UncorrelatedResponseEventArgs
        : TimedOltCommEventArgs
    {
        byte[] messageBytes;
        MessageHeader messageHeader;

        public byte[] MessageBytes
        {
            get
            {
                return messageBytes;
            }
            private set
            {
                messageBytes = value;
            }
        }

        public MessageHeader MessageHeader
        {
            get
            {
                return messageHeader;
            }
            private set
            {
                messageHeader = value;
            }
        }

        /// <summary>
        /// Taken from the stored header on each read, so it throws NullReferenceException if the
        /// event was built with a null header.
        /// </summary>
        public ushort CorrelationTag
        {
            get
            {
                return this.MessageHeader.CorrelationTag;
            }
        }

        /// <summary>
        /// bytes and header are kept as given; header is what CorrelationTag reads.
        /// </summary>
        public UncorrelatedResponseEventArgs(
            TimeSpan timeStamp,
            byte[] bytes,
            MessageHeader header)
            : base(timeStamp)
        {
            this.MessageBytes = bytes;
            this.MessageHeader = header;
        }
    }
}
