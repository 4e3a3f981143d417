/*
 * Defines the request and response pair for message 0x0202, which reads one destination-based
 * PPPoE+ entry keyed by DestID, and a descriptor that registers both types. A request is sent
 * through OltCommunication together with a new empty response object. SendResult then checks that
 * the reply echoes the request's DestID. A Get request or response can be turned into its Set
 * counterpart (0x0203), so a fetched entry can be written back. Field descriptors give generic
 * read and write access to DestID, the read-only TagValueCount and the TagValue bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Declares no fields of its own: packing, unpacking, byte length and equality all defer to the
    /// base type, so any change to the wire format belongs there.
    /// </summary>
    public class GetPppoePlusEntryForDestinationBasedModesRequest : GetPppoePlusEntryForDestinationBasedModesRequestBase, IMessageRequest,
		IEquatable<GetPppoePlusEntryForDestinationBasedModesRequest>
    {
        public GetPppoePlusEntryForDestinationBasedModesRequest()
            : base()
        { }

        /// <summary>
        /// Runs the parameterless constructor first, then assigns through the DestID property.
        /// </summary>
        public GetPppoePlusEntryForDestinationBasedModesRequest(ushort destID) : this()
        {
            DestID = destID;
        }

		/// <summary>
		/// Explicit interface member, so the ID is visible only through IMessagePart; it must stay
		/// equal to the response's ID and to the descriptor's 0x0202.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 0x0202; }
		}

		/// <summary>
		/// Wraps the transport result and checks it on construction, so a reply for another
		/// destination is rejected before any caller sees it.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
            internal SendResult(SendMessageResponse result) : base(result)
			{
				// A failed send may carry no usable response, so the DestID check is skipped and
				// the failure is left to IsSuccess and ThrowErrorExceptions.
				if (!IsSuccess) return;
				// For example, a request DestID of 5 and a reply DestID of 7 throw
				// IDFieldMismatchException ("was 5, is now 7"), even from TrySend.
				if (!Request.DestID.Equals(Response.DestID))
					throw new IDFieldMismatchException(
						string.Format("ID field mismatch! DestID value was {0}, is now {1}",
							Request.DestID, Response.DestID));
			}

            /// <summary>
            /// Hides the base property with a typed view; the cast holds because TrySend always
            /// passes this request object.
            /// </summary>
            public new GetPppoePlusEntryForDestinationBasedModesRequest Request
			{
                get { return (GetPppoePlusEntryForDestinationBasedModesRequest)base.Request; }
			}

            /// <summary>
            /// Casts the base response to the concrete response type, and throws
            /// InvalidCastException if it holds any other type.
            /// </summary>
            public new GetPppoePlusEntryForDestinationBasedModesResponse Response
			{
                get { return (GetPppoePlusEntryForDestinationBasedModesResponse)base.Response; }
			}
		}

        /// <summary>
        /// Send failures are reported through the result's IsSuccess rather than thrown; only the
        /// DestID mismatch check can throw here.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetPppoePlusEntryForDestinationBasedModesResponse()));
        }

        /// <summary>
        /// Same as TrySend, except that ThrowErrorExceptions turns a failed result into an
        /// exception before the result is returned.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }       

        /// <summary>
        /// Same flow as TrySend, with the TimeSpan timeout forwarded to OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetPppoePlusEntryForDestinationBasedModesResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same flow as TrySend, with the timeout given in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetPppoePlusEntryForDestinationBasedModesResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

		/// <summary>
		/// Adds only the null guard, so two requests are equal exactly when the base comparison
		/// says so.
		/// </summary>
		public bool Equals(GetPppoePlusEntryForDestinationBasedModesRequest other)
        {
			if (other == null) return false;
			return base.Equals(other);
        }

        #region Overrides of PackableNotifyBase

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

        }

        #endregion

        #region Overrides of PackableNotifyBase

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);

        }

        #endregion
        
        #region IHasByteLength Members

        /// <summary>
        /// Adds nothing to the base length, because the request carries no extra fields.
        /// </summary>
        public override int GetByteLength()
        {
            int bytes = base.GetByteLength();

            return bytes;
        }

        #endregion
        
        #region ICloneable Members

        /// <summary>
        /// Copies DestID, the only field this request sets; being a ushort, it carries no shared
        /// state into the clone.
        /// </summary>
        public GetPppoePlusEntryForDestinationBasedModesRequest Clone()
        {
            GetPppoePlusEntryForDestinationBasedModesRequest clone = new GetPppoePlusEntryForDestinationBasedModesRequest();
            
            clone.DestID = DestID;
            
            return (GetPppoePlusEntryForDestinationBasedModesRequest)clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        
        #endregion

        #region Custom SetXxxResponse/SetPppoePlusEntryForDestinationBasedModesResponse conversion

        /// <summary>
        /// Builds a Set response that carries only this request's DestID; the descriptor's request
        /// converter calls this method.
        /// </summary>
        public SetPppoePlusEntryForDestinationBasedModesResponse ToSetResponse()
        {
            SetPppoePlusEntryForDestinationBasedModesResponse response = new SetPppoePlusEntryForDestinationBasedModesResponse();

            response.DestID = DestID;
            
            return response;
        }
        #endregion
    }

    /// <summary>
    /// Declares no fields of its own: DestID, TagValue and their wire handling come from the base
    /// type.
    /// </summary>
    public class GetPppoePlusEntryForDestinationBasedModesResponse : GetPppoePlusEntryForDestinationBasedModesResponseBase, IMessageResponse,
		IEquatable<GetPppoePlusEntryForDestinationBasedModesResponse>
    {
        public GetPppoePlusEntryForDestinationBasedModesResponse()
            : base()
        { }
        
		/// <summary>
		/// Uses the same 0x0202 as the request, which is what pairs the two types.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 0x0202; }
		}

		/// <summary>
		/// Adds only the null guard before the base comparison.
		/// </summary>
		public bool Equals(GetPppoePlusEntryForDestinationBasedModesResponse other)
        {
			if (other == null) return false;
			return base.Equals(other);
        }

        #region Overrides of PackableNotifyBase

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        #endregion

        #region Overrides of PackableNotifyBase

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion
        
        #region IHasByteLength Members

        public override int GetByteLength()
        {
            int bytes = base.GetByteLength();

            return bytes;
        }

        #endregion
        
        #region ICloneable Members

        /// <summary>
        /// Copies DestID and the tag bytes into a new response.
        /// </summary>
        public GetPppoePlusEntryForDestinationBasedModesResponse Clone()
        {
            GetPppoePlusEntryForDestinationBasedModesResponse clone = new GetPppoePlusEntryForDestinationBasedModesResponse();

            clone.DestID = DestID;
            // TagValue goes through its own Clone rather than having the same list reference
            // assigned.
            clone.TagValue = TagValue.Clone();
            
            return (GetPppoePlusEntryForDestinationBasedModesResponse)clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        
        #endregion

        #region Custom SetXxxRequest/SetPppoePlusEntryForDestinationBasedModesRequest conversion

        /// <summary>
        /// Builds a Set request from a fetched entry, copying DestID and a clone of TagValue, so
        /// the entry can be sent back as a Set.
        /// </summary>
        public SetPppoePlusEntryForDestinationBasedModesRequest ToSetRequest()
        {
            SetPppoePlusEntryForDestinationBasedModesRequest request = new SetPppoePlusEntryForDestinationBasedModesRequest();

            request.DestID = DestID;
            request.TagValue = TagValue.Clone();
            
            return request;
        }
        #endregion
    }
    
    /// <summary>
    /// Registers the Get request and response types under 0x0202 with display name, description and
    /// the Pppoe category.
    /// </summary>
    class GetPppoePlusEntryForDestinationBasedModesDescriptor : MessageDescriptor
    {
        public GetPppoePlusEntryForDestinationBasedModesDescriptor()
            : base(
            typeof(GetPppoePlusEntryForDestinationBasedModesRequest),
            typeof(GetPppoePlusEntryForDestinationBasedModesResponse),
            0x0202,
            "GetPppoePlusEntryForDestinationBasedModes",
            "Get PPPoE+ Entry (for Destination-based Modes)",
            "Manage destination-based PPPoE+ entries",
            Categories.Pppoe) { }

        #region Overrides of MessageDescriptor

        /// <summary>
        /// One converter, which maps a Get request to a Set response with ID 0x0203 through the
        /// static ToSetResponse adapter below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                                {
                                    new MessageConverter<GetPppoePlusEntryForDestinationBasedModesRequest, SetPppoePlusEntryForDestinationBasedModesResponse>(
                                    "Set PPPoE+ Entry (for Destination-based Modes) Response",
                                    0x0203,
                                    ToSetResponse)
                                };
            }
        }

        /// <summary>
        /// One converter, which maps a Get response to a Set request with ID 0x0203 through the
        /// static ToSetRequest adapter.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                                {
                                    new MessageConverter<GetPppoePlusEntryForDestinationBasedModesResponse, SetPppoePlusEntryForDestinationBasedModesRequest>(
                                    "Set PPPoE+ Entry (for Destination-based Modes) Request",
                                    0x0203,
                                    ToSetRequest)
                                };
            }
        }

        /// <summary>
        /// Static adapter that fits the instance method to the converter's delegate shape.
        /// </summary>
        private static SetPppoePlusEntryForDestinationBasedModesResponse ToSetResponse(GetPppoePlusEntryForDestinationBasedModesRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Static adapter that fits the instance method to the converter's delegate shape.
        /// </summary>
        private static SetPppoePlusEntryForDestinationBasedModesRequest ToSetRequest(GetPppoePlusEntryForDestinationBasedModesResponse source)
        {
            return source.ToSetRequest();
        }
        
        /// <summary>
        /// Lists DestID first, then the count and then the list, and builds new descriptor
        /// instances on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                    {
                        new GetPppoePlusEntryForDestinationBasedModes_IDField_DestIDFieldDescriptor(),
                        new GetPppoePlusEntryForDestinationBasedModes_Response_TagValueCountFieldDescriptor(),
                        new GetPppoePlusEntryForDestinationBasedModes_Response_TagValueFieldDescriptor(),
                    };
        }
        
        /// <summary>
        /// DestID is the only identifying field, the same one that SendResult compares between
        /// request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                    {
                        new GetPppoePlusEntryForDestinationBasedModes_IDField_DestIDFieldDescriptor(),
                    };
        }
        
        /// <summary>
        /// A request carries only DestID.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                   {
                       new GetPppoePlusEntryForDestinationBasedModes_IDField_DestIDFieldDescriptor(),
                   };
        }
        
        /// <summary>
        /// A response carries DestID plus the tag count and tag bytes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                   {
                        new GetPppoePlusEntryForDestinationBasedModes_IDField_DestIDFieldDescriptor(),
                        new GetPppoePlusEntryForDestinationBasedModes_Response_TagValueCountFieldDescriptor(),
                        new GetPppoePlusEntryForDestinationBasedModes_Response_TagValueFieldDescriptor(),
                   };
        }

        #endregion
	}
    
    
    /// <summary>
    /// One descriptor serves both the request and the response base types, with a GetValue and
    /// SetValue overload for each.
    /// </summary>
    class GetPppoePlusEntryForDestinationBasedModes_IDField_DestIDFieldDescriptor : FieldDescriptor<ushort, GetPppoePlusEntryForDestinationBasedModesRequestBase, GetPppoePlusEntryForDestinationBasedModesResponseBase>
    {
        public GetPppoePlusEntryForDestinationBasedModes_IDField_DestIDFieldDescriptor()
            : base(
            "DestID",
            "Dest I D",
            "Target destination ID (0 for all destinations)"
            )
        { }

        #region Overrides of FieldDescriptor<ushort,GetPppoePlusEntryForDestinationBasedModes_Request>

        public override ushort GetValue(GetPppoePlusEntryForDestinationBasedModesRequestBase parent)
        {
            return parent.DestID;
        }

        public override void SetValue(GetPppoePlusEntryForDestinationBasedModesRequestBase parent, ushort value)
        {
            parent.DestID = value;
        }

        #endregion

        #region Overrides of FieldDescriptor<ushort,GetPppoePlusEntryForDestinationBasedModes_Response>

        public override ushort GetValue(GetPppoePlusEntryForDestinationBasedModesResponseBase parent)
        {
            return parent.DestID;
        }

        public override void SetValue(GetPppoePlusEntryForDestinationBasedModesResponseBase parent, ushort value)
        {
            parent.DestID = value;
        }
        
        #endregion
    }
    
            
    /// <summary>
    /// Exposes the tag count as its own field, read only from the parent's TagValueCount.
    /// </summary>
    class GetPppoePlusEntryForDestinationBasedModes_Response_TagValueCountFieldDescriptor : FieldDescriptor<byte, GetPppoePlusEntryForDestinationBasedModesResponseBase>
    {
        public GetPppoePlusEntryForDestinationBasedModes_Response_TagValueCountFieldDescriptor()
            : base(
            "TagValueCount",
            "Tag Value Count",
            "Number of elements in Tag Value"
        )
        { }

        /// <summary>
        /// The count cannot be set through this descriptor, and no SetValue override is given.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }

        #region Overrides of FieldDescriptor<byte,GetPppoePlusEntryForDestinationBasedModes_Response>

        public override byte GetValue(GetPppoePlusEntryForDestinationBasedModesResponseBase parent)
        {
            return parent.TagValueCount;
        }
        
        #endregion
    }
    
    class GetPppoePlusEntryForDestinationBasedModes_Response_TagValueFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetPppoePlusEntryForDestinationBasedModesResponseBase>
    {
        public GetPppoePlusEntryForDestinationBasedModes_Response_TagValueFieldDescriptor()
            : base(
            "TagValue",
            "Tag Value",
            "Relay-Session-ID TAG value"
            )
        { }
        
        #region Overrides of FieldDescriptor<BoundedList<byte>,GetPppoePlusEntryForDestinationBasedModes_Response>

        /// <summary>
        /// Ties the list to the count descriptor so list views can show the element count; the
        /// other three arguments are null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(
                null,
                null,
                new GetPppoePlusEntryForDestinationBasedModes_Response_TagValueCountFieldDescriptor(),
                null);
        }

        public override BoundedList<byte> GetValue(GetPppoePlusEntryForDestinationBasedModesResponseBase parent)
        {
            return parent.TagValue;
        }

        /// <summary>
        /// Assigns directly, so any check on the new list comes from the parent's TagValue setter.
        /// </summary>
        public override void SetValue(GetPppoePlusEntryForDestinationBasedModesResponseBase parent, BoundedList<byte> value)
        {
            parent.TagValue = value;
        }
        
        #endregion
    }
}
