using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    #region Variable Request data structure - GetEncryptionModeDefaultResponseBase
    /// <summary> This structure's variable length fields may need to be defined in additional code, or as part of another message</summary>
    public class GetEncryptionModeDefaultResponseBase : PackableNotifyBase, System.IEquatable<GetEncryptionModeDefaultResponseBase>
    {
        /// <summary>
        /// This base carries the full set payload; the set request derives from it, and its layout
        /// is the one GetByteLength measures.
        /// </summary>
        private Utilities.PortLabel targetPort;
        private EncryptMode mode;
        private ushort keyExchangeTimeout;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>This variable length request does not support a constructor with parameters sufficient to construct a valid message</remarks> 
        public GetEncryptionModeDefaultResponseBase()
        {
            this.targetPort = new Utilities.PortLabel();
            // A new instance starts with no encryption and a zero timeout until values are
            // assigned or unpacked.
            this.mode = EncryptMode.None;
            this.keyExchangeTimeout = 0;

        }

        /// <summary>
        /// Constructor with initial values
        /// </summary>
        /// <param name="targetPort">Prototype: <i>Utilities.PortLabel</i><br />Port ID is specific to the installed hardware that makes up the PON port</param>
        /// <param name="mode">Encryption modes defined in TIP-0002 Appendix B</param>
        /// <param name="keyExchangeTimeout">Key exchange timeout</param>
        /// <remarks>This constructor throws an exception if any variable length fields are defined</remarks> 
        public GetEncryptionModeDefaultResponseBase(Utilities.PortLabel targetPort, EncryptMode mode, ushort keyExchangeTimeout)
            : this()
        {
            // Assigned through the properties, so a null port throws ArgumentNullException here as
            // well.
            this.TargetPort = targetPort;
            this.Mode = mode;
            this.KeyExchangeTimeout = keyExchangeTimeout;
        }

        /// <summary>Port ID is specific to the installed hardware that makes up the PON port</summary>
        /// <remarks>Structure type: <i>Utilities.PortLabel</i></remarks>
        public Utilities.PortLabel TargetPort
        {
            get
            {
                return this.targetPort;
            }
            set
            {
                if (value == this.TargetPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.targetPort = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }


        /// <summary>
        /// accessor for class-specific enumeration variable
        /// </summary>
        /// <remarks>
        /// Encryption modes defined in TIP-0002 Appendix B
        /// </remarks>
        public EncryptMode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                if (value == this.Mode)
                {
                    return;
                }

                this.mode = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Mode"));
            }
        }

        /// <summary>Key exchange timeout</summary>
        public ushort KeyExchangeTimeout
        {
            get
            {
                return this.keyExchangeTimeout;
            }
            set
            {
                if (value == this.KeyExchangeTimeout)
                {
                    return;
                }

                this.keyExchangeTimeout = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("KeyExchangeTimeout"));
            }
        }


        /// <summary>
        /// Test for equality against another object of this type
        /// </summary>
        /// <param name="other">Other object</param>
        /// <returns>True if the other object is equal</returns>
        public bool Equals(GetEncryptionModeDefaultResponseBase other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // The port, mode and timeout must all match; inherited change notification state plays
            // no part.
            return ((this.TargetPort.Equals(other.TargetPort)) && (this.Mode.Equals(other.Mode)) && (this.KeyExchangeTimeout.Equals(other.KeyExchangeTimeout)));
        }

        /// <summary>
        /// Packs this data structure into a stream of bytes
        /// </summary>
        /// <param name="writer">Writer to serialize the data into</param> 
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
            // The mode goes on the wire as one byte, so only enum values from 0 to 255 round-trip;
            // Unpack casts the byte back without checking that it is a defined member.
            writer.Write((byte)this.Mode);
            writer.Write(this.KeyExchangeTimeout);
        }

        /// <summary>
        /// Unpacks this data structure from a stream of bytes
        /// </summary>
        /// <param name="reader">Reader containing serialized data</param> 
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.TargetPort.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("TargetPort");
            }

            try
            {
                // Any byte value is accepted, including ones with no named EncryptMode member.
                this.Mode = (EncryptMode)reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Mode");
            }

            try
            {
                this.KeyExchangeTimeout = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("KeyExchangeTimeout");
            }

        }


        /// <summary>
        /// Provides the length of this structure when serialized in bytes
        /// </summary>
        public virtual int GetByteLength()
        {
            // Fixed size: 8 bytes port + 1 byte mode + 2 bytes timeout = 11 bytes. It must stay in
            // step with Pack if a field is added.
            int len = 0;
            len += 8; // TargetPort
            len += 1; // Mode
            len += 2; // KeyExchangeTimeout
            return len;
        }

    }
    #endregion
}
namespace Ixnedex.Host.Messages.Tip
{
    #region Request message - SetEncryptionModeDefaultRequest
    /// <summary>This message request data class supports all request message features presented in the class description.</summary>
    /// <remarks>
    /// <para>Message Name: Set Encryption Mode Default  (Request)</para>
    /// <para>Message Summary: set the default encryption mode for the port at the time of the call</para>
    /// <para>Category: Encryption<br />Message Type: 'Set', 0x0189 (393)<br />Request/Response Type: Message Request<br />Response Type: Message Response</para>
    /// <para>Supports Olt Instigated Operations: Yes, wait for another message and process the transaction<br />Supports ONU Instigated Operations: No, initiate a message send request</para>
    /// </remarks>
    public class SetEncryptionModeDefaultRequest : GetEncryptionModeDefaultResponseBase, IMessageRequest, System.ICloneable, System.IEquatable<SetEncryptionModeDefaultRequest>
    {


