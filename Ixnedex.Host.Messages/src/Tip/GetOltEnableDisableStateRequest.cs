/*
 * Builds the request for message 275, which has no payload, and sends it over an OltCommunication
 * connection. The TrySend overloads give the connection a new GetOltEnableDisableStateResponse to
 * fill and wrap the outcome in SendResult. The Send overloads do the same and then call
 * ThrowErrorExceptions. Since there are no fields, packing writes nothing, the byte length is zero
 * and any two non-null instances are equal.
 */
using System;
using System.IO;

using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltEnableDisableStateRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOltEnableDisableStateRequest>
    {
        public GetOltEnableDisableStateRequest()
        {
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 275; }
        }

        #endregion IMessagePart Members

        /// <summary>
        /// The three TrySend overloads differ only in timeout: none, a TimeSpan, or milliseconds as
        /// an int, each passed through to OltCommunication.Send.
        /// </summary>
        public GetOltEnableDisableStateRequest.SendResult TrySend(OltCommunication olt)
        {
            return new GetOltEnableDisableStateRequest.SendResult(olt.Send(this,
                new GetOltEnableDisableStateResponse()));
        }

        public GetOltEnableDisableStateRequest.SendResult Send(OltCommunication olt)
        {
            GetOltEnableDisableStateRequest.SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetOltEnableDisableStateRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetOltEnableDisableStateRequest.SendResult(olt.Send(this,
                new GetOltEnableDisableStateResponse(), timeout));
        }

        public GetOltEnableDisableStateRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            GetOltEnableDisableStateRequest.SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetOltEnableDisableStateRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new GetOltEnableDisableStateRequest.SendResult(olt.Send(this,
                new GetOltEnableDisableStateResponse(), timeoutMs));
        }

        public GetOltEnableDisableStateRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            GetOltEnableDisableStateRequest.SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// No check compares request and response here, because neither message carries an
            /// identifying field.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
                {
                }

            new public GetOltEnableDisableStateRequest Request
            {
                get { return (GetOltEnableDisableStateRequest)base.Request; }
            }

            new public GetOltEnableDisableStateResponse Response
            {
                get { return (GetOltEnableDisableStateResponse)base.Response; }
            }
        }





        /// <summary>
        /// Returns true for any non-null argument, since there is no state to compare.
        /// </summary>
        public bool Equals(GetOltEnableDisableStateRequest other)
        {
            if (other == null)
                return false;

            return true;
        }

        /// <summary>
        /// The body is empty on the wire: Pack and Unpack do nothing, matching the zero from
        /// GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        virtual public int GetByteLength()
        {
            int ret = 0;

            return ret;
        }

        /// <summary>
        /// A new instance is already a full copy, as there is nothing to carry over.
        /// </summary>
        public GetOltEnableDisableStateRequest Clone()
        {
            GetOltEnableDisableStateRequest ret = new GetOltEnableDisableStateRequest();

            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

}
