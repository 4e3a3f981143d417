using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Message parameters for Ixnedex ONU information vendor-specific extensions.
    /// </summary>
    sealed class LegacyOnuInfoExtensionIxnedexDescriptor : StructureDescriptor<LegacyOnuInfoExtensionIxnedex>
    {
        /// <inheritdoc />
        public override string ShortName
        {
            get { return "LegacyOnuInfoExtensionIxnedex"; }
        }

        /// <inheritdoc />
        public override string LongName
        {
            get { return "Legacy ONU Info Extension Ixnedex"; }
        }

        /// <inheritdoc />
        public override string Description
        {
            get { return "Parameters for Ixnedex ONU information vendor-specific extensions"; }
        }

        /// <inheritdoc />
        public override ICategory Category
        {
            get { return Categories.OnuManagement; }
        }

        /// <inheritdoc />
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new FirmwareVersionFieldDescriptor(), new VendorInfoFieldDescriptor(), new BaseMacFieldDescriptor(), new MaxLinksFieldDescriptor(), new NumPortsFieldDescriptor(), new NumUpQueuesFieldDescriptor(), new QueuesPerLinkUpFieldDescriptor(), new QueueIncUpFieldDescriptor(), new NumDnQueuesFieldDescriptor(), new QueuesPerPortDnFieldDescriptor(), new QueueIncDnFieldDescriptor(), new UpBufAvailableFieldDescriptor(), new DnBufAvailableFieldDescriptor(), new JedecIdFieldDescriptor(), new ChipIdFieldDescriptor(), new ChipVersionFieldDescriptor() };
        }

        private class FirmwareVersionFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "FirmwareVersion"; }
            }

            public override string LongName
            {
                get { return "Firmware Version"; }
            }

            public override string Description
            {
                get { return "The firmware version that the ONU is running"; }
            }

            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hex; }
            }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).FirmwareVersion;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).FirmwareVersion = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class VendorInfoFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
        {
            public override string ShortName
            {
                get { return "VendorInfo"; }
            }

            public override string LongName
            {
                get { return "Vendor Info"; }
            }

            public override string Description
            {
                get { return "Vendor defined personality region"; }
            }

            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hex; }
            }

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<Byte>(64, 64, null, null);
            }

            public override BoundedList<Byte> GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).VendorInfo;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, BoundedList<Byte> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).VendorInfo = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class BaseMacFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "BaseMac"; }
            }

            public override string LongName
            {
                get { return "Base MAC"; }
            }

            public override string Description
            {
                get { return "Base ONU MAC address"; }
            }

            public override MacAddress GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).BaseMac;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).BaseMac = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class MaxLinksFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get { return "MaxLinks"; }
            }

            public override string LongName
            {
                get { return "Max Links"; }
            }

            public override string Description
            {
                get { return "Maximum number of links"; }
            }

            public override Byte GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).MaxLinks;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).MaxLinks = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class NumPortsFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get { return "NumPorts"; }
            }

            public override string LongName
            {
                get { return "Num Ports"; }
            }

            public override string Description
            {
                get { return "Number of ports including EPON port"; }
            }

            public override Byte GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).NumPorts;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).NumPorts = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class NumUpQueuesFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get { return "NumUpQueues"; }
            }

            public override string LongName
            {
                get { return "Num Up Queues"; }
            }

            public override string Description
            {
                get { return "Total number of assignable upstream queues"; }
            }

            public override Byte GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).NumUpQueues;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).NumUpQueues = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class QueuesPerLinkUpFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get { return "QueuesPerLinkUp"; }
            }

            public override string LongName
            {
                get { return "Queues Per Link Up"; }
            }

            public override string Description
            {
                get { return "Maximum number of queues per link upstream"; }
            }

            public override Byte GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).QueuesPerLinkUp;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).QueuesPerLinkUp = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class QueueIncUpFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get { return "QueueIncUp"; }
            }

            public override string LongName
            {
                get { return "Queue Inc Up"; }
            }

            public override string Description
            {
                get { return "Queue increment upstream"; }
            }

            public override Byte GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).QueueIncUp;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).QueueIncUp = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class NumDnQueuesFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get { return "NumDnQueues"; }
            }

            public override string LongName
            {
                get { return "Num Dn Queues"; }
            }

            public override string Description
            {
                get { return "Total number of assignable downstream queues"; }
            }

            public override Byte GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).NumDnQueues;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).NumDnQueues = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class QueuesPerPortDnFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get { return "QueuesPerPortDn"; }
            }

            public override string LongName
            {
                get { return "Queues Per Port Dn"; }
            }

            public override string Description
            {
                get { return "Maximum number of queues per port downstream"; }
            }

            public override Byte GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).QueuesPerPortDn;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).QueuesPerPortDn = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class QueueIncDnFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get { return "QueueIncDn"; }
            }

            public override string LongName
            {
                get { return "Queue Inc Dn"; }
            }

            public override string Description
            {
                get { return "Queue increment downstream"; }
            }

            public override Byte GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).QueueIncDn;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).QueueIncDn = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class UpBufAvailableFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "UpBufAvailable"; }
            }

            public override string LongName
            {
                get { return "Up Buf Available"; }
            }

            public override string Description
            {
                get { return "KBytes of upstream buffer available"; }
            }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).UpBufAvailable;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).UpBufAvailable = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class DnBufAvailableFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "DnBufAvailable"; }
            }

            public override string LongName
            {
                get { return "Dn Buf Available"; }
            }

            public override string Description
            {
                get { return "KBytes of downstream buffer available"; }
            }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).DnBufAvailable;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).DnBufAvailable = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class JedecIdFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "JedecId"; }
            }

            public override string LongName
            {
                get { return "Jedec ID"; }
            }

            public override string Description
            {
                get { return "ONU chip JEDEC ID"; }
            }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).JedecId;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).JedecId = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class ChipIdFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "ChipId"; }
            }

            public override string LongName
            {
                get { return "Chip ID"; }
            }

            public override string Description
            {
                get { return "Ixnedex chip product ID"; }
            }

            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hex; }
            }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).ChipId;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).ChipId = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        private class ChipVersionFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName
            {
                get { return "ChipVersion"; }
            }

            public override string LongName
            {
                get { return "Chip Version"; }
            }

            public override string Description
            {
                get { return "Ixnedex chip product revision"; }
            }

            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hex; }
            }

            public override UInt32 GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtensionIxnedex)parent).ChipVersion;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, UInt32 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtensionIxnedex)parent).ChipVersion = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
