/*
 * Defines message 275's request, which carries no fields and packs to an empty body. Send and
 * TrySend pass it to OltCommunication along with a new GetOltEnableDisableStateResponse to be
 * filled, and wrap the outcome in SendResult. Send also calls ThrowErrorExceptions on the result,
 * so reported errors become exceptions, while TrySend returns them untouched.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
    using System.ComponentModel;

    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;

    [TypeConverter(typeof(ExpandableObjectConverter))]    public class GetOltEnableDisableStateRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetOltEnableDisableStateRequest>
    {
        public GetOltEnableDisableStateRequest()
        { }
        
        /// <summary>
        /// Matches the ID that the response and the descriptor use for this message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 275; } }

        /// <summary>
        /// With no ID fields, SendResult performs no echo check, so this overload only throws on
        /// failures from olt.Send itself.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOltEnableDisableStateResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Takes the timeout as a TimeSpan; the int overload below passes milliseconds instead.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltEnableDisableStateResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltEnableDisableStateResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Adds no checks to the base result, because the request has no fields for the
            /// response to echo.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {}

            public new GetOltEnableDisableStateRequest Request { get { return (GetOltEnableDisableStateRequest)base.Request; } }

            public new GetOltEnableDisableStateResponse Response { get { return (GetOltEnableDisableStateResponse)base.Response; } }
        }
        
        /// <summary>
        /// Any two non-null requests are equal, since there is no state to compare.
        /// </summary>
        public bool Equals(GetOltEnableDisableStateRequest other)
        {
            if (other == null)
                return false;
            return true;
        }

        /// <summary>
        /// Writes nothing, which matches GetByteLength returning 0 and Unpack reading nothing.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public virtual int GetByteLength()
        {
            int rv = 0;
            return rv;
        }

        /// <summary>
        /// Returns a new empty instance, as there are no fields to copy.
        /// </summary>
        public GetOltEnableDisableStateRequest Clone()
        {
            GetOltEnableDisableStateRequest result = new GetOltEnableDisableStateRequest();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
