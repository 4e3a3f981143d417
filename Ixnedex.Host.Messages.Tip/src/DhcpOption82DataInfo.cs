namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages;
    using Utilities;

    #region GetDhcpOption82DataRequest

    /// <summary>
    /// Gets the current OLT DHCP Option 82 data from a specific provisioned logical link within an OLT.
    /// </summary>
    /// <remarks>
    /// To determine the DHCP Option 82 data that Slim ONUs create with a particular logical link,
    /// the software must exchange IGMP general queries with the ONUs. If a Slim ONU responds to the
    /// query, the OLT adds it to the list of attached ONUs for that logical link and creates the
    /// DHCP Option 82 data for that ONU. If the Slim ONU does not respond to the general query for
    /// approximately the ONU TIMEOUT time, the OLT removes that ONU from the DHCP Option 82 data. As
    /// a result, for ONUs that do not respond to IGMP queries, such queries should be done OFTEN
    /// enough that the list of attached ONUs for the specified logical link contains all the ONUs in
    /// the DHCP Option 82 data. The Slim ONUs remember how long it has been since an IGMP general
    /// query from the OLT was received, and after twice the period that the OLT sends IGMP queries,
    /// the Slim ONU attempts to receive an IGMP query by sending its own IGMP query. If an OLT decides
    /// that it needs to learn the DHCP Option 82 data and it has not received a response to IGMP
    /// general queries from an ONU, it may set the interval to send IGMP queries to a small number
    /// of seconds. Setting the time that it sends the IGMP queries to this small amount time causes
    /// the Include ONUs In Option82 feature to take effect. In other words, set the time that the OLT
    /// sends out IGMP queries to a reasonably small amount of time to causes some ONUs to be learned,
    /// and then the Include ONUs In Option82 function is enabled within the OLT. From that point on,
    /// the ONUs will stop requesting IGMP queries in order to learn the DHCP Option 82 data, and the
    /// OLT will remember how long it has been since the last time it sent an IGMP query. Of course,
    /// if the OLT needs to remove an ONU from the DHCP Option 82 data, it will need to make
    /// significantly more IGMP queries in order to ensure that the device that it wants to remove
    /// from the DHCP Option 82 data appears in the list of attached ONUs.
    /// To ensure that the OLT allows sufficient time between the Include ONUs In Option82 feature
    /// being enabled and the time to receive a response from the ONU, the Timeout parameter should
    /// be longer than twice the OLT’s IGMP query period (from 60 to 660 seconds).
    /// </remarks>
    public sealed class GetDhcpOption82DataRequest : PackableBase, IMessageRequest, IEquatable<GetDhcpOption82DataRequest>, ICloneable
    {
        //************************************************************
        // Fields
        //************************************************************
        #region Fields

        private MacAddress target;

        #endregion

        //************************************************************
        // Construction
        //************************************************************
        #region Construction

        /// <summary>Default constructor</summary>
        public GetDhcpOption82DataRequest() : base()
        {
            // Target starts as a fresh MacAddress so Pack, Unpack and Equals never see null, even
            // on a request built by the framework before Unpack fills it.
            this.target = new MacAddress();
        }

        /// <summary>Parameterized constructor</summary>
        /// <param name='target'>OLT logical link</param>
        public GetDhcpOption82DataRequest(
            MacAddress target)
            : this()
        {
            // Assigns through the property, so a null target throws ArgumentNullException here
            // instead of failing later in Pack.
            this.Target = target;
        }

        #endregion

        //************************************************************
        // Properties
        //************************************************************
        #region Properties

        /// <summary>OLT logical link</summary>
        public MacAddress Target
        {
            get
            {
                return this.target;
            }
            set
            {
                // Target is the ID field that pairs a response with its request, so it must never
                // be null; Pack, Equals and the SendResult check all dereference it.
                if (value == null)
                    throw new ArgumentNullException();
                this.target = value;
            }
        }

        /// <summary>Gets the Message ID for this message type</summary>
        ushort IMessagePart.MessageID
        {
            // 0x009F is shared by this request, its response and the descriptor; the framework
            // matches a reply to its request by this ID, so all three must change together.
            get { return 0x009F; }
        }

        #endregion

        //************************************************************
        // Methods
        //************************************************************
        #region Methods

        /// <summary>Sends this request on the specified communication object and
        /// waits for the corresponding response.</summary>
        /// <param name="olt">Communication object that the message will be
        /// sent on.</param>
        /// <returns>Result object with response data if successful.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // A blank response object is handed in for the reply to be unpacked into; the
            // SendResult wrapper then checks that the reply's Target matches this request's
            // Target.
            return new SendResult(olt.Send(this, new GetDhcpOption82DataResponse()));
        }

        /// <summary>Sends this request on the specified communication object and
        /// waits up to the specified timeout for the corresponding response.</summary>
        /// <param name="olt">Communication object that the message will be
        /// sent on.</param>
        /// <param name="timeout">Window of time to wait for response before
        /// timing out.</param>
        /// <returns>Result object with response data if successful.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetDhcpOption82DataResponse(), timeout));
        }

        /// <summary>Sends this request on the specified communication object and
        /// waits up to the specified timeout for the corresponding response.</summary>
        /// <param name="olt">Communication object that the message will be
        /// sent on.</param>
        /// <param name="timeoutMs">Window of time to wait for response before
        /// timing out, in milliseconds.</param>
        /// <returns>Result object with response data if successful.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetDhcpOption82DataResponse(), timeoutMs));
        }

        /// <summary>Checks equality between two GetDhcpOption82DataRequest</summary>
        /// <param name='other'>GetDhcpOption82DataRequest to check equality
        /// against</param>
        /// <returns>True if objects are equal</returns>
        public bool Equals(GetDhcpOption82DataRequest other)
        {
            // A null other is unequal rather than an exception, as IEquatable expects; only Target
            // takes part, because the request has no other field.
            if (other == null)
                return false;
            return
                this.Target.Equals(other.Target);
        }

        /// <summary>Packs this GetDhcpOption82DataRequest to a BinaryWriter</summary>
        /// <param name='writer'>BinaryWriter to pack this packable object to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire form is only the packed MacAddress, so the layout is exactly the 6 bytes
            // that GetByteLength reports.
            this.Target.Pack(writer);
        }

        /// <summary>Unpacks this GetDhcpOption82DataRequest from a BinaryReader</summary>
        /// <param name='reader'>BinaryReader to unpack this packable object from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Unpack writes into the existing Target instance rather than replacing it, so anyone
            // holding a reference to Target sees the new value.
            this.Target.Unpack(reader);
        }

        /// <summary>Gets the total serialized length of this GetDhcpOption82DataRequest</summary>
        /// <returns>Total serialized byte length</returns>
        public int GetByteLength()
        {
            int returnValue=0;
            // 6 bytes for the Target MAC address; this must stay in step with Pack, which writes
            // nothing else.
            returnValue += 6;
            return returnValue;
        }

        /// <summary>Deep copies this GetDhcpOption82DataRequest to a new GetDhcpOption82DataRequest</summary>
        /// <returns>New GetDhcpOption82DataRequest copied from this object</returns>
        public GetDhcpOption82DataRequest Clone()
        {
            GetDhcpOption82DataRequest returnValue = new GetDhcpOption82DataRequest();
            // Target is cloned so the copy and the original do not share a mutable MacAddress.
            returnValue.Target = this.Target.Clone();
            return returnValue;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>Converts this message request to a message response.</summary>
        /// <returns>A message response with fields copied from this request.</returns>
        public SetDhcpOption82DataResponse ToSetResponse()
        {
            SetDhcpOption82DataResponse returnValue = new SetDhcpOption82DataResponse();
            // The Set response carries only Target, so that is the only field that can be carried
            // over; the clone keeps the two messages from sharing one MacAddress.
            returnValue.Target = this.Target.Clone();
            return returnValue;
        }

        #endregion

        #region Result

        /// <summary>
        /// Callback container for GetDhcpOption82DataRequest
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // A successful reply for a different logical link is turned into an exception
                // rather than returned, so callers never read Data from the wrong link. Failed
                // sends skip the check, because their Response may not have been filled in.
                if (this.IsSuccess && !this.Request.Target.Equals(this.Response.Target))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}",
                        this.Request.Target, this.Response.Target));
            }

            /// <summary>
            /// Underlying request
            /// </summary>
            public new GetDhcpOption82DataRequest Request
            {
                // The cast holds because Send only ever builds a SendResult from a request of this
                // type.
                get { return (GetDhcpOption82DataRequest)base.Request; }
            }

            /// <summary>
            /// Underlying response
            /// </summary>
            public new GetDhcpOption82DataResponse Response
            {
                // The cast holds because Send always passes a GetDhcpOption82DataResponse as the
                // object to receive the reply.
                get { return (GetDhcpOption82DataResponse)base.Response; }
            }
        }
        #endregion
    }
    #endregion

    #region GetDhcpOption82DataResponse

    /// <summary>
    /// Gets the current OLT DHCP Option 82 data from a specific provisioned logical link within an OLT.
    /// </summary>
    /// <remarks>
    /// To determine the DHCP Option 82 data that Slim ONUs create with a particular logical link,
    /// the software must exchange IGMP general queries with the ONUs. If a Slim ONU responds to the
    /// query, the OLT adds it to the list of attached ONUs for that logical link and creates the
    /// DHCP Option 82 data for that ONU. If the Slim ONU does not respond to the general query for
    /// approximately the ONU TIMEOUT time, the OLT removes that ONU from the DHCP Option 82 data. As
    /// a result, for ONUs that do not respond to IGMP queries, such queries should be done OFTEN
    /// enough that the list of attached ONUs for the specified logical link contains all the ONUs in
    /// the DHCP Option 82 data. The Slim ONUs remember how long it has been since an IGMP general
    /// query from the OLT was received, and after twice the period that the OLT sends IGMP queries,
    /// the Slim ONU attempts to receive an IGMP query by sending its own IGMP query. If an OLT decides
    /// that it needs to learn the DHCP Option 82 data and it has not received a response to IGMP
    /// general queries from an ONU, it may set the interval to send IGMP queries to a small number
    /// of seconds. Setting the time that it sends the IGMP queries to this small amount time causes
    /// the Include ONUs In Option82 feature to take effect. In other words, set the time that the OLT
    /// sends out IGMP queries to a reasonably small amount of time to causes some ONUs to be learned,
    /// and then the Include ONUs In Option82 function is enabled within the OLT. From that point on,
    /// the ONUs will stop requesting IGMP queries in order to learn the DHCP Option 82 data, and the
    /// OLT will remember how long it has been since the last time it sent an IGMP query. Of course,
    /// if the OLT needs to remove an ONU from the DHCP Option 82 data, it will need to make
    /// significantly more IGMP queries in order to ensure that the device that it wants to remove
    /// from the DHCP Option 82 data appears in the list of attached ONUs.
    /// To ensure that the OLT allows sufficient time between the Include ONUs In Option82 feature
    /// being enabled and the time to receive a response from the ONU, the Timeout parameter should
    /// be longer than twice the OLT’s IGMP query period (from 60 to 660 seconds).
    /// </remarks>
    public sealed class GetDhcpOption82DataResponse : PackableBase, IMessageResponse, IEquatable<GetDhcpOption82DataResponse>, ICloneable
    {
        //************************************************************
        // Fields
        //************************************************************
        #region Fields

        private MacAddress target;
        /// <summary>
        /// Data is bounded, and its setter requires any replacement list to carry the same
        /// MinimumEntries and MaximumEntries, so the limits set here hold for the life of the
        /// object.
        /// </summary>
        private BoundedList<byte> data;

        #endregion

        //************************************************************
        // Construction
        //************************************************************
        #region Construction

        /// <summary>Default constructor</summary>
        public GetDhcpOption82DataResponse() : base()
        {
            this.target = new MacAddress();
            // Default bounds come from BoundedList's parameterless constructor; each replacement
            // list must match these bounds, or the Data setter rejects it.
            this.data = new BoundedList<byte>();
        }

        #endregion

        //************************************************************
        // Properties
        //************************************************************
        #region Properties

        /// <summary>OLT logical link</summary>
        public MacAddress Target
        {
            get
            {
                return this.target;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                this.target = value;
            }
        }

        /// <summary>Number of elements in Data</summary>
        /// <remarks>This field will always be returned as the Count of Data, and will ignore any set values.</remarks>
        public byte DataCount
        {
            // The count is cast to a byte because the wire count field is one byte; a list of more
            // than 255 entries would wrap, for example 300 becomes 44, and no longer match the
            // bytes Pack writes.
            get { return (byte)this.Data.Count; }
        }

        /// <summary>Arbitrary DHCP option 82 data</summary>
        public BoundedList<byte> Data
        {
            get
            {
                return this.data;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // Replacing the list must keep the same entry limits, so a caller cannot slip in a
                // list with looser bounds through the setter; Clone results pass because they copy
                // the bounds.
                if (value.MinimumEntries != this.data.MinimumEntries ||
                    value.MaximumEntries != this.data.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.data = value;
            }
        }

        /// <summary>Gets the Message ID for this message type</summary>
        ushort IMessagePart.MessageID
        {
            // The response shares 0x009F with its request, which is how the framework pairs them.
            get { return 0x009F; }
        }

        #endregion

        //************************************************************
        // Methods
        //************************************************************
        #region Methods

        /// <summary>Checks equality between two GetDhcpOption82DataResponse</summary>
        /// <param name='other'>GetDhcpOption82DataResponse to check equality
        /// against</param>
        /// <returns>True if objects are equal</returns>
        public bool Equals(GetDhcpOption82DataResponse other)
        {
            if (other == null)
                return false;
            // Data is compared entry by entry, not by list reference, so two responses that were
            // decoded separately can still be equal.
            return
                this.Target.Equals(other.Target) &&
                this.Data.EntriesEqual(other.Data);
        }

        /// <summary>Packs this GetDhcpOption82DataResponse to a BinaryWriter</summary>
        /// <param name='writer'>BinaryWriter to pack this packable object to</param>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
            // Layout is the 6-byte MAC, then a 1-byte count, then that many data bytes; Unpack
            // reads back in exactly this order.
            writer.Write(this.DataCount);
            for (int d0 = 0; d0 < this.Data.Count; ++d0)
                writer.Write(this.Data[d0]);
        }

        /// <summary>Unpacks this GetDhcpOption82DataResponse from a BinaryReader</summary>
        /// <param name='reader'>BinaryReader to unpack this packable object from</param>
        public override void Unpack(BinaryReader reader)
        {
            this.Target.Unpack(reader);
            // The count comes first so the reader knows how many data bytes follow; a count of 0
            // leaves Data empty.
            byte count_1 = reader.ReadByte();
            // Clearing before reading lets an instance be unpacked more than once without keeping
            // old bytes.
            this.Data.Clear();
            // Reads exactly count_1 bytes; a short stream makes ReadByte throw
            // EndOfStreamException, leaving Data partly filled.
            while (this.Data.Count < count_1)
            {
                byte item_1;
                item_1 = reader.ReadByte();
                this.Data.Add(item_1);
            }
        }

        /// <summary>Gets the total serialized length of this GetDhcpOption82DataResponse</summary>
        /// <returns>Total serialized byte length</returns>
        public int GetByteLength()
        {
            int returnValue=0;
            // Size is 6 for the MAC, 1 for the count, plus one per data byte; for example, 10 data
            // bytes give 17.
            returnValue += 6;
            returnValue += 1;
            returnValue += this.Data.Count;
            return returnValue;
        }

        /// <summary>Deep copies this GetDhcpOption82DataResponse to a new GetDhcpOption82DataResponse</summary>
        /// <returns>New GetDhcpOption82DataResponse copied from this object</returns>
        public GetDhcpOption82DataResponse Clone()
        {
            GetDhcpOption82DataResponse returnValue = new GetDhcpOption82DataResponse();
            returnValue.Target = this.Target.Clone();
            // Data is assigned through the setter, which is allowed because the clone carries the
            // same bounds the new object's list was created with.
            returnValue.Data = this.Data.Clone();
            return returnValue;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>Converts this message response to a message request.</summary>
        /// <returns>A message request with fields copied from this response.</returns>
        public SetDhcpOption82DataRequest ToSetRequest()
        {
            SetDhcpOption82DataRequest returnValue = new SetDhcpOption82DataRequest();
            returnValue.Target = this.Target.Clone();
            // The data read back from the device becomes the payload of a Set request, so a value
            // that was read can be written again unchanged.
            returnValue.Data = this.Data.Clone();
            return returnValue;
        }

        #endregion
    }
    #endregion

    #region Descriptors
    /// <summary>
    /// Describes the Get message so a generic tool can list, show and edit its fields. The field
    /// descriptors also accept Set message objects, which lets the converters and editors share
    /// them.
    /// </summary>
    internal sealed class GetDhcpOption82DataDescriptor : MessageDescriptor
    {
        private class TargetIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "Target"; }
            }

            public override string LongName
            {
                get { return "Target"; }
            }

            public override string Description
            {
                get { return "Target OLT logical link"; }
            }

            /// <summary>
            /// The Target descriptor serves all four message types, because every one of them
            /// carries Target as its ID field.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetDhcpOption82DataRequest)
                    return ((GetDhcpOption82DataRequest)parent).Target;
                if (parent is GetDhcpOption82DataResponse)
                    return ((GetDhcpOption82DataResponse)parent).Target;
                if (parent is SetDhcpOption82DataRequest)
                    return ((SetDhcpOption82DataRequest)parent).Target;
                if (parent is SetDhcpOption82DataResponse)
                    return ((SetDhcpOption82DataResponse)parent).Target;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetDhcpOption82DataRequest)
                {
                    ((GetDhcpOption82DataRequest)parent).Target = value;
                    return;
                }
                if (parent is GetDhcpOption82DataResponse)
                {
                    ((GetDhcpOption82DataResponse)parent).Target = value;
                    return;
                }
                if (parent is SetDhcpOption82DataRequest)
                {
                    ((SetDhcpOption82DataRequest)parent).Target = value;
                    return;
                }
                if (parent is SetDhcpOption82DataResponse)
                {
                    ((SetDhcpOption82DataResponse)parent).Target = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private class DataCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "DataCount"; }
            }

            public override string LongName
            {
                get { return "Data Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Data"; }
            }

            /// <summary>
            /// DataCount is derived from Data.Count and has no setter, so the tool must not offer
            /// to edit it.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // Only the Get response and the Set request carry Data, so only they have a
                // DataCount.
                if (parent is GetDhcpOption82DataResponse)
                    return ((GetDhcpOption82DataResponse)parent).DataCount;
                if (parent is SetDhcpOption82DataRequest)
                    return ((SetDhcpOption82DataRequest)parent).DataCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private class DataResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName
            {
                get { return "Data"; }
            }

            public override string LongName
            {
                get { return "Data"; }
            }

            public override string Description
            {
                get { return "Arbitrary DHCP option 82 data"; }
            }

            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.ArrayDataGrid; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // The list view reuses this descriptor for its element, so the tool can show Data
                // in an array grid.
                return new ListFieldInfo<byte>(null, null, new DataResponseFieldDescriptor(), null);
            }

            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetDhcpOption82DataResponse)
                    return ((GetDhcpOption82DataResponse)parent).Data;
                if (parent is SetDhcpOption82DataRequest)
                    return ((SetDhcpOption82DataRequest)parent).Data;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetDhcpOption82DataResponse)
                {
                    ((GetDhcpOption82DataResponse)parent).Data = value;
                    return;
                }
                if (parent is SetDhcpOption82DataRequest)
                {
                    ((SetDhcpOption82DataRequest)parent).Data = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override Type RequestType { get { return typeof(GetDhcpOption82DataRequest); } }
        public override Type ResponseType { get { return typeof(GetDhcpOption82DataResponse); } }
        /// <summary>
        /// Must equal the MessageID returned by the request and response classes, or the tool will
        /// pair them wrongly.
        /// </summary>
        public override ushort MessageID { get { return 0x009F; } }
        public override string ShortName { get { return "GetDhcpOption82Data"; } }
        public override string LongName { get { return "Get DHCP Option 82 Data"; } }
        public override string Description { get { return "OLT DHCP Option 82 data"; } }
        public override ICategory Category { get { return Categories.Layer3; } }

        /// <summary>
        /// 0x00A0 is the Set message ID that the conversion targets; it must match the Set classes.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {
            new MessageConverter<GetDhcpOption82DataRequest, SetDhcpOption82DataResponse>("To Set DHCP Option 82 Data Response", 0x00A0, new MessagePartConverter<GetDhcpOption82DataRequest, SetDhcpOption82DataResponse>(ToSetResponse)) 
        }; } }
        private static SetDhcpOption82DataResponse ToSetResponse(GetDhcpOption82DataRequest source) { return source.ToSetResponse(); }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {
            new MessageConverter<GetDhcpOption82DataResponse, SetDhcpOption82DataRequest>("To Set DHCP Option 82 Data Request", 0x00A0, new MessagePartConverter<GetDhcpOption82DataResponse, SetDhcpOption82DataRequest>(ToSetRequest)) 
        }; } }
        private static SetDhcpOption82DataRequest ToSetRequest(GetDhcpOption82DataResponse source) { return source.ToSetRequest(); }

        public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] {
            new TargetIDFieldDescriptor(),
            new DataCountResponseFieldDescriptor(),
            new DataResponseFieldDescriptor(),
         }; }

        /// <summary>
        /// Target is the only ID field; it is the same value that SendResult checks on every
        /// successful reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] {
            new TargetIDFieldDescriptor()
         }; }

        /// <summary>
        /// The request sends only Target, so DataCount and Data are offered only among the response
        /// fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] {
            new TargetIDFieldDescriptor()
         }; }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] {
            new TargetIDFieldDescriptor(),
            new DataCountResponseFieldDescriptor(),
            new DataResponseFieldDescriptor()
         }; }
    }
    #endregion
}
