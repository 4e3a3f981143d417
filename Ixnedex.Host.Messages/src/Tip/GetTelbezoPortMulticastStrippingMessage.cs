using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response to GetTelbezoPortMulticastStrippingRequest message.
    /// </summary>
    /// <remarks>
    /// This message is custom.
    /// </remarks>
    public class GetTelbezoPortMulticastStrippingResponse : GetTelbezoPortMulticastStrippingResponseBase, IMessageResponse, IEquatable<GetTelbezoPortMulticastStrippingResponse>, ICloneable
    {
        /// <summary>
        /// Initializes a new GetTelbezoPortMulticastStrippingResponse.
        /// </summary>
        public GetTelbezoPortMulticastStrippingResponse()
        {
        }

        #region IMessagePart Explicit Property Implementations

        /// <summary>
        /// The ID 306 must match the value passed to GetTelbezoPortMulticastStrippingDescriptor, which
        /// pairs this response with its request. The Set converters in that descriptor use 307.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 306; } }

        #endregion

        #region IEquatable<GetTelbezoPortMulticastStrippingResponse> Members

        /// <summary>
        /// Determines if another GetTelbezoPortMulticastStrippingResponse is equal to this one.
        /// </summary>
        /// <remarks>
        /// Since GetTelbezoPortMulticastStrippingResponse is a clonable class, this test must compare to see if
        /// all fields have the same value, not just reference fields.
        /// </remarks>
        /// <param name="other">Other object to compare to.</param>
        /// <returns>True if objects are equal, false otherwise.</returns>
        public bool Equals(GetTelbezoPortMulticastStrippingResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // All field comparison is done by the base class. This class adds no fields of its
            // own, so nothing else needs comparing.
            if (!base.Equals(other))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the GetTelbezoPortMulticastStrippingResponse into the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">
        /// BinaryWriter to pack data into.  The BinaryWriter has default use which is Little Endian, but this
        /// uses Big Endian, so any character or numeric values must spelled out.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout comes entirely from the base class. Adding a field here means
            // extending Pack, Unpack and GetByteLength together, or the packed length and the
            // bytes on the wire will disagree.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the GetTelbezoPortMulticastStrippingResponse from the specified BinaryReader.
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
        /// Gets the length in bytes that the GetTelbezoPortMulticastStrippingResponse would be packed into.
        /// </summary>
        public override int GetByteLength()
        {
            // The length must stay equal to what Pack writes, because callers may size buffers
            // from it.
            int length = base.GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a deep clone of this GetTelbezoPortMulticastStrippingResponse.
        /// </summary>
        /// <returns>A deep clone of this GetTelbezoPortMulticastStrippingResponse.</returns>
        public GetTelbezoPortMulticastStrippingResponse Clone()
        {
            GetTelbezoPortMulticastStrippingResponse newObject = new GetTelbezoPortMulticastStrippingResponse();
            // TargetPort and VlanStrippingConfig are cloned, so edits to the copy never reach this
            // response. Reserved is a byte and is copied by value.
            newObject.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            newObject.Reserved = Reserved;
            // The cast assumes Clone on the strip info returns a TelbezoOnuMulticastStripInfo. A
            // subtype returning anything else would throw InvalidCastException here.
            newObject.VlanStrippingConfig = (TelbezoOnuMulticastStripInfo)VlanStrippingConfig.Clone();
            return newObject;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Converts this response into an equivalent SetTelbezoPortMulticastStrippingRequest.
        /// </summary>
        /// <returns>An equivalent SetTelbezoPortMulticastStrippingRequest.</returns>
        public SetTelbezoPortMulticastStrippingRequest ToSetRequest()
        {
            // A Set request carries the same three fields as this response. A value read from the
            // port can therefore be written back unchanged.
            SetTelbezoPortMulticastStrippingRequest newObject = new SetTelbezoPortMulticastStrippingRequest();
            // The fields are cloned so the new request and this response can be edited
            // independently.
            newObject.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            newObject.Reserved = Reserved;
            newObject.VlanStrippingConfig = (TelbezoOnuMulticastStripInfo)VlanStrippingConfig.Clone();
            return newObject;
        }
    }

    /// <summary>
    /// Describes the GetTelbezoPortMulticastStrippingRequest and GetTelbezoPortMulticastStrippingResponse messages.
    /// </summary>
    internal class GetTelbezoPortMulticastStrippingDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new GetTelbezoPortMulticastStrippingDescriptor.
        /// </summary>
        public GetTelbezoPortMulticastStrippingDescriptor()
            : base(typeof(GetTelbezoPortMulticastStrippingRequest), typeof(GetTelbezoPortMulticastStrippingResponse), 
                306, "GetTelbezoPortMulticastStripping", "TELBEZO Get Port Multicast Stripping", "Manage TELBEZO ONU port multicast parameters", Categories.Telbezo)
        {
        }

        /// <summary>
        /// Gets an enumerable list of all converters for a request message to a response message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A Get request has only the target port, so it is turned into a Set response,
                // which is the message that echoes the port. Message ID 307 identifies
                // SetTelbezoPortMulticastStripping.
                return new IMessageConverter[]
                {
					new MessageConverter<GetTelbezoPortMulticastStrippingRequest, SetTelbezoPortMulticastStrippingResponse>("TELBEZO Set Port Multicast Stripping Response", 
                        307, new MessagePartConverter<GetTelbezoPortMulticastStrippingRequest, SetTelbezoPortMulticastStrippingResponse>(ToSetResponse))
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
                // A Get response holds the full configuration, so it can become a Set request.
                // This allows a read-modify-write through the generic editor.
                return new IMessageConverter[]
                {
					new MessageConverter<GetTelbezoPortMulticastStrippingResponse, SetTelbezoPortMulticastStrippingRequest>("TELBEZO Set Port Multicast Stripping Request", 
                        307, new MessagePartConverter<GetTelbezoPortMulticastStrippingResponse, SetTelbezoPortMulticastStrippingRequest>(ToSetRequest))
                };
            }
        }

        /// <summary>
        /// Gets an enumerable list of all fields of this protocols.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Field order here is the order shown to the user: the ID field first, then the
            // response-only fields.
            return new IFieldDescriptor[]
            {
				new GetTelbezoPortMulticastStripping_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoPortMulticastStripping_Response_ReservedFieldDescriptor(),
                new GetTelbezoPortMulticastStripping_Response_VlanStrippingConfigFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets an enumerable list of all fields of this protocols that form the logical id.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // TargetPort alone identifies which port a request and response refer to. The generic
            // framework compares only these fields to match them.
            return new IFieldDescriptor[]
            {
				new GetTelbezoPortMulticastStripping_IDField_TargetPortFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets an enumerable list of all fields of this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries only the ID field, so the reserved byte and strip settings
            // appear only in the response list.
            return new IFieldDescriptor[]
            {
				new GetTelbezoPortMulticastStripping_IDField_TargetPortFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets an enumerable list of all fields of this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
				new GetTelbezoPortMulticastStripping_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoPortMulticastStripping_Response_ReservedFieldDescriptor(),
                new GetTelbezoPortMulticastStripping_Response_VlanStrippingConfigFieldDescriptor(),
            };
        }

        // Converter Methods
        private static SetTelbezoPortMulticastStrippingResponse ToSetResponse(GetTelbezoPortMulticastStrippingRequest source)
        {
            // This static wrapper adapts the instance method to the MessagePartConverter delegate
            // shape.
            return source.ToSetResponse();
        }

        private static SetTelbezoPortMulticastStrippingRequest ToSetRequest(GetTelbezoPortMulticastStrippingResponse source)
        {
            return source.ToSetRequest();
        }
    }

    /// <summary>
    /// Corresponds to the ID Field field in the GetTelbezoPortMulticastStrippingRequest and GetTelbezoPortMulticastStrippingResponse messages.
    /// </summary>
    internal class GetTelbezoPortMulticastStripping_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabelBase, GetTelbezoPortMulticastStrippingRequestBase, GetTelbezoPortMulticastStrippingResponseBase>
    {
        /// <summary>
        /// Initializes a new GetTelbezoPortMulticastStrippingRequest.
        /// </summary>
        public GetTelbezoPortMulticastStripping_IDField_TargetPortFieldDescriptor()
            : base("TargetPort", "Target Port", "Target ONU port")
        {
        }

        /// <summary>
        /// Gets the current value of this field from the specified message in the GetTelbezoPortMulticastStrippingRequest message.
        /// </summary>
        /// <param name="parent">GetTelbezoPortMulticastStrippingRequest the field value came from.</param>
        /// <returns>Field value from the specified message.</returns>
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoPortMulticastStrippingRequestBase parent)
        {
            // The same descriptor serves both request and response bases, because the ID field
            // exists in both.
            return parent.TargetPort;
        }

        /// <summary>
        /// Sets the current value of this field in the specified message in the GetTelbezoPortMulticastStrippingRequest message.
        /// </summary>
        /// <param name="parent">GetTelbezoPortMulticastStrippingRequest the field value came from.</param>
        /// <param name="value">New field value.</param>
        public override void SetValue(GetTelbezoPortMulticastStrippingRequestBase parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }

        /// <summary>
        /// Gets the current value of this field from the specified message in the GetTelbezoPortMulticastStrippingResponse message.
        /// </summary>
        /// <param name="parent">GetTelbezoPortMulticastStrippingResponse the field value came from.</param>
        /// <returns>Field value from the specified message.</returns>
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoPortMulticastStrippingResponseBase parent)
        {
            return parent.TargetPort;
        }

        /// <summary>
        /// Sets the current value of this field in the specified message in the GetTelbezoPortMulticastStrippingResponse message.
        /// </summary>
        /// <param name="parent">GetTelbezoPortMulticastStrippingResponse the field value came from.</param>
        /// <param name="value">New field value.</param>
        public override void SetValue(GetTelbezoPortMulticastStrippingResponseBase parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
    }

    /// <summary>
    /// Corresponds to the Reserved field in the GetTelbezoPortMulticastStrippingResponse message.
    /// </summary>
    internal class GetTelbezoPortMulticastStripping_Response_ReservedFieldDescriptor : FieldDescriptor<byte, GetTelbezoPortMulticastStrippingResponseBase>
    {
        /// <summary>
        /// Initializes a new GetTelbezoPortMulticastStrippingResponse.
        /// </summary>
        public GetTelbezoPortMulticastStripping_Response_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved -- set to 0")
        {
        }

        /// <summary>
        /// Gets the current value of this field from the specified message in the GetTelbezoPortMulticastStrippingResponse message.
        /// </summary>
        /// <param name="parent">GetTelbezoPortMulticastStrippingResponse the field value came from.</param>
        /// <returns>Field value from the specified message.</returns>
        public override byte GetValue(GetTelbezoPortMulticastStrippingResponseBase parent)
        {
            // The field description says to send 0. The value is passed through without checking.
            return parent.Reserved;
        }

        /// <summary>
        /// Sets the current value of this field in the specified message in the GetTelbezoPortMulticastStrippingResponse message.
        /// </summary>
        /// <param name="parent">GetTelbezoPortMulticastStrippingResponse the field value came from.</param>
        /// <param name="value">New field value.</param>
        public override void SetValue(GetTelbezoPortMulticastStrippingResponseBase parent, byte value)
        {
            parent.Reserved = value;
        }
    }

    /// <summary>
    /// Corresponds to the VLAN Stripping Config field in the GetTelbezoPortMulticastStrippingResponse message.
    /// </summary>
    internal class GetTelbezoPortMulticastStripping_Response_VlanStrippingConfigFieldDescriptor : FieldDescriptor<TelbezoOnuMulticastStripInfo, GetTelbezoPortMulticastStrippingResponseBase>
    {
        /// <summary>
        /// Initializes a new GetTelbezoPortMulticastStrippingResponse.
        /// </summary>
        public GetTelbezoPortMulticastStripping_Response_VlanStrippingConfigFieldDescriptor()
            : base("VlanStrippingConfig", "VLAN Stripping Config", "VLAN stripping configuration")
        {
        }

        /// <summary>
        /// Gets the current value of this field from the specified message in the GetTelbezoPortMulticastStrippingResponse message.
        /// </summary>
        /// <param name="parent">GetTelbezoPortMulticastStrippingResponse the field value came from.</param>
        /// <returns>Field value from the specified message.</returns>
        public override TelbezoOnuMulticastStripInfo GetValue(GetTelbezoPortMulticastStrippingResponseBase parent)
        {
            return parent.VlanStrippingConfig;
        }

        /// <summary>
        /// Sets the current value of this field in the specified message in the GetTelbezoPortMulticastStrippingResponse message.
        /// </summary>
        /// <param name="parent">GetTelbezoPortMulticastStrippingResponse the field value came from.</param>
        /// <param name="value">New field value.</param>
        public override void SetValue(GetTelbezoPortMulticastStrippingResponseBase parent, TelbezoOnuMulticastStripInfo value)
        {
            parent.VlanStrippingConfig = value;
        }
    }
}
