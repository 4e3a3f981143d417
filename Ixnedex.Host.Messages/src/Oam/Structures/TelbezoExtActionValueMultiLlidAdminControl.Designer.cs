using System;
using System.Collections.Generic;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

using Utilities;
using System.Xml.Serialization;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Oam; 
using Ixnedex.Host.Messages.Oam.Structures;


namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region Structure Descriptor
	internal class TelbezoExtActionValueMultiLlidAdminControlDescriptor : StructureDescriptor<TelbezoExtActionValueMultiLlidAdminControl>
	{
		public TelbezoExtActionValueMultiLlidAdminControlDescriptor()

			: base("TelbezoExtActionValueMultiLlidAdminControl", "TELBEZO Ext Action Value Multi-LLID Admin Control", "", Categories.Misc, null)
		{ }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]{
				new TelbezoExtActionValueMultiLlidAdminControl_NumLlidsFieldDescriptor(),
			};
		}

	}
	#endregion

	#region Field Descriptors

	internal class TelbezoExtActionValueMultiLlidAdminControl_NumLlidsFieldDescriptor : FieldDescriptor<System.UInt32, TelbezoExtActionValueMultiLlidAdminControl>
	{
		public TelbezoExtActionValueMultiLlidAdminControl_NumLlidsFieldDescriptor()
			: base("NumLlids", "Number Of LLIDs", "Number of LLIDs to Activate")
		{ }

		public override System.UInt32 GetValue(TelbezoExtActionValueMultiLlidAdminControl parent) 
		{ return parent.NumLlids; } 
		public override void SetValue(TelbezoExtActionValueMultiLlidAdminControl parent, System.UInt32 value) 
		{ parent.NumLlids = value; } 
		public override bool GetHasValue(TelbezoExtActionValueMultiLlidAdminControl parent) 
		{ return parent.HasNumLlids; } 
	}

	#endregion
}
