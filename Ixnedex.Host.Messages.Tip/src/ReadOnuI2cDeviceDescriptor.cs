/*
 * Describes the read-ONU-I2C message for the message framework: the request and response classes
 * it covers, its message ID, display names, category and one descriptor object per field. Each
 * nested field descriptor reads or writes a single property on a message object after checking
 * that object's runtime type. It throws ArgumentNullException for null and ArgumentException for
 * any other type. Onu is accepted by both ReadOnuI2cDeviceRequest and ReadOnuI2cDeviceResponse,
 * while the other fields belong to one side, as their Request or Response suffix shows. The
 * Get...Fields methods group these descriptors into all, ID, request and response sets, building
 * new instances on every call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class ReadOnuI2cDeviceDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Serves both sides of the exchange: the getter and setter test for
		/// ReadOnuI2cDeviceRequest first, then ReadOnuI2cDeviceResponse. This is the field that
		/// GetIDFields returns.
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
				if (parent is ReadOnuI2cDeviceRequest)
				{
					return ((ReadOnuI2cDeviceRequest)parent).Onu;
				}
				if (parent is ReadOnuI2cDeviceResponse)
				{
					return ((ReadOnuI2cDeviceResponse)parent).Onu;
				}
				// Reached for a non-null parent of any type other than the two message classes,
				// such as a message that belongs to a different descriptor.
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is ReadOnuI2cDeviceRequest)
				{
					((ReadOnuI2cDeviceRequest)parent).Onu = (MacAddress)value;
					return;
				}
				if (parent is ReadOnuI2cDeviceResponse)
				{
					((ReadOnuI2cDeviceResponse)parent).Onu = (MacAddress)value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Request-only field: a ReadOnuI2cDeviceResponse passed here falls through to the
		/// ArgumentException, because only the request type is tested.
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
				if (parent is ReadOnuI2cDeviceRequest)
				{
					return ((ReadOnuI2cDeviceRequest)parent).I2cDeviceAddr;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, byte value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is ReadOnuI2cDeviceRequest)
				{
					((ReadOnuI2cDeviceRequest)parent).I2cDeviceAddr = (byte)value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Request-only ushort, so as far as this descriptor goes the read length ranges from 0 to
		/// 65535.
		/// </summary>
		private class NumBytesToReadRequestFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{
				get
				{
					return "NumBytesToRead";
				}
			}

			public override string LongName
			{
				get
				{
					return "Num Bytes To Read";
				}
			}

			public override string Description
			{
				get
				{
					return "Number of bytes to read from the I2C device";
				}
			}

			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is ReadOnuI2cDeviceRequest)
				{
					return ((ReadOnuI2cDeviceRequest)parent).NumBytesToRead;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is ReadOnuI2cDeviceRequest)
				{
					((ReadOnuI2cDeviceRequest)parent).NumBytesToRead = (ushort)value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Exposes the request's InternalDevAddrCount property for reading only; this class offers
		/// no way to set it.
		/// </summary>
		private class InternalDevAddrCountRequestFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get
				{
					return "InternalDevAddrCount";
				}
			}

			public override string LongName
			{
				get
				{
					return "Internal Dev Addr Count";
				}
			}

			public override string Description
			{
				get
				{
					return "Number of elements in Internal Dev Addr";
				}
			}

			/// <summary>
			/// Reports the field as not settable, which matches the absence of a SetValue override
			/// in this class.
			/// </summary>
			public override bool CanSetValue
			{
				get
				{
					return false;
				}
			}

			public override byte GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is ReadOnuI2cDeviceRequest)
				{
					return ((ReadOnuI2cDeviceRequest)parent).InternalDevAddrCount;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Request-only descriptor for the list of internal device address bytes; like
		/// ReturnedData, its DisplayMode is Inline.
		/// </summary>
		private class InternalDevAddrRequestFieldDescriptor : FieldDescriptor<BoundedList<byte>>
		{
			public override string ShortName
			{
				get
				{
					return "InternalDevAddr";
				}
			}

			public override string LongName
			{
				get
				{
					return "Internal Dev Addr";
				}
			}

			public override string Description
			{
				get
				{
					return "I2C internal device address";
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
			/// Builds list metadata with 256 as the second argument, where ReturnedData passes
			/// null, and a new instance of this same descriptor as the third. Each call returns a
			/// new ListFieldInfo.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<byte>(null, 256, new InternalDevAddrRequestFieldDescriptor(), null);
			}

			public override BoundedList<byte> GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is ReadOnuI2cDeviceRequest)
				{
					return ((ReadOnuI2cDeviceRequest)parent).InternalDevAddr;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Hands the whole list to the request's InternalDevAddr setter; this method does no
			/// checks of its own on value.
			/// </summary>
			public override void SetValue(object parent, BoundedList<byte> value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is ReadOnuI2cDeviceRequest)
				{
					((ReadOnuI2cDeviceRequest)parent).InternalDevAddr = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Response-only count that pairs with ReturnedData; like the request's count field, it has
		/// CanSetValue false and no setter.
		/// </summary>
		private class ReturnedDataCountResponseFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{
				get
				{
					return "ReturnedDataCount";
				}
			}

			public override string LongName
			{
				get
				{
					return "Returned Data Count";
				}
			}

			public override string Description
			{
				get
				{
					return "Number of elements in Returned Data";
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
				if (parent is ReadOnuI2cDeviceResponse)
				{
					return ((ReadOnuI2cDeviceResponse)parent).ReturnedDataCount;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class ReturnedDataResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
		{
			public override string ShortName
			{
				get
				{
					return "ReturnedData";
				}
			}

			public override string LongName
			{
				get
				{
					return "Returned Data";
				}
			}

			public override string Description
			{
				get
				{
					return "Data returned from the I2C device";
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
			/// Has the same shape as the InternalDevAddr list info, except that the second argument
			/// is null rather than 256.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<byte>(null, null, new ReturnedDataResponseFieldDescriptor(), null);
			}

			public override BoundedList<byte> GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is ReadOnuI2cDeviceResponse)
				{
					return ((ReadOnuI2cDeviceResponse)parent).ReturnedData;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, BoundedList<byte> value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent is ReadOnuI2cDeviceResponse)
				{
					((ReadOnuI2cDeviceResponse)parent).ReturnedData = (BoundedList<byte>)value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// RequestType and ResponseType name the two classes that the field descriptors above test
		/// for in GetValue and SetValue. Changing a type here without changing those tests leaves
		/// the descriptors rejecting the new type with ArgumentException.
		/// </summary>
		public override Type RequestType
		{
			get
			{
				return typeof(ReadOnuI2cDeviceRequest);
			}
		}

		public override Type ResponseType
		{
			get
			{
				return typeof(ReadOnuI2cDeviceResponse);
			}
		}

		/// <summary>
		/// Returned as a constant; it differs from the 103 that WriteOnuI2cDeviceDescriptor uses.
		/// </summary>
		public override ushort MessageID
		{
			get
			{
				return 102;
			}
		}

		public override string ShortName
		{
			get
			{
				return "ReadOnuI2cDevice";
			}
		}

		public override string LongName
		{
			get
			{
				return "Read ONU I2C Device";
			}
		}

		public override string Description
		{
			get
			{
				return "ONU I2c read";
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
		/// No converters are supplied for requests or responses; each getter returns a fresh empty
		/// array rather than null.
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
		/// Union of the request and response fields, request side first, with Onu listed once even
		/// though both sides carry it; seven descriptors in all.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[7]
			{
				new OnuIDFieldDescriptor(),
				new I2cDeviceAddrRequestFieldDescriptor(),
				new NumBytesToReadRequestFieldDescriptor(),
				new InternalDevAddrCountRequestFieldDescriptor(),
				new InternalDevAddrRequestFieldDescriptor(),
				new ReturnedDataCountResponseFieldDescriptor(),
				new ReturnedDataResponseFieldDescriptor()
			};
		}

		/// <summary>
		/// Onu is the only ID field, the value shared by request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[1]
			{
				new OnuIDFieldDescriptor()
			};
		}

		/// <summary>
		/// Five request-side descriptors: Onu, the device address, the byte count, then the
		/// internal address list with its count placed before it.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[5]
			{
				new OnuIDFieldDescriptor(),
				new I2cDeviceAddrRequestFieldDescriptor(),
				new NumBytesToReadRequestFieldDescriptor(),
				new InternalDevAddrCountRequestFieldDescriptor(),
				new InternalDevAddrRequestFieldDescriptor()
			};
		}

		/// <summary>
		/// Three response-side descriptors: Onu, then the returned data with its count placed
		/// before it.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[3]
			{
				new OnuIDFieldDescriptor(),
				new ReturnedDataCountResponseFieldDescriptor(),
				new ReturnedDataResponseFieldDescriptor()
			};
		}
	}
}
