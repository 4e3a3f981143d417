using System;
using AutoPacker;
using Ixnedex.Host.MessageFramework;
using MeldeRo;
using OltMessages;
using VelvaLin;

namespace OltCommunicationLib
{
    /// <summary>
    /// The Tk (VelvaLin) messages on the legacy engine: requests packed by TkMessagePacker and
    /// sent like raw frames, and autonomous Tk messages reported by their own events.
    /// </summary>
    public partial class OltMessaging
    {
        /// <summary>
        /// The message set the sent bytes belong to, given to FailedReturnCodeException so that
        /// the request can be printed; null when not set.
        /// </summary>
        public MessageManagement MessageManagement { get; set; }

        /// <summary>
        /// An autonomous message that unpacked as a Tk autonomous message.
        /// </summary>
        public event EventHandler<TkAutoMessageEventArgs> TkAutonomousMessageSeen;

        /// <summary>
        /// An autonomous message that could not be unpacked as a Tk autonomous message.
        /// </summary>
        public event EventHandler<RawByteEventArgs> TkAutonomousFailedParse;

        /// <summary>
        /// Sends a Tk message of the given kind and unpacks the reply into the same message.
        /// A failed return code throws TkBadReturnCodeException (with the bytes sent), no reply
        /// in time NoOltResponseException.
        /// </summary>
        /// <param name="timeToWait">Microseconds to wait for the reply.</param>
        public VelvaLinSendResult SendTkMessage(MessageTypes msgType, TkMessage msg, int timeToWait)
        {
            ushort corrTag = GetNewCorrTag();
            byte[] sent = TkMessagePacker.PackRequest(msg, msgType, corrTag);
            byte[] received = SendRawMessagePrivate(new GetOltInformationMessage(), corrTag, sent, timeToWait);

            try
            {
                TkMessagePacker.UnpackResponse(received, msg, msgType);
            }
            catch (TkBadReturnCodeException e)
            {
                e.BytesSent = sent;
                throw;
            }
            catch (TkMessageUnpackException e)
            {
                e.BytesSent = sent;
                throw;
            }

            return new VelvaLinSendResult { BytesSent = sent, BytesReceived = received };
        }

        /// <summary>
        /// Sends the get form of a Tk message (a message with a single form is sent in that form).
        /// </summary>
        public VelvaLinSendResult SendGet(TkMessage msg, int timeToWait)
        {
            return SendTkMessage(GetRequestType(msg), msg, timeToWait);
        }

        private static MessageTypes GetRequestType(TkMessage msg)
        {
            object[] attrs = msg.GetType().GetCustomAttributes(typeof(TkMessageClassifierAttribute), true);
            foreach (TkMessageClassifierAttribute attr in attrs)
            {
                if (attr.AssocType == MessageTypes.GetMessage)
                    return MessageTypes.GetMessage;
            }
            return attrs.Length == 1 ? ((TkMessageClassifierAttribute)attrs[0]).AssocType : MessageTypes.GetMessage;
        }

        /// <summary>
        /// Called for every received frame; autonomous ones are offered to the Tk listeners.
        /// </summary>
        private void ReportTkAutonomous(byte[] msg, MessageIds mid)
        {
            if (mid < MessageIds.AutonomousMessageStart)
                return;
            if (TkAutonomousMessageSeen == null && TkAutonomousFailedParse == null)
                return;

            long timestamp = objectSw.Ticks_us - ticksAtStart;
            TkAutonomousMessage tkMessage;
            try
            {
                tkMessage = TkMessagePacker.UnpackAutonomous(msg);
            }
            catch (Exception)
            {
                if (TkAutonomousFailedParse != null)
                    TkAutonomousFailedParse(this, new RawByteEventArgs(msg, timestamp));
                return;
            }

            if (TkAutonomousMessageSeen != null)
                TkAutonomousMessageSeen(this, new TkAutoMessageEventArgs(tkMessage, timestamp));
        }
    }
}
