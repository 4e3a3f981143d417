/*
 * Defines the request and response classes for message 301. The request carries no payload and
 * packs to zero bytes. The response carries two flags, AfterNextBoot and Current, packed as one
 * byte each in that order. A caller builds the request and calls a Send overload, which passes the
 * request and a fresh response object to OltCommunication.Send and wraps what comes back in
 * SendResult, whose Request and Response properties cast back to these concrete types. In each
 * class, GetByteLength must report the same number of bytes that Pack writes and Unpack reads.
 */
using System;
using System.IO;
using MessageFramework = Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetOltNvsEnabledRequest : MessageFramework.PackableBase, MessageFramework.IMessageRequest, MessageFramework.IMessagePart, MessageFramework.IBytePackable, IPackable, MessageFramework.IHasByteLength, ICloneable, IEquatable<GetOltNvsEnabledRequest>
    {

        public GetOltNvsEnabledRequest()
        {

        }

        /// <summary>
        /// Same 301 as the response's MessageID, so both halves report one message ID.
        /// </summary>
        UInt16 MessageFramework.IMessagePart.MessageID { get { return 301; } }

        /// <summary>
        /// Each overload creates a new default GetOltNvsEnabledResponse for the call, so a
        /// SendResult never shares a response object with an earlier send.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOltNvsEnabledResponse()));
        }

        /// <summary>
        /// Same as the overload above, with the TimeSpan passed straight through to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltNvsEnabledResponse(), timeout));
        }

        /// <summary>
        /// Takes the timeout as an Int32 count of milliseconds instead of a TimeSpan.
        /// </summary>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltNvsEnabledResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Narrows the base result so callers get typed Request and Response without casting.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (base.IsSuccess)
                {
                }
            }

            /// <summary>
            /// These casts throw InvalidCastException if the base holds another type; the Send
            /// overloads here always pass these two types.
            /// </summary>
            new public GetOltNvsEnabledRequest Request { get { return (GetOltNvsEnabledRequest)base.Request; } }
            new public GetOltNvsEnabledResponse Response { get { return (GetOltNvsEnabledResponse)base.Response; } }
        }

        /// <summary>
        /// The request has no fields, so any two non-null instances compare equal and only null
        /// gives false.
        /// </summary>
        public bool Equals(GetOltNvsEnabledRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes nothing, which agrees with GetByteLength returning 0.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public Int32 GetByteLength()
        {
            Int32 tempSize = 0;
            return tempSize;
        }

        /// <summary>
        /// A bare new instance is a complete copy because there is no state to carry.
        /// </summary>
        public GetOltNvsEnabledRequest Clone()
        {
            var tempValue = new GetOltNvsEnabledRequest();
            return tempValue;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Returns a default SetOltNvsEnabledResponse; nothing is copied because this request holds
        /// no values.
        /// </summary>
        public SetOltNvsEnabledResponse ToSetResponse()
        {
            SetOltNvsEnabledResponse setResponse = new SetOltNvsEnabledResponse();
            return setResponse;
        }
    }


    public sealed class GetOltNvsEnabledResponse : MessageFramework.PackableBase, MessageFramework.IMessageResponse, MessageFramework.IMessagePart, MessageFramework.IBytePackable, IPackable, MessageFramework.IHasByteLength, ICloneable, IEquatable<GetOltNvsEnabledResponse>
    {
        /// <summary>
        /// Both flags start false in the constructor until Unpack or a setter changes them.
        /// </summary>
        Boolean afterNextBoot;
        Boolean current;

        public GetOltNvsEnabledResponse()
        {
            this.afterNextBoot = false;
            this.current = false;
        }

        public Boolean AfterNextBoot
        {
            get { return this.afterNextBoot; }
            set { this.afterNextBoot = value; }
        }

        public Boolean Current
        {
            get { return this.current; }
            set { this.current = value; }
        }

        UInt16 MessageFramework.IMessagePart.MessageID { get { return 301; } }

        public bool Equals(GetOltNvsEnabledResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // True only when both flags match.
            return AfterNextBoot.Equals(other.AfterNextBoot)
                && Current.Equals(other.Current);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Wire order is AfterNextBoot then Current, and BinaryWriter writes each Boolean as
            // one byte. Unpack must read them back in the same order.
            writer.Write(AfterNextBoot);
            writer.Write(Current);
        }

        public override void Unpack(BinaryReader reader)
        {
            AfterNextBoot = reader.ReadBoolean();
            Current = reader.ReadBoolean();
        }

        public Int32 GetByteLength()
        {
            // Gives 1 + 1 = 2: one byte for each Boolean that Pack writes.
            Int32 tempSize = 0;
            tempSize += 1;
            tempSize += 1;
            return tempSize;
        }

        public GetOltNvsEnabledResponse Clone()
        {
            var tempValue = new GetOltNvsEnabledResponse();
            tempValue.AfterNextBoot = AfterNextBoot;
            tempValue.Current = Current;
            return tempValue;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies only AfterNextBoot into the set request; Current is not carried over.
        /// </summary>
        public SetOltNvsEnabledRequest ToSetRequest()
        {
            SetOltNvsEnabledRequest setRequest = new SetOltNvsEnabledRequest();
            setRequest.AfterNextBoot = AfterNextBoot;
            return setRequest;
        }
    }
}
