/*
 * Describes message 436 to the message framework, linking SetOamExtensionSetSupportRequest and
 * SetOamExtensionSetSupportResponse with their names, description and OLT-management category.
 * Target is the ID field, and one descriptor serves it for both request and response. OamSets
 * appears in both directions, but each of its field descriptors is bound to a single parent type.
 * The request and response lists therefore have separate descriptors under the same name. No
 * converters are declared for either direction.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	// Descriptor for details regarding the SetOamExtensionSetSupport message
	internal class SetOamExtensionSetSupportDescriptor : MessageDescriptor
	{
		public SetOamExtensionSetSupportDescriptor() : base(
			typeof(SetOamExtensionSetSupportRequest),
			typeof(SetOamExtensionSetSupportResponse),
			(ushort) 436,
			"SetOamExtensionSetSupport",
			"Set OAM Extension Set Support",
			"Control extension sets supported by the OLT (globally or per-link)",
			Categories.OltManagement) { }


		// Overrides to provide data on converters

		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

		// Overrides to provide data on fields
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Returns three descriptors rather than two, because the two OamSets descriptors are
			// distinct entries even though both use the name "OamSets".
			return new IFieldDescriptor[] {
				new SetOamExtensionSetSupport_IDField_TargetFieldDescriptor(),
				new SetOamExtensionSetSupport_Request_OamSetsFieldDescriptor(),
				new SetOamExtensionSetSupport_Response_OamSetsFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new SetOamExtensionSetSupport_IDField_TargetFieldDescriptor()};
		}
		/// <summary>
		/// The request and response field lists each pair the shared Target descriptor with their
		/// own OamSets descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new SetOamExtensionSetSupport_IDField_TargetFieldDescriptor(),
				new SetOamExtensionSetSupport_Request_OamSetsFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new SetOamExtensionSetSupport_IDField_TargetFieldDescriptor(),
				new SetOamExtensionSetSupport_Response_OamSetsFieldDescriptor()};
		}
	}

	// Field descriptors that provide external access to the fields for the message

	internal class SetOamExtensionSetSupport_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabelBase, SetOamExtensionSetSupportRequest, SetOamExtensionSetSupportResponse>
	{
		/// <summary>
		/// GetValue and SetValue are overloaded for each parent type. SetValue goes through the
		/// Target setters, which throw ArgumentNullException on null.
		/// </summary>
		public SetOamExtensionSetSupport_IDField_TargetFieldDescriptor() : base("Target", "Target", "Target OLT or OLT link") { }
		public override TaggedLabelBase GetValue(SetOamExtensionSetSupportRequest parent) { return parent.Target; }
		public override void SetValue(SetOamExtensionSetSupportRequest parent, TaggedLabelBase value) { parent.Target = value; }
		public override TaggedLabelBase GetValue(SetOamExtensionSetSupportResponse parent) { return parent.Target; }
		public override void SetValue(SetOamExtensionSetSupportResponse parent, TaggedLabelBase value) { parent.Target = value; }
	}
	internal class SetOamExtensionSetSupport_Request_OamSetsFieldDescriptor : FieldDescriptor<BoundedList<OamExtensionSetInfo>, SetOamExtensionSetSupportRequest>
	{
		public SetOamExtensionSetSupport_Request_OamSetsFieldDescriptor() : base ("OamSets", "Oam Sets", "Extension sets supported by this OLT") { }
		/// <summary>
		/// Reports list bounds of null and 16 to the framework. The 16 matches the upper bound that
		/// the response and util classes give their BoundedList.
		/// </summary>
		public override IListFieldInfo GetListInfo() { return new ListFieldInfo<OamExtensionSetInfo>(null, 16); }
		public override BoundedList<OamExtensionSetInfo> GetValue(SetOamExtensionSetSupportRequest parent) { return parent.OamSets; }
		public override void SetValue(SetOamExtensionSetSupportRequest parent, BoundedList<OamExtensionSetInfo> value) { parent.OamSets = value; }
	}
	internal class SetOamExtensionSetSupport_Response_OamSetsFieldDescriptor : FieldDescriptor<BoundedList<OamExtensionSetInfo>, SetOamExtensionSetSupportResponse>
	{
		public SetOamExtensionSetSupport_Response_OamSetsFieldDescriptor() : base ("OamSets", "Oam Sets", "Extension sets supported by this OLT") { }
		/// <summary>
		/// Uses the same bounds as the request-side descriptor.
		/// </summary>
		public override IListFieldInfo GetListInfo() { return new ListFieldInfo<OamExtensionSetInfo>(null, 16); }
		public override BoundedList<OamExtensionSetInfo> GetValue(SetOamExtensionSetSupportResponse parent) { return parent.OamSets; }
		/// <summary>
		/// The response's OamSets setter accepts only a list whose MinimumEntries and
		/// MaximumEntries equal those of the current list, and throws ArgumentException otherwise.
		/// </summary>
		public override void SetValue(SetOamExtensionSetSupportResponse parent, BoundedList<OamExtensionSetInfo> value) { parent.OamSets = value; }
	}
}
