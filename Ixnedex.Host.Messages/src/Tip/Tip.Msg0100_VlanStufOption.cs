using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region GetVlanStuffingOptionRequest
    
    /// <summary>
    /// A get request with no fields of its own; it shares message ID 356 with its response, and the
    /// set messages use 357.
    /// </summary>
    public class GetVlanStuffingOptionRequest : GetVlanStuffingOptionRequestBase, IMessageRequest, IEquatable<GetVlanStuffingOptionRequest>
    {
        public const string RequestName = "Get VLAN Stuffing Option Request";
        #region Constructors

		/// <summary>
		/// Defaulting Constructor, sets all fields to default values
		/// </summary>
        public GetVlanStuffingOptionRequest()
            : base()
        {
        }

        #endregion

        #region IMessagePart implementations

        ushort IMessagePart.MessageID
        {
            // Must equal the ID in GetVlanStuffingOptionDescriptor and in
            // GetVlanStuffingOptionResponse.
            get { return 356; }
        }

        #endregion

        #region Request methods

        /// <summary>
        /// Sends this request and waits for the response, synchronously.
        /// Uses the default timeout of the OltCommunication object.  Non throwing version.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed on every send, so results never share a response
            // instance.
            return new SendResult(olt.Send(this, new GetVlanStuffingOptionResponse()));
        }

        /// <summary>
        /// Sends this request and waits for the response, synchronously.
        /// Uses the default timeout of the OltCommunication object.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // The throwing overloads wrap the TrySend overloads, so both paths send the same
            // request.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this request and waits for the response, synchronously.
        /// Uses the supplied timeout override the OltCommunication default.  Non throwing version.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetVlanStuffingOptionResponse(), timeout));
        }

        /// <summary>
        /// Sends this request and waits for the response, synchronously.
        /// Uses the supplied timeout override the OltCommunication default.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this request and waits for the response, synchronously.
        /// Uses the supplied timeout override the OltCommunication default.  Non throwing version.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetVlanStuffingOptionResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this request and waits for the response, synchronously.
        /// Uses the supplied timeout override the OltCommunication default.
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
    
        /// <summary>
        /// Result of Send()
        /// </summary>
        public class SendResult : SendMessageResponse
        {
	        internal SendResult(SendMessageResponse result)
				: base(result)
	        {
			}
		
			/// <summary>
	        /// The Request that was sent.
	        /// </summary>
	        public new GetVlanStuffingOptionRequest Request { get { return (GetVlanStuffingOptionRequest)base.Request; } }
		
	        /// <summary>
	        /// The Response received.
	        /// </summary>
	        public new GetVlanStuffingOptionResponse Response { get { return (GetVlanStuffingOptionResponse)base.Response; } }
        }
        #endregion Request methods

		#region IEquatable implementations

        /// <summary>
        /// Tests for equality against another typed object (CLR special method).
        /// </summary>
        public bool Equals(GetVlanStuffingOptionRequest other)
        {
            // A reference match short-circuits; otherwise a non-null other is compared through the
            // base class.
            return this == other || (
                object.Equals(other, null) == false &&
                base.Equals(other));
        }
		#endregion

        /// <summary>
        /// IPackable.Pack implementation.
        /// Serializes the data to the specified writer in big endian format.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// IPackable.Unpack implementation.
        /// Deserializes the data from the specified reader in big endian format.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the exact byte length of packed form
        /// </summary>
        public override int GetByteLength()
        {
            int result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// ICloneable.Clone
        /// </summary>
        public GetVlanStuffingOptionRequest Clone()
        {
            // The request has no fields of its own, so a new instance is a full copy.
            GetVlanStuffingOptionRequest result = new GetVlanStuffingOptionRequest();
            return result;
        }

        #region ICloneable implementations

        object ICloneable.Clone()
        { 
            return this.Clone();
        }

        #endregion

        #region Converters

        /// <summary>
        /// Request-to-response converter.
        /// Creates an object of the response class with all fields of the corresponding request class initialized
        /// </summary>
        public SetVlanStuffingOptionResponse ToSetResponse()
        {
            // The request has no fields to carry over, so the set response starts from its
            // defaults.
            SetVlanStuffingOptionResponse result = new SetVlanStuffingOptionResponse();
            return result;
        }

        #endregion Converters
    }

    #endregion GetVlanStuffingOptionRequest

    #region GetVlanStuffingOptionResponse

    public class GetVlanStuffingOptionResponse : GetVlanStuffingOptionResponseBase, IMessageResponse, IEquatable<GetVlanStuffingOptionResponse>
    {
        public const string ResponseName = "Get VLAN Stuffing Option Response";
        #region Constructors

        /// <summary>
        /// Defaulting Constructor
        /// Initializes all fields to default values
        /// </summary>
        public GetVlanStuffingOptionResponse()
            : base()
        {
        }

        #endregion

        #region IMessagePart implementations

        ushort IMessagePart.MessageID
        {
            get { return 356; }
        }

        #endregion

        #region IEquatable implementations

        /// <summary>
        /// Tests for equality against another typed object (CLR special method).
        /// </summary>
        public bool Equals(GetVlanStuffingOptionResponse other)
        {
            return this == other || (
                object.Equals(other, null) == false &&
                base.Equals(other));
        }
        #endregion

        #region IPackable implementations

        /// <summary>
        /// IPackable.Pack implementation.
        /// Serializes the data to the specified writer in big endian format.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// IPackable.Unpack implementation.
        /// Deserializes the data from the specified reader in big endian format.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the exact byte length of packed form
        /// </summary>
        public override int GetByteLength()
        {
            int result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// ICloneable.Clone
        /// </summary>
        public GetVlanStuffingOptionResponse Clone()
        {
            GetVlanStuffingOptionResponse result = new GetVlanStuffingOptionResponse();
            // Both fields are value types, so copying them leaves no shared state.
            result.StuffTags = this.StuffTags;
            result.Reserved = this.Reserved;
            return result;
        }

        #region ICloneable implementations

        object ICloneable.Clone()
        { 
            return this.Clone();
        }

        #endregion

        #region Converters

        /// <summary>
        /// Response-to-request converter.
        /// Creates an object of the request class with all fields of the corresponding response class initialized
        /// </summary>
        public SetVlanStuffingOptionRequest ToSetRequest()
        {
            // Lets a value read from the terminal be sent back unchanged as a set request.
            SetVlanStuffingOptionRequest result = new SetVlanStuffingOptionRequest();
            result.StuffTags = this.StuffTags;
            result.Reserved = this.Reserved;
            return result;
        }

        #endregion Converters

        #endregion IPackable implementations
    }

    #endregion GetVlanStuffingOptionResponse

    #region Import descriptors

    #region GetVlanStuffingOptionDescriptor
    
    /// <summary>
    /// Descriptor.
    /// </summary>
    internal class GetVlanStuffingOptionDescriptor : MessageDescriptor
    {
        #region Constructors

        /// <summary>
        /// Defaulting constructor.
        /// </summary>
        public GetVlanStuffingOptionDescriptor()
            : base(
            /* Request Type          */ typeof(GetVlanStuffingOptionRequest),
            /* Response Type         */ typeof(GetVlanStuffingOptionResponse),
            /* MessageID             */ (ushort)356,
            /* Command Name          */ "GetVlanStuffingOption",
            /* Description           */ "Get VLAN Stuffing Option",
            /* Long Description      */ "Manage OLT VLAN stuffing",
            /* Category              */ Categories.Classification
            )
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Gets the supported request converts. These allow creation of inferred request objects from this response type.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        { 
            get 
            { 
                // Converts to message 357, the set counterpart of this get.
                return new IMessageConverter[] 
                { 
                    new MessageConverter<GetVlanStuffingOptionRequest, SetVlanStuffingOptionResponse>("Set VLAN Stuffing Option Response", 357, ToSetResponse),
                }; 
            } 
        }
        
        private static SetVlanStuffingOptionResponse ToSetResponse(GetVlanStuffingOptionRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Gets the supported response converts. These allow creation of inferred response objects from this request type.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        { 
            get 
            { 
                return new IMessageConverter[] 
                { 
                    new MessageConverter<GetVlanStuffingOptionResponse, SetVlanStuffingOptionRequest>("Set VLAN Stuffing Option Request", 357, ToSetRequest),
                }; 
            } 
        }
        
        private static SetVlanStuffingOptionRequest ToSetRequest(GetVlanStuffingOptionResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Gets the list of all fields from this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Only response fields are listed, since the request carries none.
            return new IFieldDescriptor[]
            {
                new GetVlanStuffingOption_Response_StuffTagsFieldDescriptor(),
                new GetVlanStuffingOption_Response_ReservedFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets the response message fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetVlanStuffingOption_Response_StuffTagsFieldDescriptor(),
                new GetVlanStuffingOption_Response_ReservedFieldDescriptor(),
            };
        }
        
        #endregion Methods
    }
    #endregion GetVlanStuffingOptionDescriptor

    #region GetVlanStuffingOption_Response_StuffTagsFieldDescriptor
    
    /// <summary>
    /// FieldDescriptor for StuffTags.
    /// </summary>
    internal class GetVlanStuffingOption_Response_StuffTagsFieldDescriptor : FieldDescriptor<bool, GetVlanStuffingOptionResponseBase>
    {
        /// <summary>
        /// Full member constructor.
        /// </summary>
        public GetVlanStuffingOption_Response_StuffTagsFieldDescriptor()
            : base("StuffTags", "Stuff Tags", "Stuff tags")
        {
        }
        
        /// <summary>
        /// Gets the current field value.
        /// </summary>
        public override bool GetValue(GetVlanStuffingOptionResponseBase parent)
        { 
            return parent.StuffTags; 
        }
        
        /// <summary>
        /// Sets the field value
        /// </summary>
        public override void SetValue(GetVlanStuffingOptionResponseBase parent, bool value)
        { 
            parent.StuffTags = value; 
        }
    }

    #endregion GetVlanStuffingOption_Response_StuffTagsFieldDescriptor

    #region GetVlanStuffingOption_Response_ReservedFieldDescriptor
    
    /// <summary>
    /// FieldDescriptor for Reserved.
    /// </summary>
    internal class GetVlanStuffingOption_Response_ReservedFieldDescriptor : FieldDescriptor<ushort, GetVlanStuffingOptionResponseBase>
    {
        /// <summary>
        /// Full member constructor.
        /// </summary>
        public GetVlanStuffingOption_Response_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Set to 0")
        {
        }
        
        /// <summary>
        /// Gets the current field value.
        /// </summary>
        public override ushort GetValue(GetVlanStuffingOptionResponseBase parent)
        { 
            return parent.Reserved; 
        }
        
        /// <summary>
        /// Sets the field value
        /// </summary>
        public override void SetValue(GetVlanStuffingOptionResponseBase parent, ushort value)
        { 
            parent.Reserved = value; 
        }
    }

    #endregion GetVlanStuffingOption_Response_ReservedFieldDescriptor

    #endregion Import descriptors
}
