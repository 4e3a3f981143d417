/*
 * Describes message 89 to the message framework by binding its request and response classes,
 * display names and category, and by listing field descriptors that read and write single
 * properties of the request and response base classes. The converters turn a get request into a
 * set response and a get response into a set request, passing ID 90 with each. The conversion is
 * done by ToSetResponse and ToSetRequest on the message objects, which clone the list fields.
 * Every getter and method here builds new descriptor and converter instances on each call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    class GetOltPriorityCopyMappingDescriptor : MessageDescriptor
    {

        /// <summary>
        /// The ID 89 matches the MessageID that both GetOltPriorityCopyMappingRequest and
        /// GetOltPriorityCopyMappingResponse return.
        /// </summary>
        public GetOltPriorityCopyMappingDescriptor()
            : base( typeof( GetOltPriorityCopyMappingRequest ), typeof( GetOltPriorityCopyMappingResponse ),
                (UInt16)89, "GetOltPriorityCopyMapping", "Get OLT Priority Copy Mapping", "OLT priority copy mapping", Categories.Classification )
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get {
                // Only one converter is offered, and a new array is built on every read of the
                // property.
                return new IMessageConverter[] { 
                    new MessageConverter<GetOltPriorityCopyMappingRequest, SetOltPriorityCopyMappingResponse>(
                       "Set OLT Priority Copy Mapping Response", 
                       (UInt16)90, 
                        new MessagePartConverter<GetOltPriorityCopyMappingRequest, SetOltPriorityCopyMappingResponse>(ToSetResponse) )
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get {
                return new IMessageConverter[] { 
                    new MessageConverter<GetOltPriorityCopyMappingResponse, SetOltPriorityCopyMappingRequest>(
                       "Set OLT Priority Copy Mapping Request", 
                       (UInt16)90, 
                        new MessagePartConverter<GetOltPriorityCopyMappingResponse, SetOltPriorityCopyMappingRequest>(ToSetRequest) )
                };
            }
        }

        /// <summary>
        /// The request's ToSetResponse clones SetToZero, so the produced set response does not
        /// share its list with the source request.
        /// </summary>
        private static SetOltPriorityCopyMappingResponse ToSetResponse(GetOltPriorityCopyMappingRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOltPriorityCopyMappingRequest ToSetRequest(GetOltPriorityCopyMappingResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// This is the request field followed by the response fields, so it must be kept in step
        /// with GetRequestFields and GetResponseFields when a field is added.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {

            return new IFieldDescriptor[] { 
                new GetOltPriorityCopyMapping_Request_SetToZeroFieldDescriptor(),
                new GetOltPriorityCopyMapping_Response_SetToZeroFieldDescriptor(), 
                new GetOltPriorityCopyMapping_Response_ModeAFieldDescriptor(), 
                new GetOltPriorityCopyMapping_Response_ModeBFieldDescriptor(), 
                new GetOltPriorityCopyMapping_Response_PrecFieldDescriptor(), 
                new GetOltPriorityCopyMapping_Response_DefaultCosFieldDescriptor(), 
                new GetOltPriorityCopyMapping_Response_MapACountFieldDescriptor(), 
                new GetOltPriorityCopyMapping_Response_MapAFieldDescriptor(), 
                new GetOltPriorityCopyMapping_Response_MapBCountFieldDescriptor(), 
                new GetOltPriorityCopyMapping_Response_MapBFieldDescriptor(), 
                };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { 
                new GetOltPriorityCopyMapping_Request_SetToZeroFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The order follows the order in which the response's Pack writes its fields: the
            // reserved block, the two modes, Prec, DefaultCos, then each map preceded by its
            // count.
            return new IFieldDescriptor[] { 
                new GetOltPriorityCopyMapping_Response_SetToZeroFieldDescriptor(),
                new GetOltPriorityCopyMapping_Response_ModeAFieldDescriptor(),
                new GetOltPriorityCopyMapping_Response_ModeBFieldDescriptor(),
                new GetOltPriorityCopyMapping_Response_PrecFieldDescriptor(),
                new GetOltPriorityCopyMapping_Response_DefaultCosFieldDescriptor(),
                new GetOltPriorityCopyMapping_Response_MapACountFieldDescriptor(),
                new GetOltPriorityCopyMapping_Response_MapAFieldDescriptor(),
                new GetOltPriorityCopyMapping_Response_MapBCountFieldDescriptor(),
                new GetOltPriorityCopyMapping_Response_MapBFieldDescriptor()
            };
        }

    }

    /// <summary>
    /// Typed on the base class, so the descriptor serves GetOltPriorityCopyMappingRequest as well
    /// as any other subclass of the base.
    /// </summary>
    class GetOltPriorityCopyMapping_Request_SetToZeroFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetOltPriorityCopyMappingRequestBase>
    {
        public GetOltPriorityCopyMapping_Request_SetToZeroFieldDescriptor() : base("SetToZero", "Set To Zero", "Reserved set to zero") { }
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Ascii; }
        }
        public override IListFieldInfo GetListInfo()
        {
            // These bounds must equal the BoundedList(10, 10) built by the request base
            // constructor, because its SetToZero setter throws ArgumentException for a list whose
            // MinimumEntries or MaximumEntries differ.
            return new ListFieldInfo<byte>(10, 10);
        }
        public override BoundedList<byte> GetValue(GetOltPriorityCopyMappingRequestBase parent)
        {

            return parent.SetToZero;
        }
        public override void SetValue(GetOltPriorityCopyMappingRequestBase parent, BoundedList<byte> value)
        {

            // The setter ignores the same reference, throws on null or on mismatched bounds, and
            // otherwise raises PropertyChanged for SetToZero.
            parent.SetToZero = value;
        }
    }
    /// <summary>
    /// This is the response counterpart for the fixed 10-byte reserved block that the response's
    /// Pack writes before any other field.
    /// </summary>
    class GetOltPriorityCopyMapping_Response_SetToZeroFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetOltPriorityCopyMappingResponseBase>
    {
        public GetOltPriorityCopyMapping_Response_SetToZeroFieldDescriptor() : base("SetToZero", "Set To Zero", "Reserved set to zero") { }
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Ascii; }
        }
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(10, 10);
        }
        public override BoundedList<byte> GetValue(GetOltPriorityCopyMappingResponseBase parent)
        {

            return parent.SetToZero;
        }
        public override void SetValue(GetOltPriorityCopyMappingResponseBase parent, BoundedList<byte> value)
        {

            parent.SetToZero = value;
        }
    }
    /// <summary>
    /// No DisplayMode or GetListInfo override is given here, and the PriCopySelect value travels on
    /// the wire as a UInt16.
    /// </summary>
    class GetOltPriorityCopyMapping_Response_ModeAFieldDescriptor : FieldDescriptor<PriCopySelect, GetOltPriorityCopyMappingResponseBase>
    {
        public GetOltPriorityCopyMapping_Response_ModeAFieldDescriptor() : base("ModeA", "Mode A", "Set to TOS") { }
        public override PriCopySelect GetValue(GetOltPriorityCopyMappingResponseBase parent)
        {

            return parent.ModeA;
        }
        public override void SetValue(GetOltPriorityCopyMappingResponseBase parent, PriCopySelect value)
        {

            // The property setter returns early when the value is unchanged, so no PropertyChanged
            // event fires in that case.
            parent.ModeA = value;
        }
    }
}
