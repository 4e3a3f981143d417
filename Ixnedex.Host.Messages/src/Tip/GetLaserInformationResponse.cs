namespace Ixnedex.Host.Messages.Tip
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("IDLCompiler", "5.2.3009.23")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetLaserInformationResponse : Ixnedex.Host.MessageFramework.PackableNotifyBase, Ixnedex.Host.MessageFramework.IMessageResponse, System.IEquatable<GetLaserInformationResponse>
    {
        
        private Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase target;
        
        private Ixnedex.Host.Messages.Tip.Structures.LaserInfoTransceiverType transceiverType;
        
        private Ixnedex.Host.Messages.Tip.Structures.LaserInfoExtTransceiverType extTransceiverType;
        
        private Ixnedex.Host.Messages.Tip.Structures.LaserInfoConnector connectorType;
        
        private Ixnedex.Host.Messages.Tip.Structures.LaserInfoCompatibility compatibility;
        
        private Ixnedex.Host.Messages.Tip.Structures.LaserInfoSerialEncoding encoding;
        
        private byte nominalSignallingRate;
        
        private Ixnedex.Host.Messages.Tip.Structures.LaserInfoRateIdentifier rateIdentifier;
        
        private byte linkLenSingleModeKM;
        
        private byte linkLenSingleMode100M;
        
        private byte linkLenOM2;
        
        private byte linkLenOM1;
        
        private byte linkLenCopper;
        
        private byte linkLenOM3;
        
        private Ixnedex.Host.MessageFramework.BoundedList<byte> vendorName;
        
        private byte reserved1;
        
        private Ixnedex.Host.Messages.Tip.Structures.Oui vendorOui;
        
        private Ixnedex.Host.MessageFramework.BoundedList<byte> vendorPartNumber;
        
        private Ixnedex.Host.MessageFramework.BoundedList<byte> vendorRevision;
        
        private ushort wavelength;
        
        private byte reserved2;
        
        private byte checkCodeBaseID;
        
        private Ixnedex.Host.Messages.Tip.Structures.LaserInfoOptions options;
        
        private byte upperBitRateMargin;
        
        private byte lowerBitRateMargin;
        
        private Ixnedex.Host.MessageFramework.BoundedList<byte> vendorSerialNumber;
        
        private Ixnedex.Host.MessageFramework.BoundedList<byte> vendorDateCode;
        
        private Ixnedex.Host.Messages.Tip.Structures.LaserInfoDiagMonitoringType diagMonitoringType;
        
        private Ixnedex.Host.Messages.Tip.Structures.LaserInfoEnhancedOptions enhancedOptions;
        
        private Ixnedex.Host.Messages.Tip.Structures.LaserInfoSff8472Compliance sff8472Compliance;
        
        private byte checkCodeExtID;
        
        private Ixnedex.Host.MessageFramework.BoundedList<byte> vendorSpecific;
        
        private Ixnedex.Host.MessageFramework.BoundedList<byte> reservedSff8079;
        
        public GetLaserInformationResponse()
        {
            this.target = new Ixnedex.Host.Messages.Tip.Structures.TaggedLabelUnknown();
            this.transceiverType = Ixnedex.Host.Messages.Tip.Structures.LaserInfoTransceiverType.Unknown;
            this.extTransceiverType = Ixnedex.Host.Messages.Tip.Structures.LaserInfoExtTransceiverType.NotSpecified;
            this.connectorType = Ixnedex.Host.Messages.Tip.Structures.LaserInfoConnector.NotSpecified;
            this.compatibility = Ixnedex.Host.Messages.Tip.Structures.LaserInfoCompatibility.None;
            this.encoding = Ixnedex.Host.Messages.Tip.Structures.LaserInfoSerialEncoding.Unspecified;
            this.nominalSignallingRate = 0;
            this.rateIdentifier = Ixnedex.Host.Messages.Tip.Structures.LaserInfoRateIdentifier.Unspecified;
            this.linkLenSingleModeKM = 0;
            this.linkLenSingleMode100M = 0;
            this.linkLenOM2 = 0;
            this.linkLenOM1 = 0;
            this.linkLenCopper = 0;
            this.linkLenOM3 = 0;
            this.vendorName = new Ixnedex.Host.MessageFramework.BoundedList<byte>(16, 16);
            this.reserved1 = 0;
            this.vendorOui = new Ixnedex.Host.Messages.Tip.Structures.Oui();
            this.vendorPartNumber = new Ixnedex.Host.MessageFramework.BoundedList<byte>(16, 16);
            this.vendorRevision = new Ixnedex.Host.MessageFramework.BoundedList<byte>(4, 4);
            this.wavelength = 0;
            this.reserved2 = 0;
            this.checkCodeBaseID = 0;
            this.options = Ixnedex.Host.Messages.Tip.Structures.LaserInfoOptions.None;
            this.upperBitRateMargin = 0;
            this.lowerBitRateMargin = 0;
            this.vendorSerialNumber = new Ixnedex.Host.MessageFramework.BoundedList<byte>(16, 16);
            this.vendorDateCode = new Ixnedex.Host.MessageFramework.BoundedList<byte>(8, 8);
            this.diagMonitoringType = Ixnedex.Host.Messages.Tip.Structures.LaserInfoDiagMonitoringType.None;
            this.enhancedOptions = Ixnedex.Host.Messages.Tip.Structures.LaserInfoEnhancedOptions.None;
            this.sff8472Compliance = Ixnedex.Host.Messages.Tip.Structures.LaserInfoSff8472Compliance.Undefined;
            this.checkCodeExtID = 0;
            this.vendorSpecific = new Ixnedex.Host.MessageFramework.BoundedList<byte>(32, 32);
            this.reservedSff8079 = new Ixnedex.Host.MessageFramework.BoundedList<byte>(128, 128);
        }
        
        public Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase Target
        {
            get
            {
                return this.target;
            }
            set
            {
                if ((object)value == Target) return;
                if (value == null) throw new System.ArgumentNullException();
                target = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
            }
        }
        
        public Ixnedex.Host.Messages.Tip.Structures.LaserInfoTransceiverType TransceiverType
        {
            get
            {
                return this.transceiverType;
            }
            set
            {
                if (value == TransceiverType) return;
                transceiverType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TransceiverType"));
            }
        }
        
        public Ixnedex.Host.Messages.Tip.Structures.LaserInfoExtTransceiverType ExtTransceiverType
        {
            get
            {
                return this.extTransceiverType;
            }
            set
            {
                if (value == ExtTransceiverType) return;
                extTransceiverType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExtTransceiverType"));
            }
        }
        
        public Ixnedex.Host.Messages.Tip.Structures.LaserInfoConnector ConnectorType
        {
            get
            {
                return this.connectorType;
            }
            set
            {
                if (value == ConnectorType) return;
                connectorType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ConnectorType"));
            }
        }
        
        public Ixnedex.Host.Messages.Tip.Structures.LaserInfoCompatibility Compatibility
        {
            get
            {
                return this.compatibility;
            }
            set
            {
                if (value == Compatibility) return;
                compatibility = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Compatibility"));
            }
        }
        
        public Ixnedex.Host.Messages.Tip.Structures.LaserInfoSerialEncoding Encoding
        {
            get
            {
                return this.encoding;
            }
            set
            {
                if (value == Encoding) return;
                encoding = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Encoding"));
            }
        }
        
        public byte NominalSignallingRate
        {
            get
            {
                return this.nominalSignallingRate;
            }
            set
            {
                if (value == NominalSignallingRate) return;
                nominalSignallingRate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NominalSignallingRate"));
            }
        }
        
        public Ixnedex.Host.Messages.Tip.Structures.LaserInfoRateIdentifier RateIdentifier
        {
            get
            {
                return this.rateIdentifier;
            }
            set
            {
                if (value == RateIdentifier) return;
                rateIdentifier = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RateIdentifier"));
            }
        }
        
        public byte LinkLenSingleModeKM
        {
            get
            {
                return this.linkLenSingleModeKM;
            }
            set
            {
                if (value == LinkLenSingleModeKM) return;
                linkLenSingleModeKM = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkLenSingleModeKM"));
            }
        }
        
        public byte LinkLenSingleMode100M
        {
            get
            {
                return this.linkLenSingleMode100M;
            }
            set
            {
                if (value == LinkLenSingleMode100M) return;
                linkLenSingleMode100M = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkLenSingleMode100M"));
            }
        }
        
        public byte LinkLenOM2
        {
            get
            {
                return this.linkLenOM2;
            }
            set
            {
                if (value == LinkLenOM2) return;
                linkLenOM2 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkLenOM2"));
            }
        }
        
        public byte LinkLenOM1
        {
            get
            {
                return this.linkLenOM1;
            }
            set
            {
                if (value == LinkLenOM1) return;
                linkLenOM1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkLenOM1"));
            }
        }
        
        public byte LinkLenCopper
        {
            get
            {
                return this.linkLenCopper;
            }
            set
            {
                if (value == LinkLenCopper) return;
                linkLenCopper = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkLenCopper"));
            }
        }
        
        public byte LinkLenOM3
        {
            get
            {
                return this.linkLenOM3;
            }
            set
            {
                if (value == LinkLenOM3) return;
                linkLenOM3 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkLenOM3"));
            }
        }
        
        public Ixnedex.Host.MessageFramework.BoundedList<byte> VendorName
        {
            get
            {
                return this.vendorName;
            }
            set
            {
                if ((object)value == VendorName) return;
                if (value == null) throw new System.ArgumentNullException();
                if ((((value.MinimumEntries != vendorName.MinimumEntries) || (value.MaximumEntries != vendorName.MaximumEntries))))
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                vendorName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorName"));
            }
        }
        
        public byte Reserved1
        {
            get
            {
                return this.reserved1;
            }
            set
            {
                if (value == Reserved1) return;
                reserved1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved1"));
            }
        }
        
        public Ixnedex.Host.Messages.Tip.Structures.Oui VendorOui
        {
            get
            {
                return this.vendorOui;
            }
            set
            {
                if ((object)value == VendorOui) return;
                if (value == null) throw new System.ArgumentNullException();
                vendorOui = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorOui"));
            }
        }
        
        public Ixnedex.Host.MessageFramework.BoundedList<byte> VendorPartNumber
        {
            get
            {
                return this.vendorPartNumber;
            }
            set
            {
                if ((object)value == VendorPartNumber) return;
                if (value == null) throw new System.ArgumentNullException();
                if ((((value.MinimumEntries != vendorPartNumber.MinimumEntries) || (value.MaximumEntries != vendorPartNumber.MaximumEntries))))
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                vendorPartNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorPartNumber"));
            }
        }
        
        public Ixnedex.Host.MessageFramework.BoundedList<byte> VendorRevision
        {
            get
            {
                return this.vendorRevision;
            }
            set
            {
                if ((object)value == VendorRevision) return;
                if (value == null) throw new System.ArgumentNullException();
                if ((((value.MinimumEntries != vendorRevision.MinimumEntries) || (value.MaximumEntries != vendorRevision.MaximumEntries))))
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                vendorRevision = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorRevision"));
            }
        }
        
        public ushort Wavelength
        {
            get
            {
                return this.wavelength;
            }
            set
            {
                if (value == Wavelength) return;
                wavelength = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Wavelength"));
            }
        }
        
        public byte Reserved2
        {
            get
            {
                return this.reserved2;
            }
            set
            {
                if (value == Reserved2) return;
                reserved2 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved2"));
            }
        }
        
        public byte CheckCodeBaseID
        {
            get
            {
                return this.checkCodeBaseID;
            }
            set
            {
                if (value == CheckCodeBaseID) return;
                checkCodeBaseID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CheckCodeBaseID"));
            }
        }
        
        public Ixnedex.Host.Messages.Tip.Structures.LaserInfoOptions Options
        {
            get
            {
                return this.options;
            }
            set
            {
                if (value == Options) return;
                options = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Options"));
            }
        }
        
        public byte UpperBitRateMargin
        {
            get
            {
                return this.upperBitRateMargin;
            }
            set
            {
                if (value == UpperBitRateMargin) return;
                upperBitRateMargin = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpperBitRateMargin"));
            }
        }
        
        public byte LowerBitRateMargin
        {
            get
            {
                return this.lowerBitRateMargin;
            }
            set
            {
                if (value == LowerBitRateMargin) return;
                lowerBitRateMargin = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LowerBitRateMargin"));
            }
        }
        
        public Ixnedex.Host.MessageFramework.BoundedList<byte> VendorSerialNumber
        {
            get
            {
                return this.vendorSerialNumber;
            }
            set
            {
                if ((object)value == VendorSerialNumber) return;
                if (value == null) throw new System.ArgumentNullException();
                if ((((value.MinimumEntries != vendorSerialNumber.MinimumEntries) || (value.MaximumEntries != vendorSerialNumber.MaximumEntries))))
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                vendorSerialNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorSerialNumber"));
            }
        }
        
        public Ixnedex.Host.MessageFramework.BoundedList<byte> VendorDateCode
        {
            get
            {
                return this.vendorDateCode;
            }
            set
            {
                if ((object)value == VendorDateCode) return;
                if (value == null) throw new System.ArgumentNullException();
                if ((((value.MinimumEntries != vendorDateCode.MinimumEntries) || (value.MaximumEntries != vendorDateCode.MaximumEntries))))
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                vendorDateCode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorDateCode"));
            }
        }
        
        public Ixnedex.Host.Messages.Tip.Structures.LaserInfoDiagMonitoringType DiagMonitoringType
        {
            get
            {
                return this.diagMonitoringType;
            }
            set
            {
                if (value == DiagMonitoringType) return;
                diagMonitoringType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DiagMonitoringType"));
            }
        }
        
        public Ixnedex.Host.Messages.Tip.Structures.LaserInfoEnhancedOptions EnhancedOptions
        {
            get
            {
                return this.enhancedOptions;
            }
            set
            {
                if (value == EnhancedOptions) return;
                enhancedOptions = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EnhancedOptions"));
            }
        }
        
        public Ixnedex.Host.Messages.Tip.Structures.LaserInfoSff8472Compliance Sff8472Compliance
        {
            get
            {
                return this.sff8472Compliance;
            }
            set
            {
                if (value == Sff8472Compliance) return;
                sff8472Compliance = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Sff8472Compliance"));
            }
        }
        
        public byte CheckCodeExtID
        {
            get
            {
                return this.checkCodeExtID;
            }
            set
            {
                if (value == CheckCodeExtID) return;
                checkCodeExtID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CheckCodeExtID"));
            }
        }
        
        public Ixnedex.Host.MessageFramework.BoundedList<byte> VendorSpecific
        {
            get
            {
                return this.vendorSpecific;
            }
            set
            {
                if ((object)value == VendorSpecific) return;
                if (value == null) throw new System.ArgumentNullException();
                if ((((value.MinimumEntries != vendorSpecific.MinimumEntries) || (value.MaximumEntries != vendorSpecific.MaximumEntries))))
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                vendorSpecific = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorSpecific"));
            }
        }
        
        public Ixnedex.Host.MessageFramework.BoundedList<byte> ReservedSff8079
        {
            get
            {
                return this.reservedSff8079;
            }
            set
            {
                if ((object)value == ReservedSff8079) return;
                if (value == null) throw new System.ArgumentNullException();
                if ((((value.MinimumEntries != reservedSff8079.MinimumEntries) || (value.MaximumEntries != reservedSff8079.MaximumEntries))))
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                reservedSff8079 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReservedSff8079"));
            }
        }
        
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 528;
            }
        }
        
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Target.Pack(writer);
            writer.Write((byte)TransceiverType);
            writer.Write((byte)ExtTransceiverType);
            writer.Write((byte)ConnectorType);
            writer.Write((ulong)Compatibility);
            writer.Write((byte)Encoding);
            writer.Write(NominalSignallingRate);
            writer.Write((byte)RateIdentifier);
            writer.Write(LinkLenSingleModeKM);
            writer.Write(LinkLenSingleMode100M);
            writer.Write(LinkLenOM2);
            writer.Write(LinkLenOM1);
            writer.Write(LinkLenCopper);
            writer.Write(LinkLenOM3);
            for (int i0 = 0; i0 < VendorName.Count; i0++)
            {
                writer.Write(VendorName[i0]);
            }
            writer.Write(Reserved1);
            VendorOui.Pack(writer);
            for (int i1 = 0; i1 < VendorPartNumber.Count; i1++)
            {
                writer.Write(VendorPartNumber[i1]);
            }
            for (int i2 = 0; i2 < VendorRevision.Count; i2++)
            {
                writer.Write(VendorRevision[i2]);
            }
            writer.Write(Wavelength);
            writer.Write(Reserved2);
            writer.Write(CheckCodeBaseID);
            writer.Write((ushort)Options);
            writer.Write(UpperBitRateMargin);
            writer.Write(LowerBitRateMargin);
            for (int i3 = 0; i3 < VendorSerialNumber.Count; i3++)
            {
                writer.Write(VendorSerialNumber[i3]);
            }
            for (int i4 = 0; i4 < VendorDateCode.Count; i4++)
            {
                writer.Write(VendorDateCode[i4]);
            }
            writer.Write((byte)DiagMonitoringType);
            writer.Write((byte)EnhancedOptions);
            writer.Write((byte)Sff8472Compliance);
            writer.Write(CheckCodeExtID);
            for (int i5 = 0; i5 < VendorSpecific.Count; i5++)
            {
                writer.Write(VendorSpecific[i5]);
            }
            for (int i6 = 0; i6 < ReservedSff8079.Count; i6++)
            {
                writer.Write(ReservedSff8079[i6]);
            }
        }
        
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                Target = Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageFramework.MessageUnpackException e)
            {
                throw new MessageFramework.MessageUnpackException("Target", e.FailurePath);
            }
            try
            {
                TransceiverType = ((Ixnedex.Host.Messages.Tip.Structures.LaserInfoTransceiverType)(reader.ReadByte()));
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("TransceiverType");
            }
            try
            {
                ExtTransceiverType = ((Ixnedex.Host.Messages.Tip.Structures.LaserInfoExtTransceiverType)(reader.ReadByte()));
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("ExtTransceiverType");
            }
            try
            {
                ConnectorType = ((Ixnedex.Host.Messages.Tip.Structures.LaserInfoConnector)(reader.ReadByte()));
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("ConnectorType");
            }
            try
            {
                Compatibility = ((Ixnedex.Host.Messages.Tip.Structures.LaserInfoCompatibility)(reader.ReadUInt64()));
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("Compatibility");
            }
            try
            {
                Encoding = ((Ixnedex.Host.Messages.Tip.Structures.LaserInfoSerialEncoding)(reader.ReadByte()));
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("Encoding");
            }
            try
            {
                NominalSignallingRate = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("NominalSignallingRate");
            }
            try
            {
                RateIdentifier = ((Ixnedex.Host.Messages.Tip.Structures.LaserInfoRateIdentifier)(reader.ReadByte()));
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("RateIdentifier");
            }
            try
            {
                LinkLenSingleModeKM = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("LinkLenSingleModeKM");
            }
            try
            {
                LinkLenSingleMode100M = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("LinkLenSingleMode100M");
            }
            try
            {
                LinkLenOM2 = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("LinkLenOM2");
            }
            try
            {
                LinkLenOM1 = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("LinkLenOM1");
            }
            try
            {
                LinkLenCopper = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("LinkLenCopper");
            }
            try
            {
                LinkLenOM3 = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("LinkLenOM3");
            }
            try
            {
                for (int i0 = 0; i0 < VendorName.Count; i0++)
                {
                    VendorName[i0] = reader.ReadByte();
                }
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("VendorName");
            }
            try
            {
                Reserved1 = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("Reserved1");
            }
            try
            {
                VendorOui.Unpack(reader);
            }
            catch (MessageFramework.MessageUnpackException e)
            {
                throw new MessageFramework.MessageUnpackException("VendorOui", e.FailurePath);
            }
            try
            {
                for (int i1 = 0; i1 < VendorPartNumber.Count; i1++)
                {
                    VendorPartNumber[i1] = reader.ReadByte();
                }
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("VendorPartNumber");
            }
            try
            {
                for (int i2 = 0; i2 < VendorRevision.Count; i2++)
                {
                    VendorRevision[i2] = reader.ReadByte();
                }
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("VendorRevision");
            }
            try
            {
                Wavelength = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("Wavelength");
            }
            try
            {
                Reserved2 = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("Reserved2");
            }
            try
            {
                CheckCodeBaseID = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("CheckCodeBaseID");
            }
            try
            {
                Options = ((Ixnedex.Host.Messages.Tip.Structures.LaserInfoOptions)(reader.ReadUInt16()));
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("Options");
            }
            try
            {
                UpperBitRateMargin = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("UpperBitRateMargin");
            }
            try
            {
                LowerBitRateMargin = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("LowerBitRateMargin");
            }
            try
            {
                for (int i3 = 0; i3 < VendorSerialNumber.Count; i3++)
                {
                    VendorSerialNumber[i3] = reader.ReadByte();
                }
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("VendorSerialNumber");
            }
            try
            {
                for (int i4 = 0; i4 < VendorDateCode.Count; i4++)
                {
                    VendorDateCode[i4] = reader.ReadByte();
                }
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("VendorDateCode");
            }
            try
            {
                DiagMonitoringType = ((Ixnedex.Host.Messages.Tip.Structures.LaserInfoDiagMonitoringType)(reader.ReadByte()));
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("DiagMonitoringType");
            }
            try
            {
                EnhancedOptions = ((Ixnedex.Host.Messages.Tip.Structures.LaserInfoEnhancedOptions)(reader.ReadByte()));
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("EnhancedOptions");
            }
            try
            {
                Sff8472Compliance = ((Ixnedex.Host.Messages.Tip.Structures.LaserInfoSff8472Compliance)(reader.ReadByte()));
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("Sff8472Compliance");
            }
            try
            {
                CheckCodeExtID = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("CheckCodeExtID");
            }
            try
            {
                for (int i5 = 0; i5 < VendorSpecific.Count; i5++)
                {
                    VendorSpecific[i5] = reader.ReadByte();
                }
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("VendorSpecific");
            }
            try
            {
                for (int i6 = 0; i6 < ReservedSff8079.Count; i6++)
                {
                    ReservedSff8079[i6] = reader.ReadByte();
                }
            }
            catch (System.Exception)
            {
                throw new MessageFramework.MessageUnpackException("ReservedSff8079");
            }
        }
        
        public virtual int GetByteLength()
        {
            int sum = 0;
            sum += Target.GetByteLength();
            sum += 1;
            sum += 1;
            sum += 1;
            sum += 8;
            sum += 1;
            sum += 1;
            sum += 1;
            sum += 1;
            sum += 1;
            sum += 1;
            sum += 1;
            sum += 1;
            sum += 1;
            sum += 16;
            sum += 1;
            sum += 3;
            sum += 16;
            sum += 4;
            sum += 2;
            sum += 1;
            sum += 1;
            sum += 2;
            sum += 1;
            sum += 1;
            sum += 16;
            sum += 8;
            sum += 1;
            sum += 1;
            sum += 1;
            sum += 1;
            sum += 32;
            sum += 128;
            return sum;
        }
        
        public GetLaserInformationResponse Clone()
        {
            GetLaserInformationResponse result = new GetLaserInformationResponse();
            result.Target = ((Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase)(Target.Clone()));
            result.TransceiverType = TransceiverType;
            result.ExtTransceiverType = ExtTransceiverType;
            result.ConnectorType = ConnectorType;
            result.Compatibility = Compatibility;
            result.Encoding = Encoding;
            result.NominalSignallingRate = NominalSignallingRate;
            result.RateIdentifier = RateIdentifier;
            result.LinkLenSingleModeKM = LinkLenSingleModeKM;
            result.LinkLenSingleMode100M = LinkLenSingleMode100M;
            result.LinkLenOM2 = LinkLenOM2;
            result.LinkLenOM1 = LinkLenOM1;
            result.LinkLenCopper = LinkLenCopper;
            result.LinkLenOM3 = LinkLenOM3;
            result.VendorName = VendorName.Clone();
            result.Reserved1 = Reserved1;
            result.VendorOui = VendorOui.Clone();
            result.VendorPartNumber = VendorPartNumber.Clone();
            result.VendorRevision = VendorRevision.Clone();
            result.Wavelength = Wavelength;
            result.Reserved2 = Reserved2;
            result.CheckCodeBaseID = CheckCodeBaseID;
            result.Options = Options;
            result.UpperBitRateMargin = UpperBitRateMargin;
            result.LowerBitRateMargin = LowerBitRateMargin;
            result.VendorSerialNumber = VendorSerialNumber.Clone();
            result.VendorDateCode = VendorDateCode.Clone();
            result.DiagMonitoringType = DiagMonitoringType;
            result.EnhancedOptions = EnhancedOptions;
            result.Sff8472Compliance = Sff8472Compliance;
            result.CheckCodeExtID = CheckCodeExtID;
            result.VendorSpecific = VendorSpecific.Clone();
            result.ReservedSff8079 = ReservedSff8079.Clone();
            return result;
        }
        
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        
        public bool Equals(GetLaserInformationResponse other)
        {
            if (other == null) return false;
            bool result
                = Target.Equals(other.Target)
                && TransceiverType.Equals(other.TransceiverType)
                && ExtTransceiverType.Equals(other.ExtTransceiverType)
                && ConnectorType.Equals(other.ConnectorType)
                && Compatibility.Equals(other.Compatibility)
                && Encoding.Equals(other.Encoding)
                && NominalSignallingRate.Equals(other.NominalSignallingRate)
                && RateIdentifier.Equals(other.RateIdentifier)
                && LinkLenSingleModeKM.Equals(other.LinkLenSingleModeKM)
                && LinkLenSingleMode100M.Equals(other.LinkLenSingleMode100M)
                && LinkLenOM2.Equals(other.LinkLenOM2)
                && LinkLenOM1.Equals(other.LinkLenOM1)
                && LinkLenCopper.Equals(other.LinkLenCopper)
                && LinkLenOM3.Equals(other.LinkLenOM3)
                && VendorName.EntriesEqual(other.VendorName)
                && Reserved1.Equals(other.Reserved1)
                && VendorOui.Equals(other.VendorOui)
                && VendorPartNumber.EntriesEqual(other.VendorPartNumber)
                && VendorRevision.EntriesEqual(other.VendorRevision)
                && Wavelength.Equals(other.Wavelength)
                && Reserved2.Equals(other.Reserved2)
                && CheckCodeBaseID.Equals(other.CheckCodeBaseID)
                && Options.Equals(other.Options)
                && UpperBitRateMargin.Equals(other.UpperBitRateMargin)
                && LowerBitRateMargin.Equals(other.LowerBitRateMargin)
                && VendorSerialNumber.EntriesEqual(other.VendorSerialNumber)
                && VendorDateCode.EntriesEqual(other.VendorDateCode)
                && DiagMonitoringType.Equals(other.DiagMonitoringType)
                && EnhancedOptions.Equals(other.EnhancedOptions)
                && Sff8472Compliance.Equals(other.Sff8472Compliance)
                && CheckCodeExtID.Equals(other.CheckCodeExtID)
                && VendorSpecific.EntriesEqual(other.VendorSpecific)
                && ReservedSff8079.EntriesEqual(other.ReservedSff8079);
            return result;
        }
    }
}
