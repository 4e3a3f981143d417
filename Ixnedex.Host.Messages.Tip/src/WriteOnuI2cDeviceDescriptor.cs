/*
 * Describes the write-ONU-I2C message to the message framework for WriteOnuI2cDeviceRequest and
 * WriteOnuI2cDeviceResponse, under message ID 103. Each nested field descriptor checks the
 * parent's runtime type before getting or setting one property. It throws ArgumentNullException
 * for null and ArgumentException for other types. Onu is the only field that both classes accept;
 * the device address, byte count and byte list belong to the request, so the response side carries
 * Onu alone.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class WriteOnuI2cDeviceDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Tests WriteOnuI2cDeviceRequest before WriteOnuI2cDeviceResponse. This is the ID field
		/// that WriteOnuI2cDeviceRequest.SendResult compares after a successful send.
		/// </summary>
		private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName
			{
				get
				{
					return "Onu";
				}
			}

			public override string LongName
			{
				get
				{
					return "ONU";
				}
			}

			public override string Description
			{
				get
				{
					return "ONU that has the I2C device";
				}
			}

			public override MacAddress GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is WriteOnuI2cDeviceRequest)
				{
					return ((WriteOnuI2cDeviceRequest)parent).Onu;
				}
				if (parent is WriteOnuI2cDeviceResponse)
				{
					return ((WriteOnuI2cDeviceResponse)parent).Onu;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is WriteOnuI2cDeviceRequest)
				{
					((WriteOnuI2cDeviceRequest)parent).Onu = (MacAddress)value;
					return;
				}
				if (parent is WriteOnuI2cDeviceResponse)
				{
					((WriteOnuI2cDeviceResponse)parent).Onu = (MacAddress)value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Request-only field: a WriteOnuI2cDeviceResponse falls through to ArgumentException.
		/// </summary>
		private class I2cDeviceAddrRequestFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get
				{
					return "I2cDeviceAddr";
				}
			}

			public override string LongName
			{
				get
				{
					return "I2c Device Addr";
				}
			}

			public override string Description
			{
				get
				{
					return "I2C device address";
				}
			}

			public override byte GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is WriteOnuI2cDeviceRequest)
				{
					return ((WriteOnuI2cDeviceRequest)parent).I2cDeviceAddr;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, byte value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is WriteOnuI2cDeviceRequest)
				{
					((WriteOnuI2cDeviceRequest)parent).I2cDeviceAddr = (byte)value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Reads ToWriteCount, which the request computes as ToWrite.Count cast to ushort and
		/// exposes without a setter, so CanSetValue reports false.
		/// </summary>
		private class ToWriteCountRequestFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{
				get
				{
					return "ToWriteCount";
				}
			}

			public override string LongName
			{
				get
				{
					return "To Write Count";
				}
			}

			public override string Description
			{
				get
				{
					return "Number of elements in To Write";
				}
			}

			public override bool CanSetValue
			{
				get
				{
					return false;
				}
			}

			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is WriteOnuI2cDeviceRequest)
				{
					return ((WriteOnuI2cDeviceRequest)parent).ToWriteCount;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Exposes the ToWrite byte list itself. Setting it goes through the request's ToWrite
		/// setter, which throws unless the new list has the same MinimumEntries and MaximumEntries
		/// as the current one.
		/// </summary>
		private class ToWriteRequestFieldDescriptor : FieldDescriptor<BoundedList<byte>>
		{
			public override string ShortName
			{
				get
				{
					return "ToWrite";
				}
			}

			public override string LongName
			{
				get
				{
					return "To Write";
				}
			}

			public override string Description
			{
				get
				{
					return "Data to write to the I2C device";
				}
			}

			public override FieldDisplayMode DisplayMode
			{
				get
				{
					return FieldDisplayMode.Inline;
				}
			}

			/// <summary>
			/// Passes null as both of the first two arguments, whereas the read descriptor's
			/// InternalDevAddr list passes 256 as the second. The third argument is a new instance
			/// of this descriptor.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<byte>(null, null, new ToWriteRequestFieldDescriptor(), null);
			}

			public override BoundedList<byte> GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is WriteOnuI2cDeviceRequest)
				{
					return ((WriteOnuI2cDeviceRequest)parent).ToWrite;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, BoundedList<byte> value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is WriteOnuI2cDeviceRequest)
				{
					((WriteOnuI2cDeviceRequest)parent).ToWrite = (BoundedList<byte>)value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		public override Type RequestType
		{
			get
			{
				return typeof(WriteOnuI2cDeviceRequest);
			}
		}

		public override Type ResponseType
		{
			get
			{
				return typeof(WriteOnuI2cDeviceResponse);
			}
		}

		/// <summary>
		/// Equals the 103 that both message classes return from IMessagePart.MessageID; all three
		/// values must change together to stay consistent.
		/// </summary>
		public override ushort MessageID
		{
			get
			{
				return 103;
			}
		}

		public override string ShortName
		{
			get
			{
				return "WriteOnuI2cDevice";
			}
		}

		public override string LongName
		{
			get
			{
				return "Write ONU I2C Device";
			}
		}

		public override string Description
		{
			get
			{
				return "ONU I2c write";
			}
		}

		public override ICategory Category
		{
			get
			{
				return Categories.OnuLowLevel;
			}
		}

		/// <summary>
		/// No converters in either direction; each getter allocates a new empty array.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[0];
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[0];
			}
		}

		/// <summary>
		/// Holds the same four descriptors as GetRequestFields, since the response adds nothing
		/// beyond the shared Onu.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[4]
			{
				new OnuIDFieldDescriptor(),
				new I2cDeviceAddrRequestFieldDescriptor(),
				new ToWriteCountRequestFieldDescriptor(),
				new ToWriteRequestFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[1]
			{
				new OnuIDFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[4]
			{
				new OnuIDFieldDescriptor(),
				new I2cDeviceAddrRequestFieldDescriptor(),
				new ToWriteCountRequestFieldDescriptor(),
				new ToWriteRequestFieldDescriptor()
			};
		}

		/// <summary>
		/// Onu is the response's only field, which matches WriteOnuI2cDeviceResponse packing
		/// nothing else.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[1]
			{
				new OnuIDFieldDescriptor()
			};
		}
	}
}
