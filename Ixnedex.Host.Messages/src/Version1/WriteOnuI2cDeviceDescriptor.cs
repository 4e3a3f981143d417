/*
 * Registers message ID 103 with the message framework, pairing WriteOnuI2cDeviceRequest with
 * WriteOnuI2cDeviceResponse and giving its names and category. The field descriptors expose each
 * property to the framework. Onu is the ID field and is read and set on both the request and the
 * response. The device address, payload count and payload appear only on the request, and the
 * count is read-only. Both the request and response converter lists are empty.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	class WriteOnuI2cDeviceDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The 103 here matches the MessageID returned by both message classes.
		/// </summary>
		public WriteOnuI2cDeviceDescriptor()
			: base(typeof(WriteOnuI2cDeviceRequest), typeof(WriteOnuI2cDeviceResponse), 103, "WriteOnuI2cDevice", "Write ONU I2C Device", "ONU I2c write", Categories.OnuLowLevel)
		{
		}
		
		/// <summary>
		/// Onu is the only ID field, and it is the same field that SendResult checks for a match
		/// between request and response.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
            return new IFieldDescriptor[] { new WriteOnuI2cDevice_IDField_OnuFieldDescriptor() };
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
            return new IFieldDescriptor[]
            {
                new WriteOnuI2cDevice_IDField_OnuFieldDescriptor(),
                new WriteOnuI2cDevice_Request_I2cDeviceAddrFieldDescriptor(),
                new WriteOnuI2cDevice_Request_ToWriteCountFieldDescriptor(),
                new WriteOnuI2cDevice_Request_ToWriteFieldDescriptor()
            };
		}

		/// <summary>
		/// Listed in the order Pack writes them: Onu, address, count, payload.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
            return new IFieldDescriptor[]
            {
                new WriteOnuI2cDevice_IDField_OnuFieldDescriptor(),
                new WriteOnuI2cDevice_Request_I2cDeviceAddrFieldDescriptor(),
                new WriteOnuI2cDevice_Request_ToWriteCountFieldDescriptor(),
                new WriteOnuI2cDevice_Request_ToWriteFieldDescriptor(),
            };
		}

		/// <summary>
		/// The response carries only the Onu.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
            return new IFieldDescriptor[] { new WriteOnuI2cDevice_IDField_OnuFieldDescriptor() };
		}

		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
		{
            // A new empty array on each call, so no conversion is applied in either direction.
            get { return new IMessageConverter[0]; }
		}
		
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters
		{
            get { return new IMessageConverter[0]; }
		}
	}
	
	#region Fields
    /// <summary>
    /// The descriptor takes two parent types, so this one descriptor serves the ID field on both
    /// the request and the response.
    /// </summary>
    class WriteOnuI2cDevice_IDField_OnuFieldDescriptor : FieldDescriptor<Utilities.MacAddress, WriteOnuI2cDeviceRequest, WriteOnuI2cDeviceResponse>
	{
		
		public WriteOnuI2cDevice_IDField_OnuFieldDescriptor()
			: base("Onu", "ONU", "ONU that has the I2C device")
		{
		}
		
		public override Utilities.MacAddress GetValue(WriteOnuI2cDeviceRequest parent)
		{
			return parent.Onu;
		}
		
		public override void SetValue(WriteOnuI2cDeviceRequest parent, Utilities.MacAddress value)
		{
			parent.Onu = value;
		}

		public override Utilities.MacAddress GetValue(WriteOnuI2cDeviceResponse parent)
		{
			return parent.Onu;
		}
		
		public override void SetValue(WriteOnuI2cDeviceResponse parent, Utilities.MacAddress value)
		{
			parent.Onu = value;
		}
	}

    class WriteOnuI2cDevice_Request_I2cDeviceAddrFieldDescriptor : FieldDescriptor<byte, WriteOnuI2cDeviceRequest>
	{
		
		public WriteOnuI2cDevice_Request_I2cDeviceAddrFieldDescriptor()
			: base("I2cDeviceAddr", "I2c Device Addr", "I2C device address")
		{
		}
		
		public override byte GetValue(WriteOnuI2cDeviceRequest parent)
		{
			return parent.I2cDeviceAddr;
		}
		
		public override void SetValue(WriteOnuI2cDeviceRequest parent, byte value)
		{
			parent.I2cDeviceAddr = value;
		}
	}

    class WriteOnuI2cDevice_Request_ToWriteCountFieldDescriptor : FieldDescriptor<ushort, WriteOnuI2cDeviceRequest>
	{
		
		public WriteOnuI2cDevice_Request_ToWriteCountFieldDescriptor()
			: base("ToWriteCount", "To Write Count", "Number of elements in To Write")
		{
		}
		
		public override ushort GetValue(WriteOnuI2cDeviceRequest parent)
		{
			return parent.ToWriteCount;
		}
		
		/// <summary>
		/// The count follows the payload length and cannot be set directly.
		/// </summary>
		public override bool CanSetValue
		{
			get { return false; }
		}
	}

    class WriteOnuI2cDevice_Request_ToWriteFieldDescriptor : FieldDescriptor<BoundedList<byte>, WriteOnuI2cDeviceRequest>
	{
		
		public WriteOnuI2cDevice_Request_ToWriteFieldDescriptor()
			: base("ToWrite", "To Write", "Data to write to the I2C device")
		{
		}
		
		public override BoundedList<byte> GetValue(WriteOnuI2cDeviceRequest parent)
		{
			return parent.ToWrite;
		}
		
		public override void SetValue(WriteOnuI2cDeviceRequest parent, BoundedList<byte> value)
		{
			parent.ToWrite = value;
		}
		
		public override IListFieldInfo GetListInfo()
		{
            // Links the payload list to a fresh count descriptor so the framework can pair the
            // list with its count; the other settings are left null.
            return new ListFieldInfo<byte>(null, null, new WriteOnuI2cDevice_Request_ToWriteCountFieldDescriptor(), null);
		}
		
		public override FieldDisplayMode DisplayMode
		{
			// Payload bytes are displayed in hexadecimal.
			get { return FieldDisplayMode.Hex; }
		}
	}
	#endregion
}
