/*
 * Describes message 116 to the message framework. It binds the DisableSlaRequest and
 * DisableSlaResponse types to that ID, its names and the SLA control category, and it declares no
 * converters in either direction. Both fields, Target and Dir, appear in every field list, so each
 * is an ID field that the request sends and the response carries back. Each field descriptor reads
 * or writes the property of the same name on a request or a response object. Each list call builds
 * new descriptor instances and shares none between calls.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {

	internal class DisableSlaDescriptor : MessageDescriptor {
		public DisableSlaDescriptor()
			: base(typeof(DisableSlaRequest), typeof(DisableSlaResponse),
				116, "DisableSla", "Disable SLA", "Disable SLA", Categories.SlaControl) {
		}

		/// <summary>
		/// Each call returns a new empty array, so no converters are applied to the request. The
		/// response side below is the same.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get { return new IMessageConverter[] {}; }
		}
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get { return new IMessageConverter[] {}; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[] {
				new DisableSla_IDField_TargetFieldDescriptor(),
				new DisableSla_IDField_DirFieldDescriptor(),
			};
		}
		/// <summary>
		/// The ID fields are the same pair as the full field list, so Target and Dir together
		/// identify the logical link that the message acts on.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			return new IFieldDescriptor[] {
				new DisableSla_IDField_TargetFieldDescriptor(),
				new DisableSla_IDField_DirFieldDescriptor(),
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[] {
				new DisableSla_IDField_TargetFieldDescriptor(),
				new DisableSla_IDField_DirFieldDescriptor(),
			};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			return new IFieldDescriptor[] {
				new DisableSla_IDField_TargetFieldDescriptor(),
				new DisableSla_IDField_DirFieldDescriptor(),
			};
		}
	}


	/// <summary>
	/// Accesses the Target property on a request or a response, so one descriptor serves both sides
	/// of the message.
	/// </summary>
	internal class DisableSla_IDField_TargetFieldDescriptor : FieldDescriptor<OltQueueLabel, DisableSlaRequest, DisableSlaResponse> {
		public DisableSla_IDField_TargetFieldDescriptor()
			: base("Target", "Target", "Logical link to manage") {
		}

		public override OltQueueLabel GetValue(DisableSlaRequest parent) {
			return parent.Target;
		}
		public override void SetValue(DisableSlaRequest parent, OltQueueLabel value) {
			parent.Target = value;
		}
		public override OltQueueLabel GetValue(DisableSlaResponse parent) {
			return parent.Target;
		}
		public override void SetValue(DisableSlaResponse parent, OltQueueLabel value) {
			parent.Target = value;
		}
	}


	/// <summary>
	/// Accesses the Dir property in the same way as the Target descriptor does.
	/// </summary>
	internal class DisableSla_IDField_DirFieldDescriptor : FieldDescriptor<Direction, DisableSlaRequest, DisableSlaResponse> {
		public DisableSla_IDField_DirFieldDescriptor()
			: base("Dir", "Dir", "Direction") {
		}

		public override Direction GetValue(DisableSlaRequest parent) {
			return parent.Dir;
		}
		public override void SetValue(DisableSlaRequest parent, Direction value) {
			parent.Dir = value;
		}
		public override Direction GetValue(DisableSlaResponse parent) {
			return parent.Dir;
		}
		public override void SetValue(DisableSlaResponse parent, Direction value) {
			parent.Dir = value;
		}
	}
}
