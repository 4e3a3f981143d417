using System;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;
using OltCommunicationLib;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A class that represents the GetOltIPMulticastDomainAllGroupsRequest.
    /// 
    /// This part of the message contains the following properties:
    /// 
    /// 1) DomainId
    /// 2) A method to Pack and Unpack the object
    /// 3) A method to Clone and Equality operations
    /// 4) A method to Send the message
    /// 
    /// This class inherits the MessageFramework.PackableNotifyBase class, such that it has all the properties
    /// needed for notification and ease when packing and unpacking.
    /// </summary>
    public class GetOltIPMulticastDomainAllGroupsRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetOltIPMulticastDomainAllGroupsRequest>
    {
        private UInt16 domainId;

        /// <summary>
        /// Default constructor that constructs a new Request to defaults
        /// </summary>
        public GetOltIPMulticastDomainAllGroupsRequest()
        {
            // The domain id defaults to 0.
            domainId = 0;
        }

        /// <summary>
        /// Parameterized constructor that constructs a new Request to contain parameters inputed
        /// </summary>
        /// <param name="domainId">the domain ID</param>
        public GetOltIPMulticastDomainAllGroupsRequest(UInt16 domainId) : this()
        {
            // This goes through the property, but constructing does not raise a notification
            // unless domainId is non-zero, because the field starts at 0.
            DomainId = domainId;
        }

        /// <summary>
        /// The Domain ID
        /// </summary>
        public UInt16 DomainId
        {
            get
            {
                return domainId;
            }
            set
            {
                if (value == DomainId)
                {
                    return;
                }
                domainId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }

        /// <summary>
        /// Defines the MessageID for this type of message
        /// This is used internally to connect messages from response to request.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get
            {
                // 345 is the message id used to match a response to this request.
                return 345;
            }
        }

        #region Send Methods

        /// <summary>
        /// Will send this request message to the target Olt.
        /// SendResult.IsSuccess is false if the message timed out or there was no response.
        /// If a response was received, SendResult.Response is the response message.
        /// </summary>
        /// <returns>A data structure containing the result of the request send</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A new empty response object is handed to the connection, which fills it in. The
            // SendResult constructor then checks that the ids match.
            return new SendResult(olt.Send(this, new GetOltIPMulticastDomainAllGroupsResponse()));
        }


        /// <summary>
        /// Send the request message to the target Olt
        /// If the message was not successfuly sent, will throw an Exception.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            // Send differs from TrySend only in throwing on failure; the same holds for the
            // timeout overloads below.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Will send this request message to the target Olt.
        /// SendResult.IsSuccess is false if the message timed out or there was no response.
        /// If a response was received, SendResult.Response is the response message.
        /// </summary>
        /// <returns>A data structure containing the result of the request send</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltIPMulticastDomainAllGroupsResponse(), timeout));
        }


        /// <summary>
        /// Send the request message to the target Olt
        /// If the message was not successfuly sent, will throw an Exception.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Will send this request message to the target Olt.
        /// SendResult.IsSuccess is false if the message timed out or there was no response.
        /// If a response was received, SendResult.Response is the response message.
        /// </summary>
        /// <returns>A data structure containing the result of the request send</returns>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltIPMulticastDomainAllGroupsResponse(), timeoutMs));
        }


        /// <summary>
        /// Send the request message to the target Olt
        /// If the message was not successfuly sent, will throw an Exception.
        /// </summary>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region Professional Developer Methods

        /// <summary>
        /// Check whether this object and another object are the same.
        /// </summary>
        /// <param name="other">The object to compare to</param>
        /// <returns>Whether the argument and this object are the same</returns>
        public Boolean Equals(GetOltIPMulticastDomainAllGroupsRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return (DomainId.Equals(other.DomainId));
        }

        /// <summary>
        /// Pack the current class.
        /// </summary>
        /// <param name="writer">Where to pack</param>
        public override void Pack(BinaryWriter writer)
        {
            // DomainId is the whole payload: one UInt16, which is why GetByteLength returns 2.
            writer.Write(DomainId);
        }

        /// <summary>
        /// Unpacks the object from the supplied reader.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {

            //DomainId
            try
            {
                DomainId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DomainId");
            }

        }

        /// <summary>
        /// Gets the size of this message
        /// </summary>
        public virtual int GetByteLength()
        {
            // This must agree with Pack. Two bytes for DomainId; update it if fields are added.
            int length = 0;
            length += 2;
            return length;
        }

        /// <summary>
        /// Type-safe clone.
        /// </summary>
        /// <returns>A new instance with the same data.</returns>
        public GetOltIPMulticastDomainAllGroupsRequest Clone()
        {
            GetOltIPMulticastDomainAllGroupsRequest obj = new GetOltIPMulticastDomainAllGroupsRequest();
            obj.DomainId = DomainId;
            return obj;
        }

        /// <summary>
        /// Type-safe clone.
        /// </summary>
        /// <returns>A new instance with the same data.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Represents the result of a send operation of request and response.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Verifies the operation was a success and binds the generic Request and Response to their
            /// appropriate types.
            /// </summary>
            /// <param name="result">The send result</param>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // This check runs only when a response arrived. A reply for a different domain
                // throws IDFieldMismatchException from the constructor, so TrySend can throw even
                // though it is the non-throwing variant.
                if (IsSuccess)
                {
                    if (!Request.DomainId.Equals(Response.DomainId))
                    {
                        throw new IDFieldMismatchException(string.Format(
                            "ID field mismatch! DomainId value was {0}, is now {1}",
                            Request.DomainId, Response.DomainId));
                    }
                }
            }

            /// <summary>
            /// The GetOltIPMulticastDomainAllGroupsRequest
            /// </summary>
            public new GetOltIPMulticastDomainAllGroupsRequest Request
            {
                get
                {
                    return (GetOltIPMulticastDomainAllGroupsRequest)base.Request;
                }
            }

            /// <summary>
            /// The GetOltIPMulticastDomainAllGroupsResponse
            /// </summary>
            public new GetOltIPMulticastDomainAllGroupsResponse Response
            {
                get
                {
                    return (GetOltIPMulticastDomainAllGroupsResponse)base.Response;
                }
            }
        }
    }
}
