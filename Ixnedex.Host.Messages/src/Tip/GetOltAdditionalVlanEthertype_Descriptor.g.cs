using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOltAdditionalVlanEthertypeDescriptor : MessageDescriptor
    {

        public GetOltAdditionalVlanEthertypeDescriptor()
            : base(typeof(GetOltAdditionalVlanEthertypeRequest), typeof(GetOltAdditionalVlanEthertypeResponse), 130, "GetOltAdditionalVlanEthertype", "Get OLT Additional VLAN Ethertype", "Allows host to define alternate VLAN types for the OLT", Categories.NetworkParams)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return (new IMessageConverter[]
                {
                    new MessageConverter<GetOltAdditionalVlanEthertypeRequest, SetOltAdditionalVlanEthertypeResponse>("Set OLT Additional VLAN Ethertype Response", 131, ToSetResponse),
                });
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return (new IMessageConverter[]
                {
                    new MessageConverter<GetOltAdditionalVlanEthertypeResponse, SetOltAdditionalVlanEthertypeRequest>("Set OLT Additional VLAN Ethertype Request", 131, ToSetRequest),
                });
            }
        }

		private static SetOltAdditionalVlanEthertypeResponse ToSetResponse(GetOltAdditionalVlanEthertypeRequest source) { return source.ToSetResponse(); }
		private static SetOltAdditionalVlanEthertypeRequest ToSetRequest(GetOltAdditionalVlanEthertypeResponse source) { return source.ToSetRequest(); }
        

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return (new IFieldDescriptor[]
			{
				new GetOltAdditionalVlanEthertype_Response_CvlanEtherTypeFieldDescriptor(),
				new GetOltAdditionalVlanEthertype_Response_UseCvlanUpFieldDescriptor(),
				new GetOltAdditionalVlanEthertype_Response_UseCvlanDownFieldDescriptor(),
				new GetOltAdditionalVlanEthertype_Response_SvlanEtherTypeFieldDescriptor(),
			});
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return (new IFieldDescriptor[]
			{
				new GetOltAdditionalVlanEthertype_Response_CvlanEtherTypeFieldDescriptor(),
				new GetOltAdditionalVlanEthertype_Response_UseCvlanUpFieldDescriptor(),
				new GetOltAdditionalVlanEthertype_Response_UseCvlanDownFieldDescriptor(),
				new GetOltAdditionalVlanEthertype_Response_SvlanEtherTypeFieldDescriptor(),
			});
		}
    }
}
