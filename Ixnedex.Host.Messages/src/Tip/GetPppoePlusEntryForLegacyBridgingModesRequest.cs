using Ixnedex.Host.MessageFramework;
using System;
using System.IO;
using Utilities;

// This is automatically generated code. Do not modify it. Instead,
// please modify the messages.xml file, or the code generation template.
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request with ID 258; its response type has the same ID.
    /// </summary>
    public class GetPppoePlusEntryForLegacyBridgingModesRequest : GetPppoePlusEntryForLegacyBridgingModesRequestBase, IMessageRequest, IEquatable<GetPppoePlusEntryForLegacyBridgingModesRequest>
    {
        public GetPppoePlusEntryForLegacyBridgingModesRequest() : base()
        {
        }

        public GetPppoePlusEntryForLegacyBridgingModesRequest(Utilities.MacAddress oltLink) : this()
        {
            OltLink = oltLink;
        }

        #region IMessageRequest Members

        UInt16 IMessagePart.MessageID
        {
            get { return 258; }
        }

        /// <summary>
        /// Send the request and wait for a response, but don't throw an exception on an error
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A new empty response object is given for the reply to be unpacked into.
            return new SendResult(olt.Send(this, new GetPppoePlusEntryForLegacyBridgingModesResponse()));
        }

        /// <summary>
        /// Send the request and wait for a response. Will throw an exception if there is a problem communicating with the OLT, 
        /// or if the message was not acknowledged
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult retval = TrySend(olt);
            retval.ThrowErrorExceptions();
            return retval;
        }

        /// <summary>
        /// Like the non-timeout form of TrySend, but with a specific timeout instead of the default
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetPppoePlusEntryForLegacyBridgingModesResponse(), timeout));
        }

        /// <summary>
        /// Like the non-timeout form of TrySend, but with a specific timeout instead of the default
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult retval = TrySend(olt, timeout);
            retval.ThrowErrorExceptions();
            return retval;
        }

        /// <summary>
        /// Like the non-timeout form of TrySend, but with a specific timeout instead of the default
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetPppoePlusEntryForLegacyBridgingModesResponse(), timeoutMs));
        }

        /// <summary>
        /// Like the non-timeout form of TrySend, but with a specific timeout instead of the default
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult retval = TrySend(olt, timeoutMs);
            retval.ThrowErrorExceptions();
            return retval;
        }

        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // A successful reply for a different link fails here; a thrown exception replaces
                // any returned result, even from TrySend.
                if (IsSuccess && !Request.OltLink.Equals(Response.OltLink))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OltLink value was {0}, is now {1}", Request.OltLink, Response.OltLink));
                }
            }

            public new GetPppoePlusEntryForLegacyBridgingModesRequest Request
            {
                get { return (GetPppoePlusEntryForLegacyBridgingModesRequest)base.Request; }
            }

            public new GetPppoePlusEntryForLegacyBridgingModesResponse Response
            {
                get { return (GetPppoePlusEntryForLegacyBridgingModesResponse)base.Response; }
            }
        }

        #endregion


        public bool Equals(GetPppoePlusEntryForLegacyBridgingModesRequest other)
        {
            if (other == null) return false;
            else return base.Equals(other);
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

        #region ICloneable Members

        public GetPppoePlusEntryForLegacyBridgingModesRequest Clone()
        {
            GetPppoePlusEntryForLegacyBridgingModesRequest retval = new GetPppoePlusEntryForLegacyBridgingModesRequest();
            retval.OltLink = OltLink.Clone();
            return retval;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion


        /// <summary>
        /// Builds a Set response carrying a copy of this link. It has no tag value, because the
        /// request does not carry one.
        /// </summary>
        public SetPppoePlusEntryForLegacyBridgingModesResponse ToSetResponse()
        {
            SetPppoePlusEntryForLegacyBridgingModesResponse retval = new SetPppoePlusEntryForLegacyBridgingModesResponse();
            retval.OltLink = OltLink.Clone();
            return retval;
        }
    }
}