        #region constructors with initial values
        /// <summary>
        /// Constructor
        /// </summary>
        public SetEncryptionModeDefaultRequest()
        {
        }

        /// <summary>
        /// Constructor presetting all properties of this request data structure
        /// </summary>
        /// <param name="targetPort">Prototype: <i>Utilities.PortLabel</i><br />Port ID is specific to the installed hardware that makes up the PON port</param> 
        /// <param name="mode">Encryption modes defined in TIP-0002 Appendix B</param> 
        /// <param name="keyExchangeTimeout">Key exchange timeout</param> 
        /// <remarks>This constructor throws an exception if any variable length fields are defined</remarks>
        public SetEncryptionModeDefaultRequest(Utilities.PortLabel targetPort, EncryptMode mode, ushort keyExchangeTimeout)
            : this()

        {
            this.TargetPort = targetPort;
            this.Mode = mode;
            this.KeyExchangeTimeout = keyExchangeTimeout;
        }
        #endregion


        #region properties specific to this message definition

        /// <summary>
        /// Message number
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // Must equal the ID of the matching response (0x189 = 393) and the number given in
                // the descriptor.
                return (ushort)0x189;
            }
        }

        #endregion


        #region synchronous transaction processing
        /// <summary>
        /// Sends the message across an OLT connection and captures any communication exceptions in the result structure.
        /// </summary>
        /// <param name="olt">olt communications hub</param>
        /// <returns>send result</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // The response object is created empty here and filled by the send call; the
            // SendResult constructor then checks its port against the request.
            return new SendResult(olt.Send(this, new SetEncryptionModeDefaultResponse()));
        }

        /// <summary>
        /// Sends the message across an OLT connection and throws any exceptions that occurred
        /// </summary>
        /// <param name="olt">olt communications hub</param>
        /// <returns>send result</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message across an OLT connection and captures any communication exceptions in the result structure.
        /// </summary>
        /// <param name="olt">olt communications hub</param>
        /// <param name="timeout">timeout used before a message is abandoned awaiting response</param>
        /// <returns>send result</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetEncryptionModeDefaultResponse(), timeout));
        }

        /// <summary>
        /// Sends the message across an OLT connection and throws any exceptions that occurred
        /// </summary>
        /// <param name="olt">olt communications hub</param>
        /// <param name="timeout">timeout used before a message is abandoned awaiting response</param>
        /// <returns>send result</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message across an OLT connection and captures any communication exceptions in the result structure.
        /// </summary>
        /// <param name="olt">olt communications hub</param>
        /// <param name="timeoutMs">timeout (in milliseconds) used before a message is abandoned awaiting response</param>
        /// <returns>send result</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetEncryptionModeDefaultResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the message across an OLT connection and throws any exceptions that occurred
        /// </summary>
        /// <param name="olt">olt communications hub</param>
        /// <param name="timeoutMs">timeout (in milliseconds) used before a message is abandoned awaiting response</param>
        /// <returns>send result</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

    /// <summary>
    /// Stores the communication status results of a message send request
    /// </summary>
    public class SendResult : OltCommunicationLib.SendMessageResponse
    {
        internal SendResult(OltCommunicationLib.SendMessageResponse result)
            : base(result)
        {
            // Only a successful exchange is checked; on failure the result is returned with its
            // error for ThrowErrorExceptions to raise.
            if (base.IsSuccess)
            {
                // The reply must echo the port that was sent; a reply for a different port throws
                // IDFieldMismatchException from the Try methods too, not only from Send.
                if (!(this.Request.TargetPort.Equals(this.Response.TargetPort)))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort));
                }

            }

        }

        /// <summary>
        /// Message Request that was sent
        /// </summary>
        public new SetEncryptionModeDefaultRequest Request
        {
            // The cast holds because TrySend always passes this request type to the send call.
            get { return (SetEncryptionModeDefaultRequest)base.Request; }
        }

        /// <summary>
        /// Message Response that was received
        /// </summary>
        public new SetEncryptionModeDefaultResponse Response
        {
            get { return (SetEncryptionModeDefaultResponse)base.Response; }
        }
        }
    #endregion


    #region Support functions
    /// <summary>
    ///     /// Test for equality against another object of this type
    /// </summary>
    /// <param name="other">Other object</param>
    /// <returns>True if the other object is equal</returns>
    public bool Equals(SetEncryptionModeDefaultRequest other)
    {
        if ((object)other == null)
        {
            return false;
        }

        // This type adds no fields, so equality is just the base comparison of port, mode and
        // timeout.
        return (base.Equals(other));
    }

    /// <summary>
    /// Packs this data structure into a stream of bytes
    /// </summary>
    /// <param name="writer"> Writer to serialize the data into</param> 
    public override void Pack(System.IO.BinaryWriter writer)
    {
        base.Pack(writer);
    }

    /// <summary>
    /// Unpacks this data structure from a stream of bytes
    /// </summary>
    /// <param name="reader">Reader containing serialized data</param> 
    public override void Unpack(System.IO.BinaryReader reader)
    {
        base.Unpack(reader);
    }

    /// <summary>
    /// Provides the length of this structure when serialized in bytes
    /// </summary>
    public override int GetByteLength()
    {
        int len = 0;
        len += base.GetByteLength();
        return len;
    }
    #endregion


    #region Clone request data structure
    /// <summary>
    /// Creates a duplicate of this instance.
    /// </summary>
    /// <returns>A duplicate of this structure</returns>
    public SetEncryptionModeDefaultRequest Clone()
    {
        SetEncryptionModeDefaultRequest clone = new SetEncryptionModeDefaultRequest();
        // The port is copied so the clone and the original do not share one mutable label.
        clone.TargetPort = this.TargetPort.Clone();
        clone.Mode = this.Mode;
        clone.KeyExchangeTimeout = this.KeyExchangeTimeout;
        return clone;
    }

    /// <summary>Interface clone support</summary>
    /// <returns>cloned object</returns>
    object System.ICloneable.Clone()
    {
        return this.Clone();
    }
    #endregion

    #region Cross-message Support

    /// <summary>
    /// Builds an instance of the "get" response message matching this request instance.
    /// </summary>
    /// <remarks>This supports single transactions that wrap request/response via a common "get" response</remarks>
    /// <returns>A new "get" response message</returns>
    public GetEncryptionModeDefaultResponse ToGetResponse()
    {
        // Maps the set request onto the get response shape (message 392), so a set can be treated
        // as having reported the values it wrote.
        GetEncryptionModeDefaultResponse newResponse = new GetEncryptionModeDefaultResponse();
        newResponse.TargetPort = this.TargetPort.Clone();
        newResponse.Mode = this.Mode;
        newResponse.KeyExchangeTimeout = this.KeyExchangeTimeout;
        return newResponse;
    }

    #endregion
    }
    #endregion
}
namespace Ixnedex.Host.Messages.Tip
{
    #region Variable Request data structure - GetEncryptionModeDefaultRequestBase
    /// <summary> This structure's variable length fields may need to be defined in additional code, or as part of another message</summary>
    public class GetEncryptionModeDefaultRequestBase : PackableNotifyBase, System.IEquatable<GetEncryptionModeDefaultRequestBase>
    {
        /// <summary>
        /// Holds only the port, which is the ID field echoed back in the set response.
        /// </summary>
        private Utilities.PortLabel targetPort;

