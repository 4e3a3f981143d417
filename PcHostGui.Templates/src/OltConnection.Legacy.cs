using System;
using OltCommunicationLib;
using ReturnCodes = OltMessages.ReturnCodes;
using TkBadReturnCodeException = OltMessages.TkBadReturnCodeException;
using VelvaLin;
using TkMessageClassifierAttribute = MeldeRo.TkMessageClassifierAttribute;
using MessageTypes = AutoPacker.MessageTypes;

namespace PcHostGui.Templates
{
    /// <summary>
    /// The legacy VelvaLin sends (get, set, act, add, delete) over the same OLT connection, as the
    /// older TemplateConnection offered them: the message is packed with a fresh correlation tag,
    /// sent raw, and the reply is unpacked into the same message object.
    /// </summary>
    public partial class OltConnection
    {
        public MessageResult SendGet(TkMessage msg) { return SendMessage(MessageTypes.GET_REQ, msg); }
        public MessageResult SendSet(TkMessage msg) { return SendMessage(MessageTypes.SET_REQ, msg); }
        public MessageResult SendAct(TkMessage msg) { return SendMessage(MessageTypes.ACT_REQ, msg); }
        public MessageResult SendAdd(TkMessage msg) { return SendMessage(MessageTypes.ADD_REQ, msg); }
        public MessageResult SendDelete(TkMessage msg) { return SendMessage(MessageTypes.DEL_REQ, msg); }

        /// <summary>
        /// The result code tells a rejected request (its return code) from a timeout or a reply
        /// that did not parse; only OK means the message now holds the reply's values.
        /// </summary>
        public MessageResult SendMessage(MessageTypes msgType, TkMessage msg)
        {
            if (!IsConnected)
            {
                throw new InvalidOperationException("Cannot send messages when not connected!");
            }

            msgType = RequestType(msgType, msg);
            byte[] sent = TkMessagePacker.PackRequest(msg, msgType, comm.RequestCorrTag());
            SendRawMessageResponse response;
            try
            {
                response = comm.SendRaw(sent);
            }
            catch (ResponseTimeoutException)
            {
                return new MessageResult(MessageResultCode.Timeout, sent, null);
            }
            if (response.ReceivedBytes == null)
            {
                return new MessageResult(MessageResultCode.Timeout, sent, null);
            }

            MessageResultCode code = MessageResultCode.OK;
            try
            {
                TkMessagePacker.UnpackResponse(response.ReceivedBytes, msg, msgType);
            }
            catch (TkBadReturnCodeException e)
            {
                if (e.ReturnCode == ReturnCodes.CommandNotSupported)
                    code = MessageResultCode.NotSupported;
                else if (e.ReturnCode == ReturnCodes.IdUnknown)
                    code = MessageResultCode.UnknownDevice;
                else
                    code = MessageResultCode.ReturnedError;
            }
            catch (TkMessageUnpackException)
            {
                code = MessageResultCode.FormatError;
            }
            return new MessageResult(code, sent, response.ReceivedBytes);
        }

        /// <summary>
        /// The kind asked for when the message declares it; otherwise (a message with one request
        /// form, e.g. a request/response pair) the form the message declares first.
        /// </summary>
        private static MessageTypes RequestType(MessageTypes wanted, TkMessage msg)
        {
            object[] attrs = msg.GetType().GetCustomAttributes(typeof(TkMessageClassifierAttribute), true);
            foreach (TkMessageClassifierAttribute attr in attrs)
            {
                if (attr.AssocType == wanted)
                    return wanted;
            }
            return attrs.Length > 0 ? ((TkMessageClassifierAttribute)attrs[0]).AssocType : wanted;
        }
    }
}
