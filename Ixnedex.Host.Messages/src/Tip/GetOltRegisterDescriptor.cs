/*
 * Registers the message 70 request/response pair with display names and a category. It also offers
 * conversions to the matching set messages: a get request becomes a set response and a get
 * response becomes a set request. Each conversion delegates to a method on the source message. The
 * field lists mark Reg as the ID field present in both directions, while Val appears only in the
 * response.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes the message for discovery and instantiation.
    /// </summary>
    internal class GetOltRegisterDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Create a new descriptor.
        /// </summary>
        public GetOltRegisterDescriptor()
            : base(typeof(GetOltRegisterRequest), typeof(GetOltRegisterResponse), 70, "GetOltRegister", "Get OLT Register", "OLT register read/write", Categories.OltLowLevel)
        {
        }

        /// <summary>
        /// Each access builds a new array holding one converter.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The converter targets ID 71, and ToSetResponse supplies the conversion.
                return new[]
                {
                    new MessageConverter<GetOltRegisterRequest, SetOltRegisterResponse>("Set OLT Register Response", 71, ToSetResponse),
                };
            }
        }        
        
        /// <summary>
        /// Each access builds a new array holding one converter.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new[]
                {
                    new MessageConverter<GetOltRegisterResponse, SetOltRegisterRequest>("Set OLT Register Request", 71, ToSetRequest),
                };
            }
        }        
        
        /// <summary>
        /// Static wrapper so the method can be passed as the converter delegate. The copying
        /// happens in GetOltRegisterRequest.ToSetResponse.
        /// </summary>
        private static SetOltRegisterResponse ToSetResponse(GetOltRegisterRequest source)
        {
            return source.ToSetResponse();
        }        
    
        /// <summary>
        /// Static wrapper passed as the converter delegate. GetOltRegisterResponse.ToSetRequest
        /// copies Reg and Val.
        /// </summary>
        private static SetOltRegisterRequest ToSetRequest(GetOltRegisterResponse source)
        {
            return source.ToSetRequest();
        }        

        /// <summary>
        /// Lists each distinct field once, whereas GetResponseFields repeats Reg.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltRegister_IDField_RegFieldDescriptor(), 
                new GetOltRegister_Response_ValFieldDescriptor(), 
            };
        }

        /// <summary>
        /// Reg is the only ID field. GetOltRegisterRequest.SendResult compares it between request
        /// and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetOltRegister_IDField_RegFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetOltRegister_IDField_RegFieldDescriptor();
        }

        /// <summary>
        /// Yields Reg before Val, the same order in which GetOltRegisterResponseBase packs them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetOltRegister_IDField_RegFieldDescriptor();
            yield return new GetOltRegister_Response_ValFieldDescriptor();
        }
    }
}
