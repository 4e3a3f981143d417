/*
 * Lets the framework read and write the LueRamNum value Ram on both GetLueDpReadRequest and
 * GetLueDpReadResponse by name, through each class's property.
 */
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Version1
{
	internal class GetLueDpRead_IDField_RamFieldDescriptor : FieldDescriptor<LueRamNum, GetLueDpReadRequest, GetLueDpReadResponse>
	{
		public GetLueDpRead_IDField_RamFieldDescriptor()
			: base(
				"Ram",
				"Ram",
				""){}

		#region Accessors

		public override LueRamNum GetValue(GetLueDpReadRequest parent) { return parent.Ram; }
		/// <summary>
		/// Setting through the property raises PropertyChanged only on a real change, and
		/// SendResult requires the response's Ram to equal the request's.
		/// </summary>
		public override void SetValue(GetLueDpReadRequest parent, LueRamNum value) { parent.Ram = value; }
		
		public override LueRamNum GetValue(GetLueDpReadResponse parent) { return parent.Ram; }
		public override void SetValue(GetLueDpReadResponse parent, LueRamNum value) { parent.Ram = value; }
		#endregion
	}
}
