/*
 * Defines the Get ONU NVS Scratchpad message pair: a request that carries only an ONU MAC address,
 * and a response that carries that address plus a byte blob. Each side is split into a base class
 * and a derived class. The base holds the fields, packing and equality; the derived class adds the
 * message ID, cloning and conversion to the matching Set message. Sending goes through
 * OltCommunication.Send with a fresh response object to fill, and the resulting SendResult rejects
 * a successful reply whose Onu differs from the request's. A descriptor class links both types to
 * ID 0x012F, lists their fields through two field descriptors, and registers converters to the Set
 * message with ID 0x0130.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    //================================================================================
    // Request Fields Base
    //================================================================================
    /// <summary>
    /// Base class for GetOnuNvsScratchpadRequest.
    /// Contains the fields that belong to the request or response, but not both.
    /// </summary>
    public class GetOnuNvsScratchpadRequestBase :
        MessageFramework.PackableNotifyBase,
        IEquatable<GetOnuNvsScratchpadRequestBase>
    {
        /// <summary>
        /// Never null: the constructor starts it as a new MacAddress and the Onu setter rejects
        /// null.
        /// </summary>
        private MacAddress onu;


        /// <summary>
        /// Builds an empty request with a default address, which Unpack or the setter can then
        /// fill.
        /// </summary>
        public GetOnuNvsScratchpadRequestBase()
        {
            this.onu = new MacAddress();
        }

        public GetOnuNvsScratchpadRequestBase(MacAddress onu)
            : this()
        {
            // Assigned through the setter, so a null onu throws ArgumentNullException and a
            // property-changed event can fire.
            this.Onu = onu;
        }

        //############################################################################
        // Accessors
        //############################################################################
        #region Accessors
        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                // When the new value compares equal with ==, nothing is stored and no change event
                // is raised.
                if (value == this.Onu)
                    return;

                if (value == null)
                    throw new System.ArgumentNullException();

                this.onu = value;

                // Raised only after the field is updated, so listeners that read Onu see the new
                // address.
                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }
        #endregion Accessors

        //################################################################################
        // IEquatable<GetOnuNvsScratchpadRequestBase> Members
        //################################################################################
        #region IEquatable<GetOnuNvsScratchpadRequestBase> Members
        public bool Equals(GetOnuNvsScratchpadRequestBase other)
        {
            // A null other is unequal; otherwise two requests are equal exactly when their Onu
            // values are equal.
            if (System.Object.ReferenceEquals(other, null))
                return false;

            return (
                this.Onu.Equals(other.Onu)
                );
        }
        #endregion IEquatable<GetOnuNvsScratchpadRequestBase> Members

        //################################################################################
        // IPackable Members
        //################################################################################
        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            // The wire form is just the packed MAC address, with no length or type prefix.
            this.Onu.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            // Any exception from MacAddress.Unpack, such as running out of stream, is replaced by
            // a MessageUnpackException that names the Onu field; the inner exception is not kept.
            try
            {
                this.Onu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Onu");
            }
        }

        /// <summary>
        /// Fixed at 6 bytes for the address without asking the MacAddress, so it assumes Pack
        /// writes exactly six bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int retval = 0;

            // Onu
            retval += 6;

            return retval;
        }
        #endregion IPackable Members
    }

    //================================================================================
    // Request
    //================================================================================

    /// <summary>
    /// Request ONU NVS Scratchpad
    /// </summary>
    [MessageFramework.AutoDescribeMessageFields(discoveryMethod: MessageFramework.ClassConstructionDiscoveryMethod.Properties)]
    public class GetOnuNvsScratchpadRequest :
        GetOnuNvsScratchpadRequestBase,
        MessageFramework.IMessageRequest,
        ICloneable,
        IEquatable<GetOnuNvsScratchpadRequest>
    {
        /// <summary>
        /// Clone uses this constructor and then fills Onu through the setter.
        /// </summary>
        public GetOnuNvsScratchpadRequest() : base()
        {
        }

        public GetOnuNvsScratchpadRequest(MacAddress onu)
            : base(onu)
        {
        }

        
        /// <summary>
        /// Explicit interface implementation, reachable only through IMessagePart; the value
        /// matches the response's MessageID and the descriptor's ID.
        /// </summary>
        ushort MessageFramework.IMessagePart.MessageID { get { return 0x012F; } }

        //============================================================================
        // Helper Methods
        //============================================================================

        #region Send Methods
        /// <summary>
        /// Send Get ONU NVS Scratchpad and return results without raising an exception.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // A new, empty GetOnuNvsScratchpadResponse is handed to Send to be filled from the
            // reply, and the raw outcome is wrapped in a SendResult, whose constructor checks the
            // Onu field.
            return new SendResult(olt.Send(this, new GetOnuNvsScratchpadResponse()));
        }

        /// <summary>
        /// Send Get ONU NVS Scratchpad and raise an exception on failure.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            // Delegates to TrySend and then calls ThrowErrorExceptions on the result, so the
            // throwing and non-throwing forms share one send path and the same Onu check.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send Get ONU NVS Scratchpad and return results without raising an exception.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload, but passes the TimeSpan timeout through to Send.
            return new SendResult(olt.Send(this, new GetOnuNvsScratchpadResponse(), timeout));
        }

        /// <summary>
        /// Send Get ONU NVS Scratchpad and raise an exception on failure.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send Get ONU NVS Scratchpad and return results without raising an exception.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Takes the timeout in milliseconds instead of a TimeSpan; otherwise identical to the
            // other TrySend overloads.
            return new SendResult(olt.Send(this, new GetOnuNvsScratchpadResponse(), timeoutMs));
        }

        /// <summary>
        /// Send Get ONU NVS Scratchpad and raise an exception on failure.
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion Send Methods

        #region Send Result
        /// <summary>
        /// Typed view over SendMessageResponse for this message, which adds an ID-field check when
        /// it is constructed.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Checked only on success: a reply for a different ONU than the one requested
                // throws IDFieldMismatchException here. Because this runs inside the constructor,
                // even TrySend throws rather than returning a result in that case.
                if (this.IsSuccess && (this.Request.Onu.Equals(this.Response.Onu) == false))
                {
                    throw new MessageFramework.IDFieldMismatchException(
                        string.Format("ID field mismatch! Onu value was {0}, is now {1}",
                            this.Request.Onu, this.Response.Onu));
                }
            }

            /// <summary>
            /// The casts rely on the base result holding this request type and the response object
            /// given to Send, which every TrySend here supplies.
            /// </summary>
            public new GetOnuNvsScratchpadRequest Request { get { return (GetOnuNvsScratchpadRequest)base.Request; } }
            public new GetOnuNvsScratchpadResponse Response { get { return (GetOnuNvsScratchpadResponse)base.Response; } }
        }
        #endregion Send Result

        //################################################################################
        // IApplicationPacket-like Methods
        //################################################################################
        #region IApplicationPacket-like Methods
        public bool Equals(GetOnuNvsScratchpadRequest other)
        {
            // Adds no fields, so equality is the base comparison of Onu.
            if (System.Object.ReferenceEquals(other, null))
                return false;

            return (
                base.Equals(other)
                );
        }
        #endregion IApplicationPacket-like Methods

        //################################################################################
        // IPackable Members
        //################################################################################
        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            // No fields beyond the base, so packing, unpacking and byte length all defer to the
            // base layout.
            base.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int retval = base.GetByteLength();

            return retval;
        }
        #endregion IPackable Members

        //################################################################################
        // ICloneable Members
        //################################################################################
        #region ICloneable Members
        public GetOnuNvsScratchpadRequest Clone()
        {
            // Builds a new request and assigns it the result of Onu.Clone() through the setter.
            GetOnuNvsScratchpadRequest retval = new GetOnuNvsScratchpadRequest();

            retval.Onu = this.Onu.Clone();

            return retval;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion ICloneable Members

        //################################################################################
        // Converters to Response
        //################################################################################
        public SetOnuNvsScratchpadResponse ToSetResponse()
        {
            // Builds the matching Set response from the request side; only Onu carries over,
            // because it is the only field this request holds.
            SetOnuNvsScratchpadResponse retval = new SetOnuNvsScratchpadResponse();

            retval.Onu = this.Onu.Clone();

            return retval;
        }
    }

    //================================================================================
    // Response Fields Base
    //================================================================================
    /// <summary>
    /// Base class for GetOnuNvsScratchpadResponse.
    /// Contains the fields that belong to the request or response, but not both.
    /// </summary>
    public class GetOnuNvsScratchpadResponseBase :
        MessageFramework.PackableNotifyBase,
        IEquatable<GetOnuNvsScratchpadResponseBase>
    {
        /// <summary>
        /// Address half of the response; for a successful send to be accepted it must equal the
        /// request's Onu.
        /// </summary>
        private MacAddress onu;

        /// <summary>
        /// Holds the scratchpad bytes and starts as an empty BoundedList, whose bounds the Data
        /// setter then keeps fixed.
        /// </summary>
        private MessageFramework.BoundedList<byte> data;


        public GetOnuNvsScratchpadResponseBase()
        {
            this.onu = new MacAddress();

            this.data = new MessageFramework.BoundedList<byte>();
        }

        /// <summary>
        /// Both value constructors add the given bytes into the existing list instead of replacing
        /// it, so the default bounds stay in place; the params overload lets callers pass bytes
        /// inline.
        /// </summary>
        public GetOnuNvsScratchpadResponseBase(
            MacAddress onu,
            IEnumerable<byte> data)
            : this()
        {
            this.Onu = onu;

            this.Data.AddRange(data);
        }

        public GetOnuNvsScratchpadResponseBase(
            MacAddress onu,
            params byte[] data)
            : this()
        {
            this.Onu = onu;

            this.Data.AddRange(data);
        }

        //############################################################################
        // Accessors
        //############################################################################
        #region Accessors
        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == this.Onu)
                    return;

                if (value == null)
                    throw new System.ArgumentNullException();

                this.onu = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        public MessageFramework.BoundedList<byte> Data
        {
            get { return this.data; }
            set
            {
                // Compares by reference, not content, so assigning a different list with the same
                // bytes still replaces the field and raises the event.
                if (System.Object.ReferenceEquals(value, this.Data))
                    return;

                if (value == null)
                    throw new System.ArgumentNullException();

                // A replacement list must have the same MinimumEntries and MaximumEntries as the
                // current one, so assignment cannot change the bounds set in the constructor.
                if (value.MinimumEntries != this.data.MinimumEntries ||
                    value.MaximumEntries != this.data.MaximumEntries)
                {
                    throw new System.ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                }

                this.data = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Data"));
            }
        }
        #endregion Accessors

        //################################################################################
        // IEquatable<GetOnuNvsScratchpadResponseBase> Members
        //################################################################################
        #region IEquatable<GetOnuNvsScratchpadResponseBase> Members
        public bool Equals(GetOnuNvsScratchpadResponseBase other)
        {
            if (System.Object.ReferenceEquals(other, null))
                return false;

            // Compares Onu through its Equals and Data entry by entry through EntriesEqual, so two
            // responses with identical bytes in separate lists are equal.
            return (
                this.Onu.Equals(other.Onu)
                &&
                this.Data.EntriesEqual(other.Data)
                );
        }
        #endregion IEquatable<GetOnuNvsScratchpadResponseBase> Members

        //################################################################################
        // IPackable Members
        //################################################################################
        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            // The layout is the address followed directly by the raw data bytes, with no count: 10
            // data bytes give 16 bytes in all, matching GetByteLength.
            this.Onu.Pack(writer);

            for (int i = 0; i < this.Data.Count; i++)
                writer.Write(this.Data[i]);
        }
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Onu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Onu");
            }

            // Data is read as everything left in the stream, which is why it carries no count and
            // has to come last.
            try
            {
                // Cleared first, so unpacking into a reused object does not append to its old
                // bytes.
                this.Data.Clear();
                // Reads until the end of the underlying stream. A stream holding only the 6
                // address bytes leaves Data empty, and one holding 9 gives 3 data bytes; any bytes
                // after this message in the same stream are taken as data too.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    Byte x = reader.ReadByte();
                    this.Data.Add(x);
                }
            }
            catch (Exception)
            {
                // Any exception while reading or adding bytes is reported as a Data unpack error,
                // with the original exception dropped.
                throw new MessageFramework.MessageUnpackException("Data");
            }
        }

        /// <summary>
        /// Six bytes for the address plus one per data byte, for example 6 + 10 = 16 for a 10-byte
        /// blob.
        /// </summary>
        public virtual int GetByteLength()
        {
            int retval = 0;

            // Onu
            retval += 6;

            // Data
            retval += this.Data.Count;

            return retval;
        }
        #endregion IPackable Members
    }

    //================================================================================
    // Response
    //================================================================================

    /// <summary>
    /// Response with ONU NVS Scratchpad
    /// </summary>
    [MessageFramework.AutoDescribeMessageFields(discoveryMethod: MessageFramework.ClassConstructionDiscoveryMethod.Properties)]
    public class GetOnuNvsScratchpadResponse :
        GetOnuNvsScratchpadResponseBase,
        MessageFramework.IMessageResponse,
        ICloneable,
        IEquatable<GetOnuNvsScratchpadResponse>
    {
        public GetOnuNvsScratchpadResponse() : base()
        {
        }


        /// <summary>
        /// Same ID as the request and the descriptor.
        /// </summary>
        ushort MessageFramework.IMessagePart.MessageID { get { return 0x012F; } }

        //################################################################################
        // IApplicationPacket-like Methods
        //################################################################################
        #region IApplicationPacket-like Methods
        public bool Equals(GetOnuNvsScratchpadResponse other)
        {
            if (System.Object.ReferenceEquals(other, null))
                return false;

            return (
                base.Equals(other)
                );
        }
        #endregion IApplicationPacket-like Methods

        //################################################################################
        // IPackable Members
        //################################################################################
        #region IPackable Members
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
            int retval = base.GetByteLength();

            return retval;
        }
        #endregion IPackable Members

        //################################################################################
        // ICloneable Members
        //################################################################################
        #region ICloneable Members
        public GetOnuNvsScratchpadResponse Clone()
        {
            GetOnuNvsScratchpadResponse retval = new GetOnuNvsScratchpadResponse();

            // Built through the setters: Onu gets Onu.Clone(), and Data gets Data.Clone(), which
            // the Data setter accepts only if its bounds match those of the new response's default
            // list.
            retval.Onu = this.Onu.Clone();

            retval.Data = this.Data.Clone();

            return retval;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion ICloneable Members

        //################################################################################
        // Converters to Request
        //################################################################################
        public SetOnuNvsScratchpadRequest ToSetRequest()
        {
            // Turns what was read into a Set request that carries the same Onu and data, so
            // fetched contents can be sent back with the Set message.
            SetOnuNvsScratchpadRequest retval = new SetOnuNvsScratchpadRequest();

            retval.Onu = this.Onu.Clone();

            retval.Data = this.Data.Clone();

            return retval;
        }
    }

    //################################################################################
    // Descriptor
    //################################################################################

    class GetOnuNvsScratchpadDescriptor : MessageFramework.MessageDescriptor
    {
        /// <summary>
        /// Registers the request and response types under ID 0x012F, with their names, display
        /// strings and the OnuLowLevel category.
        /// </summary>
        public GetOnuNvsScratchpadDescriptor()
            : base(typeof(GetOnuNvsScratchpadRequest), typeof(GetOnuNvsScratchpadResponse),
                0x012F, "GetOnuNvsScratchpad", "Get ONU NVS Scratchpad", "ONU NVS scratchpad", Categories.OnuLowLevel)
        {
        }

        /// <summary>
        /// Each read builds a new array; its one converter maps a Get request to a Set response
        /// with ID 0x0130 through the static ToSetResponse below.
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                return new MessageFramework.IMessageConverter[] {
                    new MessageFramework.MessageConverter<GetOnuNvsScratchpadRequest, SetOnuNvsScratchpadResponse>(
                        "Set ONU NVS Scratchpad Response", 0x0130,
                        new MessageFramework.MessagePartConverter<GetOnuNvsScratchpadRequest, SetOnuNvsScratchpadResponse>(
                            ToSetResponse))
                };
            }
        }
        /// <summary>
        /// Mirror of RequestConverters: maps a Get response to a Set request with ID 0x0130 through
        /// ToSetRequest.
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> ResponseConverters
        {
            get
            {
                return new MessageFramework.IMessageConverter[] {
                    new MessageFramework.MessageConverter<GetOnuNvsScratchpadResponse, SetOnuNvsScratchpadRequest>(
                        "Set ONU NVS Scratchpad Request", 0x0130,
                        new MessageFramework.MessagePartConverter<GetOnuNvsScratchpadResponse, SetOnuNvsScratchpadRequest>(
                            ToSetRequest))
                };
            }
        }
		/// <summary>
		/// Static forwarders serve as the converter delegates; the copying itself happens in the
		/// message classes' own ToSetResponse and ToSetRequest.
		/// </summary>
		static SetOnuNvsScratchpadResponse ToSetResponse(GetOnuNvsScratchpadRequest source)
		{
			return source.ToSetResponse();
		}
		static SetOnuNvsScratchpadRequest ToSetRequest(GetOnuNvsScratchpadResponse source)
		{
			return source.ToSetRequest();
		}

        /// <summary>
        /// Onu appears in every list and is the only ID field, the same field SendResult checks;
        /// Data appears only among the response fields.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
        {
            return new MessageFramework.IFieldDescriptor[] {
                new GetOnuNvsScratchpad_IDField_OnuFieldDescriptor(),
                new GetOnuNvsScratchpad_Response_DataFieldDescriptor(),
            };
        }
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetIDFields()
        {
            return new MessageFramework.IFieldDescriptor[] {
                new GetOnuNvsScratchpad_IDField_OnuFieldDescriptor(),
            };
        }
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            return new MessageFramework.IFieldDescriptor[] {
                new GetOnuNvsScratchpad_IDField_OnuFieldDescriptor(),
            };
        }
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            return new MessageFramework.IFieldDescriptor[] {
                new GetOnuNvsScratchpad_IDField_OnuFieldDescriptor(),
                new GetOnuNvsScratchpad_Response_DataFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// One descriptor serves both the request base and the response base, reading and writing each
    /// one's own Onu property.
    /// </summary>
    class GetOnuNvsScratchpad_IDField_OnuFieldDescriptor :
        MessageFramework.FieldDescriptor<MacAddress, GetOnuNvsScratchpadRequestBase, GetOnuNvsScratchpadResponseBase>
    {
        public GetOnuNvsScratchpad_IDField_OnuFieldDescriptor()
            : base("Onu", "ONU", "ONU that has the I2c device")
        {
        }

        public override MacAddress GetValue(GetOnuNvsScratchpadRequestBase parent)
        {
            return parent.Onu;
        }
        /// <summary>
        /// Assigns through the Onu setter, so a null value throws ArgumentNullException.
        /// </summary>
        public override void SetValue(GetOnuNvsScratchpadRequestBase parent, MacAddress value)
        {
            parent.Onu = value;
        }

        public override MacAddress GetValue(GetOnuNvsScratchpadResponseBase parent)
        {
            return parent.Onu;
        }
        public override void SetValue(GetOnuNvsScratchpadResponseBase parent, MacAddress value)
        {
            parent.Onu = value;
        }
    }

    /// <summary>
    /// Describes the response-only Data field, so its only parent type is the response base.
    /// </summary>
    class GetOnuNvsScratchpad_Response_DataFieldDescriptor :
        MessageFramework.FieldDescriptor<MessageFramework.BoundedList<byte>, GetOnuNvsScratchpadResponseBase>
    {
        public GetOnuNvsScratchpad_Response_DataFieldDescriptor()
            : base("Data", "Data", "Scratchpad data blob")
        {
        }


        /// <summary>
        /// Data is shown inline and is described as a list of bytes through GetListInfo.
        /// </summary>
        public override MessageFramework.FieldDisplayMode DisplayMode
        {
            get { return MessageFramework.FieldDisplayMode.Inline; }
        }

        public override MessageFramework.IListFieldInfo GetListInfo()
        {
            return new MessageFramework.ListFieldInfo<byte>();
        }

        public override MessageFramework.BoundedList<byte> GetValue(GetOnuNvsScratchpadResponseBase parent)
        {
            return parent.Data;
        }
        /// <summary>
        /// Assigns through the Data setter, so the new list must be non-null and have matching
        /// bounds.
        /// </summary>
        public override void SetValue(GetOnuNvsScratchpadResponseBase parent, MessageFramework.BoundedList<byte> value)
        {
            parent.Data = value;
        }
    }
}
