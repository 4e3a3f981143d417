/*
 * Keeps a local, observable copy of one static link registration and moves it between memory, an
 * OLT connection and a binary stream. TrySet copies every field except ProtectionState into a
 * SetStaticLinkRegistrationRequest, sends it over the stored connection and on success takes back
 * only LinkMac. TryGet sends just LinkMac and on success overwrites every field, ProtectionState
 * included, from the response. Set and Get are the throwing forms of the two Try methods. Pack and
 * Unpack share one fixed field order, and every setter raises PropertyChanged only when the value
 * actually changes.
 */
namespace Ixnedex.Host.Messages.Tip.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using OltCommunicationLib;
    using Oui = Ixnedex.Host.Messages.Tip.Structures.Oui;

    public class StaticLinkRegistrationUtil : PackableNotifyBase, ICloneable, IEquatable<StaticLinkRegistrationUtil>
    {
        /// <summary>
        /// This connection is used by TrySet and TryGet. Equals does not compare it, Pack does not
        /// write it, and a clone shares the same instance.
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// This is the key of the registration: TryGet sends it to select the entry, and both
        /// TryGet and TrySet overwrite it from a successful response.
        /// </summary>
        private MacAddress linkMac;
        private MacAddress baseOnuMac;
        private Oui oui;
        private ushort productCode;
        private ushort productVersion;
        private ushort llidAssigned;
        private ushort rtt;
        private byte downstreamOltEponPort;
        private byte upstreamOltEponPort;
        private StaticRegistrationProtectionOptions protectionOpts;
        private OnuVendorTypes vendorType;
        private OnuReportingFormats reportingFormats;
        private byte pendingGrantsLimit;
        private TelbezoVersion miroRaVersion;
        private StaticRegistrationProtectionState protectionState;

        /// <summary>
        /// Stores the connection first, then fills every field with an empty or zero default;
        /// ProtectionState starts as Standby.
        /// </summary>
        public StaticLinkRegistrationUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            // The MAC and OUI fields start as fresh default objects, so they are not null even
            // before the first Get.
            linkMac = new MacAddress();
            baseOnuMac = new MacAddress();
            oui = new Oui();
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
            // The zero is cast to TelbezoVersion even when the enum names no member for it.
            miroRaVersion = 0;
            protectionState = StaticRegistrationProtectionState.Standby;
        }
        /// <summary>
        /// Leaves the connection null; ReInitializeOltConnection can supply one later for TrySet or
        /// TryGet to use.
        /// </summary>
        public StaticLinkRegistrationUtil() : this(null)
        {
        }

        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                // The same-value check comes before the null check. The three reference-typed
                // properties, LinkMac, BaseOnuMac and Oui, reject null with ArgumentNullException,
                // while the value-typed ones below have no null case.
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
        public MacAddress BaseOnuMac
        {
            get { return baseOnuMac; }
            set
            {
                if (value == BaseOnuMac)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                baseOnuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BaseOnuMac"));
            }
        }
        public Oui Oui
        {
            get { return oui; }
            set
            {
                if (value == Oui)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                oui = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Oui"));
            }
        }
        /// <summary>
        /// Value-typed properties just compare and store; any ushort from 0 to 65535 is accepted
        /// without a range check.
        /// </summary>
        public ushort ProductCode
        {
            get { return productCode; }
            set
            {
                if (value == ProductCode)
                {
                    return;
                }
                productCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductCode"));
            }
        }
        public ushort ProductVersion
        {
            get { return productVersion; }
            set
            {
                if (value == ProductVersion)
                {
                    return;
                }
                productVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductVersion"));
            }
        }
        public ushort LlidAssigned
        {
            get { return llidAssigned; }
            set
            {
                if (value == LlidAssigned)
                {
                    return;
                }
                llidAssigned = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LlidAssigned"));
            }
        }
        public ushort Rtt
        {
            get { return rtt; }
            set
            {
                if (value == Rtt)
                {
                    return;
                }
                rtt = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Rtt"));
            }
        }
        public byte DownstreamOltEponPort
        {
            get { return downstreamOltEponPort; }
            set
            {
                if (value == DownstreamOltEponPort)
                {
                    return;
                }
                downstreamOltEponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DownstreamOltEponPort"));
            }
        }
        public byte UpstreamOltEponPort
        {
            get { return upstreamOltEponPort; }
            set
            {
                if (value == UpstreamOltEponPort)
                {
                    return;
                }
                upstreamOltEponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpstreamOltEponPort"));
            }
        }
        /// <summary>
        /// Enum-typed properties accept any underlying value, named or not, because neither the
        /// setter nor Unpack checks that the value is defined.
        /// </summary>
        public StaticRegistrationProtectionOptions ProtectionOpts
        {
            get { return protectionOpts; }
            set
            {
                if (value == ProtectionOpts)
                {
                    return;
                }
                protectionOpts = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProtectionOpts"));
            }
        }
        public OnuVendorTypes VendorType
        {
            get { return vendorType; }
            set
            {
                if (value == VendorType)
                {
                    return;
                }
                vendorType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorType"));
            }
        }
        public OnuReportingFormats ReportingFormats
        {
            get { return reportingFormats; }
            set
            {
                if (value == ReportingFormats)
                {
                    return;
                }
                reportingFormats = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReportingFormats"));
            }
        }
        public byte PendingGrantsLimit
        {
            get { return pendingGrantsLimit; }
            set
            {
                if (value == PendingGrantsLimit)
                {
                    return;
                }
                pendingGrantsLimit = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PendingGrantsLimit"));
            }
        }
        public TelbezoVersion MiroRaVersion
        {
            get { return miroRaVersion; }
            set
            {
                if (value == MiroRaVersion)
                {
                    return;
                }
                miroRaVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MiroRaVersion"));
            }
        }
        /// <summary>
        /// ProtectionState is filled by TryGet and Unpack, but TrySet never puts it into the set
        /// request.
        /// </summary>
        public StaticRegistrationProtectionState ProtectionState
        {
            get { return protectionState; }
            set
            {
                if (value == ProtectionState)
                {
                    return;
                }
                protectionState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProtectionState"));
            }
        }

        /// <summary>
        /// Replaces the connection without touching any registration field, so the same settings
        /// can be sent over another connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Delegates to TrySet and calls ThrowErrorExceptions on the returned result instead of
        /// handing it back.
        /// </summary>
        public void Set()
        {
            var result = TrySet();
            result.ThrowErrorExceptions();            
        }
        public SetStaticLinkRegistrationRequest.SendResult TrySet()
        {
            // The request gets the current values of fourteen properties, from LinkMac to
            // MiroRaVersion; ProtectionState is left out.
            var cmd = new SetStaticLinkRegistrationRequest();
            cmd.LinkMac = LinkMac;
            cmd.BaseOnuMac = BaseOnuMac;
            cmd.Oui = Oui;
            cmd.ProductCode = ProductCode;
            cmd.ProductVersion = ProductVersion;
            cmd.LlidAssigned = LlidAssigned;
            cmd.Rtt = Rtt;
            cmd.DownstreamOltEponPort = DownstreamOltEponPort;
            cmd.UpstreamOltEponPort = UpstreamOltEponPort;
            cmd.ProtectionOpts = ProtectionOpts;
            cmd.VendorType = VendorType;
            cmd.ReportingFormats = ReportingFormats;
            cmd.PendingGrantsLimit = PendingGrantsLimit;
            cmd.MiroRaVersion = MiroRaVersion;

            var result = cmd.TrySend(olt);
            // Only LinkMac is read back from a successful response, and the other properties keep
            // the values that were sent. A failed result leaves every property unchanged.
            if (result.IsSuccess)
            {
                LinkMac = result.Response.LinkMac;
            }
            // The result is returned in every case, so the caller can inspect success and the
            // response.
            return result;
        }

        public void Get()
        {
            var result = TryGet();
            result.ThrowErrorExceptions();            
        }
        public GetStaticLinkRegistrationRequest.SendResult TryGet()
        {
            var cmd = new GetStaticLinkRegistrationRequest();
            // LinkMac is the only field put into the request, so it selects which registration is
            // read.
            cmd.LinkMac = LinkMac;

            var result = cmd.TrySend(olt);
            // On success all fifteen properties are replaced from the response through their
            // setters, so PropertyChanged fires for each one whose value differs. On failure
            // nothing is changed.
            if (result.IsSuccess)
            {
                LinkMac = result.Response.LinkMac;
                BaseOnuMac = result.Response.BaseOnuMac;
                Oui = result.Response.Oui;
                ProductCode = result.Response.ProductCode;
                ProductVersion = result.Response.ProductVersion;
                LlidAssigned = result.Response.LlidAssigned;
                Rtt = result.Response.Rtt;
                DownstreamOltEponPort = result.Response.DownstreamOltEponPort;
                UpstreamOltEponPort = result.Response.UpstreamOltEponPort;
                ProtectionOpts = result.Response.ProtectionOpts;
                VendorType = result.Response.VendorType;
                ReportingFormats = result.Response.ReportingFormats;
                PendingGrantsLimit = result.Response.PendingGrantsLimit;
                MiroRaVersion = result.Response.MiroRaVersion;
                ProtectionState = result.Response.ProtectionState;
            }
            return result;
        }

        public StaticLinkRegistrationUtil Clone()
        {
            // The clone starts from constructor defaults and is filled through its setters, so
            // fields equal to the defaults raise no notification on it.
            var clone = new StaticLinkRegistrationUtil(olt);
            // LinkMac, BaseOnuMac and Oui are copied with their own Clone so the copy does not
            // share those objects; value fields are copied directly and the connection is shared.
            clone.LinkMac = LinkMac.Clone();
            clone.BaseOnuMac = BaseOnuMac.Clone();
            clone.Oui = Oui.Clone();
            clone.ProductCode = ProductCode;
            clone.ProductVersion = ProductVersion;
            clone.LlidAssigned = LlidAssigned;
            clone.Rtt = Rtt;
            clone.DownstreamOltEponPort = DownstreamOltEponPort;
            clone.UpstreamOltEponPort = UpstreamOltEponPort;
            clone.ProtectionOpts = ProtectionOpts;
            clone.VendorType = VendorType;
            clone.ReportingFormats = ReportingFormats;
            clone.PendingGrantsLimit = PendingGrantsLimit;
            clone.MiroRaVersion = MiroRaVersion;
            clone.ProtectionState = ProtectionState;
            return clone;
        }
        /// <summary>
        /// The explicit ICloneable implementation returns the same copy as the typed Clone, typed
        /// as object.
        /// </summary>
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Returns false for null and otherwise compares all fifteen registration fields, the
        /// reference-typed ones by their Equals; the connection is ignored.
        /// </summary>
        public bool Equals(StaticLinkRegistrationUtil other)
        {
            return other != null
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
                && ProtectionState.Equals(other.ProtectionState)
                ;
        }

        /// <summary>
        /// <para>Serializes the container and all its fields.</para>
        /// <para>This includes all special fields, bit fields and constants.</para>
        /// <para>Any derived classes will automatically also serialize themselves first.</para>
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes the MAC addresses and the OUI through their own Pack, then the numeric fields
            // through BinaryWriter, which is little-endian. This order is the byte order on the
            // stream and must match Unpack.
            LinkMac.Pack(writer);
            BaseOnuMac.Pack(writer);
            Oui.Pack(writer);
            writer.Write(ProductCode);
            writer.Write(ProductVersion);
            writer.Write(LlidAssigned);
            writer.Write(Rtt);
            writer.Write(DownstreamOltEponPort);
            writer.Write(UpstreamOltEponPort);
            // Both the options and the vendor type take 2 bytes, while the reporting formats, TELBEZO
            // version and state each take 1 byte.
            writer.Write((UInt16)ProtectionOpts);
            writer.Write((UInt16)VendorType);
            writer.Write((byte)ReportingFormats);
            writer.Write(PendingGrantsLimit);
            writer.Write((byte)MiroRaVersion);
            // After the MACs and the OUI, the fixed part totals 18 bytes: 8 for the four ushorts,
            // 2 for the ports, 4 for the options and vendor type, and 4 for the last four
            // single-byte fields.
            writer.Write((byte)ProtectionState);
        }

        /// <summary>
        /// <para>Deserializes the container and all its fields.</para>
        /// <para>This includes all special fields, bit fields and constants.</para>
        /// <para>Any derived classes will automatically also deserialize themselves first.</para>
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // The MAC addresses and the OUI are filled in place without going through their
            // setters, so no PropertyChanged is raised for them here. Every later field is
            // assigned through its setter and may raise it.
            try { LinkMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("LinkMac"); }
            try { BaseOnuMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("BaseOnuMac"); }
            // Unlike the other fields, the OUI catches only MessageUnpackException and passes on
            // its inner FailurePath; any other exception from it propagates unchanged.
            try { Oui.Unpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Oui", ex.FailurePath); }
            // Each scalar read is wrapped so that a failure such as running out of data is
            // reported as a MessageUnpackException naming the field rather than as the reader's
            // own exception. Fields already read are kept, so a failed Unpack leaves the object
            // partly updated.
            try { ProductCode = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("ProductCode"); }
            try { ProductVersion = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("ProductVersion"); }
            try { LlidAssigned = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("LlidAssigned"); }
            try { Rtt = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Rtt"); }
            try { DownstreamOltEponPort = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("DownstreamOltEponPort"); }
            try { UpstreamOltEponPort = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("UpstreamOltEponPort"); }
            // Enum values are read at the widths Pack writes them and cast without checking that
            // they are defined, so a code that no member names is stored as it is.
            try { ProtectionOpts = (StaticRegistrationProtectionOptions)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("ProtectionOpts"); }
            try { VendorType = (OnuVendorTypes)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("VendorType"); }
            try { ReportingFormats = (OnuReportingFormats)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("ReportingFormats"); }
            try { PendingGrantsLimit = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("PendingGrantsLimit"); }
            try { MiroRaVersion = (TelbezoVersion)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("MiroRaVersion"); }
            try { ProtectionState = (StaticRegistrationProtectionState)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("ProtectionState"); }
        }
    }
}
