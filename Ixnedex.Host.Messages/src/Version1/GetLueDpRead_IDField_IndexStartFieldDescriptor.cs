/*
 * Lets the framework read and write IndexStart on both GetLueDpReadRequest and
 * GetLueDpReadResponse by name, always going through each class's own property.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Version1
{
	internal class GetLueDpRead_IDField_IndexStartFieldDescriptor : FieldDescriptor<ushort, GetLueDpReadRequest, GetLueDpReadResponse>
	{
		public GetLueDpRead_IDField_IndexStartFieldDescriptor()
			: base(
				"IndexStart",
				"Index Start",
				""){}

		#region Accessors

		public override ushort GetValue(GetLueDpReadRequest parent) { return parent.IndexStart; }
		/// <summary>
		/// Going through the property raises PropertyChanged only when the value changes; the
		/// request's SendResult later requires the response value to match this one.
		/// </summary>
		public override void SetValue(GetLueDpReadRequest parent, ushort value) { parent.IndexStart = value; }
		
		public override ushort GetValue(GetLueDpReadResponse parent) { return parent.IndexStart; }
		public override void SetValue(GetLueDpReadResponse parent, ushort value) { parent.IndexStart = value; }
		#endregion
	}
}
