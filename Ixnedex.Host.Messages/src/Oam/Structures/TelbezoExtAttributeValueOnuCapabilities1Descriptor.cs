/*
 * Describes the ONU capabilities structure to the message framework through its names and
 * category, the field descriptors in wire order, and the field that carries the length. The length
 * info points at Width with ZeroIsMax, which matches the structure reading a width of 0 as 128
 * bytes.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor class for the TelbezoExtAttributeValueOnuCapabilities1 structure.
    /// </summary>
    class TelbezoExtAttributeValueOnuCapabilities1Descriptor : StructureDescriptor<TelbezoExtAttributeValueOnuCapabilities1>

    {
		/// <summary>
		/// Passes the internal name, display name, an empty description, the Misc category and a
		/// new length info object.
		/// </summary>
		public TelbezoExtAttributeValueOnuCapabilities1Descriptor()
			:base("TelbezoExtAttributeValueOnuCapabilities1","TELBEZO Ext Attribute Value ONU Capabilities-1","",Categories.Misc,new TelbezoExtAttributeValueOnuCapabilities1Descriptor.TelbezoExtAttributeValueOnuCapabilities1LengthFieldInfo())

        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Keeps the order Pack writes and UnpackClassifiedFields reads, with Width first.
            return new IFieldDescriptor[] {
				new TelbezoExtAttributeValueOnuCapabilities1_WidthFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities1_ServicesFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities1_NumGEPortsFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities1_GEBitmapFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities1_NumFEPortsFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities1_FEBitmapFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities1_NumPotsPortsFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities1_NumE1PortsFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities1_NumUpstreamQueuesFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities1_MaxQueuesPerPortUpFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities1_NumDownstreamQueuesFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities1_MaxQueuesPerPortDownFieldDescriptor(),
				new TelbezoExtAttributeValueOnuCapabilities1_BatteryBackupFieldDescriptor()
			};
        }

        private class TelbezoExtAttributeValueOnuCapabilities1LengthFieldInfo : ILengthFieldInfo
        {
            /// <summary>
            /// Creates a new Width descriptor on each get.
            /// </summary>
            public IFieldDescriptor Field { get { return new TelbezoExtAttributeValueOnuCapabilities1_WidthFieldDescriptor(); } }
            /// <summary>
            /// No offset is added to the width value.
            /// </summary>
            public int Add { get { return 0; } }
            public LengthFieldOptions Options { get { return LengthFieldOptions.ZeroIsMax; } }
            /// <summary>
            /// The cast throws if parent is not this structure type.
            /// </summary>
            public IList<Byte> GetUnparsedBytes(object parent) { return ((TelbezoExtAttributeValueOnuCapabilities1)parent).GetUnparsedBytes(); }
        }

    }
}
