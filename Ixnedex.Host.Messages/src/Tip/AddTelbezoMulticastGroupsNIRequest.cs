/*
 * Request message 324 that sends a multicast group list for one ONU over an OltCommunication. Each
 * TrySend passes a fresh response object to olt.Send and wraps the outcome in SendResult. On
 * success, that wrapper checks that the response's TargetOnu equals the request's. Each Send
 * overload calls the matching TrySend, then ThrowErrorExceptions. Clone and ToDeleteRequest copy
 * TargetOnu and Groups by cloning them.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class AddTelbezoMulticastGroupsNIRequest : AddTelbezoMulticastGroupsNIRequestBase, IMessageRequest, IEquatable<AddTelbezoMulticastGroupsNIRequest>
    {
        public AddTelbezoMulticastGroupsNIRequest()
        {
        }

        public AddTelbezoMulticastGroupsNIRequest(MacAddress targetOnu, TelbezoMulticastGroupListBase groups) : this()
        {
            TargetOnu = targetOnu;
            Groups = groups;
        }

        /// <summary>
        /// Explicit so that 324 is reached only through IMessagePart; it must match the
        /// descriptor's ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 324; }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            // The new response object receives the reply's fields. The SendResult constructor can
            // throw on an ID mismatch, so TrySend can throw too.
            return new SendResult(olt.Send(this, new AddTelbezoMulticastGroupsNIResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(this, new AddTelbezoMulticastGroupsNIResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(this, new AddTelbezoMulticastGroupsNIResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(AddTelbezoMulticastGroupsNIRequest other)
        {
            if((object)other == null)
            {
                return false;
            }
            // No fields are added here, so equality is entirely the base comparison.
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
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Clones both fields so the copy shares no objects with this request.
        /// </summary>
        public AddTelbezoMulticastGroupsNIRequest Clone()
        {
            var m = new AddTelbezoMulticastGroupsNIRequest();
            m.TargetOnu = TargetOnu.Clone();
            m.Groups = (TelbezoMulticastGroupListBase)Groups.Clone();
            return m;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public DeleteTelbezoMulticastGroupsNIRequest ToDeleteRequest()
        {
            var m = new DeleteTelbezoMulticastGroupsNIRequest();
            m.TargetOnu = TargetOnu.Clone();
            m.Groups = (TelbezoMulticastGroupListBase)Groups.Clone();
            return m;
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The check runs only on success; a mismatch throws IDFieldMismatchException from
                // inside TrySend.
                if(IsSuccess)
                {
                    if(!Request.TargetOnu.Equals(Response.TargetOnu))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
                    }
                }
            }

            /// <summary>
            /// These hide the base properties to give typed access by casting; they rely on TrySend
            /// having passed this request and its matching response.
            /// </summary>
            public new AddTelbezoMulticastGroupsNIRequest Request
            {
                get
                {
                    return (AddTelbezoMulticastGroupsNIRequest)base.Request;
                }
            }

            public new AddTelbezoMulticastGroupsNIResponse Response
            {
                get
                {
                    return (AddTelbezoMulticastGroupsNIResponse)base.Response;
                }
            }
        }
    }
}
