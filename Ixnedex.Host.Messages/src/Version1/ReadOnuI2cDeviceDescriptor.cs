/*
 * Describes the read ONU I2C device exchange to the message framework: the descriptor ties
 * ReadOnuI2cDeviceRequest and ReadOnuI2cDeviceResponse to message ID 102 and lists the field
 * descriptors for each side. Onu is the only ID field and is carried by both request and response,
 * so its descriptor has a getter and setter pair for each parent type. Each of the two list fields
 * comes with a read-only count descriptor, and the list descriptors point to those count
 * descriptors through their list info. Field order matches the order ReadOnuI2cDeviceUtil.Pack
 * writes them, with each count placed just before its list.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    internal class ReadOnuI2cDeviceDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passing both a request and a response type describes a two-way exchange, whereas
        /// PppoeSessionBindDescriptor passes null for the request.
        /// </summary>
        public ReadOnuI2cDeviceDescriptor()
            : base(typeof(ReadOnuI2cDeviceRequest), typeof(ReadOnuI2cDeviceResponse), 102, "ReadOnuI2cDevice", "Read ONU I2C Device", "ONU I2c read", Categories.OnuLowLevel)
        {
        }

        /// <summary>
        /// Neither side declares converters, and each access returns a new empty array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters => new IMessageConverter[0];

        public override IEnumerable<IMessageConverter> ResponseConverters => new IMessageConverter[0];

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // All seven fields in wire order; the Onu descriptor appears once even though it
            // belongs to both request and response.
            return new IFieldDescriptor[7]
            {
                new ReadOnuI2cDevice_IDField_OnuFieldDescriptor(),
                new ReadOnuI2cDevice_Request_I2cDeviceAddrFieldDescriptor(),
                new ReadOnuI2cDevice_Request_NumBytesToReadFieldDescriptor(),
                new ReadOnuI2cDevice_Request_InternalDevAddrCountFieldDescriptor(),
                new ReadOnuI2cDevice_Request_InternalDevAddrFieldDescriptor(),
                new ReadOnuI2cDevice_Response_ReturnedDataCountFieldDescriptor(),
                new ReadOnuI2cDevice_Response_ReturnedDataFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Onu names the ONU that has the I2C device and is echoed in the response;
            // ReadOnuI2cDeviceUtil.TrySend copies the response Onu back onto itself on success.
            return new IFieldDescriptor[1]
            {
                new ReadOnuI2cDevice_IDField_OnuFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Request side: the ID field followed by the four request fields, with
            // InternalDevAddrCount ahead of InternalDevAddr.
            return new IFieldDescriptor[5]
            {
                new ReadOnuI2cDevice_IDField_OnuFieldDescriptor(),
                new ReadOnuI2cDevice_Request_I2cDeviceAddrFieldDescriptor(),
                new ReadOnuI2cDevice_Request_NumBytesToReadFieldDescriptor(),
                new ReadOnuI2cDevice_Request_InternalDevAddrCountFieldDescriptor(),
                new ReadOnuI2cDevice_Request_InternalDevAddrFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Response side: the ID field, then the ReturnedData count and list; I2cDeviceAddr and
            // NumBytesToRead are not part of the response.
            return new IFieldDescriptor[3]
            {
                new ReadOnuI2cDevice_IDField_OnuFieldDescriptor(),
                new ReadOnuI2cDevice_Response_ReturnedDataCountFieldDescriptor(),
                new ReadOnuI2cDevice_Response_ReturnedDataFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Uses the three-type FieldDescriptor form so one descriptor can reach Onu on either message
    /// type; each overload reads or writes that message's Onu property.
    /// </summary>
    internal class ReadOnuI2cDevice_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, ReadOnuI2cDeviceRequest, ReadOnuI2cDeviceResponse>
    {
        public ReadOnuI2cDevice_IDField_OnuFieldDescriptor()
            : base("Onu", "ONU", "ONU that has the I2C device")
        {
        }

        public override MacAddress GetValue(ReadOnuI2cDeviceRequest parent)
        {
            return parent.Onu;
        }

        public override void SetValue(ReadOnuI2cDeviceRequest parent, MacAddress value)
        {
            parent.Onu = value;
        }

        public override MacAddress GetValue(ReadOnuI2cDeviceResponse parent)
        {
            return parent.Onu;
        }

        public override void SetValue(ReadOnuI2cDeviceResponse parent, MacAddress value)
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
        /// <summary>
        /// The count is read-only and this descriptor defines no SetValue; to change the count,
        /// change the InternalDevAddr list.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public ReadOnuI2cDevice_Request_InternalDevAddrCountFieldDescriptor()
            : base("InternalDevAddrCount", "Internal Dev Addr Count", "Number of elements in Internal Dev Addr")
        {
        }

        public override byte GetValue(ReadOnuI2cDeviceRequest parent)
        {
            return parent.InternalDevAddrCount;
        }
    }

    internal class ReadOnuI2cDevice_Request_InternalDevAddrFieldDescriptor : FieldDescriptor<BoundedList<byte>, ReadOnuI2cDeviceRequest>
    {
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Plain;
            }
        }

        public ReadOnuI2cDevice_Request_InternalDevAddrFieldDescriptor()
            : base("InternalDevAddr", "Internal Dev Addr", "I2C internal device address")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Links the list to its count descriptor; the 256 matches the maximum
            // ReadOnuI2cDeviceUtil gives its own InternalDevAddr BoundedList.
            return new ListFieldInfo<byte>(null, 256, new ReadOnuI2cDevice_Request_InternalDevAddrCountFieldDescriptor(), null);
        }

        public override BoundedList<byte> GetValue(ReadOnuI2cDeviceRequest parent)
        {
            return parent.InternalDevAddr;
        }

        public override void SetValue(ReadOnuI2cDeviceRequest parent, BoundedList<byte> value)
        {
            // In ReadOnuI2cDeviceUtil the matching setter throws ArgumentException when the new
            // list's MinimumEntries or MaximumEntries differ from the current list, so assign a
            // list with the same bounds.
            parent.InternalDevAddr = value;
        }
    }

    internal class ReadOnuI2cDevice_Response_ReturnedDataCountFieldDescriptor : FieldDescriptor<ushort, ReadOnuI2cDeviceResponse>
    {
        /// <summary>
        /// Read-only like the request count; it reports the number of ReturnedData entries, which
        /// the util writes as a ushort ahead of the bytes.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public ReadOnuI2cDevice_Response_ReturnedDataCountFieldDescriptor()
            : base("ReturnedDataCount", "Returned Data Count", "Number of elements in Returned Data")
        {
        }

        public override ushort GetValue(ReadOnuI2cDeviceResponse parent)
        {
            return parent.ReturnedDataCount;
        }
    }

    internal class ReadOnuI2cDevice_Response_ReturnedDataFieldDescriptor : FieldDescriptor<BoundedList<byte>, ReadOnuI2cDeviceResponse>
    {
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Plain;
            }
        }

        public ReadOnuI2cDevice_Response_ReturnedDataFieldDescriptor()
            : base("ReturnedData", "Returned Data", "Data returned from the I2C device")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // No bound is given here, unlike InternalDevAddr; the util creates ReturnedData with
            // the parameterless BoundedList constructor.
            return new ListFieldInfo<byte>(null, null, new ReadOnuI2cDevice_Response_ReturnedDataCountFieldDescriptor(), null);
        }

        public override BoundedList<byte> GetValue(ReadOnuI2cDeviceResponse parent)
        {
            return parent.ReturnedData;
        }

        public override void SetValue(ReadOnuI2cDeviceResponse parent, BoundedList<byte> value)
        {
            // ReadOnuI2cDeviceUtil.TrySend assigns the response's ReturnedData list to itself
            // after a successful send, so the list read here is what the util then exposes.
            parent.ReturnedData = value;
        }
    }
}
