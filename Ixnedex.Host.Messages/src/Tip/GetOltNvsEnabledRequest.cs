/*
 * Builds the request half of message 301 and sends it over an OltCommunication, with the reply
 * wrapped in a typed SendResult. The request carries no payload of its own. Each TrySend passes a
 * new, empty GetOltNvsEnabledResponse to Send. Each Send overload runs the matching TrySend and
 * then calls ThrowErrorExceptions, so TrySend hands failures back as data while Send raises them.
 * Clone and ToSetResponse produce fresh empty objects because there is no field to copy.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

// WARNING: THIS IS AUTO-GENERATED CODE.

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Inherits the empty body of SetOltNvsEnabledResponseBase, so the request packs to zero bytes
    /// and Equals is true for any non-null instance.
    /// </summary>
    public class GetOltNvsEnabledRequest : SetOltNvsEnabledResponseBase,
        IMessageRequest,
        ICloneable,
        IEquatable<GetOltNvsEnabledRequest>
    {
        #region Constructors

        public GetOltNvsEnabledRequest()
            : base()
        {
        }

        #endregion

        ushort IMessagePart.MessageID
        {
            // GetOltNvsEnabledResponse returns the same ID, 301, which pairs the two halves of the
            // exchange.
            get { return 301; }
        }

        #region Public Methods

        /// <summary>
        /// Each call creates a new response object as the second argument, so no reply state is
        /// shared between sends.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOltNvsEnabledResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltNvsEnabledResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Overload that takes the timeout as an integer count of milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltNvsEnabledResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(GetOltNvsEnabledRequest other)
        {
            if (other == null)
            {
                return false;
            }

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
        /// Adds nothing to the base length, which is 0.
        /// </summary>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();

            return byteLength;
        }

        /// <summary>
        /// Nothing to copy: the body is empty, so a new instance equals this one.
        /// </summary>
        public GetOltNvsEnabledRequest Clone()
        {
            var copy = new GetOltNvsEnabledRequest();

            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Turns the get request into the set response that shares its empty body.
        /// </summary>
        public SetOltNvsEnabledResponse ToSetResponse()
        {
            var copy = new SetOltNvsEnabledResponse();

            return copy;
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Narrows Request and Response of SendMessageResponse to this message's types; each cast
        /// throws InvalidCastException if the base holds an object of another type.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            #region Public Constructors

            internal SendResult(SendMessageResponse result) : base(result)
            {
            }

            #endregion

            #region Public Properties

            public new GetOltNvsEnabledRequest Request
            {
                get { return (GetOltNvsEnabledRequest)base.Request; }
            }

            public new GetOltNvsEnabledResponse Response
            {
                get { return (GetOltNvsEnabledResponse)base.Response; }
            }

            #endregion
        }

        #endregion
    }
}
