/*
 * Lets the framework read and write the FirstRtpTidName byte list on the H.248 RTP TID information
 * response.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
	internal class GetTelbezo21H248RtpTidInformation_Response_FirstRtpTidNameFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetTelbezo21H248RtpTidInformationResponse>
	{
		public GetTelbezo21H248RtpTidInformation_Response_FirstRtpTidNameFieldDescriptor() : 
				base("FirstRtpTidName", "First RTP TID Name", "Frist RTP TID Name") {} 


		/// <summary>
		/// Both list bounds here are 32, the same pair the persistent util uses to build its
		/// FirstRtpTidName list.
		/// </summary>
		public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(32, 32, null, null); } 
		public override BoundedList<byte> GetValue(GetTelbezo21H248RtpTidInformationResponse parent) { return parent.FirstRtpTidName; } 
		public override void SetValue(GetTelbezo21H248RtpTidInformationResponse parent, BoundedList<byte> value) { parent.FirstRtpTidName = value; } 
	}
}
