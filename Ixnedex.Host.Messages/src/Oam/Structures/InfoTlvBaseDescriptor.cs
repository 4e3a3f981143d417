/*
 * Describes the Info TLV base structure to the message framework. The Type field, read and written
 * through InfoTlvBase.Type, is passed to the base as the classifier. GetSubStructures then maps
 * each InfoTlvType value to the concrete class that handles it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class InfoTlvBaseDescriptor : ClassifiedStructureDescriptor<InfoTlvBase, InfoTlvType>
	{
		public InfoTlvBaseDescriptor()
			: base("InfoTlvBase", "Info TLV Base", "", Categories.Misc, null, new InfoTlvBase_TypeFieldDescriptor())
		{
		}




		/// <summary>
		/// Returns a fresh Type field descriptor on each call, separate from the instance handed to
		/// the base constructor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			return new IFieldDescriptor[] { new InfoTlvBase_TypeFieldDescriptor() };
		}




		public override IEnumerable<SubStructureDescriptor<InfoTlvType>> GetSubStructures()
		{
			// InfoTlvUnknown is the only entry registered without a type value; each other entry
			// pairs one class with one InfoTlvType.
			return new[] { new SubStructureDescriptor<InfoTlvType>(typeof(InfoTlvUnknown)),
						   new SubStructureDescriptor<InfoTlvType>(typeof(InfoTlvOrganizationSpecific), InfoTlvType.OrganizationSpecific),
						   new SubStructureDescriptor<InfoTlvType>(typeof(InfoTlvEnd), InfoTlvType.End),
						   new SubStructureDescriptor<InfoTlvType>(typeof(InfoTlvRemote), InfoTlvType.Remote),
						   new SubStructureDescriptor<InfoTlvType>(typeof(InfoTlvLocal), InfoTlvType.Local) };
		}


	}





	internal class InfoTlvBase_TypeFieldDescriptor : FieldDescriptor<InfoTlvType, InfoTlvBase>
	{
		public InfoTlvBase_TypeFieldDescriptor()
			: base("Type", "Type", "")
		{
		}




		public override InfoTlvType GetValue(InfoTlvBase parent)
		{
			return parent.Type;
		}




		public override void SetValue(InfoTlvBase parent, InfoTlvType value)
		{
			parent.Type = value;
		}


	}

}
