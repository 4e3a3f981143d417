/*
 * Registers message 153 with the framework: its request and response types, names, category and
 * fields, plus conversions into the matching set message. A GetLinkOamRateControlRequest converts
 * into a SetLinkOamRateControlResponse, and a GetLinkOamRateControlResponse converts into a
 * SetLinkOamRateControlRequest, with both converters tagged 154. Each conversion calls the source
 * object's own method. Link is the only ID and request field, while responses also carry MaxRate
 * and MinRate.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetLinkOamRateControlDescriptor : MessageDescriptor
    {
        public GetLinkOamRateControlDescriptor()
            : base(
                typeof(GetLinkOamRateControlRequest),
                typeof(GetLinkOamRateControlResponse),
                (ushort)153,
                "GetLinkOamRateControl",
                "Get Link OAM Rate Control",
                "Manages OAM rate for a specific link",
                Categories.OnuManagement
                )
        {
        }

        /// <summary>
        /// Each read of this property builds a new array and converter. Going from a request to a
        /// set response copies only a clone of Link, as the request class's ToSetResponse shows.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetLinkOamRateControlRequest, SetLinkOamRateControlResponse>(
                        "Set Link OAM Rate Control Response",
                        (ushort)154,
                        new MessagePartConverter<GetLinkOamRateControlRequest, SetLinkOamRateControlResponse>(ToSetResponse)
                        ),
                };
            }
        }

        /// <summary>
        /// Going from a read response to a set request copies Link and both rates, so values read
        /// from the OLT can be edited and written back.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetLinkOamRateControlResponse, SetLinkOamRateControlRequest>(
                        "Set Link OAM Rate Control Request",
                        (ushort)154,
                        new MessagePartConverter<GetLinkOamRateControlResponse, SetLinkOamRateControlRequest>(ToSetRequest)
                        ),
                };
            }
        }

        private static SetLinkOamRateControlResponse ToSetResponse(GetLinkOamRateControlRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetLinkOamRateControlRequest ToSetRequest(GetLinkOamRateControlResponse source)
        {
            return source.ToSetRequest();
        }

        #region Field Descriptors

        /// <summary>
        /// GetAllFields and GetResponseFields list the same three descriptors in the same order, so
        /// keep them in step.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetLinkOamRateControl_IDField_LinkFieldDescriptor(),
                new GetLinkOamRateControl_Response_MaxRateFieldDescriptor(),
                new GetLinkOamRateControl_Response_MinRateFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetLinkOamRateControl_IDField_LinkFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetLinkOamRateControl_IDField_LinkFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetLinkOamRateControl_IDField_LinkFieldDescriptor(),
                new GetLinkOamRateControl_Response_MaxRateFieldDescriptor(),
                new GetLinkOamRateControl_Response_MinRateFieldDescriptor()
            };
        }
        #endregion Field Descriptors

    }
}
