/*
 * Two immutable event payloads. One pairs a sent message and its request type with the parsed
 * result. The other carries a request, its type and the raw response bytes that could not be
 * parsed.
 */
using System;

namespace PcHostGui.Templates
{
    public class TemplateMessageResultEventArgs : EventArgs
    {
        public VelvaLin.TkMessage Message { get; private set; }
        public AutoPacker.MessageTypes MessageType { get; private set; }
        public MessageResult Result { get; private set; }
        
        public TemplateMessageResultEventArgs(VelvaLin.TkMessage message, AutoPacker.MessageTypes type, MessageResult result)
        {
			Message = message;
			MessageType = type;
			Result = result;
        }
    }

    public class TemplateResultUnparsedEventArgs : EventArgs
    {
        public VelvaLin.TkMessage Request { get; private set; }
        public AutoPacker.MessageTypes RequestType { get; private set; }
        /// <summary>
        /// The array is stored by reference, not copied.
        /// </summary>
        public byte[] Response { get; private set; }

        public TemplateResultUnparsedEventArgs(VelvaLin.TkMessage request, AutoPacker.MessageTypes requestType, byte[] response)
        {
            Request = request;
            RequestType = requestType;
            Response = response;
        }
    }
}
