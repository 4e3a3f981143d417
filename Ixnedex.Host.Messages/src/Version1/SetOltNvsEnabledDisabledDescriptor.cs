/*
 * Registers message 302 with its request and response types, its names, its description and the
 * OltManagement category. The converters map a set request to the get response with ID 301, and a
 * set response to the get request with ID 301, through ToGetResponse and ToGetRequest on the
 * messages. Only one field, AfterNextBoot, is described, and it appears in both the all-fields and
 * request-fields lists.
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
    class SetOltNvsEnabledDisabledDescriptor : MessageDescriptor
    {
        public SetOltNvsEnabledDisabledDescriptor()
            : base (typeof(SetOltNvsEnabledDisabledRequest),
                typeof(SetOltNvsEnabledDisabledResponse),
                302,
                "SetOltNvsEnabledDisabled",
                "Set OLT NVS Enabled/Disabled",
                "Sets whether or not NVS is enabled for the OLT",
                Categories.OltManagement)
        {
        }

        /// <summary>
        /// A new array is built on each read. The 301 identifies the target get message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetOltNvsEnabledDisabledRequest, GetOltNvsEnabledDisabledResponse>("Get OLT NVS Enabled/Disabled Response", 301, ToGetResponse )
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetOltNvsEnabledDisabledResponse, GetOltNvsEnabledDisabledRequest>("Get OLT NVS Enabled/Disabled Request", 301, ToGetRequest )
                };
            }
        }

        static GetOltNvsEnabledDisabledResponse ToGetResponse(SetOltNvsEnabledDisabledRequest source)
        {
            return source.ToGetResponse();
        }

        static GetOltNvsEnabledDisabledRequest ToGetRequest(SetOltNvsEnabledDisabledResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// AfterNextBoot is the only payload field in this message pair, because the response is
        /// empty.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new SetOltNvsEnabledDisabled_Request_AfterNextBootFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new SetOltNvsEnabledDisabled_Request_AfterNextBootFieldDescriptor()
            };
        }

    }
}
