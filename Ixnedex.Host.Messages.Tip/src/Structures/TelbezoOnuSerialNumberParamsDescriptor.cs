/*
 * Describes TelbezoOnuSerialNumberParams to the message framework: its names, the Telbezo category
 * and five fields. These are a four-byte vendor ID, a 32-bit model number, a MAC address, an
 * eight-byte hardware version and a sixteen-byte software version. Each field is a private nested
 * descriptor whose GetValue and SetValue first check that the parent is a
 * TelbezoOnuSerialNumberParams or a subclass, then forward to the property of the same name. The
 * three byte-list fields also report their bounds through GetListInfo.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OLTCommunicationLib.BinaryStructures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Describes the fields of TelbezoOnuSerialNumberParams in wire order; the order returned by
    /// GetFields is the order the framework walks them, so reordering changes the layout.
    /// </summary>
    internal sealed class TelbezoOnuSerialNumberParamsDescriptor : StructureDescriptor<TelbezoOnuSerialNumberParams>
    {
        public override string ShortName { get { return "TelbezoOnuSerialNumberParams"; } }
        public override string LongName { get { return "Telbezo ONU Serial Number Params"; } }
        /// <summary>
        /// The escaped quotes put the TLV name in double quotes inside the description string.
        /// </summary>
        public override string Description { get { return "Parameters for TELBEZO \"get ONU serial number\" TLV"; } }
        public override ICategory Category { get { return Categories.Telbezo; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Returns five descriptors, created fresh on each call: vendor ID, model, MAC, hardware
        /// version, software version.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new VendorIdFieldDescriptor(),
                new OnuModelFieldDescriptor(),
                new OnuMacFieldDescriptor(),
                new HwVersionFieldDescriptor(),
                new SwVersionFieldDescriptor()
            };
        }

        /// <summary>
        /// Exposes the VendorId byte list. Its bounds come from GetListInfo, and the value is read
        /// or replaced through the parent's VendorId property.
        /// </summary>
        private class VendorIdFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName { get { return "VendorId"; } }
            public override string LongName { get { return "Vendor ID"; } }
            public override string Description { get { return "Vendor ID"; } }
            /// <summary>
            /// Gives 4 as both bounds, so the vendor ID is exactly four bytes.
            /// </summary>
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(4, 4, null); }
            /// <summary>
            /// A null parent throws ArgumentNullException naming parent. A parent of any other type
            /// falls through to ArgumentException, so a wrong type is never silently ignored.
            /// </summary>
            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoOnuSerialNumberParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoOnuSerialNumberParams)parent).VendorId;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Replaces the whole list through the VendorId property, so any checks that property
            /// makes apply here. The same null and type checks on parent come first.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoOnuSerialNumberParams).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoOnuSerialNumberParams)parent).VendorId = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The model is a 32-bit unsigned value, so unlike the list fields it has no bounds and
        /// SetValue cannot be given null.
        /// </summary>
        private class OnuModelFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName { get { return "OnuModel"; } }
            public override string LongName { get { return "ONU Model"; } }
            public override string Description { get { return "ONU Model"; } }
            /// <summary>
            /// Reads OnuModel only after confirming the parent type; a mismatched parent throws
            /// rather than returning 0.
            /// </summary>
            public override UInt32 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoOnuSerialNumberParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoOnuSerialNumberParams)parent).OnuModel;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoOnuSerialNumberParams).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoOnuSerialNumberParams)parent).OnuModel = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the ONU MAC address as a MacAddress object, read and replaced through the OnuMac
        /// property.
        /// </summary>
        private class OnuMacFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "OnuMac"; } }
            public override string LongName { get { return "ONU MAC"; } }
            public override string Description { get { return "ONU MAC address"; } }
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoOnuSerialNumberParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoOnuSerialNumberParams)parent).OnuMac;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// The MAC object is handed over as given; whether a null is rejected is up to the
            /// OnuMac property, not this descriptor.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoOnuSerialNumberParams).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoOnuSerialNumberParams)parent).OnuMac = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the hardware version byte list through the HwVersion property.
        /// </summary>
        private class HwVersionFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName { get { return "HwVersion"; } }
            public override string LongName { get { return "Hw Version"; } }
            public override string Description { get { return "Hardware version (ASCII)"; } }
            /// <summary>
            /// 8 for both bounds fixes the hardware version at eight bytes, twice the vendor ID's
            /// length.
            /// </summary>
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(8, 8, null); }
            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoOnuSerialNumberParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoOnuSerialNumberParams)parent).HwVersion;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Same pattern as VendorId: parent checks, then the whole list is replaced through the
            /// HwVersion property.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoOnuSerialNumberParams).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoOnuSerialNumberParams)parent).HwVersion = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the software version byte list through the SwVersion property; it is the longest
        /// field here.
        /// </summary>
        private class SwVersionFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName { get { return "SwVersion"; } }
            public override string LongName { get { return "Sw Version"; } }
            public override string Description { get { return "Software version (ASCII)"; } }
            /// <summary>
            /// 16 for both bounds fixes the software version at sixteen bytes.
            /// </summary>
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(16, 16, null); }
            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoOnuSerialNumberParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoOnuSerialNumberParams)parent).SwVersion;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Replaces the list through SwVersion after the same parent checks as the other
            /// setters.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoOnuSerialNumberParams).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoOnuSerialNumberParams)parent).SwVersion = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
