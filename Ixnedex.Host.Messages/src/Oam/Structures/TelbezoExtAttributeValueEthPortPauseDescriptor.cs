/*
 * Describes the Eth port pause attribute value to the message framework. It has two fields: a
 * read-only Width length field, in which zero stands for 128, and an Enabled flag whose presence
 * comes from the value's HasEnabled. The descriptors read and write the value only through its
 * Width, Enabled, HasEnabled and GetUnparsedBytes members.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Utilities.Fields;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoExtAttributeValueEthPortPauseDescriptor : StructureDescriptor<TelbezoExtAttributeValueEthPortPause>
    {
        /// <summary>
        /// Registered with length-field info, so the framework treats Width as the size of this
        /// value.
        /// </summary>
        public TelbezoExtAttributeValueEthPortPauseDescriptor() : base("TelbezoExtAttributeValueEthPortPause", "TELBEZO Ext Attribute Value Eth Port Pause", @"", Categories.Misc, new TelbezoExtAttributeValueEthPortPauseLengthFieldInfo()) { }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fields are listed in order: Width first, then Enabled.
            return new IFieldDescriptor[]{
            new TelbezoExtAttributeValueEthPortPause_WidthFieldDescriptor(),
            new TelbezoExtAttributeValueEthPortPause_EnabledFieldDescriptor()
            };
        }

        class TelbezoExtAttributeValueEthPortPauseLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                // Width is the length field. Add of 0 means its value counts exactly the bytes
                // after it, and ZeroMeans128 reads a zero width as 128.
                get { return new TelbezoExtAttributeValueEthPortPause_WidthFieldDescriptor(); }
            }

            public int Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.ZeroMeans128; }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                // Lets the framework reach the bytes the value keeps beyond its known field.
                return ((TelbezoExtAttributeValueEthPortPause)parent).GetUnparsedBytes();

            }
        }
    }

    internal class TelbezoExtAttributeValueEthPortPause_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueEthPortPause>
    {
        public TelbezoExtAttributeValueEthPortPause_WidthFieldDescriptor()
            : base("Width", "Width", "")
        { }

        public override bool CanSetValue
        {
            get
            {
                // Width can only be read through this descriptor.
                return false;
            }
        }

        public override byte GetValue(TelbezoExtAttributeValueEthPortPause parent)
        {
            return parent.Width;
        }
    }

    internal class TelbezoExtAttributeValueEthPortPause_EnabledFieldDescriptor : FieldDescriptor<bool, TelbezoExtAttributeValueEthPortPause>
    {
        public TelbezoExtAttributeValueEthPortPause_EnabledFieldDescriptor()
            : base("Enabled", "Enabled", "")
        { }

        public override bool GetValue(TelbezoExtAttributeValueEthPortPause parent)
        {
            return parent.Enabled;
        }

        public override void SetValue(TelbezoExtAttributeValueEthPortPause parent, bool value)
        {
            // Assigns through the value's Enabled property.
            parent.Enabled = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueEthPortPause parent)
        {
            // Presence is whatever the value's HasEnabled reports.
            return parent.HasEnabled;
        }
    }

}
