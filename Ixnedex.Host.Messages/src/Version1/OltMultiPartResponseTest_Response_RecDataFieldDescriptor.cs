using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1  // Namespace must be of the form SystemName.Messages.VersionNumber
{
	#region Message Response field descriptors

	/// <summary>
	/// Describes the RecData field of an OltMultiPartResponseTestResponse
	/// </summary>
	internal class OltMultiPartResponseTest_Response_RecDataFieldDescriptor : FieldDescriptor<BoundedList<byte>, OltMultiPartResponseTestResponse>
	{
		/// <summary>
		/// OltMultiPartResponseTest_Response_RecDataFieldDescriptor class constructor
		/// </summary>
		public OltMultiPartResponseTest_Response_RecDataFieldDescriptor()
			: base("RecData", "Rec Data", "The received data -- should be incrementing bytes")
		{
		}

		/// <summary>
		/// Display mode of the field
		/// </summary>
		public override FieldDisplayMode DisplayMode
		{
			// Received bytes are shown in hex, which makes a break in the incrementing pattern
			// easy to spot.
			get { return FieldDisplayMode.Hex; }
		}

		/// <summary>
		/// Gets the list information of the field
		/// </summary>
		/// <returns>List information</returns>
		public override IListFieldInfo GetListInfo()
		{
			// All bounds are left null, so the list carries no fixed minimum or maximum entry
			// count for display or editing.
			return new ListFieldInfo<byte>(null, null, null, null);
		}

		/// <summary>
		/// Gets the field value
		/// </summary>
		/// <param name="parent">Response holding the field</param>
		/// <returns>Field value</returns>
		public override BoundedList<byte> GetValue(OltMultiPartResponseTestResponse parent)
		{
			// Returns the response's own list rather than a copy, so edits through this descriptor
			// change the response directly.
			return parent.RecData;
		}

		/// <summary>
		/// Sets the field value
		/// </summary>
		/// <param name="parent">Response holding the field</param>
		/// <param name="value">New field value</param>
		public override void SetValue(OltMultiPartResponseTestResponse parent, BoundedList<byte> value)
		{
			parent.RecData = value;
		}
	}

	#endregion
}
