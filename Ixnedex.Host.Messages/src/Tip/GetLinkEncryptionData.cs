/*
 * Defines the payload shared by GetLinkEncryptionData responses and SetLinkEncryptionData
 * messages: a link MAC followed by a length-prefixed byte list. The base class owns the wire
 * format, setter validation and change notification. GetLinkEncryptionDataResponse adds message ID
 * 0x028D, cloning and conversion to a Set request. The descriptor registers the message under OLT
 * management, with LinkMac as the only identifying and request field, and exposes Length as a
 * read-only field derived from Data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Data for GetLinkEncryptionData and SetLinkEncryptionData
    /// </summary>
    public class GetLinkEncryptionDataResponseBase : PackableNotifyBase, IEquatable<GetLinkEncryptionDataResponseBase>
    {
        /// <summary>
        /// Neither field is ever null, because the constructor creates both and the property
        /// setters refuse null.
        /// </summary>
        MacAddress linkMac;
        BoundedList<byte> data;

        public GetLinkEncryptionDataResponseBase()
        {
            linkMac = new MacAddress();
            data = new BoundedList<byte>();
        }

        /// <summary>
        /// Both constructors run the parameterless one first so Data exists before AddRange; the
        /// bytes are appended to that list rather than the caller's collection being stored.
        /// </summary>
        public GetLinkEncryptionDataResponseBase(MacAddress linkMac, IEnumerable<byte> data)
            : this()
        {
            this.LinkMac = linkMac;
            this.Data.AddRange(data);
        }

        public GetLinkEncryptionDataResponseBase(MacAddress linkMac, params byte[] data)
            : this()
        {
            this.LinkMac = linkMac;
            this.Data.AddRange(data);
        }

        /// <summary>
        /// OLT SET will always return the OLT MAC, 00-00-00-00-00-00
        /// OLT GET can request a specific ONU.
        /// </summary>
        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                // An equal value returns before the null check, so a no-op assignment raises no
                // PropertyChanged; null throws ArgumentNullException.
                if (value == LinkMac)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                linkMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }

        /// <summary>
        /// Not directly modifiable.  Equals Data.Count
        /// </summary>
        public ushort Length
        {
            // Computed on each read, so it cannot drift from Data; the ushort matches the 16-bit
            // length that Pack writes.
            get { return (ushort)Data.Count; }
        }

        public BoundedList<byte> Data
        {
            get { return data; }
            set
            {
                // Only reference identity short-circuits here; a different list with equal
                // contents is still assigned and raises PropertyChanged.
                if (ReferenceEquals(value, Data))
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // The replacement must have the same MinimumEntries and MaximumEntries as the
                // current list, or ArgumentException is thrown; Clone and ToSetRequest below
                // assign their copies through this check.
                if (value.MinimumEntries != data.MinimumEntries || value.MaximumEntries != data.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                data = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Data"));
            }
        }


        #region IEquatable<GetLinkEncryptionDataResponseBase> Members

        public bool Equals(GetLinkEncryptionDataResponseBase other)
        {
            if (other == null)
            {
                return false;
            }
            // Data is compared entry by entry rather than by reference, so two instances holding
            // separate lists of the same bytes are equal.
            return LinkMac.Equals(other.LinkMac)
                && Data.EntriesEqual(other.Data);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Layout: LinkMac, then a 16-bit little-endian length from BinaryWriter, then one byte per
        /// entry; with a 6-byte MAC, 3 data bytes give 6 + 2 + 3 = 11 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            LinkMac.Pack(writer);
            writer.Write(Length);
            for (int i = 0; i < Data.Count; i++)
            {
                writer.Write(Data[i]);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            // LinkMac
            try
            {
                // Unpacks into the existing MacAddress instead of assigning through the LinkMac
                // setter, so the setter's checks and notification are bypassed.
                LinkMac.Unpack(reader);
            }
            catch (Exception)
            {
                // In every stage, any exception is replaced by a MessageUnpackException naming
                // that field, and the original exception is not attached.
                throw new MessageUnpackException("LinkMac");
            }

            // Length
            ushort len = 0;
            try
            {
                len = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Length");
            }

            // Data
            try
            {
                // Clearing first means the list ends up holding exactly len bytes, replacing
                // earlier contents, and a length of 0 leaves it empty. If input runs out partway,
                // the bytes read so far stay in Data when the exception is thrown.
                Data.Clear();
                while (Data.Count < len)
                {
                    byte v = reader.ReadByte();
                    Data.Add(v);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Data");
            }
        }

        /// <summary>
        /// Must agree with Pack: 6 bytes for the MAC, 2 for the length, plus one per data byte, so
        /// 16 bytes of data give 24.
        /// </summary>
        public virtual int GetByteLength()
        {
            int size = 0;
            size += 6; // LinkMac
            size += 2; // len
            size += Data.Count; // data
            return size;
        }

        #endregion
    }

    /// <summary>
    /// Implements the GetLinkEncryptionData_Response message
    /// </summary>
    public class GetLinkEncryptionDataResponse :
        GetLinkEncryptionDataResponseBase,
        IMessageResponse,
        ICloneable<GetLinkEncryptionDataResponse>,
        IEquatable<GetLinkEncryptionDataResponse>
    {
        public GetLinkEncryptionDataResponse()
        {
        }

        #region IMessagePart Members
        /// <summary>
        /// The response shares the ID 0x028D with its request; the matching set message uses
        /// 0x028E.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x028D; } }
        #endregion

        #region IEquatable<GetLinkEncryptionDataResponse> Members

        public bool Equals(GetLinkEncryptionDataResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }
        #endregion

        #region IPackable Members

        /// <summary>
        /// The response has no extra fields, so its wire form is exactly the base layout.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int size = base.GetByteLength();
            return size;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Both values go through the property setters, so the cloned Data must pass the
        /// MinimumEntries/MaximumEntries check against the new instance's default list.
        /// </summary>
        public new GetLinkEncryptionDataResponse Clone()
        {
            GetLinkEncryptionDataResponse result = new GetLinkEncryptionDataResponse();
            result.LinkMac = this.LinkMac.Clone();
            result.Data = Data.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Called by the descriptor's response converter; it fills the Set request with cloned MAC
        /// and data, the same way Clone does.
        /// </summary>
        public SetLinkEncryptionDataRequest ToSetRequest()
        {
            SetLinkEncryptionDataRequest result = new SetLinkEncryptionDataRequest();
            result.LinkMac = LinkMac.Clone();
            result.Data = Data.Clone();
            return result;
        }
    }

    /// <summary>
    /// Describes the GetLinkEncryptionData message
    /// </summary>
    class GetLinkEncryptionDataDescriptor : MessageDescriptor
    {
        /// <summary>
        /// 0x028D matches the response's MessageID; the description string is empty here, as are
        /// the LinkMac and Data field descriptions.
        /// </summary>
        public GetLinkEncryptionDataDescriptor()
            : base(
            typeof(GetLinkEncryptionDataRequest),
            typeof(GetLinkEncryptionDataResponse),
            0x028D,
            "GetLinkEncryptionData",
            "Get Link Encryption Data",
            "",
            Categories.OltManagement)
        {
        }

        /// <summary>
        /// Maps a Get request to a Set response through the request's ToSetResponse; a new array is
        /// built on each read.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetLinkEncryptionDataRequest, SetLinkEncryptionDataResponse>(
                        "Set Link Encryption Data Response", 0x0286,
                        new MessagePartConverter<GetLinkEncryptionDataRequest, SetLinkEncryptionDataResponse>(ToSetResponse))
                };
            }
        }

        /// <summary>
        /// Turns a Get response into a Set request carrying LinkMac and Data, through ToSetRequest
        /// above.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetLinkEncryptionDataResponse, SetLinkEncryptionDataRequest>(
                        "Set Link Encryption Data Request", 0x0286,
                        new MessagePartConverter<GetLinkEncryptionDataResponse, SetLinkEncryptionDataRequest>(ToSetRequest))
                };
            }
        }

        private static SetLinkEncryptionDataResponse ToSetResponse(GetLinkEncryptionDataRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetLinkEncryptionDataRequest ToSetRequest(GetLinkEncryptionDataResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetLinkEncryptionData_IDField_LinkMacFieldDescriptor(),
                new GetLinkEncryptionData_Response_LengthFieldDescriptor(),
                new GetLinkEncryptionData_Response_DataFieldDescriptor()
            };
        }

        /// <summary>
        /// LinkMac is both the only identifying field and the only field a request sends; Length
        /// and Data appear only in responses.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetLinkEncryptionData_IDField_LinkMacFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetLinkEncryptionData_IDField_LinkMacFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetLinkEncryptionData_IDField_LinkMacFieldDescriptor(),
                new GetLinkEncryptionData_Response_LengthFieldDescriptor(),
                new GetLinkEncryptionData_Response_DataFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Describes the GetLinkEncryptionData_IDField_LinkMac Field
    /// </summary>
    class GetLinkEncryptionData_IDField_LinkMacFieldDescriptor
        : FieldDescriptor<MacAddress, GetLinkEncryptionDataRequestBase, GetLinkEncryptionDataResponseBase>
    {
        /// <summary>
        /// One descriptor serves both the request and response bases, the same way Port is handled
        /// in the loop-timing descriptor.
        /// </summary>
        public GetLinkEncryptionData_IDField_LinkMacFieldDescriptor()
            : base("LinkMac", "Link MAC", "")
        {
        }

        // Request

        public override MacAddress GetValue(GetLinkEncryptionDataRequestBase parent)
        {
            return parent.LinkMac;
        }

        public override void SetValue(GetLinkEncryptionDataRequestBase parent, MacAddress value)
        {
            parent.LinkMac = value;
        }

        // Response

        public override MacAddress GetValue(GetLinkEncryptionDataResponseBase parent)
        {
            return parent.LinkMac;
        }

        public override void SetValue(GetLinkEncryptionDataResponseBase parent, MacAddress value)
        {
            parent.LinkMac = value;
        }

    }

    /// <summary>
    /// Describes the GetLinkEncryptionData_Response_Length Field
    /// </summary>
    class GetLinkEncryptionData_Response_LengthFieldDescriptor
        : FieldDescriptor<ushort, GetLinkEncryptionDataResponseBase>
    {
        public GetLinkEncryptionData_Response_LengthFieldDescriptor()
            : base("Length", "Length", "")
        {
        }

        /// <summary>
        /// Length is derived from Data.Count, so the field is read-only and there is no SetValue
        /// override.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override ushort GetValue(GetLinkEncryptionDataResponseBase parent)
        {
            return parent.Length;
        }
    }

    /// <summary>
    /// Describes the GetLinkEncryptionData_Response_Data Field
    /// </summary>
    class GetLinkEncryptionData_Response_DataFieldDescriptor
        : FieldDescriptor<BoundedList<byte>, GetLinkEncryptionDataResponseBase>
    {
        public GetLinkEncryptionData_Response_DataFieldDescriptor()
            : base("Data", "Data", "")
        {
        }

        /// <summary>
        /// The list info receives a fresh Length descriptor, the read-only field that reports
        /// Data.Count; the other three arguments are null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, new GetLinkEncryptionData_Response_LengthFieldDescriptor(), null);
        }

        public override BoundedList<byte> GetValue(GetLinkEncryptionDataResponseBase parent)
        {
            return parent.Data;
        }

        /// <summary>
        /// Goes through the Data setter, so a null list or one with different bounds throws.
        /// </summary>
        public override void SetValue(GetLinkEncryptionDataResponseBase parent, BoundedList<byte> value)
        {
            parent.Data = value;
        }
    }
}
