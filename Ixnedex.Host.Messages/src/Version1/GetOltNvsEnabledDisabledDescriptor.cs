/*
 * Describes message 301 to the framework and links it to the set message 302. A get request
 * converts to a freshly constructed set response. A get response converts to a set request that
 * carries only AfterNextBoot; the Current flag has no place in the set request and is dropped. The
 * response inherits AfterNextBoot from the set request's base class, which is why the field lists
 * reuse the set request's AfterNextBoot descriptor.
 */
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetOltNvsEnabledDisabledDescriptor : MessageDescriptor
    {
        public GetOltNvsEnabledDisabledDescriptor()
            : base(typeof(GetOltNvsEnabledDisabledRequest), typeof(GetOltNvsEnabledDisabledResponse), 301, "GetOltNvsEnabledDisabled", "Get OLT NVS Enabled/Disabled", "Sets whether or not NVS is enabled for the OLT", Categories.OltManagement)
        {
        }

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] 
				{
					new MessageConverter<GetOltNvsEnabledDisabledRequest, SetOltNvsEnabledDisabledResponse>("Set OLT NVS Enabled/Disabled Response", 302, ToSetResponse)
				};				
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
            get
            {
				return new IMessageConverter[] 
				{
					new MessageConverter<GetOltNvsEnabledDisabledResponse, SetOltNvsEnabledDisabledRequest>("Set OLT NVS Enabled/Disabled Request", 302, ToSetRequest)
				};				
            }
		}


	/// <summary>
	/// These adapters only match the delegate shape the converters require; the conversion itself
	/// lives on the message classes.
	/// </summary>
	private static SetOltNvsEnabledDisabledResponse ToSetResponse(GetOltNvsEnabledDisabledRequest source)
	{
		return source.ToSetResponse();
	}

	private static SetOltNvsEnabledDisabledRequest ToSetRequest(GetOltNvsEnabledDisabledResponse source)
	{
		return source.ToSetRequest();
	}

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltNvsEnabledDisabled_Response_CurrentFieldDescriptor(),
                new SetOltNvsEnabledDisabled_Request_AfterNextBootFieldDescriptor()
            };
        }

        /// <summary>
        /// Holds the same two descriptors as GetAllFields, listed in the opposite order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new SetOltNvsEnabledDisabled_Request_AfterNextBootFieldDescriptor(),
                new GetOltNvsEnabledDisabled_Response_CurrentFieldDescriptor()
            };
        }
    }
}
