#pragma warning disable 1591

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region DeleteLinkEncryptionMode ID Fields

	/// <summary>Descriptor class for <see cref='DeleteLinkEncryptionModeRequest.TargetLink'/> and <see cref='DeleteLinkEncryptionModeResponse.TargetLink'/></summary>
	class DeleteLinkEncryptionMode_IDField_TargetLinkFieldDescriptor : FieldDescriptor<MacAddress,DeleteLinkEncryptionModeRequest,DeleteLinkEncryptionModeResponse>
	{

		/// <summary>Default constructor for DeleteLinkEncryptionMode_IDField_TargetLinkFieldDescriptor</summary>
		public DeleteLinkEncryptionMode_IDField_TargetLinkFieldDescriptor()
			: base(
				("TargetLink"),
				("Target Link"),
				("Target link MAC address"))
		{}

		/// <summary>Gets value of TargetLink</summary>
		public override MacAddress GetValue(DeleteLinkEncryptionModeRequest parent) { return parent.TargetLink; }

		/// <summary>Sets value of TargetLink</summary>
		public override void SetValue(DeleteLinkEncryptionModeRequest parent, MacAddress value) { parent.TargetLink = value; }

		/// <summary>Gets value of TargetLink</summary>
		public override MacAddress GetValue(DeleteLinkEncryptionModeResponse parent) { return parent.TargetLink; }

		/// <summary>Sets value of TargetLink</summary>
		public override void SetValue(DeleteLinkEncryptionModeResponse parent, MacAddress value) { parent.TargetLink = value; }
	}
	#endregion

}

#pragma warning restore 1591
