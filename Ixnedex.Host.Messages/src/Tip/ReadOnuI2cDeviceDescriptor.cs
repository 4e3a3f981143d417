/*
 * Registers message 102, which reads bytes from an I2C device on an ONU, with the message
 * framework. It pairs ReadOnuI2cDeviceRequest and ReadOnuI2cDeviceResponse with the field
 * descriptors for their properties. Every Get*Fields call builds fresh descriptor instances, and
 * each field descriptor reads or writes one property on a request or response object. Onu is the
 * only ID field and is common to both sides, so it appears in the ID, request and response lists
 * alike.
 */
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip
{
	using System.Collections.Generic;
	using Ixnedex.Host.MessageFramework;

	internal class ReadOnuI2cDeviceDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The 102 passed here is the same value that IMessagePart.MessageID returns on both
		/// ReadOnuI2cDeviceRequest and ReadOnuI2cDeviceResponse, so the three must be changed
		/// together.
		/// </summary>
		public ReadOnuI2cDeviceDescriptor()
			: base(typeof(ReadOnuI2cDeviceRequest), typeof(ReadOnuI2cDeviceResponse), 102,
			"ReadOnuI2cDevice", "Read ONU I2C Device",
			"ONU I2c read",
			Categories.OnuLowLevel)
		{
		}

		/// <summary>
		/// No converters are offered in either direction, so this message has no mapping to another
		/// message type; empty arrays are returned rather than null.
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
		/// Lists the ID field once, then the request fields and then the response fields, each
		/// group in the order the matching message class packs them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new ReadOnuI2cDevice_IDField_OnuFieldDescriptor(),
				new ReadOnuI2cDevice_Request_I2cDeviceAddrFieldDescriptor(),
				new ReadOnuI2cDevice_Request_NumBytesToReadFieldDescriptor(),
				new ReadOnuI2cDevice_Request_InternalDevAddrCountFieldDescriptor(),
				new ReadOnuI2cDevice_Request_InternalDevAddrFieldDescriptor(),
				new ReadOnuI2cDevice_Response_ReturnedDataCountFieldDescriptor(),
				new ReadOnuI2cDevice_Response_ReturnedDataFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new ReadOnuI2cDevice_IDField_OnuFieldDescriptor()
			};
		}

		/// <summary>
		/// Follows the wire order of ReadOnuI2cDeviceRequest.Pack: Onu, device address, read
		/// length, internal address count, then the internal address bytes.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new ReadOnuI2cDevice_IDField_OnuFieldDescriptor()
				, 
				new ReadOnuI2cDevice_Request_I2cDeviceAddrFieldDescriptor()
				, 
				new ReadOnuI2cDevice_Request_NumBytesToReadFieldDescriptor()
				, 
				new ReadOnuI2cDevice_Request_InternalDevAddrCountFieldDescriptor()
				, 
				new ReadOnuI2cDevice_Request_InternalDevAddrFieldDescriptor()
			};
		}

		/// <summary>
		/// Follows the wire order of ReadOnuI2cDeviceResponse.Pack: Onu, the returned data count,
		/// then the data bytes.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new ReadOnuI2cDevice_IDField_OnuFieldDescriptor()
				, 
				new ReadOnuI2cDevice_Response_ReturnedDataCountFieldDescriptor()
				, 
				new ReadOnuI2cDevice_Response_ReturnedDataFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// Uses the FieldDescriptor form with both a request and a response type, so one descriptor can
	/// get and set Onu on either message; that is what lets the ONU act as the shared ID field.
	/// </summary>
	internal class ReadOnuI2cDevice_IDField_OnuFieldDescriptor : FieldDescriptor<Utilities.MacAddress, ReadOnuI2cDeviceRequest, ReadOnuI2cDeviceResponse>
	{
		public ReadOnuI2cDevice_IDField_OnuFieldDescriptor()
			: base("Onu", "ONU", "ONU that has the I2C device")
		{
		}

		public override Utilities.MacAddress GetValue(ReadOnuI2cDeviceRequest parent)
		{
			return parent.Onu;
		}

		public override void SetValue(ReadOnuI2cDeviceRequest parent, Utilities.MacAddress value)
		{
			parent.Onu = value;
		}

		public override Utilities.MacAddress GetValue(ReadOnuI2cDeviceResponse parent)
		{
			return parent.Onu;
		}

		public override void SetValue(ReadOnuI2cDeviceResponse parent, Utilities.MacAddress value)
		{
			parent.Onu = value;
		}
	}

	internal class ReadOnuI2cDevice_Request_I2cDeviceAddrFieldDescriptor : FieldDescriptor<byte, ReadOnuI2cDeviceRequest>
	{
		public ReadOnuI2cDevice_Request_I2cDeviceAddrFieldDescriptor()
			: base("I2cDeviceAddr", "I2c Device Addr", "I2C device address")
		{
		}

		public override byte GetValue(ReadOnuI2cDeviceRequest parent)
		{
			return parent.I2cDeviceAddr;
		}

		public override void SetValue(ReadOnuI2cDeviceRequest parent, byte value)
		{
			parent.I2cDeviceAddr = value;
		}
	}

	internal class ReadOnuI2cDevice_Request_NumBytesToReadFieldDescriptor : FieldDescriptor<ushort, ReadOnuI2cDeviceRequest>
	{
		public ReadOnuI2cDevice_Request_NumBytesToReadFieldDescriptor()
			: base("NumBytesToRead", "Num Bytes To Read", "Number of bytes to read from the I2C device")
		{
		}

		public override ushort GetValue(ReadOnuI2cDeviceRequest parent)
		{
			return parent.NumBytesToRead;
		}

		public override void SetValue(ReadOnuI2cDeviceRequest parent, ushort value)
		{
			parent.NumBytesToRead = value;
		}
	}

	internal class ReadOnuI2cDevice_Request_InternalDevAddrCountFieldDescriptor : FieldDescriptor<byte, ReadOnuI2cDeviceRequest>
	{
		public ReadOnuI2cDevice_Request_InternalDevAddrCountFieldDescriptor()
			: base("InternalDevAddrCount", "Internal Dev Addr Count", "Number of elements in Internal Dev Addr")
		{
		}

		/// <summary>
		/// The count is derived from the InternalDevAddr list, so it is reported as not settable
		/// and no SetValue override is given; change the list to change the count.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

		public override byte GetValue(ReadOnuI2cDeviceRequest parent)
		{
			return parent.InternalDevAddrCount;
		}
	}
}
#pragma warning restore 1591
