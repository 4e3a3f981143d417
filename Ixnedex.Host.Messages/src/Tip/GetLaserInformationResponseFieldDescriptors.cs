/*
 * Two field descriptors let generic message code read, write and describe two byte regions of a
 * GetLaserInformationResponse by name: the vendor-specific EEPROM block and the block reserved for
 * SFF-8079.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class GetLaserInformation_Response_VendorSpecificFieldDescriptor : FieldDescriptor<BoundedList<Byte>, GetLaserInformationResponse>
	{
		public GetLaserInformation_Response_VendorSpecificFieldDescriptor()
			: base("VendorSpecific", "Vendor Specific", "Vendor specific EEPROM")
		{
		}



		public override IListFieldInfo GetListInfo()
		{
			// Describes the vendor block as a byte list with 32 in both size arguments.
			return new ListFieldInfo<Byte>(32, 32, null, null);
		}


        public override BoundedList<Byte> GetValue(GetLaserInformationResponse parent)
		{
			return parent.VendorSpecific;
		}

        public override void SetValue(GetLaserInformationResponse parent, BoundedList<Byte> value)
		{
			// Stores the caller's list as given, with no length check in this method.
			parent.VendorSpecific = value;
		}
	}

	internal class GetLaserInformation_Response_ReservedSff8079FieldDescriptor : FieldDescriptor<BoundedList<Byte>, GetLaserInformationResponse>
	{
		public GetLaserInformation_Response_ReservedSff8079FieldDescriptor()
			: base("ReservedSff8079", "Reserved Sff8079", "Reserved for SFF-8079")
		{
		}



		public override IListFieldInfo GetListInfo()
		{
			// Same pattern as the vendor block, with 128 in both size arguments.
			return new ListFieldInfo<Byte>(128, 128, null, null);
		}


        public override BoundedList<Byte> GetValue(GetLaserInformationResponse parent)
		{
			return parent.ReservedSff8079;
		}

        public override void SetValue(GetLaserInformationResponse parent, BoundedList<Byte> value)
		{
			parent.ReservedSff8079 = value;
		}
	}
}