        /// <summary>
        /// Constructor
        /// </summary>
        public GetEncryptionModeDefaultRequestBase()
        {
            this.targetPort = new Utilities.PortLabel();
        }

        /// <summary>
        /// Constructor with initial values
        /// </summary>
        /// <param name="targetPort">Prototype: <i>Utilities.PortLabel</i><br />Port ID is specific to the installed hardware that makes up the PON port</param>
        public GetEncryptionModeDefaultRequestBase(Utilities.PortLabel targetPort)
            : this()
        {
            this.TargetPort = targetPort;
        }

        /// <summary>Port ID is specific to the installed hardware that makes up the PON port</summary>
        /// <remarks>Structure type: <i>Utilities.PortLabel</i></remarks>
        public Utilities.PortLabel TargetPort
        {
            get
            {
                return this.targetPort;
            }
            set
            {
                if (value == this.TargetPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.targetPort = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }


        /// <summary>
        /// Test for equality against another object of this type
        /// </summary>
        /// <param name="other">Other object</param>
        /// <returns>True if the other object is equal</returns>
        public bool Equals(GetEncryptionModeDefaultRequestBase other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // Only the port is compared, since it is the only field in this layout.
            return (this.TargetPort.Equals(other.TargetPort));
        }

        /// <summary>
        /// Packs this data structure into a stream of bytes
        /// </summary>
        /// <param name="writer">Writer to serialize the data into</param> 
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }

        /// <summary>
        /// Unpacks this data structure from a stream of bytes
        /// </summary>
        /// <param name="reader">Reader containing serialized data</param> 
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.TargetPort.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("TargetPort");
            }

        }


