using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary> Descriptor for the SetOltRegister message </summary>
    internal class SetOltRegisterDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Message ID 71 must match the MessageID in both SetOltRegister classes.
        /// </summary>
        public SetOltRegisterDescriptor()
            : base(typeof(SetOltRegisterRequest), typeof(SetOltRegisterResponse), 71, "SetOltRegister", "Set OLT Register", "OLT register read/write", Categories.OltLowLevel)
        {
        }
        
        /// <summary> Gets the request message converters </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                // A set request holds Reg and Val, the same as a get response, ID 70.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOltRegisterRequest, GetOltRegisterResponse>("Get OLT Register Response", 70, ToGetResponse)
                };
            }
        }

        private static GetOltRegisterResponse ToGetResponse(SetOltRegisterRequest source)
        {
            return source.ToGetResponse();
        }
        
        /// <summary> Gets the response message converters </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            {
                // The set reply, Reg only, maps to the get request, ID 70.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOltRegisterResponse, GetOltRegisterRequest>("Get OLT Register Request", 70, ToGetRequest)
                };
            }
        }

        private static GetOltRegisterRequest ToGetRequest(SetOltRegisterResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary> Gets the fields </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Reuses the get message's descriptors: Reg identifies, Val is carried only in the
            // request.
            return new IFieldDescriptor[]
            {
                new GetOltRegister_IDField_RegFieldDescriptor(), 
                new GetOltRegister_Response_ValFieldDescriptor()
            };
        }

        /// <summary>Gets the fields that make up the "ID" of this message</summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltRegister_IDField_RegFieldDescriptor()
            };
        }


        /// <summary>Gets the fields in the request part this message</summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltRegister_IDField_RegFieldDescriptor(), 
                new GetOltRegister_Response_ValFieldDescriptor()
            };
        }

        /// <summary>Gets the fields in the response part this message</summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The reply carries only Reg, the register that was written.
            return new IFieldDescriptor[]
            {
                new GetOltRegister_IDField_RegFieldDescriptor()
            };
        }
    }
}
