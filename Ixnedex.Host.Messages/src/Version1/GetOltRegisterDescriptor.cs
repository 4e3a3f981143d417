/*
 * Describes message 70, a single-register read, to the message framework: the request and response
 * classes it pairs, the fields on each side, how each field is read or written on a message
 * object, and how a read request or response turns into the matching set-register message. Each
 * field list builds fresh field-descriptor instances on every call. Reg is listed as the ID field
 * and in both request and response, while Val appears only on the response side.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    class GetOltRegisterDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passes the request and response types and 70, the number both message classes return as
        /// their MessageID, so these must stay in step.
        /// </summary>
        public GetOltRegisterDescriptor()
            : base(typeof(GetOltRegisterRequest), typeof(GetOltRegisterResponse), 70, "GetOltRegister", "Get OLT Register", "OLT register read/write", Categories.OltLowLevel)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array is built on every read; the converter maps a read request to a set
                // response with only Reg copied, since the read request has no value to carry.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltRegisterRequest,SetOltRegisterResponse>
                        ("Set OLT Register Response", 71, ToSetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Maps a read response to a set request with both Reg and Val copied, so a value
                // that was read can be written back.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltRegisterResponse,SetOltRegisterRequest>
                        ("Set OLT Register Request", 71, ToSetRequest)
                };
            }
        }

        private static SetOltRegisterResponse ToSetResponse(GetOltRegisterRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOltRegisterRequest ToSetRequest(GetOltRegisterResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
         {
             return new IFieldDescriptor[]
             {
            new GetOltRegister_IDField_RegFieldDescriptor(),
            new GetOltRegister_Response_ValFieldDescriptor(),
            };
         }


        /// <summary>
        /// Reg is the ID field: the request's SendResult throws when a successful reply's Reg
        /// differs from the one sent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
         {
             return new IFieldDescriptor[]
             {
            new GetOltRegister_IDField_RegFieldDescriptor(),
             };
         }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
         {
             return new IFieldDescriptor[]
             {
            new GetOltRegister_IDField_RegFieldDescriptor(),
             };
         }


        public override IEnumerable<IFieldDescriptor> GetResponseFields()
         {
             return new IFieldDescriptor[]
             {
            new GetOltRegister_IDField_RegFieldDescriptor(),
            new GetOltRegister_Response_ValFieldDescriptor(),
             };
         }

    }

    /// <summary>
    /// Typed over both base classes, so one instance gets and sets Reg on either a request or a
    /// response; the two overload pairs do the same thing on each side.
    /// </summary>
    class GetOltRegister_IDField_RegFieldDescriptor : FieldDescriptor<UInt32, GetOltRegisterRequestBase, GetOltRegisterResponseBase>
    {
        public GetOltRegister_IDField_RegFieldDescriptor()
            : base("Reg", "Reg", "Register number")
        {
        }

        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }

        public override UInt32 GetValue(
            GetOltRegisterRequestBase parent)
        {
            return parent.Reg;
        }

        public override void SetValue(
            GetOltRegisterRequestBase parent,
            UInt32 value)
        {
            parent.Reg = value;
        }

        public override UInt32 GetValue(
            GetOltRegisterResponseBase parent)
        {
            return parent.Reg;
        }

        public override void SetValue(
            GetOltRegisterResponseBase parent,
            UInt32 value)
        {
            parent.Reg = value;
        }
    }

    /// <summary>
    /// Bound only to the response base type, because the read request carries no value.
    /// </summary>
    class GetOltRegister_Response_ValFieldDescriptor : FieldDescriptor<UInt32, GetOltRegisterResponseBase>
    {
        public GetOltRegister_Response_ValFieldDescriptor()
            : base("Val", "Val", "Register value")
        {
        }

        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }

        public override UInt32 GetValue(
            GetOltRegisterResponseBase parent)
        {
            return parent.Val;
        }

        public override void SetValue(
            GetOltRegisterResponseBase parent,
            UInt32 value)
        {
            parent.Val = value;
        }
    }
}