        /// <summary>
        /// Provides the length of this structure when serialized in bytes
        /// </summary>
        public virtual int GetByteLength()
        {
            int len = 0;
            // The port label always takes 8 bytes, matching the first 8 bytes of the set request
            // layout.
            len += 8; // TargetPort
            return len;
        }

    }
    #endregion
}
namespace Ixnedex.Host.Messages.Tip
{
    #region Response message - SetEncryptionModeDefaultResponse
    /// <summary>This message response data class supports all response message features presented in the class description.</summary>
    /// <remarks>
    /// <para>Message Name: Set Encryption Mode Default  (Response)</para>
    /// <para>Message Type: 'Set', 0x0189 (393)<br />Request/Response Type: Message Response</para>
    /// </remarks>
    public class SetEncryptionModeDefaultResponse : GetEncryptionModeDefaultRequestBase, IMessageResponse, System.ICloneable, System.IEquatable<SetEncryptionModeDefaultResponse>
    {

        #region constructors with initial values
        /// <summary>
        /// Constructor
        /// </summary>
        public SetEncryptionModeDefaultResponse()
        {
        }
        #endregion


        #region properties specific to this message definition

        /// <summary>
        /// Message number
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // Shares 0x189 with the request so the reply can be paired with its request.
                return (ushort)0x189;
            }
        }

        #endregion


        #region Support functions
        /// <summary>
        /// Test for equality against another object of this type
        /// </summary>
        /// <param name="other">Other object</param>
        /// <returns>True if the other object is equal</returns>
        public bool Equals(SetEncryptionModeDefaultResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // This type adds no fields, so equality is just the base comparison of the port.
            return (base.Equals(other));
        }

        /// <summary>
        /// Packs this data structure into a stream of bytes
        /// </summary>
        /// <param name="writer"> Writer to serialize the data into</param> 
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks this data structure from a stream of bytes
        /// </summary>
        /// <param name="reader">Reader containing serialized data</param> 
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Provides the length of this structure when serialized in bytes
        /// </summary>
        public override int GetByteLength()
        {
            int len = 0;
            len += base.GetByteLength();
            return len;
        }
        #endregion


        #region Clone response data structure
        /// <summary>
        /// Creates a duplicate of this instance.
        /// </summary>
        /// <returns>A duplicate of this structure</returns>
        public SetEncryptionModeDefaultResponse Clone()
        {
            SetEncryptionModeDefaultResponse clone = new SetEncryptionModeDefaultResponse();
            clone.TargetPort = this.TargetPort.Clone();
            return clone;
        }

        /// <summary>Interface clone support</summary>
        /// <returns>cloned object</returns>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Cross-message Support

        /// <summary>
        /// Builds an instance of the "get" request message matching this response instance.
        /// </summary>
        /// <remarks>This supports single transactions that wrap request/response via a common "get" request</remarks>
        /// <returns>A new "get" request message</returns>
        public GetEncryptionModeDefaultRequest ToGetRequest()
        {
            // The reply's port is the key for a matching get request (message 392) that would read
            // back the values just set.
            GetEncryptionModeDefaultRequest newRequest = new GetEncryptionModeDefaultRequest();
            newRequest.TargetPort = this.TargetPort.Clone();
            return newRequest;
        }

        #endregion
    }
    #endregion
}
namespace Ixnedex.Host.Messages.Tip
{
    #region Message Description
    /// <summary>
    /// Describes the properties of all message types supported in this message file
    /// </summary>
    internal class SetEncryptionModeDefaultDescriptor : MessageFramework.MessageDescriptor
    {
        /// <summary>
        /// 393 is the decimal form of 0x189, the message ID both the request and the response
        /// return.
        /// </summary>
        public SetEncryptionModeDefaultDescriptor()
            : base(typeof(SetEncryptionModeDefaultRequest),
                   typeof(SetEncryptionModeDefaultResponse),
                   (ushort)393,
                   "SetEncryptionModeDefault",
                   "Set Encryption Mode Default",
                   "Manage encryption mode and key exchange timeout defaults",
                   Categories.Security)
        {
        }

