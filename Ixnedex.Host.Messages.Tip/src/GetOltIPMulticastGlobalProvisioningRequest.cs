using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get OLT IP multicast global provisioning.
    /// 
    /// This command gets global multicast IP provisioning.
    /// </summary>
    public sealed class GetOltIPMulticastGlobalProvisioningRequest : PackableBase, IMessageRequest, IEquatable<GetOltIPMulticastGlobalProvisioningRequest>, ICloneable
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GetOltIPMulticastGlobalProvisioningRequest()
            : base()
        {
        }
        #region IMessageRequest Members
        /// <summary>
        /// 0x14E is shared with GetOltIPMulticastGlobalProvisioningResponse and must stay in step
        /// with it.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 0x14E; //334 decimal
            }
        }

        /// <summary>
        /// Synchronously send the message request
        /// </summary>
        /// <param name="olt">the OLT to send to</param>
        /// <returns>The results of the send operation</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOltIPMulticastGlobalProvisioningResponse()));
        }

        /// <summary>
        /// Synchronously send the message request with a custom timeout
        /// </summary>
        /// <param name="olt">the OLT to send to</param>
        /// <param name="timeout">timeout, as a timespan</param>
        /// <returns>The results of the send operation</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltIPMulticastGlobalProvisioningResponse(), timeout));
        }

        /// <summary>
        /// Synchronously send the message request with a custom timeout
        /// </summary>
        /// <param name="olt">the OLT to send to</param>
        /// <param name="timeoutMs">the timeout in milliseconds</param>
        /// <returns>The results of the send operation</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltIPMulticastGlobalProvisioningResponse(), timeoutMs));
        }

        /// <summary>
        /// SendResult specific to this message
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// No ID fields, so a successful reply is accepted without any echo checks.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
            }

            /// <summary>
            /// The request sent
            /// </summary>
            public new GetOltIPMulticastGlobalProvisioningRequest Request
            {
                get
                {
                    return (GetOltIPMulticastGlobalProvisioningRequest)base.Request;
                }
            }

            /// <summary>
            /// The response received
            /// </summary>
            public new GetOltIPMulticastGlobalProvisioningResponse Response
            {
                get
                {
                    return (GetOltIPMulticastGlobalProvisioningResponse)base.Response;
                }
            }
        }
        #endregion

        #region IEquatable<GetOltIPMulticastGlobalProvisioningRequest> Members

        /// <summary>
        /// The request has no fields, so any two non-null instances are equal.
        /// </summary>
        public bool Equals(GetOltIPMulticastGlobalProvisioningRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region PackableBase Overrides
        /// <summary>
        /// The payload is empty. Length is 0 bytes, matching GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public  int GetByteLength()
        {
            int retVal = 0;
            return retVal;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this type
        /// </summary>
        public GetOltIPMulticastGlobalProvisioningRequest Clone()
        {
            GetOltIPMulticastGlobalProvisioningRequest retval = new GetOltIPMulticastGlobalProvisioningRequest();
            return retval;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        /// <summary>
        /// Converts this request into a corrseponding response.  Really only useful if the response is empty.
        /// </summary>
        /// <returns>A new SetOltIPMulticastGlobalProvisioningResponse filled in from the data in this request</returns>
        public SetOltIPMulticastGlobalProvisioningResponse ToSetResponse()
        {
            // Nothing is copied because the request holds no data; the result is a
            // default-constructed response.
            SetOltIPMulticastGlobalProvisioningResponse retval = new SetOltIPMulticastGlobalProvisioningResponse();
            return retval;
        }
    }
}
