#pragma warning disable 1591

using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Descriptor class for <see cref="DeleteLinkEncryptionMode"/> message.
	/// </summary>
	class DeleteLinkEncryptionModeDescriptor: MessageDescriptor
	{
		/// <summary>Default constructor for DeleteLinkEncryptionModeDescriptor</summary>
		public DeleteLinkEncryptionModeDescriptor() :
			base(
				typeof(DeleteLinkEncryptionModeRequest),
				typeof(DeleteLinkEncryptionModeResponse),
				(ushort)0x18A,
				("DeleteLinkEncryptionMode"),
				("Delete Link Encryption Mode"),
				("Restore default encryption mode and key exchange timeout for link"),
				Categories.Security)
		{}
		
		/// <summary>Gets a list of all defined MessageConverters for the request.</summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			// No request converters are defined for this message. A new empty array is returned on
			// each call.
			get { return new IMessageConverter[]{}; }
		}
		
		/// <summary>Gets a list of all defined MessageConverters for the response.</summary>
		public override IEnumerable<IMessageConverter> ResponseConverters {
			// No response converters are defined either.
			get { return new IMessageConverter[]{}; }
		}
		

		// Message members
		/// <summary>Gets a list of all fields defined in this message.</summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new DeleteLinkEncryptionMode_IDField_TargetLinkFieldDescriptor() }; }
		
		/// <summary>Gets a list of fields that make up the message's id.</summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new DeleteLinkEncryptionMode_IDField_TargetLinkFieldDescriptor() }; }
		
		
		/// <summary>Gets a list of fields defined in this message's Request part</summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new DeleteLinkEncryptionMode_IDField_TargetLinkFieldDescriptor() }; }
		
		/// <summary>Gets a list of fields defined in this message's Response part</summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new DeleteLinkEncryptionMode_IDField_TargetLinkFieldDescriptor() }; }
	}
}

#pragma warning restore 1591
