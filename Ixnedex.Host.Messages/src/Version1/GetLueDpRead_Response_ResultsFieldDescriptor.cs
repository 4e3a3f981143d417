/*
 * Exposes the Results list of DpReadResult entries on GetLueDpReadResponse only, since the request
 * carries no such field.
 */
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;


namespace Ixnedex.Host.Messages.Version1
{
	internal class GetLueDpRead_Response_ResultsFieldDescriptor : FieldDescriptor<BoundedList<DpReadResult>, GetLueDpReadResponse>
	{
		public GetLueDpRead_Response_ResultsFieldDescriptor()
			: base(
				"Results",
				"Results",
				""){}
		#region ListInfo

		/// <summary>
		/// A new ListFieldInfo is built on every call.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<DpReadResult>(null, null, null, null);
		}
		#endregion
		#region Accessors

		public override BoundedList<DpReadResult> GetValue(GetLueDpReadResponse parent) { return parent.Results; }
		/// <summary>
		/// The response's setter throws ArgumentNullException for null and ArgumentException when
		/// MinimumEntries or MaximumEntries differ from the current list's.
		/// </summary>
		public override void SetValue(GetLueDpReadResponse parent, BoundedList<DpReadResult> value) { parent.Results = value; }

		#endregion
	}
}
