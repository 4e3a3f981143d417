/*
 * Lets the framework read and write IndexEnd on both GetLueDpReadRequest and GetLueDpReadResponse
 * by name, always going through each class's own property.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Version1
{
	internal class GetLueDpRead_IDField_IndexEndFieldDescriptor : FieldDescriptor<ushort, GetLueDpReadRequest, GetLueDpReadResponse>
	{
		public GetLueDpRead_IDField_IndexEndFieldDescriptor()
			: base(
				"IndexEnd",
				"Index End",
				""){}

		#region Accessors

		public override ushort GetValue(GetLueDpReadRequest parent) { return parent.IndexEnd; }
		/// <summary>
		/// Going through the property raises PropertyChanged only when the value changes; the
		/// request's SendResult later requires the response value to match this one.
		/// </summary>
		public override void SetValue(GetLueDpReadRequest parent, ushort value) { parent.IndexEnd = value; }
		
		public override ushort GetValue(GetLueDpReadResponse parent) { return parent.IndexEnd; }
		public override void SetValue(GetLueDpReadResponse parent, ushort value) { parent.IndexEnd = value; }
		#endregion
	}
}
