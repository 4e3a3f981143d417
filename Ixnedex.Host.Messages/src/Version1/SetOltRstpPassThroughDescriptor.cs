/*
 * Registers message 241, the RSTP pass-through configuration, with its request and response types,
 * its names, its description and the Rstp category. The converters map a set request to the get
 * response with ID 240, and a set response to the get request with ID 240, each through the
 * message's own To method. The field lists keep the Target ID field apart from Param: the
 * all-fields and request-fields lists hold both, while the ID-fields and response-fields lists
 * hold Target alone.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Int8 = System.SByte;
using UInt8 = System.Byte;
using Int16 = System.Int16;
using UInt16 = System.UInt16;
using Int32 = System.Int32;
using UInt32 = System.UInt32;
using IEEEDouble = Ixnedex.Host.MessageFramework.IEEEDouble;
using MACAddress = Ixnedex.Host.MessageFramework.MACAddress;

namespace Ixnedex.Host.Messages.Version1
{
    class SetOltRstpPassThroughDescriptor : MessageDescriptor
    {
        public SetOltRstpPassThroughDescriptor()
            : base (typeof(SetOltRstpPassThroughRequest),
                typeof(SetOltRstpPassThroughResponse),
                241,
                "SetOltRstpPassThrough",
                "Set OLT RSTP Pass Through",
                "OLT port RSTP pass-through configuration",
                Categories.Rstp)
        {
        }

        /// <summary>
        /// A new array is built on each read. The 240 is the ID of the target get message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetOltRstpPassThroughRequest, GetOltRstpPassThroughResponse>("Get OLT RSTP Pass Through Response", 240, ToGetResponse )
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetOltRstpPassThroughResponse, GetOltRstpPassThroughRequest>("Get OLT RSTP Pass Through Request", 240, ToGetRequest )
                };
            }
        }

        static GetOltRstpPassThroughResponse ToGetResponse(SetOltRstpPassThroughRequest source)
        {
            return source.ToGetResponse();
        }

        static GetOltRstpPassThroughRequest ToGetRequest(SetOltRstpPassThroughResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetOltRstpPassThrough_IDField_TargetFieldDescriptor(),
                new GetOltRstpPassThrough_Response_ParamFieldDescriptor()
            };
        }

        /// <summary>
        /// Target is the only field marked as an ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetOltRstpPassThrough_IDField_TargetFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetOltRstpPassThrough_IDField_TargetFieldDescriptor(),
                new GetOltRstpPassThrough_Response_ParamFieldDescriptor()
            };
        }

        /// <summary>
        /// The response lists only Target, so Param is not described as a response field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetOltRstpPassThrough_IDField_TargetFieldDescriptor()
            };
        }
    }
}
