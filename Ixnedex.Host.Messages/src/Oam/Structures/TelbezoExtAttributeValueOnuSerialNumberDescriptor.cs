/*
 * Describes the ONU serial-number extended attribute to the message framework as a width byte
 * followed by vendor ID, model, MAC, hardware version and software version fields. The structure
 * descriptor lists the fields in the order Pack writes them. It also attaches length-field
 * information that points at the width field and returns the bytes left over after unpacking. Each
 * field descriptor forwards get, set and presence to the matching property. The width descriptor
 * is read-only because the structure derives the width from its present fields.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoExtAttributeValueOnuSerialNumberDescriptor : StructureDescriptor<TelbezoExtAttributeValueOnuSerialNumber>
    {
        /// <summary>
        /// Unlike simpler structures, which pass null here, this structure's size is tied to its
        /// Width field through the length-field information defined below.
        /// </summary>
        public TelbezoExtAttributeValueOnuSerialNumberDescriptor(): base("TelbezoExtAttributeValueOnuSerialNumber", "TELBEZO Ext Attribute Value ONU Serial Number", "", Categories.Misc, new TelbezoExtAttributeValueOnuSerialNumberLengthFieldInfo())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoExtAttributeValueOnuSerialNumber_WidthFieldDescriptor(),
                new TelbezoExtAttributeValueOnuSerialNumber_VendorIDFieldDescriptor(),
                new TelbezoExtAttributeValueOnuSerialNumber_OnuModelFieldDescriptor(),
                new TelbezoExtAttributeValueOnuSerialNumber_OnuMacFieldDescriptor(),
                new TelbezoExtAttributeValueOnuSerialNumber_HWVersionFieldDescriptor(),
                new TelbezoExtAttributeValueOnuSerialNumber_SWVersionFieldDescriptor(),
            };
        }

        /// <summary>
        /// Tells the framework which field carries the container length and supplies the leftover
        /// bytes recorded during unpacking.
        /// </summary>
        private class TelbezoExtAttributeValueOnuSerialNumberLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get 
                {
                    // A new Width descriptor is built on every read; it holds no state and reads
                    // Width from whatever structure it is given.
                    return new TelbezoExtAttributeValueOnuSerialNumber_WidthFieldDescriptor();                    
                }
            }
            
            public int Add
            {
                get
                {
                    // Returns zero. Width counts only the bytes after its own byte: with all five
                    // fields present and no unparsed bytes it is 4 + 4 + 6 + 8 + 16 = 38.
                    return 0; 
                }
            }

            public LengthFieldOptions Options
            {
                get 
                {
                    return LengthFieldOptions.Trailing;
                }
            }
        
            public IList<byte> GetUnparsedBytes(object parent)
            {
                // The cast throws InvalidCastException for any other parent type. The bytes
                // returned are those left in the Width-bounded stream after the five fields were
                // read, and Pack writes them back after the software version.
                return ((TelbezoExtAttributeValueOnuSerialNumber)parent).GetUnparsedBytes();
            }
        }
    }

    internal class TelbezoExtAttributeValueOnuSerialNumber_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueOnuSerialNumber>
    {
        public TelbezoExtAttributeValueOnuSerialNumber_WidthFieldDescriptor() : base("Width", "Width", "")
        {

        }

        /// <summary>
        /// Width cannot be set through this descriptor because the structure computes it; only the
        /// structure's own setter or unpacking stores the width cache.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override byte GetValue(TelbezoExtAttributeValueOnuSerialNumber parent)
        {
            // If the cached width is 128 or more, that value is returned and every Has property is
            // false. Otherwise the field sizes and unparsed bytes are summed. A total of exactly
            // 128 is returned as 0, and anything above 128 throws InvalidOperationException.
            return parent.Width;
        }
    }

    internal class TelbezoExtAttributeValueOnuSerialNumber_VendorIDFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoExtAttributeValueOnuSerialNumber>
    {
        public TelbezoExtAttributeValueOnuSerialNumber_VendorIDFieldDescriptor() : base("VendorID", "Vendor ID", "")
        {

        }

        public override IListFieldInfo GetListInfo()
        {
            // Exactly four entries, matching the bounds of the VendorID list built by the
            // structure's default constructor; the property setter rejects lists with other
            // bounds.
            return new ListFieldInfo<byte>(4, 4);
        }

        public override BoundedList<byte> GetValue(TelbezoExtAttributeValueOnuSerialNumber parent)
        {
            return parent.VendorID;
        }

        public override void SetValue(TelbezoExtAttributeValueOnuSerialNumber parent, BoundedList<byte> value)
        {
            // The setter ignores the same instance and throws on null or on mismatched minimum and
            // maximum entry counts.
            parent.VendorID = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueOnuSerialNumber parent)
        {
            // All five presence properties share one rule, false once the width cache is 128 or
            // more, so the fields appear or vanish together.
            return parent.HasVendorID;
        }
    }

    internal class TelbezoExtAttributeValueOnuSerialNumber_OnuModelFieldDescriptor : FieldDescriptor<UInt32, TelbezoExtAttributeValueOnuSerialNumber>
    {
        public TelbezoExtAttributeValueOnuSerialNumber_OnuModelFieldDescriptor() : base("OnuModel", "ONU Model", "")
        {

        }

        /// <summary>
        /// The model travels as a four-byte UInt32 through BinaryReader and BinaryWriter, which use
        /// little-endian byte order.
        /// </summary>
        public override UInt32 GetValue(TelbezoExtAttributeValueOnuSerialNumber parent)
        {
            return parent.OnuModel;
        }

        public override void SetValue(TelbezoExtAttributeValueOnuSerialNumber parent, UInt32 value)
        {
            parent.OnuModel = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueOnuSerialNumber parent)
        {
            return parent.HasOnuModel;
        }
    }

    internal class TelbezoExtAttributeValueOnuSerialNumber_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, TelbezoExtAttributeValueOnuSerialNumber>
    {
        public TelbezoExtAttributeValueOnuSerialNumber_OnuMacFieldDescriptor() : base("OnuMac", "ONU MAC", "")
        {

        }

        public override MacAddress GetValue(TelbezoExtAttributeValueOnuSerialNumber parent)
        {
            return parent.OnuMac;
        }

        public override void SetValue(TelbezoExtAttributeValueOnuSerialNumber parent, MacAddress value)
        {
            // The OnuMac setter throws ArgumentNullException on null and raises a change
            // notification only for a differing value.
            parent.OnuMac = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueOnuSerialNumber parent)
        {
            return parent.HasOnuMac;
        }
    }

    internal class TelbezoExtAttributeValueOnuSerialNumber_HWVersionFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoExtAttributeValueOnuSerialNumber>
    {
        public TelbezoExtAttributeValueOnuSerialNumber_HWVersionFieldDescriptor() : base("HWVersion", "HW Version", "")
        {

        }

        public override IListFieldInfo GetListInfo()
        {
            // Exactly eight entries, matching the HWVersion list's fixed bounds.
            return new ListFieldInfo<byte>(8, 8);
        }

        public override BoundedList<byte> GetValue(TelbezoExtAttributeValueOnuSerialNumber parent)
        {
            return parent.HWVersion;
        }

        public override void SetValue(TelbezoExtAttributeValueOnuSerialNumber parent, BoundedList<byte> value)
        {
            parent.HWVersion = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueOnuSerialNumber parent)
        {
            return parent.HasHWVersion;
        }
    }

    internal class TelbezoExtAttributeValueOnuSerialNumber_SWVersionFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoExtAttributeValueOnuSerialNumber>
    {
        public TelbezoExtAttributeValueOnuSerialNumber_SWVersionFieldDescriptor() : base("SWVersion", "SW Version", "")
        {

        }

        public override IListFieldInfo GetListInfo()
        {
            // Exactly sixteen entries, matching the SWVersion list's fixed bounds.
            return new ListFieldInfo<byte>(16, 16);
        }

        public override BoundedList<byte> GetValue(TelbezoExtAttributeValueOnuSerialNumber parent)
        {
            return parent.SWVersion;
        }

        public override void SetValue(TelbezoExtAttributeValueOnuSerialNumber parent, BoundedList<byte> value)
        {
            parent.SWVersion = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueOnuSerialNumber parent)
        {
            return parent.HasSWVersion;
        }
    }
}


#pragma warning restore
