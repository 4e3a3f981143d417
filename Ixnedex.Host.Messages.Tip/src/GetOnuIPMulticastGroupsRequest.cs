using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get  IGMP multicast groups for an ONU
    /// </summary>
    public sealed class GetOnuIPMulticastGroupsRequest : PackableBase, IMessageRequest, IEquatable<GetOnuIPMulticastGroupsRequest>
    {
        /// <summary>
        /// Non-null from construction onward: the field starts as a new MacAddress and the setter
        /// rejects null.
        /// </summary>
        private MacAddress onu;

        public GetOnuIPMulticastGroupsRequest()
        {
            this.onu = new MacAddress();
        }

        public GetOnuIPMulticastGroupsRequest(MacAddress onu)
            : this()
        {
            this.Onu = onu;
        }

        #region Public Properties

        /// <summary>
        /// ONU
        /// </summary>
        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                this.onu = value;
            }
        }
        #endregion Public Properties


        #region IMessagePart Members

        /// <summary>
        /// 494 must match the response's ID for the reply to be paired with this request.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 494; }
        }

        #endregion



        /// <summary>
        /// Synchronously sends the request to the given OLT, waiting the default
        /// amount of time for a response.
        ///
        /// Throws an exception if the thread is interrupted while sending or waiting for a response.
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <returns>The result, containing the request, and either a response or error info.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // The reply is unpacked into this new response, then SendResult checks that it echoes
            // the same Onu.
            return new SendResult(olt.Send(this, new GetOnuIPMulticastGroupsResponse()));
        }


        /// <summary>
        /// Synchronously sends the request to the given OLT, waiting the given
        /// amount of time for a response.
        ///
        /// Throws an exception if the thread is interrupted while sending or waiting for a response.
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <param name="timeout">How long to wait for a response</param>
        /// <returns>The result, containing the request, and either a response or error info.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuIPMulticastGroupsResponse(), timeout));
        }


        /// <summary>
        /// Synchronously sends the request to the given OLT, waiting the given
        /// amount of time (in ms) for a response.
        ///
        /// Throws an exception if the thread is interrupted while sending or waiting for a response.
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <param name="timeoutMs">milliseconds to wait for a response</param>
        /// <returns>The result, containing the request, and either a response or error info.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuIPMulticastGroupsResponse(), timeoutMs));
        }
                
        /// <summary>
        /// The result of sending a GetOnuIPMulticastGroupsRequest to the OLT
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The echo check runs only on success, because Response is not valid otherwise.
                if (IsSuccess)
                {
                    // The OLT must echo the ONU's MAC address. A mismatch means the groups belong
                    // to another ONU, so IDFieldMismatchException is thrown.
                    if (!Request.Onu.Equals(Response.Onu))
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! Onu value was {0}, is now {1}",
                                Request.Onu, Response.Onu));
                }
            }

            /// <summary>
            /// The request that was sent
            /// </summary>
            public new GetOnuIPMulticastGroupsRequest Request
            {
                get { return (GetOnuIPMulticastGroupsRequest)base.Request; }
            }

            /// <summary>
            /// The response received.  Only valid if IsSuccess = true
            /// </summary>
            public new GetOnuIPMulticastGroupsResponse Response
            {
                get { return (GetOnuIPMulticastGroupsResponse)base.Response; }
            }
        }

        /// <summary>
        /// Value equality on the MAC address only.
        /// </summary>
        public bool Equals(GetOnuIPMulticastGroupsRequest other)
        {
            if (other == null) return false;
            return this.Onu.Equals(other.Onu);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Onu.Pack(writer);
        }

        /// <summary>
        /// Fills the existing MacAddress in place.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.Onu.Unpack(reader);
        }

        /// <summary>
        /// A MAC address is always 6 bytes, so the request has a fixed length of 6.
        /// </summary>
        public int GetByteLength()
        {
int rtn = 0;
            rtn += 6;
            return rtn;
        }

        #region ICloneable Members

        /// <summary>
        /// The MacAddress is cloned, so the copy does not share it with this request.
        /// </summary>
        public GetOnuIPMulticastGroupsRequest Clone()
        {
            GetOnuIPMulticastGroupsRequest copy = new GetOnuIPMulticastGroupsRequest();
            copy.Onu = this.Onu.Clone();
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Converts this GetOnuIPMulticastGroups request into a corresponding AddOnuIPMulticastGroups response.
        /// </summary>
public AddOnuIPMulticastGroupsResponse ToAddResponse()
{
    // Only Onu is carried over, as a clone. All other fields of the Add response keep their
    // defaults.
    AddOnuIPMulticastGroupsResponse rtn = new AddOnuIPMulticastGroupsResponse();
rtn.Onu = this.Onu.Clone();
return rtn;
}
        /// <summary>
        /// Converts this GetOnuIPMulticastGroups request into a corresponding DeleteOnuIPMulticastGroups response.
        /// </summary>
public DeleteOnuIPMulticastGroupsResponse ToDeleteResponse()
{
    // As with the Add conversion, only a cloned Onu is copied; every other field stays at its
    // default.
    DeleteOnuIPMulticastGroupsResponse rtn = new DeleteOnuIPMulticastGroupsResponse();
rtn.Onu = this.Onu.Clone();
return rtn;
}
    }
}
