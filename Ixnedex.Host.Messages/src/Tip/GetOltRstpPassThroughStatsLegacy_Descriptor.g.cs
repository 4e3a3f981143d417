using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOltRstpPassThroughStatsLegacyDescriptor : MessageDescriptor
    {

        public GetOltRstpPassThroughStatsLegacyDescriptor()
            : base(typeof(GetOltRstpPassThroughStatsLegacyRequest), typeof(GetOltRstpPassThroughStatsLegacyResponse), 249, "GetOltRstpPassThroughStatsLegacy", "Get OLT RSTP Pass-Through Stats (Legacy)", "OLT port RSTP pass-through statistics", Categories.Rstp)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return (new IMessageConverter[]
                {
                });
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return (new IMessageConverter[]
                {
                });
            }
        }

        

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return (new IFieldDescriptor[]
			{
				new GetOltRstpPassThroughStatsLegacy_IDField_TargetFieldDescriptor(),
				new GetOltRstpPassThroughStatsLegacy_Request_ResetOnReadFieldDescriptor(),
				new GetOltRstpPassThroughStatsLegacy_Response_ParamFieldDescriptor(),
			});
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return (new IFieldDescriptor[]
			{
				new GetOltRstpPassThroughStatsLegacy_IDField_TargetFieldDescriptor(),
			});
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return (new IFieldDescriptor[]
			{
				new GetOltRstpPassThroughStatsLegacy_IDField_TargetFieldDescriptor(),
				new GetOltRstpPassThroughStatsLegacy_Request_ResetOnReadFieldDescriptor(),
			});
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return (new IFieldDescriptor[]
			{
				new GetOltRstpPassThroughStatsLegacy_IDField_TargetFieldDescriptor(),
				new GetOltRstpPassThroughStatsLegacy_Response_ParamFieldDescriptor(),
			});
		}
    }
}
