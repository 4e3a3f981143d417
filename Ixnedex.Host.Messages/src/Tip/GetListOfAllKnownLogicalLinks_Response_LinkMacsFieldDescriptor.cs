using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	//GetListOfAllKnownLogicalLinks FieldDescriptors

	/// <summary>
	/// IFieldDescriptor implementation for GetListOfAllKnownLogicalLinks Response LinkMacs.
	/// </summary>
	class GetListOfAllKnownLogicalLinks_Response_LinkMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, GetListOfAllKnownLogicalLinksResponse>
	{
		public GetListOfAllKnownLogicalLinks_Response_LinkMacsFieldDescriptor() : base(
			"LinkMacs",
			"Link Macs",
			"All known links")
		{}
		
		/// <summary>
		/// Gets an IListFieldInfo that contains all list metadata for this field.
		/// </summary>
		/// <returns>An IListFieldInfo that contains all list metadata for this field.</returns>
		public override IListFieldInfo GetListInfo()
		{
			// The list metadata is built with no arguments and does not state the bounds of the
			// list.
			return new ListFieldInfo<MacAddress>();
		}
		
		/// <summary>
		/// Gets the value of this field from the provided GetListOfAllKnownLogicalLinksResponse object.
		/// </summary>
		/// <param name="parent">Parent GetListOfAllKnownLogicalLinksResponse</param>
		/// <returns>Value of this field from the provided GetListOfAllKnownLogicalLinksResponse object.</returns>
		public override BoundedList<MacAddress> GetValue(GetListOfAllKnownLogicalLinksResponse parent)
		{
			return parent.LinkMacs;
		}

		/// <summary>
		/// Attempts to set the value of this field for the provided GetListOfAllKnownLogicalLinksResponse object to the provided value.
		/// </summary>
		/// <param name="parent">Parent GetListOfAllKnownLogicalLinksResponse</param>
		/// <param name="value">Value to set this field to</param>
		public override void SetValue(GetListOfAllKnownLogicalLinksResponse parent, BoundedList<MacAddress> value)
		{
			// This goes through the LinkMacs setter, so a null list or a list with different
			// bounds throws.
			parent.LinkMacs = value;
		}
	}
}