        /// <summary>
        /// Gets the request converters
        /// </summary>
        /// <remarks>Converters are used to map messages for use in hidden single transaction requests</remarks>
        public override System.Collections.Generic.IEnumerable<MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                // 392 is the ID of the paired get message that this converter produces.
                yield return new MessageFramework.MessageConverter<Ixnedex.Host.Messages.Tip.SetEncryptionModeDefaultRequest,
                                                       Ixnedex.Host.Messages.Tip.GetEncryptionModeDefaultResponse>(
                    "Get Encryption Mode Default Response", (ushort)392, ToGetResponse);
            }
        }

        /// <summary>
        /// Gets the response converters
        /// </summary>
        /// <remarks>Converters are used to map messages for use in hidden single transaction responses</remarks>
        public override System.Collections.Generic.IEnumerable<MessageFramework.IMessageConverter> ResponseConverters
        {
            get
            {
                yield return new MessageFramework.MessageConverter<Ixnedex.Host.Messages.Tip.SetEncryptionModeDefaultResponse,
                                                       Ixnedex.Host.Messages.Tip.GetEncryptionModeDefaultRequest>(
                    "Get Encryption Mode Default Request", (ushort)392, ToGetRequest);
            }
        }

        /// <summary>Supports the Request Converter</summary>
        private static Ixnedex.Host.Messages.Tip.GetEncryptionModeDefaultResponse ToGetResponse(Ixnedex.Host.Messages.Tip.SetEncryptionModeDefaultRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>Supports the Response Converter</summary>
        private static Ixnedex.Host.Messages.Tip.GetEncryptionModeDefaultRequest ToGetRequest(Ixnedex.Host.Messages.Tip.SetEncryptionModeDefaultResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Returns collection of metadata about fields that make up this message
        /// </summary>
        public override System.Collections.Generic.IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
        {
            yield return new GetEncryptionModeDefault_IDField_TargetPortFieldDescriptor();
            yield return new GetEncryptionModeDefault_Response_ModeFieldDescriptor();
            yield return new GetEncryptionModeDefault_Response_KeyExchangeTimeoutFieldDescriptor();
        }

        /// <summary>
        /// Returns collection of metadata about fields that make up ID fields
        /// </summary>
        public override System.Collections.Generic.IEnumerable<MessageFramework.IFieldDescriptor> GetIDFields()
        {
            // Only the port identifies the target; SendResult checks that this same field matches
            // between request and reply.
            yield return new GetEncryptionModeDefault_IDField_TargetPortFieldDescriptor();
        }

        /// <summary>
        /// Returns collection of metadata about fields that make up a message request
        /// </summary>
        public override System.Collections.Generic.IEnumerable<MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            yield return new GetEncryptionModeDefault_IDField_TargetPortFieldDescriptor();
            yield return new GetEncryptionModeDefault_Response_ModeFieldDescriptor();
            yield return new GetEncryptionModeDefault_Response_KeyExchangeTimeoutFieldDescriptor();
        }

        /// <summary>
        /// Returns collection of metadata about fields that make up a message response
        /// </summary>
        public override System.Collections.Generic.IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            // The set response carries only the ID field, matching the
            // GetEncryptionModeDefaultRequestBase layout.
            yield return new GetEncryptionModeDefault_IDField_TargetPortFieldDescriptor();
        }


    }

    #endregion
}
namespace Ixnedex.Host.Messages.Tip {
    #region Variable Request data structure - GetTelbezoDbaResponseBase
    /// <summary> This structure's variable length fields may need to be defined in additional code, or as part of another message</summary>
    public class GetTelbezoDbaResponseBase : PackableNotifyBase, System.IEquatable<GetTelbezoDbaResponseBase>
    {
    private Utilities.MacAddress targetMac;
    private BoundedList<Structures.TelbezoDbaQueueSet> qSets;
    
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>This variable length request does not support a constructor with parameters sufficient to construct a valid message</remarks> 
        public GetTelbezoDbaResponseBase()
        {
            this.targetMac = new Utilities.MacAddress();
            // The list starts empty; the QSets setter later accepts a replacement only if its
            // entry bounds equal this list's bounds.
            qSets = new BoundedList<Structures.TelbezoDbaQueueSet>();

        }

        /// <summary>
        /// Constructor with initial values
        /// </summary>
        /// <param name="targetMac">Prototype: <i>Utilities.MacAddress</i><br />ONU MAC address</param>
        /// <param name="qSets">collection of: Structures.TelbezoDbaQueueSet[]</param>
        /// <remarks>This constructor throws an exception if any variable length fields are defined</remarks> 
        public GetTelbezoDbaResponseBase(Utilities.MacAddress targetMac, System.Collections.Generic.IEnumerable<Structures.TelbezoDbaQueueSet> qSets)
            : this()
        {
            this.TargetMac = targetMac;
            // AddRange runs against the bounded list, which may reject input that breaks its
            // limits; a null sequence is not handled here.
            this.QSets.AddRange(qSets);
        }

