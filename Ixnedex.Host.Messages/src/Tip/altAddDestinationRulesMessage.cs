using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region AddDestinationRulesRequest

    /// <summary>
    /// Request that adds forwarding rules for one destination. It derives from the Get response
    /// base because its wire body (DestID, Flags, Links) is the same as a Get Destination Rules
    /// response, so packing, unpacking and equality all come from that base.
    /// </summary>
    public class AddDestinationRulesRequest : GetDestinationRulesResponseBase, IMessageRequest, IEquatable<AddDestinationRulesRequest>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddDestinationRulesRequest" /> class.
        /// </summary>
        public AddDestinationRulesRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddDestinationRulesRequest" /> class that is fully populated.
        /// </summary>
        /// <param name="destID">Sets <see cref="DestID"/></param>
        /// <param name="flags">Sets <see cref="OltGlobalRulesFlags"/></param>
        /// <param name="links">Adds items to <see cref="Links"/></param>
        public AddDestinationRulesRequest(ushort destID, OltGlobalRulesFlags flags, IEnumerable<DestRulesLink> links):this()
        {
            // The ID fields must be set before sending: SendResult compares the request's DestID
            // with the one echoed in the response.
            DestID = destID;
            Flags = flags;
            // Links are appended, not replaced, so any links the base constructor already placed
            // in the list are kept. Passing a null sequence makes AddRange throw.
            Links.AddRange(links);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddDestinationRulesRequest" /> class that is fully populated.
        /// </summary>
        /// <param name="destID">Sets <see cref="DestID"/></param>
        /// <param name="flags">Sets <see cref="OltGlobalRulesFlags"/></param>
        /// <param name="links">Adds items to <see cref="Links"/></param>
        public AddDestinationRulesRequest(ushort destID, OltGlobalRulesFlags flags, params DestRulesLink[] links) : this()
        {
            DestID = destID;
            Flags = flags;
            // A call with no links adds nothing and leaves the list empty, which is still a valid
            // request.
            Links.AddRange(links);
        }

        /// <summary>
        /// The <see cref="IMessagePart.MessageID"/> of AddDestinationRules messages.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Shared with AddDestinationRulesResponse and the descriptor, which also use 517. All
            // three must change together, or replies will no longer match their requests.
            get { return 517; }
        }

        /// <summary>
        /// Sends <see cref="AddDestinationRulesRequest"/> syncronously and returns <see cref="SendResult"/>. 
        /// </summary>
        /// <param name="olt">Where to send <see cref="AddDestinationRulesRequest.Request"/></param>
        /// <returns>Result from calling owl.Send using a new instance of <see cref="AddDestinationRulesResponse"/> as the response type.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response instance is passed each time so that one send never reuses the
            // buffer of another. Errors are returned in the result rather than thrown.
            return new SendResult(olt.Send(this, new AddDestinationRulesResponse()));
        }

        /// <summary>
        /// Same as TrySend, but any error recorded in the result is raised as an exception before
        /// returning.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends <see cref="AddDestinationRulesRequest"/> syncronously and returns <see cref="SendResult"/>. 
        /// </summary>
        /// <param name="olt">Where to send <see cref="AddDestinationRulesRequest.Request"/></param>
        /// <param name="timeout">The amount of time to wait for a response before a <see cref="System.TimeoutException"/> is thrown.</param>
        /// <returns>Result from calling olt.Send using a new instance of <see cref="AddDestinationRulesResponse"/> as the response type.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            // The timeout is passed straight to olt.Send, so its behaviour when the time runs out
            // is set there.
            return new SendResult(olt.Send(this, new AddDestinationRulesResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends <see cref="AddDestinationRulesRequest"/> syncronously and returns <see cref="SendResult"/>. 
        /// </summary>
        /// <param name="olt">Where to send <see cref="AddDestinationRulesRequest.Request"/></param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a response before a <see cref="System.TimeoutException"/> is thrown.</param>
        /// <returns>Result from calling olt.Send using a new instance of <see cref="AddDestinationRulesResponse"/> as the response type.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            // The timeout is given in milliseconds, for callers that already hold an int.
            return new SendResult(olt.Send(this, new AddDestinationRulesResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Result of sending an <see cref="AddDestinationRulesRequest"/>.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="AddDestinationRulesRequest.SendResult"/> class from a <see cref="OltCommunicationLib.SendMessageResponse"/>.
            /// </summary>
            /// <param name="result">The class to copy values from.</param>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only on success, because a failed send may carry no usable
                // response to compare.
                if (IsSuccess)
                {
                    // A reply whose DestID differs from the request, for example 5 sent and 6
                    // received, is treated as belonging to another exchange. It is rejected while
                    // the result is being built, so callers never receive such a result.
                    if (!Request.DestID.Equals(Response.DestID))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}",
                            Request.DestID, Response.DestID));
                    }
                }
            }

            /// <summary>
            /// The request object sent to the OLT.
            /// </summary>
            public new AddDestinationRulesRequest Request
            {
                // The cast always succeeds here because TrySend always pairs this request type
                // with an AddDestinationRulesResponse.
                get { return (AddDestinationRulesRequest)base.Request; }
            }
            /// <summary>
            /// The response object returned from the OLT.
            /// </summary>
            public new AddDestinationRulesResponse Response
            {
                get { return (AddDestinationRulesResponse)base.Response; }
            }
        }

        // -------IEquatable<AddDestinationRulesRequest>-------

        /// <summary>
        /// Indicates whether this object is equal to another instance of <see cref="AddDestinationRulesRequest"/>
        /// </summary>
        /// <param name="other">The instance of <see cref="AddDestinationRulesRequest"/> to check equality against.</param>
        /// <returns>True when all fields and properties are equal; otherwise,false.</returns>
        public bool Equals(AddDestinationRulesRequest other)
        {
            if ((object)other == null) { return false; }
            // There are no fields beyond the base, so equality is just the base field comparison.
            return base.Equals(other);
        }

        /// <summary>
        /// Writes this instance to a <see cref="BinaryWriter"/>
        /// </summary>
        /// <param name="writer">Where to write this object to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Fills this instance from the <see cref="BinaryReader"/>
        /// </summary>
        /// <param name="reader">Where to read this object from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the length of this structure when packed into binary form.
        /// </summary>
        /// <returns>The length of this structure when packed into binary form.</returns>
        public override int GetByteLength()
        {
            // The length is exactly the base layout, since the add request adds no bytes of its
            // own.
            var length = base.GetByteLength();
            return length;
        }


        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>A reference to the clone instance.</returns>
        public AddDestinationRulesRequest Clone()
        {
            var clone = new AddDestinationRulesRequest();
            clone.DestID = DestID;
            clone.Flags = Flags;
            // Links are cloned so that editing the clone's list never changes this instance.
            clone.Links = Links.Clone();
            return clone;
        }

        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>A reference to the clone instance.</returns>
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        // -------IMessageRequest-------

        /// <summary>
        /// Converts <see cref="AddDestinationRulesRequest"/> to <see cref="GetDestinationRulesResponse"/>.
        /// </summary>
        /// <returns>A new instance of <see cref="GetDestinationRulesResponse"/> with all fields set.</returns>
        public GetDestinationRulesResponse ToGetResponse()
        {
            var response = new GetDestinationRulesResponse();
            response.DestID = DestID;
            response.Flags = Flags;
            // The list is cloned so that the Get response and this request do not share one list.
            response.Links = Links.Clone();
            return response;
        }

        /// <summary>
        /// Converts <see cref="AddDestinationRulesRequest"/> to <see cref="DeleteDestinationRulesRequest"/>.
        /// </summary>
        /// <returns>A new instance of <see cref="DeleteDestinationRulesRequest"/> with all fields set.</returns>
        public DeleteDestinationRulesRequest ToDeleteRequest()
        {
            var response = new DeleteDestinationRulesRequest();
            response.DestID = DestID;
            response.Flags = Flags;
            response.Links = Links.Clone();
            return response;
        }

    }
    #endregion
    #region AddDestinationRulesResponse

    /// <summary>
    /// Response for <see cref="AddDestinationRulesRequest"/>.
    /// </summary>
    public class AddDestinationRulesResponse : GetDestinationRulesRequestBase, IMessageResponse, IEquatable<AddDestinationRulesResponse>
    {

        // ============Construction============

        /// <summary>
        /// Initializes a new instance of the <see cref="AddDestinationRulesResponse" /> class.
        /// </summary>
        public AddDestinationRulesResponse()
        {
        }

        /// <summary>
        /// The <see cref="IMessagePart.MessageID"/> of AddDestinationRules messages.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 517; }
        }

        // -------IEquatable<AddDestinationRulesResponse>-------

        /// <summary>
        /// Indicates whether this object is equal to another instance of <see cref="AddDestinationRulesResponse"/>
        /// </summary>
        /// <param name="other">The instance of <see cref="AddDestinationRulesResponse"/> to check equality against.</param>
        /// <returns>True when all fields and properties are equal; otherwise,false.</returns>
        public bool Equals(AddDestinationRulesResponse other)
        {
            if ((object)other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Writes this instance to a <see cref="BinaryWriter"/>
        /// </summary>
        /// <param name="writer">Where to write this object to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Fills this instance from the <see cref="BinaryReader"/>
        /// </summary>
        /// <param name="reader">Where to read this object from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the length of this structure when packed into binary form.
        /// </summary>
        /// <returns>The length of this structure when packed into binary form.</returns>
        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }


        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>A reference to the clone instance.</returns>
        public AddDestinationRulesResponse Clone()
        {
            // The response carries only the ID field, so DestID is the only thing to copy.
            var clone = new AddDestinationRulesResponse();
            clone.DestID = DestID;
            return clone;
        }

        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>A reference to the clone instance.</returns>
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        // -------IMessageResponse-------

        /// <summary>
        /// Converts <see cref="AddDestinationRulesResponse"/> to <see cref="GetDestinationRulesRequest"/>.
        /// </summary>
        /// <returns>A new instance of <see cref="GetDestinationRulesRequest"/> with all fields set.</returns>
        public GetDestinationRulesRequest ToGetRequest()
        {
            var response = new GetDestinationRulesRequest();
            response.DestID = DestID;
            return response;
        }

        /// <summary>
        /// Converts <see cref="AddDestinationRulesResponse"/> to <see cref="DeleteDestinationRulesResponse"/>.
        /// </summary>
        /// <returns>A new instance of <see cref="DeleteDestinationRulesResponse"/> with all fields set.</returns>
        public DeleteDestinationRulesResponse ToDeleteResponse()
        {
            var response = new DeleteDestinationRulesResponse();
            response.DestID = DestID;
            return response;
        }

    }
    #endregion
    #region AddDestinationRulesDescriptor

    /// <summary>
    /// Descriptor for AddDestinationRules messages.
    /// </summary>
    internal class AddDestinationRulesDescriptor
        : MessageDescriptor
    {
        /// <summary>
        /// Creates a new instance of <see cref="AddDestinationRulesDescriptor"/>
        /// </summary>
        public AddDestinationRulesDescriptor()
            : base(
                typeof(AddDestinationRulesRequest),
                typeof(AddDestinationRulesResponse),
                517,
                "AddDestinationRules",
                "Add Destination Rules",
                "Manage rules per destination",
                Categories.Classification)
        { }

        /// <summary>
        /// Conversions from this request to related messages, used by the framework. Ids 516 and
        /// 518 must match the Get and Delete descriptors.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array is built on every read, so callers may change it without affecting
                // later reads.
                return new IMessageConverter[]
                {
                    new MessageConverter<AddDestinationRulesRequest,
                    GetDestinationRulesResponse>("Get Destination Rules Response",
                    516,
                        ToGetResponse),
                    new MessageConverter<AddDestinationRulesRequest,
                    DeleteDestinationRulesRequest>("Delete Destination Rules Request",
                    518,
                        ToDeleteRequest),
                };
            }
        }
        /// <summary>
        /// Response conversions only carry DestID, because that is the only field the response has.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddDestinationRulesResponse,
                    GetDestinationRulesRequest>("Get Destination Rules Request",
                    516,
                        ToGetRequest),
                    new MessageConverter<AddDestinationRulesResponse,
                    DeleteDestinationRulesResponse>("Delete Destination Rules Response",
                    518,
                        ToDeleteResponse),
                };
            }
        }
        // Request Converters

        static GetDestinationRulesResponse ToGetResponse(AddDestinationRulesRequest source)
        {
            return source.ToGetResponse();
        }

        static DeleteDestinationRulesRequest ToDeleteRequest(AddDestinationRulesRequest source)
        {
            return source.ToDeleteRequest();
        }

        // Response Converters

        static GetDestinationRulesRequest ToGetRequest(AddDestinationRulesResponse source)
        {
            return source.ToGetRequest();
        }

        static DeleteDestinationRulesResponse ToDeleteResponse(AddDestinationRulesResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// Fields
        /// </summary>
        /// <returns>The collection of field descriptors.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Order matters: LinksCount must come before Links, so the count is known before the
            // list is read.
            return new IFieldDescriptor[]{
                new GetDestinationRules_IDField_DestIDFieldDescriptor(),
                new GetDestinationRules_Response_FlagsFieldDescriptor(),
                new GetDestinationRules_Response_LinksCountFieldDescriptor(),
                new GetDestinationRules_Response_LinksFieldDescriptor(),
            };
        }

        /// <summary>
        /// Fields that make up a full message ID.
        /// </summary>
        /// <returns>The collection of field descriptors that make up a full message ID.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new GetDestinationRules_IDField_DestIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// Fields for the request.
        /// </summary>
        /// <returns>The collection of field descriptors for the request packet.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new GetDestinationRules_IDField_DestIDFieldDescriptor(),
                new GetDestinationRules_Response_FlagsFieldDescriptor(),
                new GetDestinationRules_Response_LinksCountFieldDescriptor(),
                new GetDestinationRules_Response_LinksFieldDescriptor(),
            };
        }
        /// <summary>
        /// Fields for the response.
        /// </summary>
        /// <returns>The collection of field descriptors for the response packet.</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response holds only the DestID field, which matches AddDestinationRulesResponse.
            return new IFieldDescriptor[]{
                new GetDestinationRules_IDField_DestIDFieldDescriptor(),
            };
        }
    }
    #endregion
}
