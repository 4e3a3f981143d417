using System;
using System.Collections;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

#pragma warning disable 1591 // Disable XML documentation warnings

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoExtAttributeValueClassificationAndMarkingDescriptor : StructureDescriptor<TelbezoExtAttributeValueClassificationAndMarking>
	{
		public TelbezoExtAttributeValueClassificationAndMarkingDescriptor() : base("TelbezoExtAttributeValueClassificationAndMarking", "TELBEZO Ext Attribute Value Classification And Marking", "", Categories.Misc, new TelbezoExtAttributeValueClassificationAndMarkingLengthFieldInfo()) {}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] {
				new TelbezoExtAttributeValueClassificationAndMarking_WidthFieldDescriptor(),
				new TelbezoExtAttributeValueClassificationAndMarking_OpFieldDescriptor(),
				new TelbezoExtAttributeValueClassificationAndMarking_RulesCountFieldDescriptor(),
				new TelbezoExtAttributeValueClassificationAndMarking_RulesFieldDescriptor(),
			};
		}
		private class TelbezoExtAttributeValueClassificationAndMarkingLengthFieldInfo: ILengthFieldInfo
		{
			public IFieldDescriptor Field
			{
				get { return new TelbezoExtAttributeValueClassificationAndMarking_WidthFieldDescriptor(); }
			}

			public int Add { get { return 0; } }

			public LengthFieldOptions Options { get { return LengthFieldOptions.IncludeAdditions; } }

			public IList<byte> GetUnparsedBytes(object parent)
			{
				return ((TelbezoExtAttributeValueClassificationAndMarking)parent).GetUnparsedBytes();
			}
		}
	}
}