        /// <summary>
        /// Constructor with initial values (supports collection initializers)
        /// </summary>
        /// <param name="targetMac">Prototype: <i>Utilities.MacAddress</i><br />ONU MAC address</param>
        /// <param name="qSets">collection of: Structures.TelbezoDbaQueueSet[]</param>
        /// <remarks>This constructor throws an exception if any variable length fields are defined</remarks> 
        public GetTelbezoDbaResponseBase(Utilities.MacAddress targetMac, params Structures.TelbezoDbaQueueSet[] qSets)
            : this()
        {
            this.TargetMac = targetMac;
            this.QSets.AddRange(qSets);
        }
 
        /// <summary>ONU MAC address</summary>
        /// <remarks>Structure type: <i>Utilities.MacAddress</i></remarks>
        public Utilities.MacAddress TargetMac
        {
            get
            {
                return this.targetMac;
            }
            set
            {
                if (value == this.TargetMac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.targetMac = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetMac"));
            }
        }


        /// <summary>
        /// Number of TelbezoDbaQueueSet entries in the QSets variable length array
        /// </summary>
        public byte QSetsCount
        {
            get
            {
                // The count goes on the wire as one byte, so a list longer than 255 entries would
                // be cut down mod 256 here while Pack still writes every entry.
                return (byte)this.QSets.Count;
            }
        }

        /// <summary>
        /// accessor for variable length class-specific collection variable
        /// </summary>
        public BoundedList<Structures.TelbezoDbaQueueSet> QSets
        {
            get
            {
                return this.qSets;
            }
            set
            {
                if (value == this.QSets)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                // A replacement list must have the same minimum and maximum entry limits, so the
                // limits set in the constructor keep applying.
                if (value.MinimumEntries != qSets.MinimumEntries
                    || value.MaximumEntries != qSets.MaximumEntries)
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.qSets = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QSets"));
            }
        }

        /// <summary>
        /// Test for equality against another object of this type
        /// </summary>
        /// <param name="other">Other object</param>
        /// <returns>True if the other object is equal</returns>
        public bool Equals(GetTelbezoDbaResponseBase other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // The lists are compared entry by entry with EntriesEqual, so two distinct lists with
            // equal entries count as equal.
            return ((this.TargetMac.Equals(other.TargetMac)) && (this.QSets.EntriesEqual(other.QSets)));
        }

        /// <summary>
        /// Packs this data structure into a stream of bytes
        /// </summary>
        /// <param name="writer">Writer to serialize the data into</param> 
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.TargetMac.Pack(writer);
            // Each entry is written as a one-byte count followed by that many queue sets, in list
            // order; Unpack depends on this prefix to know how many to read.
            writer.Write(this.QSetsCount);
            for (int valueIndex = 0; valueIndex < this.QSets.Count; valueIndex++)
            {
                this.QSets[valueIndex].Pack(writer);
            }
        }

        /// <summary>
        /// Unpacks this data structure from a stream of bytes
        /// </summary>
        /// <param name="reader">Reader containing serialized data</param> 
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.TargetMac.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("TargetMac");
            }

            // This local shadows the QSetsCount property and holds the count read from the stream.
            byte QSetsCount = 0;
            try
            {
                QSetsCount = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("QSetsCount");
            }
            try
            {
                // The list is cleared first so unpacking into a reused object replaces the entries
                // rather than adding to them.
                this.QSets.Clear();
                while (this.QSets.Count < QSetsCount)
                {
                    var newValue = new Structures.TelbezoDbaQueueSet();
                    newValue.Unpack(reader);
                    this.QSets.Add(newValue);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is caught and wrapped with the "QSets" path; other
                // errors, such as a rejected Add, pass up as they are.
                throw new MessageUnpackException("QSets", ex.FailurePath);
            }

        }


        /// <summary>
        /// Provides the length of this structure when serialized in bytes
        /// </summary>
        public virtual int GetByteLength()
        {
            int len = 0;
            len += 6; // TargetMac
            len += 1; // QSetsCount
            // The entry size is fixed at 17 bytes. For example, 2 entries give 6 + 1 + 34 = 41
            // bytes.
            len += 17 * this.QSets.Count; // QSets
            return len;
        }

    }
    #endregion
}
namespace Ixnedex.Host.Messages.Tip
{
    #region Request message - SetTelbezoDbaRequest
    /// <summary>This message request data class supports all request message features presented in the class description.</summary>
    /// <remarks>
    /// <para>Message Name: Set TELBEZO DBA  (Request)</para>
    /// <para>Message Summary: set the config for an OLT's connection to an ONU</para>
    /// <para>Category: Attributes<br />Message Type: 'Set', 0x00E3 (227)<br />Request/Response Type: Message Request<br />Response Type: Message Response</para>
    /// <para>Supports Olt Instigated Operations: Yes, wait for another message and process the transaction<br />Supports ONU Instigated Operations: No, initiate a message send request</para>
    /// </remarks>
    public class SetTelbezoDbaRequest : GetTelbezoDbaResponseBase, IMessageRequest, System.ICloneable, System.IEquatable<SetTelbezoDbaRequest>
    {


