/*
 * Describes the SetOltGpioState message (ID 288) to the message framework: which request and
 * response types it uses, which fields each side carries, and how each side converts into the
 * matching GetOltGpioState message (ID 289). The request carries only Purpose. The response
 * carries Purpose and State. The converters delegate to conversion methods on the message classes.
 * The field descriptors read and write values through the request and response base classes, so
 * generic code can reach each field by name without knowing the concrete message type.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary> Descriptor for the SetOltGpioState message </summary>
    internal class SetOltGpioStateDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 288 passed here matches the MessageID that SetOltGpioStateRequest and
        /// SetOltGpioStateResponse report, which ties the descriptor to those classes.
        /// </summary>
        public SetOltGpioStateDescriptor()
            : base(typeof(SetOltGpioStateRequest), typeof(SetOltGpioStateResponse), 288, "SetOltGpioState", "Set OLT GPIO State", "OLT GPIO state", Categories.OltLowLevel)
        {
        }
        
        /// <summary> Gets the request message converters </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                // A new array and converter are built on every read of this property. The
                // converter maps a set request onto the Get response type registered under ID 289.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOltGpioStateRequest, GetOltGpioStateResponse>("Get OLT GPIO State Response", 289, ToGetResponse)
                };
            }
        }

        private static GetOltGpioStateResponse ToGetResponse(SetOltGpioStateRequest source)
        {
            // The Get response produced here has only Purpose copied from the request, since the
            // request has no State to carry over.
            return source.ToGetResponse();
        }
        
        /// <summary> Gets the response message converters </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            {
                // A response converts into a Get request registered under 289, mirroring the
                // request-side converter above.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOltGpioStateResponse, GetOltGpioStateRequest>("Get OLT GPIO State Request", 289, ToGetRequest)
                };
            }
        }

        private static GetOltGpioStateRequest ToGetRequest(SetOltGpioStateResponse source)
        {
            // Copies both Purpose and State into the new Get request.
            return source.ToGetRequest();
        }

        /// <summary> Gets the fields </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Purpose comes first and State second; this order matches GetResponseFields.
            return new IFieldDescriptor[]
            {
                new SetOltGpioState_IDField_PurposeFieldDescriptor(), 
                new SetOltGpioState_Response_StateFieldDescriptor()
            };
        }

        /// <summary>Gets the fields that make up the "ID" of this message</summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Purpose is the only ID field. SendResult throws IDFieldMismatchException when a
            // successful response's Purpose differs from the request's.
            return new IFieldDescriptor[]
            {
                new SetOltGpioState_IDField_PurposeFieldDescriptor()
            };
        }


        /// <summary>Gets the fields in the request part this message</summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request side exposes only Purpose; State exists only on the response.
            return new IFieldDescriptor[]
            {
                new SetOltGpioState_IDField_PurposeFieldDescriptor()
            };
        }

        /// <summary>Gets the fields in the response part this message</summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Purpose appears here as well as in the request, so the ID can be compared across
            // both sides.
            return new IFieldDescriptor[]
            {
                new SetOltGpioState_IDField_PurposeFieldDescriptor(), 
                new SetOltGpioState_Response_StateFieldDescriptor()
            };
        }
    }
    /// <summary>
    /// One descriptor serves both base classes, with one GetValue/SetValue overload for each,
    /// because Purpose lives on the request and the response.
    /// </summary>
    internal class SetOltGpioState_IDField_PurposeFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.OltGpioPurpose, SetOltGpioStateRequestBase, SetOltGpioStateResponseBase>
    {
        public SetOltGpioState_IDField_PurposeFieldDescriptor()
            : base("Purpose", "Purpose", "Gpio Purpose")
        {
        }
        public override Ixnedex.Host.Messages.Version1.Structures.OltGpioPurpose GetValue(SetOltGpioStateRequestBase parent)
        {
            return parent.Purpose;
        }

        public override void SetValue(SetOltGpioStateRequestBase parent, Ixnedex.Host.Messages.Version1.Structures.OltGpioPurpose value)
        {
            parent.Purpose = value;
        }
        public override Ixnedex.Host.Messages.Version1.Structures.OltGpioPurpose GetValue(SetOltGpioStateResponseBase parent)
        {
            return parent.Purpose;
        }

        public override void SetValue(SetOltGpioStateResponseBase parent, Ixnedex.Host.Messages.Version1.Structures.OltGpioPurpose value)
        {
            parent.Purpose = value;
        }
    }

    /// <summary>
    /// Typed only against the response base, because State is never part of the request.
    /// </summary>
    internal class SetOltGpioState_Response_StateFieldDescriptor : FieldDescriptor<System.Boolean, SetOltGpioStateResponseBase>
    {
        public SetOltGpioState_Response_StateFieldDescriptor()
            : base("State", "State", "GPIO state")
        {
        }
        public override System.Boolean GetValue(SetOltGpioStateResponseBase parent)
        {
            return parent.State;
        }

        public override void SetValue(SetOltGpioStateResponseBase parent, System.Boolean value)
        {
            parent.State = value;
        }
    }
}
