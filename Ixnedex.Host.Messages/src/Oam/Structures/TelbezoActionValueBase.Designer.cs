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
	internal class TelbezoActionValueBaseDescriptor : ClassifiedStructureDescriptor<TelbezoActionValueBase, VarLeafAction>
	{
		public TelbezoActionValueBaseDescriptor()

			: base("TelbezoActionValueBase", "TELBEZO Action Value Base", "", Categories.Misc, new TelbezoActionValueBaseLengthFieldInfo(), new TelbezoActionValueBase_LeafFieldDescriptor())
		{ }

		public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			return new IFieldDescriptor[]{
				new TelbezoActionValueBase_LeafFieldDescriptor(),
				new TelbezoActionValueBase_WidthFieldDescriptor(),
			};
		}

		private class TelbezoActionValueBaseLengthFieldInfo : ILengthFieldInfo
		{
			public IFieldDescriptor Field { get { return new TelbezoActionValueBase_WidthFieldDescriptor(); } }
			public int Add { get { return 0;  } }
			public LengthFieldOptions Options { get { return LengthFieldOptions.ThrowExceptionIfNonMatching; } }
			public IList<byte> GetUnparsedBytes(object parent) 
			{ return ((TelbezoActionValueBase)parent).GetUnparsedBytes(); }
		}

		public override IEnumerable<SubStructureDescriptor<VarLeafAction>> GetSubStructures()
		{
			return new SubStructureDescriptor<VarLeafAction>[]{
				new SubStructureDescriptor<VarLeafAction>(typeof(TelbezoActionValueUnknown)),
				new SubStructureDescriptor<VarLeafAction>(typeof(TelbezoActionValuePhyAdminControl), (VarLeafAction)VarLeafAction.PhyAdminControl),
				new SubStructureDescriptor<VarLeafAction>(typeof(TelbezoActionValueAutoRenegotiate), (VarLeafAction)VarLeafAction.AutoRenegotiate),
				new SubStructureDescriptor<VarLeafAction>(typeof(TelbezoActionValueAutoAdminControl), (VarLeafAction)VarLeafAction.AutoAdminControl),
			};
		}


	}
	#endregion

	#region Field Descriptors

	internal class TelbezoActionValueBase_LeafFieldDescriptor : FieldDescriptor<VarLeafAction, TelbezoActionValueBase>
	{
		public TelbezoActionValueBase_LeafFieldDescriptor()
			: base("Leaf", "Leaf", "")
		{ }

		public override VarLeafAction GetValue(TelbezoActionValueBase parent) 
		{ return parent.Leaf; } 
		public override void SetValue(TelbezoActionValueBase parent, VarLeafAction value) 
		{ parent.Leaf = value; } 
	}

	internal class TelbezoActionValueBase_WidthFieldDescriptor : FieldDescriptor<System.Byte, TelbezoActionValueBase>
	{
		public TelbezoActionValueBase_WidthFieldDescriptor()
			: base("Width", "Width", "")
		{ }

		public override bool CanSetValue { get { return false; } } 
		public override System.Byte GetValue(TelbezoActionValueBase parent) 
		{ return parent.Width; } 
	}

	#endregion
}
