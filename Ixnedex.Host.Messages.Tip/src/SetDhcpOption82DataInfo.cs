namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages;
    using Utilities;

    #region SetDhcpOption82DataRequest

    /// <summary>
    /// Sets the DHCP Option 82 data from a specific provisioned logical link within an OLT, so they can be used to identify the subscriber.
    /// </summary>
    /// <remarks>
    /// The DHCP Option 82 data can be up to 128 bytes long and defined by the user application as
    /// needed to identify the subscriber. The OLT appends the data to any DHCP requests that come
    /// in from downstream logical links that have this feature enabled, so the user application
    /// must set the first two bytes of the DHCP Option 82 data to be a multiple of four bytes
    /// long, which is the length counted after the two bytes have been removed. By using the
    /// Get DHCP Option 82 Data message, the Host can retrieve the DHCP Option 82 data and use the
    /// OLT-ONU MAC addresses to identify the subscriber.
    /// The OLT DHCP Option 82 function requires the Upstream and Downstream flags = 0xF3 in the
    /// DHCP Server object and requires the Option 82 Forward Mode = 0x01 in the OltFirmwareFnType
    /// with a Packet Operation of 0x04. 
    /// </remarks>
    public sealed class SetDhcpOption82DataRequest : PackableBase, IMessageRequest, IEquatable<SetDhcpOption82DataRequest>, ICloneable
    {
        //************************************************************
        // Fields
        //************************************************************
        #region Fields

        private MacAddress target;
        /// <summary>
        /// Bounded by the same MinimumEntries and MaximumEntries rules as the Get response's Data,
        /// so data can move between the two through Clone.
        /// </summary>
        private BoundedList<byte> data;

        #endregion

        //************************************************************
        // Construction
        //************************************************************
        #region Construction

        /// <summary>Default constructor</summary>
        public SetDhcpOption82DataRequest() : base()
        {
            this.target = new MacAddress();
            this.data = new BoundedList<byte>();
        }

        /// <summary>Parameterized constructor</summary>
        /// <param name='target'>OLT logical link</param>
        /// <param name='data'>Arbitrary DHCP option 82 data</param>
        public SetDhcpOption82DataRequest(
            MacAddress target,
            IEnumerable<byte> data)
            : this()
        {
            this.Target = target;
            // Bytes are appended to the fresh list after Target is set; a null target throws
            // before any data is copied.
            this.Data.AddRange(data);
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
            // The one-byte wire count means more than 255 entries would wrap when cast, for
            // example 256 becomes 0, and then disagree with the bytes written.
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
                // A replacement list must keep the current entry limits; that is why Clone and
                // ToSetRequest, which copy the bounds, get through this check.
                if (value.MinimumEntries != this.data.MinimumEntries ||
                    value.MaximumEntries != this.data.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.data = value;
            }
        }

        /// <summary>Gets the Message ID for this message type</summary>
        ushort IMessagePart.MessageID
        {
            // 0x00A0 is shared by the Set request and its response, which is how the framework
            // pairs them.
            get { return 0x00A0; }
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
            return new SendResult(olt.Send(this, new SetDhcpOption82DataResponse()));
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
            return new SendResult(olt.Send(this, new SetDhcpOption82DataResponse(), timeout));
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
            return new SendResult(olt.Send(this, new SetDhcpOption82DataResponse(), timeoutMs));
        }

        /// <summary>Checks equality between two SetDhcpOption82DataRequest</summary>
        /// <param name='other'>SetDhcpOption82DataRequest to check equality
        /// against</param>
        /// <returns>True if objects are equal</returns>
        public bool Equals(SetDhcpOption82DataRequest other)
        {
            if (other == null)
                return false;
            return
                this.Target.Equals(other.Target) &&
                this.Data.EntriesEqual(other.Data);
        }

        /// <summary>Packs this SetDhcpOption82DataRequest to a BinaryWriter</summary>
        /// <param name='writer'>BinaryWriter to pack this packable object to</param>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
            // Same layout as the Get response: 6-byte MAC, then a 1-byte count, then the data
            // bytes, so each message can be built from the other.
            writer.Write(this.DataCount);
            for (int d0 = 0; d0 < this.Data.Count; ++d0)
                writer.Write(this.Data[d0]);
        }

        /// <summary>Unpacks this SetDhcpOption82DataRequest from a BinaryReader</summary>
        /// <param name='reader'>BinaryReader to unpack this packable object from</param>
        public override void Unpack(BinaryReader reader)
        {
            this.Target.Unpack(reader);
            byte count_1 = reader.ReadByte();
            // Clearing first keeps a reused instance from adding to its old data.
            this.Data.Clear();
            // Stops once exactly the announced number of bytes has been read; truncated input
            // makes ReadByte throw partway through.
            while (this.Data.Count < count_1)
            {
                byte item_1;
                item_1 = reader.ReadByte();
                this.Data.Add(item_1);
            }
        }

        /// <summary>Gets the total serialized length of this SetDhcpOption82DataRequest</summary>
        /// <returns>Total serialized byte length</returns>
        public int GetByteLength()
        {
            int returnValue=0;
            // 6 for the MAC plus 1 for the count plus the data length; for example, 4 data bytes
            // give 11.
            returnValue += 6;
            returnValue += 1;
            returnValue += this.Data.Count;
            return returnValue;
        }

        /// <summary>Deep copies this SetDhcpOption82DataRequest to a new SetDhcpOption82DataRequest</summary>
        /// <returns>New SetDhcpOption82DataRequest copied from this object</returns>
        public SetDhcpOption82DataRequest Clone()
        {
            SetDhcpOption82DataRequest returnValue = new SetDhcpOption82DataRequest();
            returnValue.Target = this.Target.Clone();
            returnValue.Data = this.Data.Clone();
            return returnValue;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>Converts this message request to a message response.</summary>
        /// <returns>A message response with fields copied from this request.</returns>
        public GetDhcpOption82DataResponse ToGetResponse()
        {
            GetDhcpOption82DataResponse returnValue = new GetDhcpOption82DataResponse();
            returnValue.Target = this.Target.Clone();
            // The Get response carries both Target and Data, so a Set request can be shown as the
            // state it would produce.
            returnValue.Data = this.Data.Clone();
            return returnValue;
        }

        #endregion

        #region Result

        /// <summary>
        /// Callback container for SetDhcpOption82DataRequest
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // A success whose Target differs from the request's Target throws
                // IDFieldMismatchException, so an acknowledgement for another logical link is
                // never taken as confirmation of this one.
                if (this.IsSuccess && !this.Request.Target.Equals(this.Response.Target))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}",
                        this.Request.Target, this.Response.Target));
            }

            /// <summary>
            /// Underlying request
            /// </summary>
            public new SetDhcpOption82DataRequest Request
            {
                get { return (SetDhcpOption82DataRequest)base.Request; }
            }

            /// <summary>
            /// Underlying response
            /// </summary>
            public new SetDhcpOption82DataResponse Response
            {
                // The cast holds because Send always hands over a SetDhcpOption82DataResponse to
                // unpack into.
                get { return (SetDhcpOption82DataResponse)base.Response; }
            }
        }
        #endregion
    }
    #endregion

    #region SetDhcpOption82DataResponse

    /// <summary>
    /// Sets the DHCP Option 82 data from a specific provisioned logical link within an OLT, so they can be used to identify the subscriber.
    /// </summary>
    /// <remarks>
    /// The DHCP Option 82 data can be up to 128 bytes long and defined by the user application as
    /// needed to identify the subscriber. The OLT appends the data to any DHCP requests that come
    /// in from downstream logical links that have this feature enabled, so the user application
    /// must set the first two bytes of the DHCP Option 82 data to be a multiple of four bytes
    /// long, which is the length counted after the two bytes have been removed. By using the
    /// Get DHCP Option 82 Data message, the Host can retrieve the DHCP Option 82 data and use the
    /// OLT-ONU MAC addresses to identify the subscriber.
    /// The OLT DHCP Option 82 function requires the Upstream and Downstream flags = 0xF3 in the
    /// DHCP Server object and requires the Option 82 Forward Mode = 0x01 in the OltFirmwareFnType
    /// with a Packet Operation of 0x04. 
    /// </remarks>
    public sealed class SetDhcpOption82DataResponse : PackableBase, IMessageResponse, IEquatable<SetDhcpOption82DataResponse>, ICloneable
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
        public SetDhcpOption82DataResponse() : base()
        {
            this.target = new MacAddress();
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

        /// <summary>Gets the Message ID for this message type</summary>
        ushort IMessagePart.MessageID
        {
            // Must stay equal to the Set request's 0x00A0, or replies will not be matched to their
            // requests.
            get { return 0x00A0; }
        }

        #endregion

        //************************************************************
        // Methods
        //************************************************************
        #region Methods

        /// <summary>Checks equality between two SetDhcpOption82DataResponse</summary>
        /// <param name='other'>SetDhcpOption82DataResponse to check equality
        /// against</param>
        /// <returns>True if objects are equal</returns>
        public bool Equals(SetDhcpOption82DataResponse other)
        {
            if (other == null)
                return false;
            return
                this.Target.Equals(other.Target);
        }

        /// <summary>Packs this SetDhcpOption82DataResponse to a BinaryWriter</summary>
        /// <param name='writer'>BinaryWriter to pack this packable object to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The acknowledgement echoes only Target, 6 bytes, with no data.
            this.Target.Pack(writer);
        }

        /// <summary>Unpacks this SetDhcpOption82DataResponse from a BinaryReader</summary>
        /// <param name='reader'>BinaryReader to unpack this packable object from</param>
        public override void Unpack(BinaryReader reader)
        {
            this.Target.Unpack(reader);
        }

        /// <summary>Gets the total serialized length of this SetDhcpOption82DataResponse</summary>
        /// <returns>Total serialized byte length</returns>
        public int GetByteLength()
        {
            int returnValue=0;
            returnValue += 6;
            return returnValue;
        }

        /// <summary>Deep copies this SetDhcpOption82DataResponse to a new SetDhcpOption82DataResponse</summary>
        /// <returns>New SetDhcpOption82DataResponse copied from this object</returns>
        public SetDhcpOption82DataResponse Clone()
        {
            SetDhcpOption82DataResponse returnValue = new SetDhcpOption82DataResponse();
            returnValue.Target = this.Target.Clone();
            return returnValue;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>Converts this message response to a message request.</summary>
        /// <returns>A message request with fields copied from this response.</returns>
        public GetDhcpOption82DataRequest ToGetRequest()
        {
            GetDhcpOption82DataRequest returnValue = new GetDhcpOption82DataRequest();
            // Only Target can carry over, which is exactly what a Get request needs in order to
            // read back the data that was just set.
            returnValue.Target = this.Target.Clone();
            return returnValue;
        }

        #endregion
    }
    #endregion
}
