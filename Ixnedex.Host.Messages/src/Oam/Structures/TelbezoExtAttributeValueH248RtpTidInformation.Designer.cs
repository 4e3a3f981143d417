using System;
using System.Collections.Generic;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

using Utilities;
using System.Xml.Serialization;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Oam; 
using Ixnedex.Host.Messages.Oam.Structures;


namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region Structure Descriptor
	internal class TelbezoExtAttributeValueH248RtpTidInformationDescriptor : StructureDescriptor<TelbezoExtAttributeValueH248RtpTidInformation>
	{
		public TelbezoExtAttributeValueH248RtpTidInformationDescriptor()

			: base("TelbezoExtAttributeValueH248RtpTidInformation", "TELBEZO Ext Attribute Value H.248 RTP TID Information", "", Categories.Misc, new TelbezoExtAttributeValueH248RtpTidInformationLengthFieldInfo())
		{ }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]{
				new TelbezoExtAttributeValueH248RtpTidInformation_WidthFieldDescriptor(),
				new TelbezoExtAttributeValueH248RtpTidInformation_NumRtpTidsFieldDescriptor(),
				new TelbezoExtAttributeValueH248RtpTidInformation_FirstRtpTidNameFieldDescriptor(),
			};
		}

		private class TelbezoExtAttributeValueH248RtpTidInformationLengthFieldInfo : ILengthFieldInfo
		{
			public IFieldDescriptor Field { get { return new TelbezoExtAttributeValueH248RtpTidInformation_WidthFieldDescriptor(); } }
			public int Add { get { return 0;  } }
			public LengthFieldOptions Options { get { return LengthFieldOptions.ThrowExceptionIfNonMatching; } }
			public IList<byte> GetUnparsedBytes(object parent) 
			{ return ((TelbezoExtAttributeValueH248RtpTidInformation)parent).GetUnparsedBytes(); }
		}


	}
	#endregion

	#region Field Descriptors

	internal class TelbezoExtAttributeValueH248RtpTidInformation_WidthFieldDescriptor : FieldDescriptor<System.Byte, TelbezoExtAttributeValueH248RtpTidInformation>
	{
		public TelbezoExtAttributeValueH248RtpTidInformation_WidthFieldDescriptor()
			: base("Width", "Width", "")
		{ }

		public override bool CanSetValue { get { return false; } } 
		public override System.Byte GetValue(TelbezoExtAttributeValueH248RtpTidInformation parent) 
		{ return parent.Width; } 
	}

	internal class TelbezoExtAttributeValueH248RtpTidInformation_NumRtpTidsFieldDescriptor : FieldDescriptor<System.Byte, TelbezoExtAttributeValueH248RtpTidInformation>
	{
		public TelbezoExtAttributeValueH248RtpTidInformation_NumRtpTidsFieldDescriptor()
			: base("NumRtpTids", "Number Of RTP TIDs", "Number of RTP TIDs")
		{ }

		public override System.Byte GetValue(TelbezoExtAttributeValueH248RtpTidInformation parent) 
		{ return parent.NumRtpTids; } 
		public override void SetValue(TelbezoExtAttributeValueH248RtpTidInformation parent, System.Byte value) 
		{ parent.NumRtpTids = value; } 
		public override bool GetHasValue(TelbezoExtAttributeValueH248RtpTidInformation parent) 
		{ return parent.HasNumRtpTids; } 
	}

	internal class TelbezoExtAttributeValueH248RtpTidInformation_FirstRtpTidNameFieldDescriptor : FieldDescriptor<BoundedList<System.Byte>, TelbezoExtAttributeValueH248RtpTidInformation>
	{
		public TelbezoExtAttributeValueH248RtpTidInformation_FirstRtpTidNameFieldDescriptor()
			: base("FirstRtpTidName", "First RTP TID Name", "Frist RTP TID Name")
		{ }

		public override IListFieldInfo GetListInfo() {
		
			return new ListFieldInfo<System.Byte>( 32, 32 );  
		}
		public override BoundedList<System.Byte> GetValue(TelbezoExtAttributeValueH248RtpTidInformation parent) 
		{ return parent.FirstRtpTidName; } 
		public override void SetValue(TelbezoExtAttributeValueH248RtpTidInformation parent, BoundedList<System.Byte> value) 
		{ parent.FirstRtpTidName = value; } 
		public override bool GetHasValue(TelbezoExtAttributeValueH248RtpTidInformation parent) 
		{ return parent.HasFirstRtpTidName; } 
	}

	#endregion
}