        #region constructors with initial values
        /// <summary>
        /// Constructor
        /// </summary>
        public SetTelbezoDbaRequest()
        {
        }

        /// <summary>
        /// Constructor presetting all properties of this request data structure
        /// </summary>
        /// <param name="targetMac">Prototype: <i>Utilities.MacAddress</i><br />ONU MAC address</param> 
        /// <param name="qSets">collection of: Structures.TelbezoDbaQueueSet[]</param> 
        /// <remarks>This constructor throws an exception if any variable length fields are defined</remarks>
        public SetTelbezoDbaRequest(Utilities.MacAddress targetMac, System.Collections.Generic.IEnumerable<Structures.TelbezoDbaQueueSet> qSets)
            : this()

        {
            this.TargetMac = targetMac;
            this.QSets.AddRange(qSets);
        }

        /// <summary>
        /// Constructor presetting all properties of this request data structure (supports collection initializers)
        /// </summary>
        /// <param name="targetMac">Prototype: <i>Utilities.MacAddress</i><br />ONU MAC address</param> 
        /// <param name="qSets">collection of: Structures.TelbezoDbaQueueSet[]</param> 
        /// <remarks>This constructor throws an exception if any variable length fields are defined</remarks>
        public SetTelbezoDbaRequest(Utilities.MacAddress targetMac, params Structures.TelbezoDbaQueueSet[] qSets)
            : this()

        {
            this.TargetMac = targetMac;
            this.QSets.AddRange(qSets);
        }
        #endregion


        #region properties specific to this message definition

