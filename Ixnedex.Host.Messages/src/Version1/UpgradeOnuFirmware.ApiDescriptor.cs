/*
 * Registers Upgrade ONU Firmware as message 20, the same ID that the request and response classes
 * return from MessageID. OnuMac has one descriptor that serves both sides and is the ID field.
 * TftpFrame has a separate descriptor for each direction, because each accessor is bound to one
 * parent type. All the descriptors read and write through the message properties, so the setter
 * rules of those properties apply.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	#region Message Descriptor

	[MessageDescriptorAttribute(typeof(UpgradeOnuFirmwareRequest), typeof(UpgradeOnuFirmwareResponse))]
	internal class UpgradeOnuFirmwareDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Passes both message types, the ID 20, the names, the description and the Tftp category.
		/// </summary>
		public UpgradeOnuFirmwareDescriptor()
			: base(typeof(UpgradeOnuFirmwareRequest), typeof(UpgradeOnuFirmwareResponse), (ushort)20, @"UpgradeOnuFirmware", "Upgrade ONU Firmware", @"Starts/continues an ONU firmware upgrade sequence", Categories.Tftp)
		{
		}
		
		/// <summary>
		/// Lists OnuMac only once, because one descriptor covers both directions, and then the
		/// request and response TftpFrame descriptors.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new UpgradeOnuFirmware_IDField_OnuMacFieldDescriptor(),
				new UpgradeOnuFirmware_Request_TftpFrameFieldDescriptor(),
				new UpgradeOnuFirmware_Response_TftpFrameFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// Neither direction has converters, since both properties return empty arrays.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
		get
			{
				return new IMessageConverter[]
				{
				};
			}
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
		get
			{
				return new IMessageConverter[]
				{
				};
			}
		}
		
		/// <summary>
		/// OnuMac is the only ID field. When a successful response carries a different OnuMac,
		/// SendResult in the request class throws IDFieldMismatchException.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new UpgradeOnuFirmware_IDField_OnuMacFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// The request and response field lists share OnuMac and differ only in which TftpFrame
		/// descriptor they hold.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new UpgradeOnuFirmware_IDField_OnuMacFieldDescriptor(),
				new UpgradeOnuFirmware_Request_TftpFrameFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new UpgradeOnuFirmware_IDField_OnuMacFieldDescriptor(),
				new UpgradeOnuFirmware_Response_TftpFrameFieldDescriptor(),
			};
		}
	}
	
	#endregion
	#region Field Descriptors
	
	[FieldDescriptorAttribute(typeof(UpgradeOnuFirmwareRequest), typeof(UpgradeOnuFirmwareResponse), typeof(MacAddress))]
	internal class UpgradeOnuFirmware_IDField_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, UpgradeOnuFirmwareRequest, UpgradeOnuFirmwareResponse>
	{
		public UpgradeOnuFirmware_IDField_OnuMacFieldDescriptor()
			: base(@"OnuMac", "ONU MAC", @"Target ONU MAC address")
		{
		}
		
		public override MacAddress GetValue(UpgradeOnuFirmwareRequest parent)
		{
			return parent.OnuMac;
		}
		
		/// <summary>
		/// Goes through the OnuMac property, which ignores an equal value and throws
		/// ArgumentNullException on null.
		/// </summary>
		public override void SetValue(UpgradeOnuFirmwareRequest parent, MacAddress value)
		{
			parent.OnuMac = value;
		}
		
		public override MacAddress GetValue(UpgradeOnuFirmwareResponse parent)
		{
			return parent.OnuMac;
		}
		
		public override void SetValue(UpgradeOnuFirmwareResponse parent, MacAddress value)
		{
			parent.OnuMac = value;
		}
	}
	
	[FieldDescriptorAttribute(typeof(UpgradeOnuFirmwareRequest), typeof(BoundedList<byte>))]
	internal class UpgradeOnuFirmware_Request_TftpFrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, UpgradeOnuFirmwareRequest>
	{
		public UpgradeOnuFirmware_Request_TftpFrameFieldDescriptor()
			: base(@"TftpFrame", "Tftp Frame", @"TFTP frame bytes")
		{
		}
		
		public override FieldDisplayMode DisplayMode
		{
			get { return FieldDisplayMode.List; }
		}
		
		public override IListFieldInfo GetListInfo()
		{
			return 
				new ListFieldInfo<byte>(
				null,
				null,
				(IFieldDescriptor)null,
				(object)null
				);
		}
		
		public override BoundedList<byte> GetValue(UpgradeOnuFirmwareRequest parent)
		{
			return parent.TftpFrame;
		}
		
		/// <summary>
		/// The TftpFrame setter keeps the list when the same instance is passed and throws on null.
		/// It throws ArgumentException unless the new list's MinimumEntries and MaximumEntries
		/// match the current list's.
		/// </summary>
		public override void SetValue(UpgradeOnuFirmwareRequest parent, BoundedList<byte> value)
		{
			parent.TftpFrame = value;
		}
	}
	
	[FieldDescriptorAttribute(typeof(UpgradeOnuFirmwareResponse), typeof(BoundedList<byte>))]
	internal class UpgradeOnuFirmware_Response_TftpFrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, UpgradeOnuFirmwareResponse>
	{
		public UpgradeOnuFirmware_Response_TftpFrameFieldDescriptor()
			: base(@"TftpFrame", "Tftp Frame", @"TFTP frame bytes")
		{
		}
		
		public override FieldDisplayMode DisplayMode
		{
			get { return FieldDisplayMode.List; }
		}
		
		public override IListFieldInfo GetListInfo()
		{
			return 
				new ListFieldInfo<byte>(
				null,
				null,
				(IFieldDescriptor)null,
				(object)null
				);
		}
		
		public override BoundedList<byte> GetValue(UpgradeOnuFirmwareResponse parent)
		{
			return parent.TftpFrame;
		}
		
		public override void SetValue(UpgradeOnuFirmwareResponse parent, BoundedList<byte> value)
		{
			parent.TftpFrame = value;
		}
	}
	
	#endregion
}
