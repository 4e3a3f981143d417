/*
 * Describes TelbezoExtAttributeValueIadInformation to the message framework through a length info
 * and one field descriptor per property. The length info names Width as the length field and
 * exposes the structure's leftover bytes. The value descriptors read and write through the
 * structure's properties, so setter checks and PropertyChanged events still apply. Each reports
 * presence through the matching Has property, and these all turn false together when the width
 * cache is 128 or more.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoExtAttributeValueIadInformationDescriptor : StructureDescriptor<TelbezoExtAttributeValueIadInformation>
    {
        /// <summary>
        /// Add is 0 because Width already counts exactly the bytes after the width byte, the same
        /// count Unpack uses as its read limit. AllowInvalidLength is returned for every instance;
        /// the structure itself copes with width bytes of 128 or more by caching them and marking
        /// every field absent.
        /// </summary>
        private class TelbezoExtAttributeValueIadInformationLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                // A new descriptor is created on each read.
                get { return new TelbezoExtAttributeValueIadInformation_WidthFieldDescriptor(); }
            }

            public int Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.AllowInvalidLength; }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                // The cast throws InvalidCastException if the parent is any other type.
                return ((TelbezoExtAttributeValueIadInformation) parent).GetUnparsedBytes();
            }
        }

        /// <summary>
        /// Unlike the action base descriptor, no classifier descriptor is passed, since this
        /// structure's Leaf is fixed to IadInformation.
        /// </summary>
        public TelbezoExtAttributeValueIadInformationDescriptor()
            :
                base("TelbezoExtAttributeValueIadInformation", "TELBEZO Ext Attribute Value IAD Information", "", Categories.Misc,
                     new TelbezoExtAttributeValueIadInformationLengthFieldInfo())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Width is listed first, followed by the value fields in the order Pack writes them.
            var ret = new IFieldDescriptor[6];

            ret[0] = new TelbezoExtAttributeValueIadInformation_WidthFieldDescriptor();
            ret[1] = new TelbezoExtAttributeValueIadInformation_IadMacFieldDescriptor();
            ret[2] = new TelbezoExtAttributeValueIadInformation_ProtocolSupportFieldDescriptor();
            ret[3] = new TelbezoExtAttributeValueIadInformation_IadSoftwareVerFieldDescriptor();
            ret[4] = new TelbezoExtAttributeValueIadInformation_IadSoftwareTimeFieldDescriptor();
            ret[5] = new TelbezoExtAttributeValueIadInformation_VoipUserCountFieldDescriptor();

            return ret;
        }
    }

    internal class TelbezoExtAttributeValueIadInformation_WidthFieldDescriptor :
        FieldDescriptor<byte, TelbezoExtAttributeValueIadInformation>
    {
        public TelbezoExtAttributeValueIadInformation_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        /// <summary>
        /// No SetValue is offered here; the structure's own Width setter only changes its cache.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override byte GetValue(TelbezoExtAttributeValueIadInformation parent)
        {
            return parent.Width;
        }
    }

    internal class TelbezoExtAttributeValueIadInformation_IadMacFieldDescriptor :
        FieldDescriptor<MacAddress, TelbezoExtAttributeValueIadInformation>
    {
        public TelbezoExtAttributeValueIadInformation_IadMacFieldDescriptor()
            : base("IadMac", "IAD MAC Address", "IAD MAC Address")
        {
        }

        public override MacAddress GetValue(TelbezoExtAttributeValueIadInformation parent)
        {
            return parent.IadMac;
        }

        public override void SetValue(TelbezoExtAttributeValueIadInformation parent, MacAddress value)
        {
            // Goes through the property, so null throws ArgumentNullException and an equal MAC
            // raises no event.
            parent.IadMac = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueIadInformation parent)
        {
            return parent.HasIadMac;
        }
    }

    internal class TelbezoExtAttributeValueIadInformation_ProtocolSupportFieldDescriptor :
        FieldDescriptor<TelbezoVoipProtocol, TelbezoExtAttributeValueIadInformation>
    {
        public TelbezoExtAttributeValueIadInformation_ProtocolSupportFieldDescriptor()
            : base("ProtocolSupport", "Protocol Support", "Protocol Support")
        {
        }

        public override TelbezoVoipProtocol GetValue(TelbezoExtAttributeValueIadInformation parent)
        {
            return parent.ProtocolSupport;
        }

        public override void SetValue(TelbezoExtAttributeValueIadInformation parent, TelbezoVoipProtocol value)
        {
            // Any enum value is accepted, and Pack writes it as a single byte.
            parent.ProtocolSupport = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueIadInformation parent)
        {
            return parent.HasProtocolSupport;
        }
    }

    internal class TelbezoExtAttributeValueIadInformation_IadSoftwareVerFieldDescriptor :
        FieldDescriptor<BoundedList<byte>, TelbezoExtAttributeValueIadInformation>
    {
        public TelbezoExtAttributeValueIadInformation_IadSoftwareVerFieldDescriptor()
            : base("IadSoftwareVer", "IAD Software Version", "IAD Software version")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Bounds of 32 and 32 match the lists the structure creates, and its setter rejects
            // any other bounds.
            return new ListFieldInfo<byte>(32, 32);
        }

        public override BoundedList<byte> GetValue(TelbezoExtAttributeValueIadInformation parent)
        {
            return parent.IadSoftwareVer;
        }

        public override void SetValue(TelbezoExtAttributeValueIadInformation parent, BoundedList<byte> value)
        {
            // Throws ArgumentException unless the new list keeps the 32/32 bounds.
            parent.IadSoftwareVer = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueIadInformation parent)
        {
            return parent.HasIadSoftwareVer;
        }
    }

    internal class TelbezoExtAttributeValueIadInformation_IadSoftwareTimeFieldDescriptor :
        FieldDescriptor<BoundedList<byte>, TelbezoExtAttributeValueIadInformation>
    {
        public TelbezoExtAttributeValueIadInformation_IadSoftwareTimeFieldDescriptor()
            : base("IadSoftwareTime", "IAD Software Timestamp",
                   "IAD software time, version time format uses:YYYYMMDDHHMMSS")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Uses the same fixed 32-byte bounds as the version list.
            return new ListFieldInfo<byte>(32, 32);
        }

        public override BoundedList<byte> GetValue(TelbezoExtAttributeValueIadInformation parent)
        {
            return parent.IadSoftwareTime;
        }

        public override void SetValue(TelbezoExtAttributeValueIadInformation parent, BoundedList<byte> value)
        {
            parent.IadSoftwareTime = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueIadInformation parent)
        {
            return parent.HasIadSoftwareTime;
        }
    }

    internal class TelbezoExtAttributeValueIadInformation_VoipUserCountFieldDescriptor :
        FieldDescriptor<byte, TelbezoExtAttributeValueIadInformation>
    {
        public TelbezoExtAttributeValueIadInformation_VoipUserCountFieldDescriptor()
            : base("VoipUserCount", "VoIP User Count", "Indicate POTS number of IAD module")
        {
        }

        public override byte GetValue(TelbezoExtAttributeValueIadInformation parent)
        {
            return parent.VoipUserCount;
        }

        public override void SetValue(TelbezoExtAttributeValueIadInformation parent, byte value)
        {
            // Any byte value is allowed, and it is packed as one byte.
            parent.VoipUserCount = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueIadInformation parent)
        {
            return parent.HasVoipUserCount;
        }
    }
}
