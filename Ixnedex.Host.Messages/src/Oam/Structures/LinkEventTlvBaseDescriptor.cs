/*
 * Describes the link event TLV base structure to the message framework, using the Type field (read
 * and written through LinkEventTlvBase.Type) as the classifier that GetSubStructures maps to
 * concrete link event TLV classes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class LinkEventTlvBaseDescriptor : ClassifiedStructureDescriptor<LinkEventTlvBase, LinkEventType>
	{
		public LinkEventTlvBaseDescriptor()
			: base("LinkEventTlvBase", "Link Event TLV Base", "", Categories.Misc, null, new LinkEventTlvBase_TypeFieldDescriptor())
		{
		}




		public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			// Builds a new Type field descriptor on every call rather than reusing the
			// constructor's instance.
			return new IFieldDescriptor[] { new LinkEventTlvBase_TypeFieldDescriptor() };
		}




		public override IEnumerable<SubStructureDescriptor<LinkEventType>> GetSubStructures()
		{
			// Only End and OrganizationSpecific get their own class here; LinkEventTlvUnknown is
			// registered without a type value, and the Errored link event values have no entry.
			return new[] { new SubStructureDescriptor<LinkEventType>(typeof(LinkEventTlvUnknown)),
						   new SubStructureDescriptor<LinkEventType>(typeof(LinkEventTlvEnd), LinkEventType.End),
						   new SubStructureDescriptor<LinkEventType>(typeof(LinkEventTlvOrganizationSpecific), LinkEventType.OrganizationSpecific) };
		}


	}





	internal class LinkEventTlvBase_TypeFieldDescriptor : FieldDescriptor<LinkEventType, LinkEventTlvBase>
	{
		public LinkEventTlvBase_TypeFieldDescriptor()
			: base("Type", "Type", "")
		{
		}




		public override LinkEventType GetValue(LinkEventTlvBase parent)
		{
			return parent.Type;
		}




		public override void SetValue(LinkEventTlvBase parent, LinkEventType value)
		{
			parent.Type = value;
		}


	}

}
