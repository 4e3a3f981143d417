/*
 * Describes the TELBEZO ONU authentication request-info structure to the message framework as a
 * classified structure. The Type field is supplied both to the base constructor and as the only
 * common field. Its value is matched against the sub-structure list to select which type describes
 * the rest of the data.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures {
	/// <summary>
	/// Chooses the request-info sub-structure from the Type field; only LoidPassword and Nak have
	/// one listed.
	/// </summary>
	class TelbezoOnuAuthRequestInfoDescriptor : ClassifiedStructureDescriptor<TelbezoOnuAuthRequestInfo, TelbezoOnuAuthenticationType> {
		public TelbezoOnuAuthRequestInfoDescriptor()
			: base("TelbezoOnuAuthRequestInfo", "TELBEZO ONU Authentication Request Info",
			"Information about a TELBEZO ONU authentication request",
			Categories.Telbezo, null,
			new TelbezoOnuAuthRequestInfo_TypeFieldDescriptor()) {}

		public override IEnumerable<IFieldDescriptor> GetCommonFields() {
			IFieldDescriptor[] ret = new IFieldDescriptor[1];
			ret[0] = new TelbezoOnuAuthRequestInfo_TypeFieldDescriptor();
			return ret;
		}
		/// <summary>
		/// Each entry pairs a sub-structure type with the Type value that selects it; a Type value
		/// with no entry here has no sub-structure listed.
		/// </summary>
		public override IEnumerable<SubStructureDescriptor<TelbezoOnuAuthenticationType>> GetSubStructures() {
			SubStructureDescriptor<TelbezoOnuAuthenticationType>[] ret = new SubStructureDescriptor<TelbezoOnuAuthenticationType>[2];
			ret[0] = new SubStructureDescriptor<TelbezoOnuAuthenticationType>(typeof(TelbezoOnuAuthRequestInfoLoid), TelbezoOnuAuthenticationType.LoidPassword);
			ret[1] = new SubStructureDescriptor<TelbezoOnuAuthenticationType>(typeof(TelbezoOnuAuthRequestInfoNak), TelbezoOnuAuthenticationType.Nak);
			return ret;
		}
	}

	/// <summary>
	/// Gives the framework reflective get and set access to TelbezoOnuAuthRequestInfo.Type, the
	/// classifying value.
	/// </summary>
	class TelbezoOnuAuthRequestInfo_TypeFieldDescriptor : FieldDescriptor<TelbezoOnuAuthenticationType, TelbezoOnuAuthRequestInfo> {
		public TelbezoOnuAuthRequestInfo_TypeFieldDescriptor()
			: base("Type", "Type", "The type of authentication to use") {}

		public override TelbezoOnuAuthenticationType GetValue(TelbezoOnuAuthRequestInfo parent) {
			return parent.Type;
		}
		public override void SetValue(TelbezoOnuAuthRequestInfo parent, TelbezoOnuAuthenticationType value) {
			parent.Type = value;
		}
	}
}
