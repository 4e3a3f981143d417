/*
 * Exposes GetOltInformationResponse.Info to the framework by name and description, reading and
 * writing through the Info property.
 */
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Field descriptor for GetOltInformationResponse.Info.
	/// </summary>
	internal class GetOltInformation_Response_InfoFieldDescriptor : FieldDescriptor<Structures.OltInfo, GetOltInformationResponse>
	{
		public GetOltInformation_Response_InfoFieldDescriptor()
			: base("Info", "Info", "OLT information structure")
		{ }

		public override Structures.OltInfo GetValue(GetOltInformationResponse parent)
		{
			return parent.Info;
		}

		/// <summary>
		/// Assignment goes through the property setter, which throws ArgumentNullException on null.
		/// </summary>
		public override void SetValue(GetOltInformationResponse parent, Structures.OltInfo value)
		{
			parent.Info = value;
		}
	}
}
