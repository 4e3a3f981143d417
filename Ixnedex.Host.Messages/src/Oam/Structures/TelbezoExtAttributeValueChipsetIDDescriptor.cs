/*
 * Describes TelbezoExtAttributeValueChipsetID to the message framework with its names, category,
 * length field and ordered field descriptors. The nested length info names the Width descriptor as
 * the length field, applies no adjustment, requests a constrained stream and returns the unparsed
 * trailing bytes. GetFields lists the same order Pack uses: Width, VendorId, ChipModel, Revision,
 * then DesignDate.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoExtAttributeValueChipsetIDDescriptor : StructureDescriptor
        <TelbezoExtAttributeValueChipsetID>
    {
        class TelbezoExtAttributeValueChipsetIDLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get
                {
                    return new TelbezoExtAttributeValueChipsetID_WidthFieldDescriptor();
                }
            }

            /// <summary>
            /// Returns 0, so Width counts the content bytes as is, e.g. 2 + 2 + 1 + 3 = 8 with
            /// every field present and nothing unparsed.
            /// </summary>
            public int Add
            {
                get
                {
                    return 0;
                }
            }

            public LengthFieldOptions Options
            {
                get
                {
                    return LengthFieldOptions.ConstrainStream;
                }
            }

            /// <summary>
            /// The cast throws InvalidCastException for any parent that is not a
            /// TelbezoExtAttributeValueChipsetID.
            /// </summary>
            public IList<byte> GetUnparsedBytes( object parent )
            {
                return ( ( TelbezoExtAttributeValueChipsetID )parent ).GetUnparsedBytes();
            }
        }

        public TelbezoExtAttributeValueChipsetIDDescriptor() : base( "TelbezoExtAttributeValueChipsetID",
            "TELBEZO Ext Attribute Value Chipset ID", "", Categories.Misc, new TelbezoExtAttributeValueChipsetIDLengthFieldInfo() )
        { }





        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
				new TelbezoExtAttributeValueChipsetID_WidthFieldDescriptor(),
				new TelbezoExtAttributeValueChipsetID_VendorIdFieldDescriptor(),
				new TelbezoExtAttributeValueChipsetID_ChipModelFieldDescriptor(),
				new TelbezoExtAttributeValueChipsetID_RevisionFieldDescriptor(),
				new TelbezoExtAttributeValueChipsetID_DesignDateFieldDescriptor()
            };
        }


    }
}
