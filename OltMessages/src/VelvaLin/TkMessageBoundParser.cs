/*
 * Defines the errors raised while packing or unpacking messages and the record a parse returns.
 * Both error kinds share an abstract base. A pack error keeps the message being packed, and an
 * unpack error keeps the received bytes. A parse result bundles the header, message and associated
 * type, each set once in its constructor.
 */
using System;
using AutoPacker;

namespace VelvaLin
{
    public abstract class TkMessagePackerException : ApplicationException
    {
        public TkMessagePackerException(string msg)
            : base(msg)
        {
        }

        /// <summary>
        /// Wraps a lower-level failure under a fixed text, so the real cause must be read from
        /// InnerException.
        /// </summary>
        public TkMessagePackerException(Exception innerException)
            : base("TkMessagePacker error (see inner exception)", innerException)
        {
        }
    }

    public class TkMessagePackException : TkMessagePackerException
    {
        TkMessageBase msg = null;

        public TkMessageBase TkMessage { get { return msg; } }

        public TkMessagePackException(TkMessageBase msg, string s)
            : base(s)
        {
            this.msg = msg;
        }

        public TkMessagePackException(TkMessageBase msg, Exception innerException)
            : base(innerException)
        {
            this.msg = msg;
        }
    }

    public class TkMessageUnpackException : TkMessagePackerException
    {
        byte[] bytesSent = null;
        
        /// <summary>
        /// Unlike BytesReceived, this can be assigned after construction, so it stays null unless
        /// the thrower or a catcher fills it in.
        /// </summary>
        public byte[] BytesSent
        {
            get { return bytesSent; }
            set { bytesSent = value; }
        }

        byte[] bytesReceived = null;

        public byte[] BytesReceived { get { return bytesReceived; } }


        public TkMessageUnpackException(byte[] bytesReceived, string msg)
            : base(msg)
        {
            this.bytesReceived = bytesReceived;
        }

        public TkMessageUnpackException(byte[] bytesReceived, Exception innerException)
            : base(innerException)
        {
            this.bytesReceived = bytesReceived;
        }
    }

    public class TkMessageParseResult
    {
        public TkMessageHeader Header { get; private set; } 

        public TkMessageBase Message { get; private set; }

        public MessageTypes AssocType { get; private set; }


    
        public TkMessageParseResult(TkMessageBase message, MessageTypes assocType, TkMessageHeader header)
        {
            Message = message;
            AssocType = assocType;
            Header = header;    
        }
    }
}
