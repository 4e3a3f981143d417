/*
 * Describes TelbezoExtAttributeValueAlarmAdminState to the message framework with its name,
 * display name, category, length field and ordered field list. The nested length info names the
 * Width descriptor as the length field, applies no adjustment, asks for the stream to be
 * constrained, and returns the structure's unparsed trailing bytes. GetFields lists Width, ID and
 * Config in the order that Pack writes them after the classifier.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoExtAttributeValueAlarmAdminStateDescriptor : StructureDescriptor
        <TelbezoExtAttributeValueAlarmAdminState>
    {
        class TelbezoExtAttributeValueAlarmAdminStateLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get
                {
                    return new TelbezoExtAttributeValueAlarmAdminState_WidthFieldDescriptor();
                }
            }

            /// <summary>
            /// Returns 0, so the Width value is used unadjusted as the content length.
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
            /// The cast throws InvalidCastException if parent is not a
            /// TelbezoExtAttributeValueAlarmAdminState.
            /// </summary>
            public IList<byte> GetUnparsedBytes( object parent )
            {
                return ( ( TelbezoExtAttributeValueAlarmAdminState )parent ).GetUnparsedBytes();
            }
        }

        public TelbezoExtAttributeValueAlarmAdminStateDescriptor() : base( "TelbezoExtAttributeValueAlarmAdminState",
            "TELBEZO Ext Attribute Value Alarm Admin State", "", Categories.Misc, new TelbezoExtAttributeValueAlarmAdminStateLengthFieldInfo() )
        { }





        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
				new TelbezoExtAttributeValueAlarmAdminState_WidthFieldDescriptor(),
				new TelbezoExtAttributeValueAlarmAdminState_IDFieldDescriptor(),
				new TelbezoExtAttributeValueAlarmAdminState_ConfigFieldDescriptor()
            };
        }


    }
}
