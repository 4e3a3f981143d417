/*
 * Registers message 245 with the framework by pairing the set request and response classes, and
 * ties each side to the get message 244 through converters. The set request has the same body as a
 * get response (Target plus Bitmap), and the set response has the same body as a get request
 * (Target only). The field descriptors of the get message are therefore reused here.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor

    class SetOnuLacpConfigurationDescriptor : MessageDescriptor
    {
        public SetOnuLacpConfigurationDescriptor()
            : base(typeof(SetOnuLacpConfigurationRequest), typeof(SetOnuLacpConfigurationResponse), 245, "SetOnuLacpConfiguration", "Set ONU LACP Configuration", "ONU LACP pass-through configuration", Categories.Orphan)
        {
        }

        /// <summary>
        /// Lets a sent set request be shown as a get response: ToGetResponse clones Target and
        /// copies Bitmap, so the converted message shares no Target object with its source.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                yield return new MessageConverter<SetOnuLacpConfigurationRequest, GetOnuLacpConfigurationResponse>("Get ONU LACP Configuration  Response", 244, ToGetResponse);
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield return new MessageConverter<SetOnuLacpConfigurationResponse, GetOnuLacpConfigurationRequest>("Get ONU LACP Configuration  Request", 244, ToGetRequest);
            }
        }

        private static GetOnuLacpConfigurationResponse ToGetResponse(SetOnuLacpConfigurationRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetOnuLacpConfigurationRequest ToGetRequest(SetOnuLacpConfigurationResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetOnuLacpConfiguration_IDField_TargetFieldDescriptor();
            yield return new GetOnuLacpConfiguration_Response_BitmapFieldDescriptor();
        }
        /// <summary>
        /// Target is the only ID field, and it is the value SendResult compares between a
        /// successful request and its reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetOnuLacpConfiguration_IDField_TargetFieldDescriptor();
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetOnuLacpConfiguration_IDField_TargetFieldDescriptor();
            yield return new GetOnuLacpConfiguration_Response_BitmapFieldDescriptor();
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetOnuLacpConfiguration_IDField_TargetFieldDescriptor();
        }
    }

    #endregion
}
