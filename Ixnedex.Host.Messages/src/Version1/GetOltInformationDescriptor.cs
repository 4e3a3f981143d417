/*
 * Describes message 7 to the framework: the request and response pair, names, and OLT management
 * category. The only field is the response's OLT information structure.
 */
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetOltInformationDescriptor : MessageDescriptor
    {
        public GetOltInformationDescriptor()
            : base(typeof(GetOltInformationRequest), typeof(GetOltInformationResponse), 7, "GetOltInformation", "Get OLT Information", "Gathers information about an OLT", Categories.OltManagement)
        {
        }

		/// <summary>
		/// Both converter lists are empty, so no conversion to another message is offered.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] 
				{					
				};				
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
            get
            {
				return new IMessageConverter[] 
				{					
				};				
            }
		}


        /// <summary>
        /// The request carries no fields, so both field lists hold the same single Info descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltInformation_Response_InfoFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltInformation_Response_InfoFieldDescriptor()
            };
        }
    }
}
