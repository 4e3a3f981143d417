/*
 * Lets the framework read and write the LueDataPortTableSel value Table on both
 * GetLueDpReadRequest and GetLueDpReadResponse by name, through each class's property.
 */
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Version1
{
	internal class GetLueDpRead_IDField_TableFieldDescriptor : FieldDescriptor<LueDataPortTableSel, GetLueDpReadRequest, GetLueDpReadResponse>
	{
		public GetLueDpRead_IDField_TableFieldDescriptor()
			: base(
				"Table",
				"Table",
				""){}

		#region Accessors

		public override LueDataPortTableSel GetValue(GetLueDpReadRequest parent) { return parent.Table; }
		/// <summary>
		/// Setting through the property raises PropertyChanged only on a real change, and
		/// SendResult throws IDFieldMismatchException when the response's Table differs from the
		/// request's.
		/// </summary>
		public override void SetValue(GetLueDpReadRequest parent, LueDataPortTableSel value) { parent.Table = value; }
		
		public override LueDataPortTableSel GetValue(GetLueDpReadResponse parent) { return parent.Table; }
		public override void SetValue(GetLueDpReadResponse parent, LueDataPortTableSel value) { parent.Table = value; }
		#endregion
	}
}
