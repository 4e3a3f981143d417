using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>Request enable OLT</summary>
    public class EnableOltRequest : PackableNotifyBase, IMessageRequest, IEquatable<EnableOltRequest>
    {
        /// <summary>Initializes a new instance of the EnableOltRequest class</summary>
        public EnableOltRequest()
            : base()
        {
        }

        ushort IMessagePart.MessageID
        {
            // Must equal the 0x08 used by the descriptor and the response.
            get { return 0x08; }
        }

        /// <summary>Attempt to send this message to the given OLT and receive a response</summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <returns>SendResult object containing information on the receive originating and error condition, if any</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh, empty response receives the reply.
            return new SendResult(olt.Send(this, new EnableOltResponse()));
        }
        /// <summary>Send this message to the given OLT and receive a response, throws exceptions on error</summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <returns>SendResult object containing information on the receive originating and error condition, if any</returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>Attempt to send this message to the given OLT and receive a response</summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <param name="timeout">How long to wait for a response</param>
        /// <returns>SendResult object containing information on the receive originating and error condition, if any</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new EnableOltResponse(), timeout));
        }
        /// <summary>Send this message to the given OLT and receive a response, throws exceptions on error</summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <param name="timeout">How long to wait for a response</param>
        /// <returns>SendResult object containing information on the receive originating and error condition, if any</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>Attempt to send this message to the given OLT and receive a response</summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <param name="timeoutMs">How long to wait for a response in milliseconds</param>
        /// <returns>SendResult object containing information on the receive originating and error condition, if any</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new EnableOltResponse(), timeoutMs));
        }
        /// <summary>Send this message to the given OLT and receive a response, throws exceptions on error</summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <param name="timeoutMs">How long to wait for a response in milliseconds</param>
        /// <returns>SendResult object containing information on the receive originating and error condition, if any</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>Determines whether the specified Object is equal to the current Object</summary>
        /// <param name="other">The EnableOltRequest to compare with the current EnableOltRequest</param>
        /// <returns>true if the specified EnableOltRequest is the same as the current EnableOltRequest</returns>
        public bool Equals(EnableOltRequest other)
        {
            if (other == null)
                return false;
            // The message has no fields, so any two non-null instances are equal.
            return true;
       }

        /// <summary>Pack the fields of this message into the given BinaryWriter as big endian</summary>
        /// <param name="writer">The BinaryWriter to use</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>Unpack the fields of this message from the given BinaryReader as big endian</summary>
        /// <param name="reader">The BinaryReader to use</param>
        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>Get the number of bytes that this object would occupy when packed</summary>
        /// <returns>Retuns the number of bytes</returns>
        public virtual int GetByteLength()
        {
            // No payload: the message is its ID alone, so zero bytes are packed.
            int byteLength = 0;
            return byteLength;
        }
        /// <summary>Create a deep clone of this message</summary>
        /// <returns>Returns the cloned object</returns>
        public new EnableOltRequest Clone()
        {
            EnableOltRequest newObj = new EnableOltRequest();
            return newObj;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>Send Result for this Request-Response pair</summary>
        public new class SendResult : SendMessageResponse
        {
            /// <summary>
            /// No ID fields exist, so unlike the ONU message there is no echo check to run.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }
            /// <summary>The request packet sent</summary>
            public new EnableOltRequest Request { get { return (EnableOltRequest)base.Request; } }
            /// <summary>The response received</summary>
            public new EnableOltResponse Response { get { return (EnableOltResponse)base.Response; } }
        }
    }
    internal class EnableOltDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Binds 0x08 to this pair; with no fields, the field-list overrides are left to the base
        /// class.
        /// </summary>
        public EnableOltDescriptor()
            : base(typeof(EnableOltRequest), typeof(EnableOltResponse), 0x08, "EnableOlt", "Enable OLT", "Enable an OLT", Categories.OltManagement)
        {
        }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }


    }
}
