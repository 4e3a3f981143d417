/*
 * Describes message 635, Set ONU Optical Power Save, to the message framework. It names the
 * request and response classes that carry it, its name and display name, an empty description and
 * the NetworkParams category. It also lists the converters to the matching Get messages (ID 634)
 * and says which fields appear where. The field lists reuse the Get message's field descriptors,
 * since the set request has the Get response's base and the set reply has the Get request's base.
 * Each property or method call builds new arrays and new descriptor objects.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetOnuOpticalPowerSaveDescriptor : MessageDescriptor
    {
        public SetOnuOpticalPowerSaveDescriptor()
            : base(typeof(SetOnuOpticalPowerSaveRequest),
            typeof(SetOnuOpticalPowerSaveResponse),
            635,
            "SetOnuOpticalPowerSave",
            "Set Onu Optical Power Save ",
            "",
            Categories.NetworkParams)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A set request can be shown as the Get response it corresponds to, and
                // ToGetResponse copies Onu (cloned), SleepFlags and LueStatIndex.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuOpticalPowerSaveRequest, GetOnuOpticalPowerSaveResponse>(
                        "Get Onu Optical Power Save Response",
                        634,
                        ToGetResponse)
                };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // In the other direction, a set reply becomes a Get request for the same ONU.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuOpticalPowerSaveResponse, GetOnuOpticalPowerSaveRequest>(
                        "Get Onu Optical Power Save Request",
                        634,
                        ToGetRequest)
                };
            }
        }

        /// <summary>
        /// Static wrapper so the converter can take a method group; the copying itself is done by
        /// the request's ToGetResponse.
        /// </summary>
        private static GetOnuOpticalPowerSaveResponse ToGetResponse(SetOnuOpticalPowerSaveRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetOnuOpticalPowerSaveRequest ToGetRequest(SetOnuOpticalPowerSaveResponse source)
        {
            return source.ToGetRequest();
        }


        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
        {
        new GetOnuOpticalPowerSave_IDField_OnuFieldDescriptor(),
        new GetOnuOpticalPowerSave_Response_SleepFlagsFieldDescriptor(),
        new GetOnuOpticalPowerSave_Response_LueStatIndexFieldDescriptor(),
        };
        }

        /// <summary>
        /// Onu is the only ID field. SetOnuOpticalPowerSaveRequest.SendResult throws
        /// IDFieldMismatchException when a successful reply names a different ONU.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
        {
        new GetOnuOpticalPowerSave_IDField_OnuFieldDescriptor(),
        };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
        {
        new GetOnuOpticalPowerSave_IDField_OnuFieldDescriptor(),
        new GetOnuOpticalPowerSave_Response_SleepFlagsFieldDescriptor(),
        new GetOnuOpticalPowerSave_Response_LueStatIndexFieldDescriptor(),
        };
        }
        /// <summary>
        /// The reply carries only the ONU, matching the Get-request base of
        /// SetOnuOpticalPowerSaveResponse.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
        {
        new GetOnuOpticalPowerSave_IDField_OnuFieldDescriptor(),
        };
        }
    }
}
