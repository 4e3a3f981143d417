/*
 * Describes the IAD operation status attribute to the message framework, with Width and
 * IadOperationStatus as its fields. The nested length-field info names Width as the length field
 * and adds nothing to it. It declares that a zero width stands for 128 bytes and exposes the
 * structure's unparsed bytes, matching how the structure packs and unpacks its width.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoExtAttributeValueH248IadOperationStatusDescriptor : StructureDescriptor<TelbezoExtAttributeValueH248IadOperationStatus>
	{
		public TelbezoExtAttributeValueH248IadOperationStatusDescriptor()
			: base("TelbezoExtAttributeValueH248IadOperationStatus", "TELBEZO Ext Attribute Value H.248 IAD Operation Status", @"", Categories.Misc, new TelbezoExtAttributeValueH248IadOperationStatusLengthFieldInfo())
		{}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] result = new IFieldDescriptor[2];
			result[0] = new TelbezoExtAttributeValueH248IadOperationStatus_WidthFieldDescriptor();
			result[1] = new TelbezoExtAttributeValueH248IadOperationStatus_IadOperationStatusFieldDescriptor();
			return result;
		}
		
		class TelbezoExtAttributeValueH248IadOperationStatusLengthFieldInfo : ILengthFieldInfo
		{
			public IFieldDescriptor Field
			{
				// Each access builds a new Width descriptor rather than reusing one.
				get { return new TelbezoExtAttributeValueH248IadOperationStatus_WidthFieldDescriptor(); }
			}

			public int Add
			{
				get { return 0; }
			}

			public LengthFieldOptions Options
			{
				get { return LengthFieldOptions.ZeroIndicates128Bytes; }
			}

			public IList<byte> GetUnparsedBytes(object parent)
			{
				return ((TelbezoExtAttributeValueH248IadOperationStatus) parent).GetUnparsedBytes();
			}
		}
	}
}