        /// <summary>
        /// Message number
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // 0xE3 = 227. The matching response must return the same ID.
                return (ushort)0xE3;
            }
        }

        #endregion


        #region synchronous transaction processing
        /// <summary>
        /// Sends the message across an OLT connection and captures any communication exceptions in the result structure.
        /// </summary>
        /// <param name="olt">olt communications hub</param>
        /// <returns>send result</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetTelbezoDbaResponse()));
        }

        /// <summary>
        /// Sends the message across an OLT connection and throws any exceptions that occurred
        /// </summary>
        /// <param name="olt">olt communications hub</param>
        /// <returns>send result</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message across an OLT connection and captures any communication exceptions in the result structure.
        /// </summary>
        /// <param name="olt">olt communications hub</param>
        /// <param name="timeout">timeout used before a message is abandoned awaiting response</param>
        /// <returns>send result</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezoDbaResponse(), timeout));
        }

        /// <summary>
        /// Sends the message across an OLT connection and throws any exceptions that occurred
        /// </summary>
        /// <param name="olt">olt communications hub</param>
        /// <param name="timeout">timeout used before a message is abandoned awaiting response</param>
        /// <returns>send result</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message across an OLT connection and captures any communication exceptions in the result structure.
        /// </summary>
        /// <param name="olt">olt communications hub</param>
        /// <param name="timeoutMs">timeout (in milliseconds) used before a message is abandoned awaiting response</param>
        /// <returns>send result</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezoDbaResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the message across an OLT connection and throws any exceptions that occurred
        /// </summary>
        /// <param name="olt">olt communications hub</param>
        /// <param name="timeoutMs">timeout (in milliseconds) used before a message is abandoned awaiting response</param>
        /// <returns>send result</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

    /// <summary>
    /// Stores the communication status results of a message send request
    /// </summary>
    public class SendResult : OltCommunicationLib.SendMessageResponse
    {
        internal SendResult(OltCommunicationLib.SendMessageResponse result)
            : base(result)
        {
            if (base.IsSuccess)
            {
                // The reply must echo the ONU MAC that was sent, otherwise
                // IDFieldMismatchException is thrown while the result is being built.
                if (!(this.Request.TargetMac.Equals(this.Response.TargetMac)))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetMac value was {0}, is now {1}", this.Request.TargetMac, this.Response.TargetMac));
                }

            }

        }

        /// <summary>
        /// Message Request that was sent
        /// </summary>
        public new SetTelbezoDbaRequest Request
        {
            get { return (SetTelbezoDbaRequest)base.Request; }
        }

        /// <summary>
        /// Message Response that was received
        /// </summary>
        public new SetTelbezoDbaResponse Response
        {
            get { return (SetTelbezoDbaResponse)base.Response; }
        }
        }
    #endregion


    #region Support functions
    /// <summary>
    ///     /// Test for equality against another object of this type
    /// </summary>
    /// <param name="other">Other object</param>
    /// <returns>True if the other object is equal</returns>
    public bool Equals(SetTelbezoDbaRequest other)
    {
        if ((object)other == null)
        {
            return false;
        }

        return (base.Equals(other));
    }

    /// <summary>
    /// Packs this data structure into a stream of bytes
    /// </summary>
    /// <param name="writer"> Writer to serialize the data into</param> 
    public override void Pack(System.IO.BinaryWriter writer)
    {
        base.Pack(writer);
    }

    /// <summary>
    /// Unpacks this data structure from a stream of bytes
    /// </summary>
    /// <param name="reader">Reader containing serialized data</param> 
    public override void Unpack(System.IO.BinaryReader reader)
    {
        base.Unpack(reader);
    }

    /// <summary>
    /// Provides the length of this structure when serialized in bytes
    /// </summary>
    public override int GetByteLength()
    {
        int len = 0;
        len += base.GetByteLength();
        return len;
    }
    #endregion


    #region Clone request data structure
    /// <summary>
    /// Creates a duplicate of this instance.
    /// </summary>
    /// <returns>A duplicate of this structure</returns>
    public SetTelbezoDbaRequest Clone()
    {
        SetTelbezoDbaRequest clone = new SetTelbezoDbaRequest();
        clone.TargetMac = this.TargetMac.Clone();
        // Assigned through the QSets setter, so the cloned list must keep the same entry bounds or
        // the setter throws.
        clone.QSets = this.QSets.Clone();
        return clone;
    }

    /// <summary>Interface clone support</summary>
    /// <returns>cloned object</returns>
    object System.ICloneable.Clone()
    {
        return this.Clone();
    }
    #endregion

    #region Cross-message Support

    /// <summary>
    /// Builds an instance of the "get" response message matching this request instance.
    /// </summary>
    /// <remarks>This supports single transactions that wrap request/response via a common "get" response</remarks>
    /// <returns>A new "get" response message</returns>
    public GetTelbezoDbaResponse ToGetResponse()
    {
        GetTelbezoDbaResponse newResponse = new GetTelbezoDbaResponse();
        newResponse.TargetMac = this.TargetMac.Clone();
        // Assigning through the QSets setter requires the cloned list's bounds to match those of a
        // new get response.
        newResponse.QSets = this.QSets.Clone();
        return newResponse;
    }

    #endregion
    }
    #endregion
}
namespace Ixnedex.Host.Messages.Tip
{
    #region Variable Request data structure - GetTelbezoDbaRequestBase
    /// <summary> This structure's variable length fields may need to be defined in additional code, or as part of another message</summary>
    public class GetTelbezoDbaRequestBase : PackableNotifyBase, System.IEquatable<GetTelbezoDbaRequestBase>
    {
    private Utilities.MacAddress targetMac;
    
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>This variable length request does not support a constructor with parameters sufficient to construct a valid message</remarks> 
        public GetTelbezoDbaRequestBase()
        {
            this.targetMac = new Utilities.MacAddress();
        }

        /// <summary>
        /// Constructor with initial values
        /// </summary>
        /// <param name="targetMac">Prototype: <i>Utilities.MacAddress</i><br />ONU MAC address</param>
        /// <remarks>This constructor throws an exception if any variable length fields are defined</remarks> 
        public GetTelbezoDbaRequestBase(Utilities.MacAddress targetMac)
            : this()
        {
            this.TargetMac = targetMac;
        }
 
        /// <summary>ONU MAC address</summary>
        /// <remarks>Structure type: <i>Utilities.MacAddress</i></remarks>
        public Utilities.MacAddress TargetMac
        {
            get
            {
                return this.targetMac;
            }
            set
            {
                if (value == this.TargetMac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.targetMac = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetMac"));
            }
        }


        /// <summary>
        /// Test for equality against another object of this type
        /// </summary>
        /// <param name="other">Other object</param>
        /// <returns>True if the other object is equal</returns>
        public bool Equals(GetTelbezoDbaRequestBase other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return (this.TargetMac.Equals(other.TargetMac));
        }

        /// <summary>
        /// Packs this data structure into a stream of bytes
        /// </summary>
        /// <param name="writer">Writer to serialize the data into</param> 
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.TargetMac.Pack(writer);
        }

        /// <summary>
        /// Unpacks this data structure from a stream of bytes
        /// </summary>
        /// <param name="reader">Reader containing serialized data</param> 
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.TargetMac.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("TargetMac");
            }

        }


        /// <summary>
        /// Provides the length of this structure when serialized in bytes
        /// </summary>
        public virtual int GetByteLength()
        {
            int len = 0;
            // The MAC address takes 6 bytes, which is the whole set response.
            len += 6; // TargetMac
            return len;
        }

    }
    #endregion
}
