using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message structure for GetTelbezoMxuManageGlobalParameterIPv6 request (base class).
    /// </summary>        
    public class GetTelbezoMxuManageGlobalParameterIPv6RequestBase : PackableNotifyBase, IEquatable<GetTelbezoMxuManageGlobalParameterIPv6RequestBase>
    {
        #region Constructor

        /// <summary>
        /// Starts with a default MAC, so Pack works before LinkMac has been set.
        /// </summary>
        public GetTelbezoMxuManageGlobalParameterIPv6RequestBase()
        {
            this.linkMac = new MacAddress();
        }

        /// <summary>
        /// Goes through the property, so null throws and a change notice is raised.
        /// </summary>
        public GetTelbezoMxuManageGlobalParameterIPv6RequestBase(MacAddress linkMac) : this()
        {
            this.LinkMac = linkMac;
        }

        #endregion

        #region Private Members

        private MacAddress linkMac;

        #endregion

        #region Properties
        
        /// <summary>
        /// Gets or sets the Link MAC address.
        /// If set to a valid MAC address ringed with dash(00-00-00-00-00-01), OLT will apply operations to only target ONU and get response messages from the ONU.
        /// If set to a MAC address ringed with colon - local, OLT will apply operations to local OLT to get response messages.
        /// If set to the ff:ff:ff:ff:ff:ff, OLT will apply operations to Itself and all ONUs linked to it. And OLT will give response messages of all the ONUs.
        /// If set to the ff-ff-ff-ff-ff-ff, OLT will apply operations to only Itself. And It will give response messages of all the ONUs.
        /// For OLT operation, we just support to set this MAC to the Link MAC address of OLT and get the response.
        /// </summary>        
        public MacAddress LinkMac
        {
            get { return this.linkMac; }

            set
            {
                // No notice for the same reference; null is refused below, since Pack and Equals
                // call into LinkMac.
                if ( value == this.LinkMac )
                {
                    return;
                }

                if ( value == null )
                {
                    throw new ArgumentNullException();
                }

                this.linkMac = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "LinkMac" ) );
            }
        }

        #endregion

        #region IEquatable<GetTelbezoMxuManageGlobalParameterIPv6RequestBase> Members

        /// <summary>
        /// Determines whether the specified GetTelbezoMxuManageGlobalParameterIPv6RequestBase is equal to the current GetTelbezoMxuManageGlobalParameterIPv6RequestBase.
        /// </summary>
        /// <param name="other">The GetTelbezoMxuManageGlobalParameterIPv6RequestBase to compare with the current GetTelbezoMxuManageGlobalParameterIPv6RequestBase.</param>
        /// <returns>
        /// <b>true</b> if the specified GetTelbezoMxuManageGlobalParameterIPv6RequestBase is equal to the current GetTelbezoMxuManageGlobalParameterIPv6RequestBase; otherwise, <b>false</b>.
        /// </returns>
        public bool Equals(GetTelbezoMxuManageGlobalParameterIPv6RequestBase other)
        {
            if ( other == null )
            {
                return false;
            }

            // The request body is only LinkMac, so it is the whole of equality here.
            if ( !this.LinkMac.Equals( other.LinkMac ) )
            {
                return false;
            }

            return true;
        }


        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs this message structure into a byte stream.
        /// </summary>
        /// <param name="writer">BinaryWriter to pack this message to.</param>
        public override void Pack( BinaryWriter writer )
        {
            // The base request body is only the 6-byte LinkMac.
            this.LinkMac.Pack( writer );
        }

        /// <summary>
        /// Unpacks this message structure from a byte stream.
        /// </summary>
        /// <param name="reader">BinaryReader to retrieve data from.</param>
        public override void Unpack( BinaryReader reader )
        {
            // Any read failure is reported as a MessageUnpackException naming LinkMac.
            try
            {
                this.LinkMac.Unpack( reader );
            }
            catch ( Exception )
            {
                throw new MessageUnpackException( "LinkMac" );
            }

        }

        #endregion
        #region IHasByteLength

        /// <summary>
        /// Gets the byte length value of unpacked-data.
        /// </summary>
        /// <returns>Byte length value of unpacked-data.</returns>
        public virtual int GetByteLength()
        {
            // 6 bytes for LinkMac.
            int ByteLength = 0;

            // Property LinkMac : MacAddress
            // Byte length of MacAddress = 6
            ByteLength += 6;

            return ByteLength;
        }
        #endregion
    }

    /// <summary>
    /// Message structure for GetTelbezoMxuManageGlobalParameterIPv6 request.
    /// </summary>        
    public class GetTelbezoMxuManageGlobalParameterIPv6Request : GetTelbezoMxuManageGlobalParameterIPv6RequestBase, IMessageRequest, IEquatable<GetTelbezoMxuManageGlobalParameterIPv6Request>
    {
        #region Constructor
        public GetTelbezoMxuManageGlobalParameterIPv6Request()
            : base()
        {
        }
        public GetTelbezoMxuManageGlobalParameterIPv6Request(MacAddress linkMac)
            : this()
        {
            // Set again through the property after the base default, so null throws here too.
            LinkMac = linkMac;
        }
        #endregion
        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Must equal the response's ID for the framework to pair the request with its reply.
            get { return 0x272; }
        }

        #endregion
        #region Send Members
        /// <summary>
        /// Send a GetTelbezoMxuManageGlobalParameterIPv6 Request and wait for response message if OLT accepted the message.
        /// The timeout used for waiting on the response will be (3s X Retries configured by SetDefaultTimeoutRetries function).
        /// </summary>
        /// <param name="olt">OLT object which is used to send GetTelbezoMxuManageGlobalParameterIPv6 Request.</param>
        /// <returns>
        /// This function won't cause exception when response message is not received in timeout.
        /// Instead it will return with values:
        /// SendRawMessageResponse.Status = SendRawMessageResponse.ResultStatus.ResponseTimeout
        /// SendRawMessageResponse.Response = null
        /// </returns>
        /// <see cref="OltCommunicationLib.OltCommunication"/>
        public SendResult TrySend( OltCommunication olt )
        {
            // A fresh response object is used for each send. This SendResult does no ID check
            // between LinkMac in the request and in the reply.
            return new SendResult( olt.Send( this, new GetTelbezoMxuManageGlobalParameterIPv6Response() ) );
        }
        /// <summary>
        /// Send a GetTelbezoMxuManageGlobalParameterIPv6 Request and wait for response message if OLT accepted the message.
        /// The timeout used for waiting on the response will be (3s X Retries configured by SetDefaultTimeoutRetries function).
        /// </summary>
        /// <param name="olt">OLT object which is used to send GetTelbezoMxuManageGlobalParameterIPv6 Request.</param>
        /// <returns>
        /// If timeout, Exception instance of CommunicationTimeoutException throws.
        /// If item.ResultStatus = SendRawMessageResponse.ResultStatus.RequestRejected, Exception instance of RequestRejectedException throws.
        /// </returns>
        /// <see cref="OltCommunicationLib.OltCommunication"/>
        public SendResult Send( OltCommunication olt )
        {
            // Turns timeout and rejection into exceptions.
            SendResult sendMessageResponse = this.TrySend( olt );
            sendMessageResponse.ThrowErrorExceptions();
            return sendMessageResponse;
        }
        /// <summary>
        /// Send a GetTelbezoMxuManageGlobalParameterIPv6 Request and wait for response message if OLT accepted the message.
        /// </summary>
        /// <param name="olt">OLT object which is used to send GetTelbezoMxuManageGlobalParameterIPv6 Request.</param>
        /// <param name="timeout">The timeout used for waiting on the response becomes this parameter.</param>
        /// <returns>
        /// This function won't cause exception when response message is not received in timeout.
        /// Instead it will return with values:
        /// SendRawMessageResponse.Status = SendRawMessageResponse.ResultStatus.ResponseTimeout
        /// SendRawMessageResponse.Response = null
        /// </returns>
        /// <see cref="OltCommunicationLib.OltCommunication"/>
        public SendResult TrySend( OltCommunication olt, TimeSpan timeout )
        {
            // Same as the overload without a timeout, except the wait is bounded by the given
            // TimeSpan.
            return new SendResult( olt.Send( this, new GetTelbezoMxuManageGlobalParameterIPv6Response(), timeout ) );
        }
        /// <summary>
        /// Send a GetTelbezoMxuManageGlobalParameterIPv6 Request and wait for response message if OLT accepted the message.
        /// </summary>
        /// <param name="olt">OLT object which is used to send GetTelbezoMxuManageGlobalParameterIPv6 Request.</param>
        /// <param name="timeout">The timeout used for waiting on the response becomes this parameter.</param>
        /// <returns>
        /// If timeout, Exception instance of CommunicationTimeoutException throws.
        /// If item.ResultStatus = SendRawMessageResponse.ResultStatus.RequestRejected, Exception instance of RequestRejectedException throws.
        /// </returns>
        /// <see cref="OltCommunicationLib.OltCommunication"/>
        public SendResult Send( OltCommunication olt, TimeSpan timeout )
        {
            SendResult sendMessageResponse = this.TrySend( olt, timeout );
            sendMessageResponse.ThrowErrorExceptions();
            return sendMessageResponse;
        }
        /// <summary>
        /// Send a GetTelbezoMxuManageGlobalParameterIPv6 Request and wait for response message if OLT accepted the message.
        /// </summary>
        /// <param name="olt">OLT object which is used to send GetTelbezoMxuManageGlobalParameterIPv6 Request.</param>
        /// <param name="timeoutMs">The timeout used for waiting on the response becomes this parameter.</param>
        /// <returns>
        /// This function won't cause exception when response message is not received in timeout.
        /// Instead it will return with values:
        /// SendRawMessageResponse.Status = SendRawMessageResponse.ResultStatus.ResponseTimeout
        /// SendRawMessageResponse.Response = null
        /// </returns>
        /// <see cref="OltCommunicationLib.OltCommunication"/>
        public SendResult TrySend( OltCommunication olt, int timeoutMs )
        {
            // Same as the TimeSpan overload, with the timeout given in milliseconds.
            return new SendResult( olt.Send( this, new GetTelbezoMxuManageGlobalParameterIPv6Response(), timeoutMs ) );
        }
        /// <summary>
        /// Send a GetTelbezoMxuManageGlobalParameterIPv6 Request and wait for response message if OLT accepted the message.
        /// </summary>
        /// <param name="olt">OLT object which is used to send GetTelbezoMxuManageGlobalParameterIPv6 Request.</param>
        /// <param name="timeoutMs">The timeout used for waiting on the response becomes this parameter.</param>
        /// <returns>
        /// If timeout, Exception instance of CommunicationTimeoutException throws.
        /// If item.ResultStatus = SendRawMessageResponse.ResultStatus.RequestRejected, Exception instance of RequestRejectedException throws.
        /// </returns>
        /// <see cref="OltCommunicationLib.OltCommunication"/>
        public SendResult Send( OltCommunication olt, int timeoutMs )
        {
            SendResult sendMessageResponse = this.TrySend( olt, timeoutMs );
            sendMessageResponse.ThrowErrorExceptions();
            return sendMessageResponse;
        }
        /// <summary>
        /// Send structure for GetTelbezoMxuManageGlobalParameterIPv6.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Initializes SendResult basing on the input SendMessageResponse.
            /// </summary>
            /// <param name="result">Result to base this GetTelbezoMxuManageGlobalParameterIPv6Request.SendResult on.</param>
            internal SendResult( SendMessageResponse result ) : base( result )
            {
            }

            /// <summary>
            /// Converts this.Request (type IMessageRequest) to type GetTelbezoMxuManageGlobalParameterIPv6Request for easy use of variables.
            /// </summary>
            public new GetTelbezoMxuManageGlobalParameterIPv6Request Request
            {
                get { return (GetTelbezoMxuManageGlobalParameterIPv6Request)(base.Request); }
            }
            /// <summary>
            /// Converts this.Response (type IMessageResponse) to type GetTelbezoMxuManageGlobalParameterIPv6Response for easy use of variables.
            /// If there is no response, null value will be returned.
            /// </summary>
            public new GetTelbezoMxuManageGlobalParameterIPv6Response Response
            {
                // A missing reply comes back as null, not as an exception.
                get { return (GetTelbezoMxuManageGlobalParameterIPv6Response)(base.Response); }
            }
        }
        #endregion
        #region IEquatable<GetTelbezoMxuManageGlobalParameterIPv6Request> Members

        /// <summary>
        /// Determines whether the specified GetTelbezoMxuManageGlobalParameterIPv6Request is equal to the current GetTelbezoMxuManageGlobalParameterIPv6Request.
        /// </summary>
        /// <param name="other">The GetTelbezoMxuManageGlobalParameterIPv6Request to compare with the current GetTelbezoMxuManageGlobalParameterIPv6Request.</param>
        /// <returns>
        /// <b>true</b> if the specified GetTelbezoMxuManageGlobalParameterIPv6Request is equal to the current GetTelbezoMxuManageGlobalParameterIPv6Request; otherwise, <b>false</b>.
        /// </returns>
        public bool Equals(GetTelbezoMxuManageGlobalParameterIPv6Request other)
        {
            if ( other == null )
            {
                return false;
            }

            // Calls the base Equals overload, which compares LinkMac; this class adds no fields.
            if ( base.Equals( other ) == false )
            {
                return false;
            }

            return true;
        }


        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs this message structure into a byte stream.
        /// </summary>
        /// <param name="writer">BinaryWriter to pack this message to.</param>
        public override void Pack( BinaryWriter writer )
        {
            // This class has no fields of its own, so the wire form is the base body alone.
            base.Pack( writer );
        }

        /// <summary>
        /// Unpacks this message structure from a byte stream.
        /// </summary>
        /// <param name="reader">BinaryReader to retrieve data from.</param>
        public override void Unpack( BinaryReader reader )
        {
            base.Unpack( reader );
        }

        #endregion
        #region IHasByteLength

        /// <summary>
        /// Gets the byte length value of unpacked-data.
        /// </summary>
        /// <returns>Byte length value of unpacked-data.</returns>
        public override int GetByteLength()
        {
            // Equal to the base length, 6 bytes.
            int ByteLength = base.GetByteLength();

            return ByteLength;
        }
        #endregion
        #region ICloneable<GetTelbezoMxuManageGlobalParameterIPv6Request> Members

        /// <summary>
        /// Creates a new GetTelbezoMxuManageGlobalParameterIPv6Request that is a copy of the current instance.
        /// </summary>
        /// <returns>Deep copy of current GetTelbezoMxuManageGlobalParameterIPv6Request.</returns>
        public GetTelbezoMxuManageGlobalParameterIPv6Request Clone()
        {
            // A new request built from LinkMac alone, which is the whole state of this class.
            GetTelbezoMxuManageGlobalParameterIPv6Request copy = new GetTelbezoMxuManageGlobalParameterIPv6Request();

            copy.LinkMac = this.LinkMac.Clone();

            return copy;
        }

        #endregion
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region Message converters

        /// <summary>
        /// Generates a Set Response for this message.
        /// </summary>
        /// <returns></returns>
        public SetTelbezoMxuManageGlobalParameterIPv6Response ToSetResponse()
        {
            // The Set response carries only the cloned LinkMac; the rest of its fields keep their
            // defaults.
            SetTelbezoMxuManageGlobalParameterIPv6Response response = new SetTelbezoMxuManageGlobalParameterIPv6Response();
            response.LinkMac = LinkMac.Clone();

            return response;
        }

        #endregion
    }

    /// <summary>
    /// Message structure for GetTelbezoMxuManageGlobalParameterIPv6 response (base class).
    /// </summary>        
    public class GetTelbezoMxuManageGlobalParameterIPv6ResponseBase : PackableNotifyBase, IEquatable<GetTelbezoMxuManageGlobalParameterIPv6ResponseBase>
    {
        #region Constructor

        /// <summary>
        /// Defaults: fresh IPv6 addresses, prefix and both VLANs set to 0, and priority set to 5.
        /// </summary>
        public GetTelbezoMxuManageGlobalParameterIPv6ResponseBase()
        {
            this.linkMac = new MacAddress();
            this.mngIpAddrIpv6 = new Ipv6Address();
            this.ipv6Prefix = 0;
            this.mngDefaultGWIpv6 = new Ipv6Address();
            this.mngDataCVlan = 0;
            this.mngDataSVlan = 0;
            this.mngDataPriority = 5;
        }

        public GetTelbezoMxuManageGlobalParameterIPv6ResponseBase(MacAddress linkMac, Ipv6Address mngIpAddrIpv6, uint ipv6Prefix, Ipv6Address mngDefaultGWIpv6, ushort mngDataCVlan, ushort mngDataSVlan, byte mngDataPriority) : this()
        {
            // Each value goes through its property, so null addresses throw and each change raises
            // a notice.
            this.LinkMac = linkMac;
            this.MngIpAddrIpv6 = mngIpAddrIpv6;
            this.Ipv6Prefix = ipv6Prefix;
            this.MngDefaultGWIpv6 = mngDefaultGWIpv6;
            this.MngDataCVlan = mngDataCVlan;
            this.MngDataSVlan = mngDataSVlan;
            this.MngDataPriority = mngDataPriority;
        }

        #endregion

        #region Private Members

        private MacAddress linkMac;
        private Ipv6Address mngIpAddrIpv6;
        private uint ipv6Prefix;
        private Ipv6Address mngDefaultGWIpv6;
        private ushort mngDataCVlan;
        private ushort mngDataSVlan;
        private byte mngDataPriority;

        #endregion

        #region Properties
        
        /// <summary>
        /// Gets or sets the Link MAC address.
        /// If set to a valid MAC address ringed with dash(00-00-00-00-00-01), OLT will apply operations to only target ONU and get response messages from the ONU.
        /// If set to a MAC address ringed with colon - local, OLT will apply operations to local OLT to get response messages.
        /// If set to the ff:ff:ff:ff:ff:ff, OLT will apply operations to Itself and all ONUs linked to it. And OLT will give response messages of all the ONUs.
        /// If set to the ff-ff-ff-ff-ff-ff, OLT will apply operations to only Itself. And It will give response messages of all the ONUs.
        /// For OLT operation, we just support to set this MAC to the Link MAC address of OLT and get the response.
        /// </summary>        
        public MacAddress LinkMac
        {
            get { return this.linkMac; }

            set
            {
                if ( value == this.LinkMac )
                {
                    return;
                }

                if ( value == null )
                {
                    throw new ArgumentNullException();
                }

                this.linkMac = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "LinkMac" ) );
            }
        }
        /// <summary>
        /// Gets or sets IPv6 address for management. 
        /// </summary>        
        public Ipv6Address MngIpAddrIpv6
        {
            get { return this.mngIpAddrIpv6; }

            set
            {
                if ( value == this.MngIpAddrIpv6 )
                {
                    return;
                }

                if ( value == null )
                {
                    throw new ArgumentNullException();
                }

                this.mngIpAddrIpv6 = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "MngIpAddrIpv6" ) );
            }
        }
        /// <summary>
        /// Gets or sets prefix of IPv6 address for management. 
        /// </summary>        
        public uint Ipv6Prefix
        {
            get { return this.ipv6Prefix; }

            set
            {
                // No range is enforced; any uint is stored and packed as is.
                if ( value == this.Ipv6Prefix )
                {
                    return;
                }

                this.ipv6Prefix = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "Ipv6Prefix" ) );
            }
        }
        /// <summary>
        /// Gets or sets IPv6 address of the gateway if management interface uses static address. 
        /// </summary>        
        public Ipv6Address MngDefaultGWIpv6
        {
            get { return this.mngDefaultGWIpv6; }

            set
            {
                if ( value == this.MngDefaultGWIpv6 )
                {
                    return;
                }

                if ( value == null )
                {
                    throw new ArgumentNullException();
                }

                this.mngDefaultGWIpv6 = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "MngDefaultGWIpv6" ) );
            }
        }
        /// <summary>
        /// Gets or sets QoS parameters for Management interface inner VLAN. 
        /// </summary>        
        public ushort MngDataCVlan
        {
            get { return this.mngDataCVlan; }

            set
            {
                // No range is enforced; all 16 bits are stored and sent.
                if ( value == this.MngDataCVlan )
                {
                    return;
                }

                this.mngDataCVlan = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "MngDataCVlan" ) );
            }
        }
        /// <summary>
        /// Gets or sets QoS parameters for Management interface outer VLAN. 
        /// </summary>        
        public ushort MngDataSVlan
        {
            get { return this.mngDataSVlan; }

            set
            {
                if ( value == this.MngDataSVlan )
                {
                    return;
                }

                this.mngDataSVlan = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "MngDataSVlan" ) );
            }
        }
        /// <summary>
        /// Gets or sets QoS parameters for Management interface inner P-bit. 
        /// </summary>        
        public byte MngDataPriority
        {
            get { return this.mngDataPriority; }

            set
            {
                // No range is enforced; any byte value is accepted.
                if ( value == this.MngDataPriority )
                {
                    return;
                }

                this.mngDataPriority = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "MngDataPriority" ) );
            }
        }


        #endregion

        #region IEquatable<GetTelbezoMxuManageGlobalParameterIPv6ResponseBase> Members

        /// <summary>
        /// Determines whether the specified GetTelbezoMxuManageGlobalParameterIPv6ResponseBase is equal to the current GetTelbezoMxuManageGlobalParameterIPv6ResponseBase.
        /// </summary>
        /// <param name="other">The GetTelbezoMxuManageGlobalParameterIPv6ResponseBase to compare with the current GetTelbezoMxuManageGlobalParameterIPv6ResponseBase.</param>
        /// <returns>
        /// <b>true</b> if the specified GetTelbezoMxuManageGlobalParameterIPv6ResponseBase is equal to the current GetTelbezoMxuManageGlobalParameterIPv6ResponseBase; otherwise, <b>false</b>.
        /// </returns>
        public bool Equals(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase other)
        {
            if ( other == null )
            {
                return false;
            }

            // Every field takes part in equality, so a change in any one makes two responses
            // unequal.
            if ( !this.LinkMac.Equals( other.LinkMac ) )
            {
                return false;
            }

            if ( !this.MngIpAddrIpv6.Equals( other.MngIpAddrIpv6 ) )
            {
                return false;
            }

            if ( !this.Ipv6Prefix.Equals( other.Ipv6Prefix ) )
            {
                return false;
            }

            if ( !this.MngDefaultGWIpv6.Equals( other.MngDefaultGWIpv6 ) )
            {
                return false;
            }

            if ( !this.MngDataCVlan.Equals( other.MngDataCVlan ) )
            {
                return false;
            }

            if ( !this.MngDataSVlan.Equals( other.MngDataSVlan ) )
            {
                return false;
            }

            if ( !this.MngDataPriority.Equals( other.MngDataPriority ) )
            {
                return false;
            }

            return true;
        }


        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs this message structure into a byte stream.
        /// </summary>
        /// <param name="writer">BinaryWriter to pack this message to.</param>
        public override void Pack( BinaryWriter writer )
        {
            // The wire order is fixed and must match Unpack and GetByteLength: MAC, address,
            // prefix, gateway, CVLAN, SVLAN, priority.
            this.LinkMac.Pack( writer );
            this.MngIpAddrIpv6.Pack( writer );
            // BinaryWriter writes the uint as 4 little-endian bytes.
            writer.Write( this.Ipv6Prefix );
            this.MngDefaultGWIpv6.Pack( writer );
            // The VLAN numbers are written as 2 little-endian bytes each.
            writer.Write( this.MngDataCVlan );
            writer.Write( this.MngDataSVlan );
            writer.Write( this.MngDataPriority );
        }

        /// <summary>
        /// Unpacks this message structure from a byte stream.
        /// </summary>
        /// <param name="reader">BinaryReader to retrieve data from.</param>
        public override void Unpack( BinaryReader reader )
        {
            // Each field has its own try block, so an error names the first field that could not
            // be read.
            try
            {
                this.LinkMac.Unpack( reader );
            }
            catch ( Exception )
            {
                throw new MessageUnpackException( "LinkMac" );
            }

            try
            {
                this.MngIpAddrIpv6.Unpack( reader );
            }
            catch ( Exception )
            {
                throw new MessageUnpackException( "MngIpAddrIpv6" );
            }

            // Set through the property, so a value that differs from the old one raises a change
            // notice.
            try
            {
                // A short stream throws EndOfStreamException, which is reported as Ipv6Prefix.
                this.Ipv6Prefix = reader.ReadUInt32();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException( "Ipv6Prefix" );
            }

            try
            {
                this.MngDefaultGWIpv6.Unpack( reader );
            }
            catch ( Exception )
            {
                throw new MessageUnpackException( "MngDefaultGWIpv6" );
            }

            try
            {
                this.MngDataCVlan = reader.ReadUInt16();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException( "MngDataCVlan" );
            }

            try
            {
                this.MngDataSVlan = reader.ReadUInt16();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException( "MngDataSVlan" );
            }

            try
            {
                this.MngDataPriority = reader.ReadByte();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException( "MngDataPriority" );
            }

        }

        #endregion
        #region IHasByteLength

        /// <summary>
        /// Gets the byte length value of unpacked-data.
        /// </summary>
        /// <returns>Byte length value of unpacked-data.</returns>
        public virtual int GetByteLength()
        {
            // 6 + 16 + 4 + 16 + 2 + 2 + 1 = 47 bytes.
            int ByteLength = 0;

            // Property LinkMac : MacAddress
            // Byte length of MacAddress = 6
            ByteLength += 6;

            // Property MngIpAddrIpv6 : Ipv6Address
            // Byte length of Ipv6Address = 16
            ByteLength += 16;

            // Property Ipv6Prefix : uint
            ByteLength += 4;

            // Property MngDefaultGWIpv6 : Ipv6Address
            // Byte length of Ipv6Address = 16
            ByteLength += 16;

            // Property MngDataCVlan : ushort
            ByteLength += 2;

            // Property MngDataSVlan : ushort
            ByteLength += 2;

            // Property MngDataPriority : byte
            ByteLength++;

            return ByteLength;
        }
        #endregion
    }
}
