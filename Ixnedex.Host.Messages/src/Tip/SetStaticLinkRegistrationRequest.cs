// THIS FILE IS AUTO GENERATED. ANY HAND MODIFICATIONS MAY BE OVERWRITTEN BY LATER CODEGENS.
using System;
using System.IO;
using System.ComponentModel;
using System.Net.NetworkInformation;
using Utilities;
using Ixnedex.Host.Messages.Oam.Structures;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Field data shared by the Set request and its conversions. Pack, Unpack and GetByteLength
    /// must list the fields in the same order and at the same widths, or the wire layout and the
    /// length no longer agree.
    /// </summary>
    public class SetStaticLinkRegistrationRequestBase : PackableNotifyBase, IEquatable<SetStaticLinkRegistrationRequestBase>
    {
        #region Fields
        
        private Utilities.MacAddress linkMac;
        private Utilities.MacAddress baseOnuMac;
        private Ixnedex.Host.Messages.Tip.Structures.Oui oui;
        private ushort productCode;
        private ushort productVersion;
        private ushort llidAssigned;
        private ushort rtt;
        private byte downstreamOltEponPort;
        private byte upstreamOltEponPort;
        private Ixnedex.Host.Messages.Tip.Structures.StaticRegistrationProtectionOptions protectionOpts;
        private Ixnedex.Host.Messages.Tip.Structures.OnuVendorTypes vendorType;
        private Ixnedex.Host.Messages.Tip.Structures.OnuReportingFormats reportingFormats;
        private byte pendingGrantsLimit;
        private Ixnedex.Host.Messages.Tip.Structures.TelbezoVersion miroRaVersion;
        
        #endregion Fields
        #region ctor
        
        /// <summary>
        /// Every reference field starts as a fresh object rather than null, because Pack and Unpack
        /// call members on them directly and the setters reject null.
        /// </summary>
        public SetStaticLinkRegistrationRequestBase() : base()
        {
            linkMac = new Utilities.MacAddress();
            baseOnuMac = new Utilities.MacAddress();
            oui = new Ixnedex.Host.Messages.Tip.Structures.Oui();
            productCode = 0;
            productVersion = 0;
            llidAssigned = 0;
            rtt = 0;
            downstreamOltEponPort = 0;
            upstreamOltEponPort = 0;
            protectionOpts = StaticRegistrationProtectionOptions.None;
            vendorType = OnuVendorTypes.None;
            reportingFormats = OnuReportingFormats.None;
            pendingGrantsLimit = 0;
            // Zero is cast directly because the code names no TelbezoVersion member for the default.
            miroRaVersion = (TelbezoVersion)0;
            
        }
        
        /// <summary>
        /// Arguments go through the property setters, so a null MAC or OUI throws
        /// ArgumentNullException here instead of being stored.
        /// </summary>
        public SetStaticLinkRegistrationRequestBase(Utilities.MacAddress linkMac, Utilities.MacAddress baseOnuMac, Ixnedex.Host.Messages.Tip.Structures.Oui oui, ushort productCode, ushort productVersion, ushort llidAssigned, ushort rtt, byte downstreamOltEponPort, byte upstreamOltEponPort, Ixnedex.Host.Messages.Tip.Structures.StaticRegistrationProtectionOptions protectionOpts, Ixnedex.Host.Messages.Tip.Structures.OnuVendorTypes vendorType, Ixnedex.Host.Messages.Tip.Structures.OnuReportingFormats reportingFormats, byte pendingGrantsLimit, Ixnedex.Host.Messages.Tip.Structures.TelbezoVersion miroRaVersion) : 
            this()
        {
            LinkMac = linkMac;
            BaseOnuMac = baseOnuMac;
            Oui = oui;
            ProductCode = productCode;
            ProductVersion = productVersion;
            LlidAssigned = llidAssigned;
            Rtt = rtt;
            DownstreamOltEponPort = downstreamOltEponPort;
            UpstreamOltEponPort = upstreamOltEponPort;
            ProtectionOpts = protectionOpts;
            VendorType = vendorType;
            ReportingFormats = reportingFormats;
            PendingGrantsLimit = pendingGrantsLimit;
            MiroRaVersion = miroRaVersion;
        }
        #endregion ctor
        #region Properties
        
        /// <summary>
        /// Target logical link
        /// </summary>
        public Utilities.MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                // Assigning an equal value returns early, so no change event fires. For reference
                // types this test comes before the null test, so assigning null while the field is
                // already null returns silently instead of throwing.
                if (value == LinkMac) return;
                // Null is refused because Pack, Equals and Clone all dereference this value.
                if(value == null) throw new ArgumentNullException();
                linkMac = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }
        
        /// <summary>
        /// Base ONU MAC address (should be null for non-Ixnedex ONUs)
        /// </summary>
        public Utilities.MacAddress BaseOnuMac
        {
            get { return baseOnuMac; }
            set
            {
                if (value == BaseOnuMac) return;
                if(value == null) throw new ArgumentNullException();
                baseOnuMac = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("BaseOnuMac"));
            }
        }
        
        /// <summary>
        /// ONU OUI
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.Oui Oui
        {
            get { return oui; }
            set
            {
                // The equality check runs before the null check, so it must also work when value
                // is null.
                if (value == Oui) return;
                if(value == null) throw new ArgumentNullException();
                oui = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Oui"));
            }
        }
        
        /// <summary>
        /// EPON chip vendor code
        /// </summary>
        public ushort ProductCode
        {
            get { return productCode; }
            set
            {
                if (value == ProductCode) return;
                productCode = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("ProductCode"));
            }
        }
        
        /// <summary>
        /// EPON chip version code
        /// </summary>
        public ushort ProductVersion
        {
            get { return productVersion; }
            set
            {
                if (value == ProductVersion) return;
                productVersion = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("ProductVersion"));
            }
        }
        
        public ushort LlidAssigned
        {
            get { return llidAssigned; }
            set
            {
                if (value == LlidAssigned) return;
                llidAssigned = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("LlidAssigned"));
            }
        }
        
        public ushort Rtt
        {
            get { return rtt; }
            set
            {
                if (value == Rtt) return;
                rtt = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Rtt"));
            }
        }
        
        /// <summary>
        /// EPON Port to use as downstream (0x80-0x83 for valid downstream ports, 0xFF for invalid value)
        /// </summary>
        public byte DownstreamOltEponPort
        {
            get { return downstreamOltEponPort; }
            set
            {
                if (value == DownstreamOltEponPort) return;
                downstreamOltEponPort = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("DownstreamOltEponPort"));
            }
        }
        
        /// <summary>
        /// EPON Port to use as upstream (0x00-0x03 for valid upstream ports, 0xFF for invalid value)
        /// </summary>
        public byte UpstreamOltEponPort
        {
            get { return upstreamOltEponPort; }
            set
            {
                if (value == UpstreamOltEponPort) return;
                upstreamOltEponPort = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("UpstreamOltEponPort"));
            }
        }
        
        /// <summary>
        /// Protection options for this ONU. When present overrides module level settings
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.StaticRegistrationProtectionOptions ProtectionOpts
        {
            get { return protectionOpts; }
            set
            {
                if (value == ProtectionOpts) return;
                protectionOpts = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("ProtectionOpts"));
            }
        }
        
        /// <summary>
        /// Indicates vendor type for this link (influences protection behavior)
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.OnuVendorTypes VendorType
        {
            get { return vendorType; }
            set
            {
                if (value == VendorType) return;
                vendorType = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("VendorType"));
            }
        }
        
        /// <summary>
        /// Enables/Disables the ONU state reporting features for Ixnedex ONUs
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.OnuReportingFormats ReportingFormats
        {
            get { return reportingFormats; }
            set
            {
                if (value == ReportingFormats) return;
                reportingFormats = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("ReportingFormats"));
            }
        }
        
        /// <summary>
        /// Limit the number of pending Set message commands to the ONU (1 is recommended default)
        /// </summary>
        public byte PendingGrantsLimit
        {
            get { return pendingGrantsLimit; }
            set
            {
                if (value == PendingGrantsLimit) return;
                pendingGrantsLimit = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("PendingGrantsLimit"));
            }
        }
        
        /// <summary>
        /// Indicates MIRORA version to use for OLT/TELBEZO firmware loading
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.TelbezoVersion MiroRaVersion
        {
            get { return miroRaVersion; }
            set
            {
                if (value == MiroRaVersion) return;
                miroRaVersion = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("MiroRaVersion"));
            }
        }
        #endregion  Properties
        #region Methods
        
        /// <summary>
        /// Compares this object to another SetStaticLinkRegistrationRequestBase object
        /// </summary>
        /// <param name="other">The SetStaticLinkRegistrationRequestBase to compare</param>
        /// <returns>True if fields are equal</returns>
        public bool Equals(SetStaticLinkRegistrationRequestBase other)
        {
            if (other == null)
                return false;
            
            // The leading "true" lets each field add one "&&" line. Equality compares field
            // values, not references. LinkMac, BaseOnuMac and Oui are never null because the
            // setters refuse null.
            return true
                   && LinkMac.Equals(other.LinkMac)
                   && BaseOnuMac.Equals(other.BaseOnuMac)
                   && Oui.Equals(other.Oui)
                   && ProductCode.Equals(other.ProductCode)
                   && ProductVersion.Equals(other.ProductVersion)
                   && LlidAssigned.Equals(other.LlidAssigned)
                   && Rtt.Equals(other.Rtt)
                   && DownstreamOltEponPort.Equals(other.DownstreamOltEponPort)
                   && UpstreamOltEponPort.Equals(other.UpstreamOltEponPort)
                   && ProtectionOpts.Equals(other.ProtectionOpts)
                   && VendorType.Equals(other.VendorType)
                   && ReportingFormats.Equals(other.ReportingFormats)
                   && PendingGrantsLimit.Equals(other.PendingGrantsLimit)
                   && MiroRaVersion.Equals(other.MiroRaVersion)
                ;
        }
        
        /// <summary>
        /// Serializes SetStaticLinkRegistrationRequestBase object to writer.
        /// </summary>
        /// <param name="writer">The binary writer</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            LinkMac.Pack(writer);
            BaseOnuMac.Pack(writer);
            Oui.Pack(writer);
            writer.Write(ProductCode);
            writer.Write(ProductVersion);
            writer.Write(LlidAssigned);
            writer.Write(Rtt);
            writer.Write(DownstreamOltEponPort);
            writer.Write(UpstreamOltEponPort);
            // ProtectionOpts and VendorType take 2 bytes each on the wire, while ReportingFormats
            // and MiroRaVersion are truncated to 1 byte each. These widths must match Unpack and
            // GetByteLength.
            writer.Write((UInt16)ProtectionOpts);
            writer.Write((UInt16)VendorType);
            writer.Write((byte)ReportingFormats);
            writer.Write(PendingGrantsLimit);
            writer.Write((byte)MiroRaVersion);
        }
        
        /// <summary>
        /// Deserializes SetStaticLinkRegistrationRequestBase object from reader.
        /// </summary>
        /// <param name="reader">The binary reader</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The MAC objects are filled in place, so no setter runs and no change event fires
                // for them.
                LinkMac.Unpack(reader);
            }
            catch(Exception) { throw new MessageUnpackException("LinkMac"); }
            try
            {
                BaseOnuMac.Unpack(reader);
            }
            catch(Exception) { throw new MessageUnpackException("BaseOnuMac"); }
            try
            {
                Oui.Unpack(reader);
            }
            catch(MessageUnpackException ex) { throw new MessageUnpackException("Oui", ex.FailurePath); }
            try
            {
                ProductCode = reader.ReadUInt16();
            }
            catch(Exception) { throw new MessageUnpackException("ProductCode"); }
            try
            {
                ProductVersion = reader.ReadUInt16();
            }
            catch(Exception) { throw new MessageUnpackException("ProductVersion"); }
            try
            {
                LlidAssigned = reader.ReadUInt16();
            }
            catch(Exception) { throw new MessageUnpackException("LlidAssigned"); }
            try
            {
                Rtt = reader.ReadUInt16();
            }
            catch(Exception) { throw new MessageUnpackException("Rtt"); }
            try
            {
                DownstreamOltEponPort = reader.ReadByte();
            }
            catch(Exception) { throw new MessageUnpackException("DownstreamOltEponPort"); }
            try
            {
                UpstreamOltEponPort = reader.ReadByte();
            }
            catch(Exception) { throw new MessageUnpackException("UpstreamOltEponPort"); }
            try
            {
                // The cast does not check that the value is a defined enum member, so unknown bit
                // patterns are kept as they are.
                ProtectionOpts = (Ixnedex.Host.Messages.Tip.Structures.StaticRegistrationProtectionOptions)reader.ReadUInt16();
            }
            catch(Exception) { throw new MessageUnpackException("ProtectionOpts"); }
            try
            {
                VendorType = (Ixnedex.Host.Messages.Tip.Structures.OnuVendorTypes)reader.ReadUInt16();
            }
            catch(Exception) { throw new MessageUnpackException("VendorType"); }
            try
            {
                ReportingFormats = (Ixnedex.Host.Messages.Tip.Structures.OnuReportingFormats)reader.ReadByte();
            }
            catch(Exception) { throw new MessageUnpackException("ReportingFormats"); }
            try
            {
                PendingGrantsLimit = reader.ReadByte();
            }
            catch(Exception) { throw new MessageUnpackException("PendingGrantsLimit"); }
            try
            {
                MiroRaVersion = (Ixnedex.Host.Messages.Tip.Structures.TelbezoVersion)reader.ReadByte();
            }
            catch(Exception) { throw new MessageUnpackException("MiroRaVersion"); }
        }
        
        /// <summary>
        /// Gets SetStaticLinkRegistrationRequestBase object byte length
        /// <para>(Byte length of the payload, doesn't include MessageId</para>
        /// <para>field or Payload length field.)</para>
        /// </summary>
        /// <returns>integer value representing length</returns>
        public virtual int GetByteLength()
        {
            int temp = 0;
            temp += 6; // size = 6 total = 0
            temp += 6; // size = 6 total = 6
            // The OUI takes 3 bytes on the wire.
            temp += 3; // size = 3 total = 12
            temp += sizeof(UInt16); // size = 2 total = 15
            temp += sizeof(UInt16); // size = 2 total = 17
            temp += sizeof(UInt16); // size = 2 total = 19
            temp += sizeof(UInt16); // size = 2 total = 21
            temp += sizeof(byte); // size = 1 total = 23
            temp += sizeof(byte); // size = 1 total = 24
            temp += sizeof(UInt16); // size = 2 total = 25
            temp += sizeof(UInt16); // size = 2 total = 27
            temp += sizeof(byte); // size = 1 total = 29
            temp += sizeof(byte); // size = 1 total = 30
            temp += sizeof(byte); // size = 1 total = 31
            return temp;
        }
        #endregion Methods
    }
    /// <summary>
    /// Set StaticLinkRegistration request message
    /// <para>OpCode: 0x232</para>
    /// </summary>
    public class SetStaticLinkRegistrationRequest : SetStaticLinkRegistrationRequestBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<SetStaticLinkRegistrationRequest>
    {
        #region Constructors  
        /// <summary>
        /// Concrete request for message ID 0x232. It adds sending, cloning and conversion to the
        /// Get response.
        /// </summary>
        public SetStaticLinkRegistrationRequest () : 
        base()
        { }
        
        /// <summary>
        /// This repeats the base constructor's assignments after calling the default constructor,
        /// with the same null checks.
        /// </summary>
        public SetStaticLinkRegistrationRequest (Utilities.MacAddress linkMac, Utilities.MacAddress baseOnuMac, Ixnedex.Host.Messages.Tip.Structures.Oui oui, ushort productCode, ushort productVersion, ushort llidAssigned, ushort rtt, byte downstreamOltEponPort, byte upstreamOltEponPort, Ixnedex.Host.Messages.Tip.Structures.StaticRegistrationProtectionOptions protectionOpts, Ixnedex.Host.Messages.Tip.Structures.OnuVendorTypes vendorType, Ixnedex.Host.Messages.Tip.Structures.OnuReportingFormats reportingFormats, byte pendingGrantsLimit, Ixnedex.Host.Messages.Tip.Structures.TelbezoVersion miroRaVersion) : 
            this()
        {
            LinkMac = linkMac;
            BaseOnuMac = baseOnuMac;
            Oui = oui;
            ProductCode = productCode;
            ProductVersion = productVersion;
            LlidAssigned = llidAssigned;
            Rtt = rtt;
            DownstreamOltEponPort = downstreamOltEponPort;
            UpstreamOltEponPort = upstreamOltEponPort;
            ProtectionOpts = protectionOpts;
            VendorType = vendorType;
            ReportingFormats = reportingFormats;
            PendingGrantsLimit = pendingGrantsLimit;
            MiroRaVersion = miroRaVersion;
        }
        
        #endregion Constructors
        #region Properties  
        /// <summary>
        /// Implemented explicitly, so the ID is visible only through IMessagePart. It must match
        /// the descriptor and the response, which both use 0x232.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x232; }
        }
        #endregion  Properties
        #region Methods  
        
        /// <summary>
        /// Sends the Set StaticLinkRegistration message to the OLT
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use</param>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A new empty response object is passed in for the OLT layer to fill. A LinkMac
            // mismatch throws from the SendResult constructor, even on the Try path.
            return new SendResult(olt.Send(this, new SetStaticLinkRegistrationResponse()));
        }
        
        /// <summary>
        /// Sends the Set StaticLinkRegistration message to the OLT, throwing on errors
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use</param>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Same send as TrySend, except that errors recorded in the result are raised as
            // exceptions.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the Set StaticLinkRegistration message to the OLT
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use</param>
        /// <param name="timeout">Specifies a timeout override for this send</param>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetStaticLinkRegistrationResponse(), timeout));
        }
        
        /// <summary>
        /// Sends the Set StaticLinkRegistration message to the OLT, throwing on errors
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use</param>
        /// <param name="timeout">Specifies a timeout override for this send</param>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the Set StaticLinkRegistration message to the OLT
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use</param>
        /// <param name="timeoutMs">Specifies a timeout override for this send</param>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetStaticLinkRegistrationResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Sends the Set StaticLinkRegistration message to the OLT, throwing on errors
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use</param>
        /// <param name="timeoutMs">Specifies a timeout override for this send</param>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Compares this object to another SetStaticLinkRegistrationRequest object
        /// </summary>
        /// <param name="other">The SetStaticLinkRegistrationRequest to compare</param>
        /// <returns>True if fields are equal</returns>
        public bool Equals(SetStaticLinkRegistrationRequest other)
        {
             // The null guard is repeated because base.Equals takes the base type.
             if (other == null)
                 return false;

            return base.Equals(other);
        }
        
        /// <summary>
        /// Serializes SetStaticLinkRegistrationRequest object to writer.
        /// </summary>
        /// <param name="writer">The binary writer</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        /// <summary>
        /// Deserializes SetStaticLinkRegistrationRequest object from reader.
        /// </summary>
        /// <param name="reader">The binary reader</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        /// <summary>
        /// Gets SetStaticLinkRegistrationRequest object byte length
        /// <para>(Byte length of the payload, doesn't include MessageId</para>
        /// <para>field or Payload length field.)</para>
        /// </summary>
        /// <returns>integer value representing length</returns>
        public override int GetByteLength()
        {
            int temp = 0;
            temp += base.GetByteLength();
            return temp;
        }
        
        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>A copy of this object</returns>
        public SetStaticLinkRegistrationRequest Clone()
        {
            var guy = new SetStaticLinkRegistrationRequest();
            guy.LinkMac = LinkMac.Clone();
            guy.BaseOnuMac = BaseOnuMac.Clone();
            guy.Oui = Oui.Clone();
            guy.ProductCode = ProductCode;
            guy.ProductVersion = ProductVersion;
            guy.LlidAssigned = LlidAssigned;
            guy.Rtt = Rtt;
            guy.DownstreamOltEponPort = DownstreamOltEponPort;
            guy.UpstreamOltEponPort = UpstreamOltEponPort;
            guy.ProtectionOpts = ProtectionOpts;
            guy.VendorType = VendorType;
            guy.ReportingFormats = ReportingFormats;
            guy.PendingGrantsLimit = PendingGrantsLimit;
            guy.MiroRaVersion = MiroRaVersion;
            return guy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Converts this request message to a Get response message
        /// <para>which allows the two to be compared using the typical Equals methods.</para>
        /// </summary>
        /// <returns>A converted response message</returns>
        public GetStaticLinkRegistrationResponse ToGetResponse()
        {
            var guy = new GetStaticLinkRegistrationResponse();
            guy.LinkMac = LinkMac.Clone();
            guy.BaseOnuMac = BaseOnuMac.Clone();
            guy.Oui = Oui.Clone();
            guy.ProductCode = ProductCode;
            guy.ProductVersion = ProductVersion;
            guy.LlidAssigned = LlidAssigned;
            guy.Rtt = Rtt;
            guy.DownstreamOltEponPort = DownstreamOltEponPort;
            guy.UpstreamOltEponPort = UpstreamOltEponPort;
            guy.ProtectionOpts = ProtectionOpts;
            guy.VendorType = VendorType;
            guy.ReportingFormats = ReportingFormats;
            guy.PendingGrantsLimit = PendingGrantsLimit;
            guy.MiroRaVersion = MiroRaVersion;
            return guy;
        }
        #endregion Methods
        #region SendResult
        
        /// <summary>
        /// A send result includes the request, response and all errors found
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Initializes a new instance of the SendResult class
            /// </summary>
            /// <param name="result">The generic send result from the OLT</param>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // Only LinkMac is echoed in the response, so it is the only field checked. Failed
                // sends skip the check because Response may be missing. A mismatch throws from the
                // constructor, so no result object is returned.
                if (IsSuccess && !Request.LinkMac.Equals(Response.LinkMac))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! LinkMac value was {0}, is now {1}", Request.LinkMac, Response.LinkMac));
                }
            }
            
            /// <summary>
            /// The request used to generate this result.
            /// </summary>
            public new SetStaticLinkRegistrationRequest Request
            {
                // The cast holds because TrySend always pairs this request type with a
                // SetStaticLinkRegistrationResponse.
                get {return (SetStaticLinkRegistrationRequest)base.Request;}
            }
            
            /// <summary>
            /// The response received for the request.
            /// </summary>
            public new SetStaticLinkRegistrationResponse Response
            {
                get {return (SetStaticLinkRegistrationResponse)base.Response;}
            }
        }
        #endregion SendResult
    }
}
