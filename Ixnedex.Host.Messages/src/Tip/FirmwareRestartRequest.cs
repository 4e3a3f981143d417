/*
 * Builds and sends the firmware restart request, which has no body and packs to zero bytes. Each
 * TrySend overload hands the request and a new FirmwareRestartResponse to the connection's Send
 * and wraps the outcome in a typed SendResult. Each Send overload calls the matching TrySend and
 * then ThrowErrorExceptions, so it reports failure by exception instead of through the result. The
 * overloads differ only in timeout: none, a TimeSpan, or milliseconds.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    // msgtype 329 / 0x0149
    [HostMessageClass]
    [AtOptions(MessageOptions.SmallExpectedResponse)]
	public class FirmwareRestartRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<FirmwareRestartRequest>
	{
		public FirmwareRestartRequest()
		{
		}
		
		#region IMessagePart
		ushort IMessagePart.MessageID { get { return 329; } }
		#endregion
		#region Communication Members
        /// <summary>
        /// Returns the result without calling ThrowErrorExceptions; the caller inspects it for
        /// failure.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new FirmwareRestartResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new FirmwareRestartResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new FirmwareRestartResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }
		#endregion
		
		#region IEquatable
		/// <summary>
		/// With no fields to compare, any two non-null instances are equal.
		/// </summary>
		public bool Equals(FirmwareRestartRequest other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			return true;
		}
        #endregion

        /// <summary>
        /// Nothing is written or read, which agrees with GetByteLength reporting 0.
        /// </summary>
        override public void Pack(BinaryWriter writer) {
		}
		
		override public void Unpack(BinaryReader reader) {
		}

		virtual public int GetByteLength() {
			int length = 0;
			return length;
		}

		/// <summary>
		/// A fresh instance is a complete copy, since the type holds no state.
		/// </summary>
		public FirmwareRestartRequest Clone()
		{
			var n = new FirmwareRestartRequest();
			return n;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) :
                base(result)
         	{
			}

			/// <summary>
			/// These casts hold because every TrySend overload pairs this request with a
			/// FirmwareRestartResponse.
			/// </summary>
			new public FirmwareRestartRequest Request { get { return (FirmwareRestartRequest)base.Request; } }
			new public FirmwareRestartResponse Response { get { return (FirmwareRestartResponse)base.Response; } }
		}
    }
}
