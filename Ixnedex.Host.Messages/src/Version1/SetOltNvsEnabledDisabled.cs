/*
 * Defines message 302: a request that carries one flag choosing whether NVS is enabled after the
 * next OLT boot, plus an empty response. Each half keeps its payload and packing in a base class.
 * The concrete request and response add the message ID, send helpers, cloning and conversion to
 * the matching get message. A caller fills the request and sends it with Send or TrySend, as
 * OltNvsEnabledDisabledUtil.TrySet does.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Single-field payload: one byte on the wire, written and read by Pack, Unpack and
    /// GetByteLength in step.
    /// </summary>
    public class SetOltNvsEnabledDisabledRequestBase : PackableNotifyBase, IEquatable<SetOltNvsEnabledDisabledRequestBase>
    {
        bool afterNextBoot;
        public SetOltNvsEnabledDisabledRequestBase()
        {
            this.afterNextBoot = false;
        }

		/// <summary>
		/// Chains to this() so the flag starts false; setting it to true then raises
		/// PropertyChanged.
		/// </summary>
		public SetOltNvsEnabledDisabledRequestBase(
            bool afterNextBoot
            ): this()
        {
            this.AfterNextBoot = afterNextBoot;
        }

        /// <summary>
        /// <para>Description: If true, NVS will be enabled after next OLT boot</para>
        /// </summary>
        public bool AfterNextBoot
        {
            get
            {
                return this.afterNextBoot;
            }
            set
            {
                // The early return suppresses a PropertyChanged event when the value is unchanged.
                if (value == this.AfterNextBoot) { return; }

                this.afterNextBoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AfterNextBoot"));
            }
        }

        public bool Equals(SetOltNvsEnabledDisabledRequestBase other)
        {
            // The cast to object gives a reference null check; equality is the flag value alone.
            if ((object)other == null) { return false; }
            return
		this.AfterNextBoot.Equals(other.AfterNextBoot);
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.AfterNextBoot);
        }

        /// <summary>
        /// A failed read, for example on an empty stream, is rethrown as a MessageUnpackException
        /// naming AfterNextBoot, and the original exception is dropped.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.AfterNextBoot = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("AfterNextBoot");
            }
        }

        /// <summary>
        /// sizeof(bool) is 1, so the payload is 1 byte.
        /// </summary>
        public virtual int GetByteLength()
        {
            int retsize = 0;

            retsize += sizeof(bool); //MsgParam: AfterNextBoot

            return retsize;
        }
    }

    public class SetOltNvsEnabledDisabledRequest : SetOltNvsEnabledDisabledRequestBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetOltNvsEnabledDisabledRequest>
    {
        public SetOltNvsEnabledDisabledRequest()
            : base ()
        {
        }

		public SetOltNvsEnabledDisabledRequest(
            bool afterNextBoot
            ): this()
        {
            this.AfterNextBoot = afterNextBoot;
        }

        #region IMessagePart Members

        /// <summary>
        /// Explicit implementation: the ID 302 is seen only through IMessagePart, and the response
        /// reports the same value.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get { return 302; }
        }

        #endregion


        /// <summary>
        /// Passes a new empty response for the connection to fill; errors remain in the result.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOltNvsEnabledDisabledResponse()));
        }

        /// <summary>
        /// Variant that throws: ThrowErrorExceptions raises on an error result; otherwise the
        /// result is returned as TrySend gave it.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result; 
        }

        /// <summary>
        /// The timeout overloads pass the limit to Send as a TimeSpan or in milliseconds, in the
        /// same try/throw pairs.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOltNvsEnabledDisabledResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt,timeout);
            result.ThrowErrorExceptions();
            return result; 
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOltNvsEnabledDisabledResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt,timeoutMs);
            result.ThrowErrorExceptions();
            return result; 
        }

        /// <summary>
        /// Casts the stored request and response back to this message's types. The casts hold for
        /// results made by TrySend here.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) { }

            public new SetOltNvsEnabledDisabledRequest Request { get { return (SetOltNvsEnabledDisabledRequest)base.Request; } }
            public new SetOltNvsEnabledDisabledResponse Response { get { return (SetOltNvsEnabledDisabledResponse)base.Response; } }
        }

        public bool Equals(SetOltNvsEnabledDisabledRequest other)
        {
            if ((object)other == null) { return false; }

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// There are no extra fields, so the length stays at 1 byte.
        /// </summary>
        public override int GetByteLength()
        {
            int retsize = base.GetByteLength();

            return retsize;
        }

        /// <summary>
        /// Copies the single flag onto a new request.
        /// </summary>
        public SetOltNvsEnabledDisabledRequest Clone()
        {
            SetOltNvsEnabledDisabledRequest clone = new SetOltNvsEnabledDisabledRequest();
            clone.AfterNextBoot = this.AfterNextBoot;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// The get response's Current is not set here, because the request has no such value.
        /// </summary>
        public GetOltNvsEnabledDisabledResponse ToGetResponse()
        {
            var msg = new GetOltNvsEnabledDisabledResponse();
            msg.AfterNextBoot = this.AfterNextBoot;

            return msg;
        }
    }

    /// <summary>
    /// Empty payload: nothing is packed or unpacked, the length is 0, and any two non-null
    /// instances are equal.
    /// </summary>
    public class SetOltNvsEnabledDisabledResponseBase : PackableNotifyBase, IEquatable<SetOltNvsEnabledDisabledResponseBase>
    {
        public SetOltNvsEnabledDisabledResponseBase()
        {
        }


        public bool Equals(SetOltNvsEnabledDisabledResponseBase other)
        {
            if ((object)other == null) { return false; }
            return
		true;
        }

        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public virtual int GetByteLength()
        {
            int retsize = 0;


            return retsize;
        }
    }

    /// <summary>
    /// The set reply carries no data beyond its message ID, 302.
    /// </summary>
    public class SetOltNvsEnabledDisabledResponse : SetOltNvsEnabledDisabledResponseBase, Ixnedex.Host.MessageFramework.IMessageResponse, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetOltNvsEnabledDisabledResponse>
    {
        public SetOltNvsEnabledDisabledResponse()
            : base ()
        {
        }


        #region IMessagePart Members

        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get { return 302; }
        }

        #endregion


        public bool Equals(SetOltNvsEnabledDisabledResponse other)
        {
            if ((object)other == null) { return false; }

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int retsize = base.GetByteLength();

            return retsize;
        }

        public SetOltNvsEnabledDisabledResponse Clone()
        {
            SetOltNvsEnabledDisabledResponse clone = new SetOltNvsEnabledDisabledResponse();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Returns a new get request with nothing copied, since neither message has fields.
        /// </summary>
        public GetOltNvsEnabledDisabledRequest ToGetRequest()
        {
            var msg = new GetOltNvsEnabledDisabledRequest();


            return msg;
        }

    }
}
