/*
 * Describes the SetVlanTag message, ID 43, to the framework and exposes its fields through two
 * field descriptors. Link is the ID field and appears in both the request and response field
 * lists, while ToAdd appears only among the request fields. Unlike the stuffing descriptor, it
 * offers no converters: both converter properties return empty arrays. Each field descriptor pairs
 * a field name, display name and description with getters and setters on the message objects, and
 * the Link descriptor handles both the request and the response type.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Generated MessageDescriptor subclass for SetVlanTag
	/// </summary>
	internal class SetVlanTagDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Construct the MessageDescriptor for SetVlanTag
		/// </summary>
		public SetVlanTagDescriptor()
			: base(
			typeof(SetVlanTagRequest)
			, typeof(SetVlanTagResponse)
			, 43
			, "SetVlanTag"
			, "Set VLAN Tag"
			, "Add VLAN tag for link"
			, Categories.Classification)
		{
		}

        /// 
        /// [Internal]
        ///
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[]{}; } }

        /// 
        /// [Internal]
        ///
		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[]{}; } }

        /// 
        /// [Internal]
        ///

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Link comes before ToAdd here, the same order the request packs them in.
			var retVal = new IFieldDescriptor[2];
			retVal[0] = new SetVlanTag_IDField_LinkFieldDescriptor();
			retVal[1] = new SetVlanTag_Request_ToAddFieldDescriptor();
			return retVal;
		}

        /// 
        /// [Internal]
        ///
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Link is the only ID field. SetVlanTagRequest.SendResult throws
			// IDFieldMismatchException when a successful response echoes a different Link than the
			// one sent.
			var retVal = new IFieldDescriptor[1];
			retVal[0] = new SetVlanTag_IDField_LinkFieldDescriptor();
			return retVal;
		}

        /// 
        /// [Internal]
        ///
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The same two fields as GetAllFields, because the request packs both Link and ToAdd
			// (6 + 4 = 10 bytes).
			var retVal = new IFieldDescriptor[2];
			retVal[0] = new SetVlanTag_IDField_LinkFieldDescriptor();
			retVal[1] = new SetVlanTag_Request_ToAddFieldDescriptor();
			return retVal;
		}

        /// 
        /// [Internal]
        ///
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response packs only Link (6 bytes), so ToAdd has no place among the response
			// fields.
			var retVal = new IFieldDescriptor[1];
			retVal[0] = new SetVlanTag_IDField_LinkFieldDescriptor();
			return retVal;
		}
	}

	/// <summary>
	/// Auto-generated from SetVlanTag message
	/// </summary>
	internal class SetVlanTag_IDField_LinkFieldDescriptor
		: FieldDescriptor<Utilities.MacAddress, SetVlanTagRequest, SetVlanTagResponse>
	{
        /// 
        /// [Internal]
        ///
		public SetVlanTag_IDField_LinkFieldDescriptor() : base("Link", "Link", "Link to set VLAN tag for") {}

        /// 
        /// [Internal]
        ///
		public override Utilities.MacAddress GetValue(SetVlanTagRequest parent) { return parent.Link; }

        /// 
        /// [Internal]
        ///
		public override void SetValue(SetVlanTagRequest parent, Utilities.MacAddress value) { parent.Link = value; }

        /// 
        /// [Internal]
        ///
		public override Utilities.MacAddress GetValue(SetVlanTagResponse parent) { return parent.Link; }

        /// 
        /// [Internal]
        ///
		public override void SetValue(SetVlanTagResponse parent, Utilities.MacAddress value) { parent.Link = value; }
	}

	/// <summary>
	/// Auto-generated from SetVlanTag message
	/// </summary>
	internal class SetVlanTag_Request_ToAddFieldDescriptor
		: FieldDescriptor<OltVlanTagAndTrans, SetVlanTagRequest>
	{
        /// 
        /// [Internal]
        ///
		public SetVlanTag_Request_ToAddFieldDescriptor() : base("ToAdd", "To Add", "Tag to add") {}

        /// 
        /// [Internal]
        ///
		public override Ixnedex.Host.Messages.Tip.Structures.OltVlanTagAndTrans GetValue(SetVlanTagRequest parent) { return parent.ToAdd; }

        /// 
        /// [Internal]
        ///
		public override void SetValue(SetVlanTagRequest parent, Ixnedex.Host.Messages.Tip.Structures.OltVlanTagAndTrans value) { parent.ToAdd = value; }
	}

}
