using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request to the EPON Port to get its allowed links. Responds with GetAllowedLinksResponse.
    /// </summary>
    /// <remarks>
    /// This message is custom.
    /// </remarks>
    public class GetAllowedLinksRequest : GetAllowedLinksRequestBase, IMessageRequest, IEquatable<GetAllowedLinksRequest>, ICloneable
    {
        #region Set Overloaded Constructors

        /// <summary>
        /// Creates a new GetAllowedLinksRequest.
        /// </summary>
        /// <param name="eponPort">Value for the EponPort field.</param>
        public GetAllowedLinksRequest(Utilities.PortLabel eponPort)
            : this()
        {
            // The port is assigned through the property after the parameterless constructor has
            // run, so any defaults from the base class are replaced.
            this.EponPort = eponPort;
        }

        #endregion

        #region Custom Constructors

        /// <summary>
        /// Initializes a new GetAllowedLinksRequest.
        /// </summary>
        public GetAllowedLinksRequest() { }
        
        #endregion

        #region IMessagePart Explicit Property Implementations

        /// <summary>
        /// 293 is shared with GetAllowedLinksResponse and GetAllowedLinksDescriptor. All three must
        /// change together.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 293; } }

        #endregion

        #region Send Methods

        /// <summary>
        /// Tries to send the GetAllowedLinksRequest message and get a response from the specified OltCommunication.
        /// </summary>
        /// <param name="olt">OltCommunication object to send message through.</param>
        /// <returns>The SendResult containing information about the send attempt and the result if successful.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in for Send to fill. Errors are collected in the
            // SendResult instead of being thrown.
            return new SendResult(olt.Send(this, new GetAllowedLinksResponse()));
        }

        /// <summary>
        /// Sends the GetAllowedLinksRequest message and gets a response from the specified OltCommunication.
        /// </summary>
        /// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException">Request and response ID fields do not match.</exception>
        /// <exception cref="OltCommunicationLib.MessageTransmitException">Failed to transmit data.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResponseMessageTypeMismatchException">Response type was not the same as the requested.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Could not unpack response.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnknownMessageTypeException">Received an unrecognized message.</exception>
        /// <exception cref="System.TimeoutException">Timeout waiting for response.</exception>
        /// <param name="olt">OltCommunication object to send message through.</param>
        /// <returns>The SendResult containing information about the send attempt and the result if successful.</returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // The throwing variant is built on TrySend, so both paths share the same ID check in
            // SendResult.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Tries to send the GetAllowedLinksRequest message and get a response from the specified OltCommunication.
        /// </summary>
        /// <param name="olt">OltCommunication object to send message through.</param>
        /// <param name="timeout">Time to wait until timeout.</param>
        /// <returns>The SendResult containing information about the send attempt and the result if successful.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetAllowedLinksResponse(), timeout));
        }

        /// <summary>
        /// Sends the GetAllowedLinksRequest message and gets a response from the specified OltCommunication.
        /// </summary>
        /// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException">Request and response ID fields do not match.</exception>
        /// <exception cref="OltCommunicationLib.MessageTransmitException">Failed to transmit data.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResponseMessageTypeMismatchException">Response type was not the same as the requested.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Could not unpack response.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnknownMessageTypeException">Received an unrecognized message.</exception>
        /// <exception cref="System.TimeoutException">Timeout waiting for response.</exception>
        /// <param name="olt">OltCommunication object to send message through.</param>
        /// <param name="timeout">Time to wait until timeout.</param>
        /// <returns>The SendResult containing information about the send attempt and the result if successful.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Tries to send the GetAllowedLinksRequest message and get a response from the specified OltCommunication.
        /// </summary>
        /// <param name="olt">OltCommunication object to send message through.</param>
        /// <param name="timeoutMs">Time to wait until timeout, in milliseconds.</param>
        /// <returns>The SendResult containing information about the send attempt and the result if successful.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetAllowedLinksResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the GetAllowedLinksRequest message and gets a response from the specified OltCommunication.
        /// </summary>
        /// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException">Request and response ID fields do not match.</exception>
        /// <exception cref="OltCommunicationLib.MessageTransmitException">Failed to transmit data.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResponseMessageTypeMismatchException">Response type was not the same as the requested.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Could not unpack response.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnknownMessageTypeException">Received an unrecognized message.</exception>
        /// <exception cref="System.TimeoutException">Timeout waiting for response.</exception>
        /// <param name="olt">OltCommunication object to send message through.</param>
        /// <param name="timeoutMs">Time to wait until timeout, in milliseconds.</param>
        /// <returns>The SendResult containing information about the send attempt and the result if successful.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion
        #region IEquatable<GetAllowedLinksRequest> Members

        /// <summary>
        /// Determines if another GetAllowedLinksRequest is equal to this one.
        /// </summary>
        /// <remarks>
        /// Since GetAllowedLinksRequest is a clonable class, this test must compare to see if
        /// all fields have the same value, not just reference fields.
        /// </remarks>
        /// <param name="other">Other object to compare to.</param>
        /// <returns>True if objects are equal, false otherwise.</returns>
        public bool Equals(GetAllowedLinksRequest other)
        {
            if (other == null)
            {
                return false;
            }

            if (!base.Equals(other))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the GetAllowedLinksRequest into the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">
        /// BinaryWriter to pack data into.  The BinaryWriter has default use which is Little Endian, but this
        /// uses Big Endian, so any character or numeric values must spelled out.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the GetAllowedLinksRequest from the specified BinaryReader.
        /// </summary>
        /// <param name="reader">
        /// BinaryReader to extract data from.  The BinaryReader has default use which is Little Endian, but this
        /// uses Big Endian, so any character or numeric values must spelled out.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Explicit Property Implementations

        /// <summary>
        /// Gets the length in bytes that the GetAllowedLinksRequest would be packed into.
        /// </summary>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a deep clone of this GetAllowedLinksRequest.
        /// </summary>
        /// <returns>A deep clone of this GetAllowedLinksRequest.</returns>
        public GetAllowedLinksRequest Clone()
        {
            GetAllowedLinksRequest newObject = new GetAllowedLinksRequest();
            // EponPort is cloned, so the new request does not share the port label with this one.
            newObject.EponPort = this.EponPort.Clone();
            return newObject;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Converts this request into an equivalent AddAllowedLinkResponse.
        /// </summary>
        /// <returns>An equivalent AddAllowedLinkResponse.</returns>
        public AddAllowedLinkResponse ToAddResponse()
        {
            // An Add or Delete response echoes only the port, so that is all a request can supply.
            AddAllowedLinkResponse newObject = new AddAllowedLinkResponse();
            newObject.EponPort = this.EponPort.Clone();
            return newObject;
        }
        /// <summary>
        /// Converts this request into an equivalent DeleteAllowedLinkResponse.
        /// </summary>
        /// <returns>An equivalent DeleteAllowedLinkResponse.</returns>
        public DeleteAllowedLinkResponse ToDeleteResponse()
        {
            DeleteAllowedLinkResponse newObject = new DeleteAllowedLinkResponse();
            newObject.EponPort = this.EponPort.Clone();
            return newObject;
        }
        /// <summary>
        /// Encapsulation of the results of sending the GetAllowedLinksRequest message with
        /// OltCommunication.Send.  Contains the resulting GetAllowedLinksResponse message or exception from
        /// sending the message.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // On success the port in the reply must equal the port that was asked about.
                // Otherwise the constructor throws IDFieldMismatchException, even from TrySend,
                // instead of returning a result.
                if (this.IsSuccess)
                {
                    // Request and Response are only read when IsSuccess is true, since a failed
                    // send may have no response.
                    if (!this.Request.EponPort.Equals(this.Response.EponPort))
                    {
                        throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(
                            String.Format("ID field mismatch! EponPort value was {0}, is now {1}", this.Request.EponPort, this.Response.EponPort));
                    }
                }
            }

            /// <summary>
            /// Gets the request that was used to retrieve the response, if there is one.
            /// </summary>
            public new GetAllowedLinksRequest Request
            {
                // This narrows the base property to the concrete type. The cast assumes the
                // request that was sent was this message type.
                get { return (GetAllowedLinksRequest)base.Request; }
            }

            /// <summary>
            /// Gets the response received from sending the message, if there is one.
            /// </summary>
            public new GetAllowedLinksResponse Response
            {
                get { return (GetAllowedLinksResponse)base.Response; }
            }
        }
 
    }

    /// <summary>
    /// Response to GetAllowedLinksRequest message.
    /// </summary>
    /// <remarks>
    /// This message is custom.
    /// </remarks>
    public class GetAllowedLinksResponse : GetAllowedLinksResponseBase, IMessageResponse, IEquatable<GetAllowedLinksResponse>, ICloneable
    {
        /// <summary>
        /// Initializes a new GetAllowedLinksResponse.
        /// </summary>
        public GetAllowedLinksResponse()
        {
        }

        #region IMessagePart Explicit Property Implementations

        /// <summary>
        /// The response uses the same ID as its request, 293. That ID is what the pair is matched
        /// by.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 293; } }

        #endregion

        #region IEquatable<GetAllowedLinksResponse> Members

        /// <summary>
        /// Determines if another GetAllowedLinksResponse is equal to this one.
        /// </summary>
        /// <remarks>
        /// Since GetAllowedLinksResponse is a clonable class, this test must compare to see if
        /// all fields have the same value, not just reference fields.
        /// </remarks>
        /// <param name="other">Other object to compare to.</param>
        /// <returns>True if objects are equal, false otherwise.</returns>
        public bool Equals(GetAllowedLinksResponse other)
        {
            if (other == null)
            {
                return false;
            }

            if (!base.Equals(other))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the GetAllowedLinksResponse into the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">
        /// BinaryWriter to pack data into.  The BinaryWriter has default use which is Little Endian, but this
        /// uses Big Endian, so any character or numeric values must spelled out.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the GetAllowedLinksResponse from the specified BinaryReader.
        /// </summary>
        /// <param name="reader">
        /// BinaryReader to extract data from.  The BinaryReader has default use which is Little Endian, but this
        /// uses Big Endian, so any character or numeric values must spelled out.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Explicit Property Implementations

        /// <summary>
        /// Gets the length in bytes that the GetAllowedLinksResponse would be packed into.
        /// </summary>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a deep clone of this GetAllowedLinksResponse.
        /// </summary>
        /// <returns>A deep clone of this GetAllowedLinksResponse.</returns>
        public GetAllowedLinksResponse Clone()
        {
            GetAllowedLinksResponse newObject = new GetAllowedLinksResponse();
            // Both the port and the MAC list are cloned. Adding to or removing from the copy's
            // list never affects this response.
            newObject.EponPort = this.EponPort.Clone();
            newObject.LinkMacs = this.LinkMacs.Clone();
            return newObject;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Converts this response into an equivalent AddAllowedLinkRequest.
        /// </summary>
        /// <returns>An equivalent AddAllowedLinkRequest.</returns>
        public AddAllowedLinkRequest ToAddRequest()
        {
            // The whole list of allowed MACs is carried into the Add request. Sending it would
            // submit every link that was read.
            AddAllowedLinkRequest newObject = new AddAllowedLinkRequest();
            newObject.EponPort = this.EponPort.Clone();
            newObject.LinkMacs = this.LinkMacs.Clone();
            return newObject;
        }
        /// <summary>
        /// Converts this response into an equivalent DeleteAllowedLinkRequest.
        /// </summary>
        /// <returns>An equivalent DeleteAllowedLinkRequest.</returns>
        public DeleteAllowedLinkRequest ToDeleteRequest()
        {
            // The Delete request likewise receives the full list, so it targets every MAC that was
            // read for the port.
            DeleteAllowedLinkRequest newObject = new DeleteAllowedLinkRequest();
            newObject.EponPort = this.EponPort.Clone();
            newObject.LinkMacs = this.LinkMacs.Clone();
            return newObject;
        }
    }

    /// <summary>
    /// Describes the GetAllowedLinksRequest and GetAllowedLinksResponse messages.
    /// </summary>
    internal class GetAllowedLinksDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new GetAllowedLinksDescriptor.
        /// </summary>
        public GetAllowedLinksDescriptor()
            : base(typeof(GetAllowedLinksRequest), typeof(GetAllowedLinksResponse), 
                293, "GetAllowedLinks", "Get Allowed Links", "Manage OLT allowed links list", Categories.Telbezo)
        {
        }

        /// <summary>
        /// Gets an enumerable list of all converters for a request message to a response message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Converters 295 and 296 are the Add and Delete messages. A Get request, holding
                // only the port, maps to their responses.
                return new IMessageConverter[]
                {
					new MessageConverter<GetAllowedLinksRequest, AddAllowedLinkResponse>("Add Allowed Link Response", 
                        295, new MessagePartConverter<GetAllowedLinksRequest, AddAllowedLinkResponse>(ToAddResponse)),
					new MessageConverter<GetAllowedLinksRequest, DeleteAllowedLinkResponse>("Delete Allowed Link Response", 
                        296, new MessagePartConverter<GetAllowedLinksRequest, DeleteAllowedLinkResponse>(ToDeleteResponse)),
                };
            }
        }

        /// <summary>
        /// Gets an enumerable list of all converters for a response message to a request message.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A Get response carries the MAC list, so it maps to the Add and Delete requests.
                // Each conversion goes through the instance methods on the response.
                return new IMessageConverter[]
                {
					new MessageConverter<GetAllowedLinksResponse, AddAllowedLinkRequest>("Add Allowed Link Request", 
                        295, new MessagePartConverter<GetAllowedLinksResponse, AddAllowedLinkRequest>(ToAddRequest)),
					new MessageConverter<GetAllowedLinksResponse, DeleteAllowedLinkRequest>("Delete Allowed Link Request", 
                        296, new MessagePartConverter<GetAllowedLinksResponse, DeleteAllowedLinkRequest>(ToDeleteRequest)),
                };
            }
        }

        /// <summary>
        /// Gets an enumerable list of all fields of this protocols.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
				new GetAllowedLinks_IDField_EponPortFieldDescriptor(),
                new GetAllowedLinks_Response_LinkMacsFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets an enumerable list of all fields of this protocols that form the logical id.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // EponPort alone identifies the exchange. The LinkMacs list is data, not part of the
            // ID.
            return new IFieldDescriptor[]
            {
				new GetAllowedLinks_IDField_EponPortFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets an enumerable list of all fields of this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
				new GetAllowedLinks_IDField_EponPortFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets an enumerable list of all fields of this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
				new GetAllowedLinks_IDField_EponPortFieldDescriptor(),
                new GetAllowedLinks_Response_LinkMacsFieldDescriptor(),
            };
        }

        // Converter Methods
        private static AddAllowedLinkResponse ToAddResponse(GetAllowedLinksRequest source)
        {
            // These static wrappers only adapt the instance methods to the MessagePartConverter
            // delegate.
            return source.ToAddResponse();
        }
        private static DeleteAllowedLinkResponse ToDeleteResponse(GetAllowedLinksRequest source)
        {
            return source.ToDeleteResponse();
        }
        private static AddAllowedLinkRequest ToAddRequest(GetAllowedLinksResponse source)
        {
            return source.ToAddRequest();
        }
        private static DeleteAllowedLinkRequest ToDeleteRequest(GetAllowedLinksResponse source)
        {
            return source.ToDeleteRequest();
        }
    }

    /// <summary>
    /// Corresponds to the ID Field field in the GetAllowedLinksRequest and GetAllowedLinksResponse messages.
    /// </summary>
    internal class GetAllowedLinks_IDField_EponPortFieldDescriptor : FieldDescriptor<Utilities.PortLabel, GetAllowedLinksRequestBase, GetAllowedLinksResponseBase>
    {
        /// <summary>
        /// Initializes a new GetAllowedLinksRequest.
        /// </summary>
        public GetAllowedLinks_IDField_EponPortFieldDescriptor()
            : base("EponPort", "EPON Port", "OLT EPON port")
        {
        }

        /// <summary>
        /// Gets the current value of this field from the specified message in the GetAllowedLinksRequest message.
        /// </summary>
        /// <param name="parent">GetAllowedLinksRequest the field value came from.</param>
        /// <returns>Field value from the specified message.</returns>
        public override Utilities.PortLabel GetValue(GetAllowedLinksRequestBase parent)
        {
            return parent.EponPort;
        }

        /// <summary>
        /// Sets the current value of this field in the specified message in the GetAllowedLinksRequest message.
        /// </summary>
        /// <param name="parent">GetAllowedLinksRequest the field value came from.</param>
        /// <param name="value">New field value.</param>
        public override void SetValue(GetAllowedLinksRequestBase parent, Utilities.PortLabel value)
        {
            parent.EponPort = value;
        }

        /// <summary>
        /// Gets the current value of this field from the specified message in the GetAllowedLinksResponse message.
        /// </summary>
        /// <param name="parent">GetAllowedLinksResponse the field value came from.</param>
        /// <returns>Field value from the specified message.</returns>
        public override Utilities.PortLabel GetValue(GetAllowedLinksResponseBase parent)
        {
            return parent.EponPort;
        }

        /// <summary>
        /// Sets the current value of this field in the specified message in the GetAllowedLinksResponse message.
        /// </summary>
        /// <param name="parent">GetAllowedLinksResponse the field value came from.</param>
        /// <param name="value">New field value.</param>
        public override void SetValue(GetAllowedLinksResponseBase parent, Utilities.PortLabel value)
        {
            parent.EponPort = value;
        }
    }

    /// <summary>
    /// Corresponds to the Link Macs field in the GetAllowedLinksResponse message.
    /// </summary>
    internal class GetAllowedLinks_Response_LinkMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, GetAllowedLinksResponseBase>
    {
        /// <summary>
        /// Initializes a new GetAllowedLinksResponse.
        /// </summary>
        public GetAllowedLinks_Response_LinkMacsFieldDescriptor()
            : base("LinkMacs", "Link Macs", "Link MAC addresses")
        {
        }

        /// <summary>
        /// List field information for this field, or null if the field is not a list.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            // All four arguments are null, so the editor is given no extra list settings for this
            // field. What null means for each setting is decided by ListFieldInfo.
            return new ListFieldInfo<MacAddress>(null, null, null, null);
        }

        /// <summary>
        /// Gets the current value of this field from the specified message in the GetAllowedLinksResponse message.
        /// </summary>
        /// <param name="parent">GetAllowedLinksResponse the field value came from.</param>
        /// <returns>Field value from the specified message.</returns>
        public override BoundedList<MacAddress> GetValue(GetAllowedLinksResponseBase parent)
        {
            return parent.LinkMacs;
        }

        /// <summary>
        /// Sets the current value of this field in the specified message in the GetAllowedLinksResponse message.
        /// </summary>
        /// <param name="parent">GetAllowedLinksResponse the field value came from.</param>
        /// <param name="value">New field value.</param>
        public override void SetValue(GetAllowedLinksResponseBase parent, BoundedList<MacAddress> value)
        {
            // The list is stored by reference, not copied. Later changes to the caller's list show
            // up in the message.
            parent.LinkMacs = value;
        }
    }
}
