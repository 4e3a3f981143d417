using System;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

using System.IO;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message 693 request carrying a four-byte bit mask of what to clear.
    /// </summary>
    public class SetGlobalClearAllProvisionOptionsRequest
        : PackableNotifyBase
        , IMessageRequest
        , ICloneable
        , IEquatable<SetGlobalClearAllProvisionOptionsRequest>
    {
        /// <summary>
        ///   1=UNI, 2=LLID, 4=Link-LLID
        /// </summary>
        private uint options;

        public SetGlobalClearAllProvisionOptionsRequest()
        {
            options = 0x0;
        }

        public SetGlobalClearAllProvisionOptionsRequest(
            uint options)
            : this()
        {
            Options = options;
        }

        /// <summary>
        ///   1=UNI, 2=LLID, 4=Link-LLID
        /// </summary>
        public uint Options
        {
            get { return options; }
            set
            {
                if (value == Options)
                    return;
                // uint can never be below zero, so in practice only the upper bound limits the
                // value.
                if (value < 0x0)
                    throw new ArgumentOutOfRangeException("Options cannot be less than 0");
                // Only the three low bits are allowed, so the valid range is 0 to 7. For example,
                // 1 | 4 = 5 selects UNI and Link-LLID.
                if (value > 0x7)
                    throw new ArgumentOutOfRangeException("Options cannot be greater than 7");
                options = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Options"));
            }
        }

        /// <summary>
        ///   Gets the Message ID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Must match the response ID and the descriptor ID, which are both 693.
            get { return (ushort)693; }
        }

        /// <summary>
        ///   Attempts to send the message to the OLT.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns>
        ///   Returns the response.
        /// </returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new SetGlobalClearAllProvisionOptionsResponse()));
        }

        /// <summary>
        ///   Sends the message to the OLT.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns>
        ///   Returns the response.
        /// </returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        ///   Attempts to send the message to the OLT with a manual timeout.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeout"></param>
        /// <returns>
        ///   Returns the response.
        /// </returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new SetGlobalClearAllProvisionOptionsResponse(),
                    timeout));
        }

        /// <summary>
        ///   Sends the message to the OLT with a manual timeout.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeout"></param>
        /// <returns>
        ///   Returns the response.
        /// </returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        ///   Attempts to send the message to the OLT with a manual timeout.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeoutMs"></param>
        /// <returns>
        ///   Returns the response.
        /// </returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new SetGlobalClearAllProvisionOptionsResponse(),
                    timeoutMs));
        }
        
        /// <summary>
        ///   Sends the message to the OLT with a manual timeout.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeoutMs"></param>
        /// <returns>
        ///   Returns the response.
        /// </returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public bool Equals(SetGlobalClearAllProvisionOptionsRequest other)
        {
            if (other == null)
                return false;
            return (Options.Equals(other.Options));
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write((uint)Options);
        }
        public override void Unpack(BinaryReader reader)
        {
            // An out-of-range value read from the stream makes the setter throw. The catch then
            // rethrows that as a MessageUnpackException for Options.
            try { Options = (uint)reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Options"); }
        }

        /// <summary>
        /// The length is always 4 bytes, which matches the single uint written by Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 4;
            return length;
        }

        public SetGlobalClearAllProvisionOptionsRequest Clone()
        {
            SetGlobalClearAllProvisionOptionsRequest ret = new SetGlobalClearAllProvisionOptionsRequest();
            ret.Options = Options;
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            { }

            public new SetGlobalClearAllProvisionOptionsRequest Request
            {
                get { return (SetGlobalClearAllProvisionOptionsRequest)base.Request; }
            }

            public new SetGlobalClearAllProvisionOptionsResponse Response
            {
                get { return (SetGlobalClearAllProvisionOptionsResponse)base.Response; }
            }
        }

    }
}
