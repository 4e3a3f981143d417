/*
 * Describes the TelbezoOnuAuthRequestInfoNak structure to the message framework as having one
 * field, DesiredAuthenticationType. A field descriptor reads and writes that property on a given
 * instance.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures {
	internal class TelbezoOnuAuthRequestInfoNakDescriptor : StructureDescriptor<TelbezoOnuAuthRequestInfoNak> {
		public TelbezoOnuAuthRequestInfoNakDescriptor() : base("TelbezoOnuAuthRequestInfoNak", "TELBEZO ONU Authentication Request Info NAK", "", Categories.Telbezo, null) { }

		/// <summary>
		/// Each call returns a new array holding a new field descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[]{
				new TelbezoOnuAuthRequestInfoNak_DesiredAuthenticationTypeFieldDescriptor()
			};
		}
	}

	internal class TelbezoOnuAuthRequestInfoNak_DesiredAuthenticationTypeFieldDescriptor : FieldDescriptor<TelbezoOnuAuthenticationType, TelbezoOnuAuthRequestInfoNak> {
		public TelbezoOnuAuthRequestInfoNak_DesiredAuthenticationTypeFieldDescriptor() : base("DesiredAuthenticationType", "Desired Authentication Type", "Desired Authentication Type") { }
		public override TelbezoOnuAuthenticationType GetValue(TelbezoOnuAuthRequestInfoNak parent) {
			return parent.DesiredAuthenticationType;
		}
		/// <summary>
		/// Assigns through the structure's property, so any checks in that setter still apply.
		/// </summary>
		public override void SetValue(TelbezoOnuAuthRequestInfoNak parent, TelbezoOnuAuthenticationType value) {
			parent.DesiredAuthenticationType = value;
		}
	}
}
