/*
 * Holds one decoded record of laser-module information for a target, fetches it from a device
 * through an OltCommunication connection, and converts it to and from a fixed-order binary layout.
 * TryGet builds a GetLaserInformationRequest that carries only the current Target and sends it
 * over the stored connection. On success it copies every response field through the public
 * setters, so a change notification fires for each value that differs. Pack and Unpack must walk
 * the fields in the same order with the same widths, because nothing in the byte stream marks
 * where one field ends. Clone and Equals cover the message fields but not the connection: a clone
 * shares it, and equality ignores it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Each property setter raises PropertyChanged only when the stored value changes. Value-typed
    /// properties compare by value, while Target, VendorOui and the byte lists compare by
    /// reference, so assigning an equal but distinct object still replaces the field and notifies.
    /// </summary>
    public class GetLaserInformationUtil : PackableNotifyBase, ICloneable, IEquatable<GetLaserInformationUtil>
    {

        #region Core private variables
        
        /// <summary>
        /// Connection that TryGet sends through. It is the only field that is never serialized and
        /// never compared in Equals, and Clone hands the same reference to the copy, so a clone
        /// talks through the same connection.
        /// </summary>
        private OltCommunication olt;

        #endregion Core private variables

        #region Custom private variables

        /// <summary>
        /// Label naming what the request is for. TryGet sends it and then overwrites it with the
        /// Target echoed in the response. It is never null after construction, because the
        /// constructor sets a TaggedLabelUnknown and the setter rejects null.
        /// </summary>
        private TaggedLabelBase target;
        private LaserInfoTransceiverType transceiverType;
        private LaserInfoExtTransceiverType extTransceiverType;
        private LaserInfoConnector connectorType;
        /// <summary>
        /// Serialized as eight bytes (UInt64), while most of the other enum fields take one byte
        /// each.
        /// </summary>
        private LaserInfoCompatibility compatibility;
        private LaserInfoSerialEncoding encoding;
        private byte nominalSignallingRate;
        private LaserInfoRateIdentifier rateIdentifier;
        private byte linkLenSingleModeKM;
        private byte linkLenSingleMode100M;
        private byte linkLenOM2;
        private byte linkLenOM1;
        private byte linkLenCopper;
        private byte linkLenOM3;
        /// <summary>
        /// Each of the seven BoundedList fields is created once in the constructor with fixed
        /// bounds. Setters accept a replacement only if it has the same bounds, and Unpack fills
        /// the existing list in place rather than swapping it.
        /// </summary>
        private BoundedList<byte> vendorName;
        private byte reserved1;
        private Oui vendorOui;
        private BoundedList<byte> vendorPartNumber;
        private BoundedList<byte> vendorRevision;
        /// <summary>
        /// Two-byte field; along with options, it is one of only two UInt16 values in the layout.
        /// </summary>
        private UInt16 wavelength;
        private byte reserved2;
        /// <summary>
        /// Stored and serialized exactly as received; nothing in this class computes it or checks
        /// it against the other fields.
        /// </summary>
        private byte checkCodeBaseID;
        private LaserInfoOptions options;
        private byte upperBitRateMargin;
        private byte lowerBitRateMargin;
        private BoundedList<byte> vendorSerialNumber;
        private BoundedList<byte> vendorDateCode;
        private LaserInfoDiagMonitoringType diagMonitoringType;
        private LaserInfoEnhancedOptions enhancedOptions;
        private LaserInfoSff8472Compliance sff8472Compliance;
        /// <summary>
        /// Like checkCodeBaseID, a raw byte carried through unchanged; no check value is derived
        /// here.
        /// </summary>
        private byte checkCodeExtID;
        private BoundedList<byte> vendorSpecific;
        private BoundedList<byte> reservedSff8079;

        #endregion Custom private variables

        #region Constructors and Initialization

        /// <param name="olt">Reference to OLT object for communication.</param>
        public GetLaserInformationUtil(
            OltCommunication olt)
        {
            // Stores the connection first. The parameterless constructor passes null here, so olt
            // stays null until ReInitializeOltConnection is called again.
            ReInitializeOltConnection(olt);



            #region Default Custom Initializers

            // Defaults are written straight to the fields rather than through the properties, so
            // construction raises no PropertyChanged events.
            target = new TaggedLabelUnknown();
            transceiverType = LaserInfoTransceiverType.Unknown;
            extTransceiverType = LaserInfoExtTransceiverType.NotSpecified;
            connectorType = LaserInfoConnector.NotSpecified;
            compatibility = LaserInfoCompatibility.None;
            encoding = LaserInfoSerialEncoding.Unspecified;
            nominalSignallingRate = 0;
            rateIdentifier = LaserInfoRateIdentifier.Unspecified;
            linkLenSingleModeKM = 0;
            linkLenSingleMode100M = 0;
            linkLenOM2 = 0;
            linkLenOM1 = 0;
            linkLenCopper = 0;
            linkLenOM3 = 0;
            // Both bounds are 16, and the VendorName setter compares against these bounds, so they
            // fix which replacement lists are accepted for the life of the object. Pack and Unpack
            // walk Count entries, so the bytes this field occupies on the wire equal the list's
            // Count at that moment.
            vendorName = new BoundedList<byte>(16, 16);
            reserved1 = 0;
            // A fresh Oui object. Unpack later fills this same object through VendorOui.Unpack
            // instead of replacing it.
            vendorOui = new Oui();
            vendorPartNumber = new BoundedList<byte>(16, 16);
            vendorRevision = new BoundedList<byte>(4, 4);
            wavelength = 0;
            reserved2 = 0;
            checkCodeBaseID = 0;
            options = LaserInfoOptions.None;
            upperBitRateMargin = 0;
            lowerBitRateMargin = 0;
            vendorSerialNumber = new BoundedList<byte>(16, 16);
            vendorDateCode = new BoundedList<byte>(8, 8);
            diagMonitoringType = LaserInfoDiagMonitoringType.None;
            enhancedOptions = LaserInfoEnhancedOptions.None;
            sff8472Compliance = LaserInfoSff8472Compliance.Undefined;
            checkCodeExtID = 0;
            vendorSpecific = new BoundedList<byte>(32, 32);
            // Largest list, with both bounds at 128. Summed over all seven lists the bounds give
            // 16+16+4+16+8+32+128 = 220 bytes when every list holds as many entries as its bound.
            reservedSff8079 = new BoundedList<byte>(128, 128);

            #endregion Default Custom Initializers
        }

        /// <summary>
        /// Chains to the main constructor with a null connection, so every default is identical and
        /// only olt differs.
        /// </summary>
        public GetLaserInformationUtil() : this(null){}

        #endregion Constructors and Initialization

        #region Custom Access Methods

        /// <summary>
        /// TryGet and Unpack both replace the label object; Unpack builds a new one through
        /// TaggedLabelBase.StaticUnpack. A reference taken from an earlier read therefore keeps
        /// pointing at the old label.
        /// </summary>
        public TaggedLabelBase Target
        {
            set
            {
                // Compares references, not Equals: an equal label in a different object still
                // replaces target and raises PropertyChanged. Because target is never null, a null
                // value never matches here and always reaches the throw below.
                if (ReferenceEquals(value, Target))
                {
                    // Setting to the existing value - abort
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                target = value;
                // Listeners match on this literal, so it has to stay in step with the property
                // name if the property is renamed.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));

            }
            get
            {
                return target;
            }
        }


        /// <summary>
        /// Compared by underlying value. Unpack casts the raw byte without checking that it is a
        /// defined member, so an undefined number can be stored here, and Pack writes it back
        /// unchanged.
        /// </summary>
        public LaserInfoTransceiverType TransceiverType
        {
            set
            {
                if (value == TransceiverType)
                {
                    // Setting to the existing value - abort
                    return;
                }

                transceiverType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TransceiverType"));

            }
            get
            {
                return transceiverType;
            }
        }


        public LaserInfoExtTransceiverType ExtTransceiverType
        {
            set
            {
                if (value == ExtTransceiverType)
                {
                    // Setting to the existing value - abort
                    return;
                }

                extTransceiverType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExtTransceiverType"));

            }
            get
            {
                return extTransceiverType;
            }
        }


        /// <summary>
        /// One byte on the wire. As with the other enums, any byte value read by Unpack is accepted
        /// as it stands.
        /// </summary>
        public LaserInfoConnector ConnectorType
        {
            set
            {
                if (value == ConnectorType)
                {
                    // Setting to the existing value - abort
                    return;
                }

                connectorType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ConnectorType"));

            }
            get
            {
                return connectorType;
            }
        }


        /// <summary>
        /// Read and written as a UInt64, the widest field in the layout. For example, a value of
        /// 0x10 goes out as eight bytes: 0x10 first, then seven zero bytes, since BinaryWriter
        /// writes the low byte first.
        /// </summary>
        public LaserInfoCompatibility Compatibility
        {
            set
            {
                if (value == Compatibility)
                {
                    // Setting to the existing value - abort
                    return;
                }

                compatibility = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Compatibility"));

            }
            get
            {
                return compatibility;
            }
        }


        public LaserInfoSerialEncoding Encoding
        {
            set
            {
                if (value == Encoding)
                {
                    // Setting to the existing value - abort
                    return;
                }

                encoding = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Encoding"));

            }
            get
            {
                return encoding;
            }
        }


        /// <summary>
        /// A raw byte kept exactly as carried in the layout; no scaling or unit conversion is
        /// applied anywhere in this class.
        /// </summary>
        public byte NominalSignallingRate
        {
            set
            {
                if (value == NominalSignallingRate)
                {
                    // Setting to the existing value - abort
                    return;
                }

                nominalSignallingRate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NominalSignallingRate"));

            }
            get
            {
                return nominalSignallingRate;
            }
        }


        public LaserInfoRateIdentifier RateIdentifier
        {
            set
            {
                if (value == RateIdentifier)
                {
                    // Setting to the existing value - abort
                    return;
                }

                rateIdentifier = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RateIdentifier"));

            }
            get
            {
                return rateIdentifier;
            }
        }


        /// <summary>
        /// The six link-length bytes are kept as raw counts and written in this order: single mode
        /// km, single mode 100 m, OM2, OM1, copper, OM3. OM3 comes after copper in the byte layout,
        /// not next to OM2.
        /// </summary>
        public byte LinkLenSingleModeKM
        {
            set
            {
                if (value == LinkLenSingleModeKM)
                {
                    // Setting to the existing value - abort
                    return;
                }

                linkLenSingleModeKM = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkLenSingleModeKM"));

            }
            get
            {
                return linkLenSingleModeKM;
            }
        }


        public byte LinkLenSingleMode100M
        {
            set
            {
                if (value == LinkLenSingleMode100M)
                {
                    // Setting to the existing value - abort
                    return;
                }

                linkLenSingleMode100M = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkLenSingleMode100M"));

            }
            get
            {
                return linkLenSingleMode100M;
            }
        }


        public byte LinkLenOM2
        {
            set
            {
                if (value == LinkLenOM2)
                {
                    // Setting to the existing value - abort
                    return;
                }

                linkLenOM2 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkLenOM2"));

            }
            get
            {
                return linkLenOM2;
            }
        }


        public byte LinkLenOM1
        {
            set
            {
                if (value == LinkLenOM1)
                {
                    // Setting to the existing value - abort
                    return;
                }

                linkLenOM1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkLenOM1"));

            }
            get
            {
                return linkLenOM1;
            }
        }


        public byte LinkLenCopper
        {
            set
            {
                if (value == LinkLenCopper)
                {
                    // Setting to the existing value - abort
                    return;
                }

                linkLenCopper = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkLenCopper"));

            }
            get
            {
                return linkLenCopper;
            }
        }


        public byte LinkLenOM3
        {
            set
            {
                if (value == LinkLenOM3)
                {
                    // Setting to the existing value - abort
                    return;
                }

                linkLenOM3 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkLenOM3"));

            }
            get
            {
                return linkLenOM3;
            }
        }


        /// <summary>
        /// Holds raw bytes rather than a string; any text decoding is left to callers.
        /// </summary>
        public BoundedList<byte> VendorName
        {
            set
            {
                if (ReferenceEquals(value, VendorName))
                {
                    // Setting to the existing value - abort
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Only the bounds are checked, not the current Count or the contents. A list whose
                // MinimumEntries or MaximumEntries differ from those set in the constructor throws
                // ArgumentException whatever it holds.
                if (value.MinimumEntries != vendorName.MinimumEntries
                 || value.MaximumEntries != vendorName.MaximumEntries)
                {
                    // Can only assign a list with the same size constraints as the default
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                vendorName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorName"));

            }
            get
            {
                return vendorName;
            }
        }


        /// <summary>
        /// Kept and serialized like any other byte, so an Unpack followed by Pack reproduces it; it
        /// is also compared in Equals.
        /// </summary>
        public byte Reserved1
        {
            set
            {
                if (value == Reserved1)
                {
                    // Setting to the existing value - abort
                    return;
                }

                reserved1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved1"));

            }
            get
            {
                return reserved1;
            }
        }


        /// <summary>
        /// TryGet and Clone replace this object, but Unpack mutates it in place. Unpack therefore
        /// raises no PropertyChanged for VendorOui from this class, even when its contents change.
        /// </summary>
        public Oui VendorOui
        {
            set
            {
                if (ReferenceEquals(value, VendorOui))
                {
                    // Setting to the existing value - abort
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                vendorOui = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorOui"));

            }
            get
            {
                return vendorOui;
            }
        }


        public BoundedList<byte> VendorPartNumber
        {
            set
            {
                if (ReferenceEquals(value, VendorPartNumber))
                {
                    // Setting to the existing value - abort
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // With vendorPartNumber created with both bounds at 16, a replacement must also
                // report 16 and 16, or this throws before anything is stored.
                if (value.MinimumEntries != vendorPartNumber.MinimumEntries
                 || value.MaximumEntries != vendorPartNumber.MaximumEntries)
                {
                    // Can only assign a list with the same size constraints as the default
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                vendorPartNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorPartNumber"));

            }
            get
            {
                return vendorPartNumber;
            }
        }


        /// <summary>
        /// Shortest list, with both bounds at 4. In the layout it sits between VendorPartNumber and
        /// Wavelength.
        /// </summary>
        public BoundedList<byte> VendorRevision
        {
            set
            {
                if (ReferenceEquals(value, VendorRevision))
                {
                    // Setting to the existing value - abort
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != vendorRevision.MinimumEntries
                 || value.MaximumEntries != vendorRevision.MaximumEntries)
                {
                    // Can only assign a list with the same size constraints as the default
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                vendorRevision = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorRevision"));

            }
            get
            {
                return vendorRevision;
            }
        }


        /// <summary>
        /// Two-byte field. For example, 1310 packs as 0x1E then 0x05 because BinaryWriter writes
        /// the low byte first, and ReadUInt16 in Unpack reassembles the same value.
        /// </summary>
        public UInt16 Wavelength
        {
            set
            {
                if (value == Wavelength)
                {
                    // Setting to the existing value - abort
                    return;
                }

                wavelength = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Wavelength"));

            }
            get
            {
                return wavelength;
            }
        }


        public byte Reserved2
        {
            set
            {
                if (value == Reserved2)
                {
                    // Setting to the existing value - abort
                    return;
                }

                reserved2 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved2"));

            }
            get
            {
                return reserved2;
            }
        }


        /// <summary>
        /// Like CheckCodeExtID, this is copied from the response or stream and never recalculated,
        /// so setting other fields does not update it.
        /// </summary>
        public byte CheckCodeBaseID
        {
            set
            {
                if (value == CheckCodeBaseID)
                {
                    // Setting to the existing value - abort
                    return;
                }

                checkCodeBaseID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CheckCodeBaseID"));

            }
            get
            {
                return checkCodeBaseID;
            }
        }


        /// <summary>
        /// Serialized as a UInt16 (two bytes), while EnhancedOptions takes one byte.
        /// </summary>
        public LaserInfoOptions Options
        {
            set
            {
                if (value == Options)
                {
                    // Setting to the existing value - abort
                    return;
                }

                options = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Options"));

            }
            get
            {
                return options;
            }
        }


        /// <summary>
        /// Raw byte; together with LowerBitRateMargin it follows Options in the layout.
        /// </summary>
        public byte UpperBitRateMargin
        {
            set
            {
                if (value == UpperBitRateMargin)
                {
                    // Setting to the existing value - abort
                    return;
                }

                upperBitRateMargin = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpperBitRateMargin"));

            }
            get
            {
                return upperBitRateMargin;
            }
        }


        public byte LowerBitRateMargin
        {
            set
            {
                if (value == LowerBitRateMargin)
                {
                    // Setting to the existing value - abort
                    return;
                }

                lowerBitRateMargin = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LowerBitRateMargin"));

            }
            get
            {
                return lowerBitRateMargin;
            }
        }


        /// <summary>
        /// Holds raw bytes with both bounds at 16. Unpack overwrites entries by index, so the list
        /// object stays the same across reads.
        /// </summary>
        public BoundedList<byte> VendorSerialNumber
        {
            set
            {
                if (ReferenceEquals(value, VendorSerialNumber))
                {
                    // Setting to the existing value - abort
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != vendorSerialNumber.MinimumEntries
                 || value.MaximumEntries != vendorSerialNumber.MaximumEntries)
                {
                    // Can only assign a list with the same size constraints as the default
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                vendorSerialNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorSerialNumber"));

            }
            get
            {
                return vendorSerialNumber;
            }
        }


        /// <summary>
        /// Holds raw bytes with both bounds at 8; no date parsing happens in this class.
        /// </summary>
        public BoundedList<byte> VendorDateCode
        {
            set
            {
                if (ReferenceEquals(value, VendorDateCode))
                {
                    // Setting to the existing value - abort
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != vendorDateCode.MinimumEntries
                 || value.MaximumEntries != vendorDateCode.MaximumEntries)
                {
                    // Can only assign a list with the same size constraints as the default
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                vendorDateCode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorDateCode"));

            }
            get
            {
                return vendorDateCode;
            }
        }


        /// <summary>
        /// One byte on the wire and the first of four consecutive single-byte fields that end with
        /// CheckCodeExtID.
        /// </summary>
        public LaserInfoDiagMonitoringType DiagMonitoringType
        {
            set
            {
                if (value == DiagMonitoringType)
                {
                    // Setting to the existing value - abort
                    return;
                }

                diagMonitoringType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DiagMonitoringType"));

            }
            get
            {
                return diagMonitoringType;
            }
        }


        public LaserInfoEnhancedOptions EnhancedOptions
        {
            set
            {
                if (value == EnhancedOptions)
                {
                    // Setting to the existing value - abort
                    return;
                }

                enhancedOptions = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EnhancedOptions"));

            }
            get
            {
                return enhancedOptions;
            }
        }


        /// <summary>
        /// Defaults to Undefined; any other byte that Unpack reads is cast and stored as it stands.
        /// </summary>
        public LaserInfoSff8472Compliance Sff8472Compliance
        {
            set
            {
                if (value == Sff8472Compliance)
                {
                    // Setting to the existing value - abort
                    return;
                }

                sff8472Compliance = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Sff8472Compliance"));

            }
            get
            {
                return sff8472Compliance;
            }
        }


        public byte CheckCodeExtID
        {
            set
            {
                if (value == CheckCodeExtID)
                {
                    // Setting to the existing value - abort
                    return;
                }

                checkCodeExtID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CheckCodeExtID"));

            }
            get
            {
                return checkCodeExtID;
            }
        }


        /// <summary>
        /// Holds raw bytes with both bounds at 32; it is written immediately before the 128-entry
        /// ReservedSff8079 block.
        /// </summary>
        public BoundedList<byte> VendorSpecific
        {
            set
            {
                if (ReferenceEquals(value, VendorSpecific))
                {
                    // Setting to the existing value - abort
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != vendorSpecific.MinimumEntries
                 || value.MaximumEntries != vendorSpecific.MaximumEntries)
                {
                    // Can only assign a list with the same size constraints as the default
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                vendorSpecific = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorSpecific"));

            }
            get
            {
                return vendorSpecific;
            }
        }


        /// <summary>
        /// Last field in both Pack and Unpack. A stream that ends early but still covers every
        /// earlier field therefore fails with the name ReservedSff8079.
        /// </summary>
        public BoundedList<byte> ReservedSff8079
        {
            set
            {
                if (ReferenceEquals(value, ReservedSff8079))
                {
                    // Setting to the existing value - abort
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != reservedSff8079.MinimumEntries
                 || value.MaximumEntries != reservedSff8079.MaximumEntries)
                {
                    // Can only assign a list with the same size constraints as the default
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                reservedSff8079 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReservedSff8079"));

            }
            get
            {
                return reservedSff8079;
            }
        }


        #endregion Custom Access Methods

        #region Core Methods

        /// <summary>
        /// Set the OltCommunication to be used for sending and receiving calls for this message.
        /// </summary>
        /// <param name="olt">OltCommunication to be used.</param>
        public void ReInitializeOltConnection(
            OltCommunication olt)
        {
            // The only assignment to olt. Changing it affects later TryGet calls, while clones
            // made earlier keep the reference they were given.
            this.olt = olt;
        }

        /// <summary>
        /// Send the Get command and block until  response is received or timeout occurs.
        /// </summary>
        /// <exception cref="MessageSendException">May throw this exception if the send fails.</exception>
        public void Get()
        {
            // Delegates all work to TryGet, then lets the result's ThrowErrorExceptions decide
            // whether to throw, so on success both methods update the fields in exactly the same
            // way.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Send the  Get command and block until response is received or timeout occurs.
        /// </summary>
        /// <returns>Success, timeout or failure result.</returns>
        public GetLaserInformationRequest.SendResult TryGet()
        {
            // A fresh request on every call. Only Target is copied into it, so none of the other
            // fields of this object affect what is sent.
            var message = new GetLaserInformationRequest();
            message.Target = Target;
            // Sends through whatever olt is stored at this moment. If the result is not a success,
            // nothing below runs and every field keeps its previous value.
            var result = message.TrySend(olt);
            if (result.IsSuccess)
            {
                // Fields are copied one at a time through the setters, each raising
                // PropertyChanged if its value changed. Listeners can therefore see a partly
                // updated object during this sequence. Target itself is replaced by the label
                // object in the response.
                Target = result.Response.Target;
                TransceiverType = result.Response.TransceiverType;
                ExtTransceiverType = result.Response.ExtTransceiverType;
                ConnectorType = result.Response.ConnectorType;
                Compatibility = result.Response.Compatibility;
                Encoding = result.Response.Encoding;
                NominalSignallingRate = result.Response.NominalSignallingRate;
                RateIdentifier = result.Response.RateIdentifier;
                LinkLenSingleModeKM = result.Response.LinkLenSingleModeKM;
                LinkLenSingleMode100M = result.Response.LinkLenSingleMode100M;
                LinkLenOM2 = result.Response.LinkLenOM2;
                LinkLenOM1 = result.Response.LinkLenOM1;
                LinkLenCopper = result.Response.LinkLenCopper;
                LinkLenOM3 = result.Response.LinkLenOM3;
                // The list setters check bounds here. A response list with different
                // MinimumEntries or MaximumEntries throws ArgumentException partway through, after
                // the fields above are already updated. The response's list object is stored by
                // reference, so it is shared with the response.
                VendorName = result.Response.VendorName;
                Reserved1 = result.Response.Reserved1;
                VendorOui = result.Response.VendorOui;
                VendorPartNumber = result.Response.VendorPartNumber;
                VendorRevision = result.Response.VendorRevision;
                Wavelength = result.Response.Wavelength;
                Reserved2 = result.Response.Reserved2;
                CheckCodeBaseID = result.Response.CheckCodeBaseID;
                Options = result.Response.Options;
                UpperBitRateMargin = result.Response.UpperBitRateMargin;
                LowerBitRateMargin = result.Response.LowerBitRateMargin;
                VendorSerialNumber = result.Response.VendorSerialNumber;
                VendorDateCode = result.Response.VendorDateCode;
                DiagMonitoringType = result.Response.DiagMonitoringType;
                EnhancedOptions = result.Response.EnhancedOptions;
                Sff8472Compliance = result.Response.Sff8472Compliance;
                CheckCodeExtID = result.Response.CheckCodeExtID;
                VendorSpecific = result.Response.VendorSpecific;
                ReservedSff8079 = result.Response.ReservedSff8079;
            }
            // Returned on both paths, so callers can inspect a failure without catching an
            // exception.
            return result;
        }

        /// <summary>
        /// Create an exact clone of the current object.
        /// </summary>
        /// <returns>A clone of the current object.</returns>
        public GetLaserInformationUtil Clone()
        {
            // ReSharper disable RedundantCast
            var clone = new GetLaserInformationUtil(olt);
            // Target, VendorOui and the lists are cloned rather than shared, and enums and bytes
            // copy by value. Each assignment goes through a setter on the new object, so the clone
            // raises PropertyChanged for every value that differs from its constructor defaults.
            clone.Target = (TaggedLabelBase)Target.Clone();
            clone.TransceiverType = TransceiverType;
            clone.ExtTransceiverType = ExtTransceiverType;
            clone.ConnectorType = ConnectorType;
            clone.Compatibility = Compatibility;
            clone.Encoding = Encoding;
            clone.NominalSignallingRate = NominalSignallingRate;
            clone.RateIdentifier = RateIdentifier;
            clone.LinkLenSingleModeKM = LinkLenSingleModeKM;
            clone.LinkLenSingleMode100M = LinkLenSingleMode100M;
            clone.LinkLenOM2 = LinkLenOM2;
            clone.LinkLenOM1 = LinkLenOM1;
            clone.LinkLenCopper = LinkLenCopper;
            clone.LinkLenOM3 = LinkLenOM3;
            // The cloned list must keep both bounds at 16; otherwise the clone's VendorName setter
            // rejects it with ArgumentException.
            clone.VendorName = VendorName.Clone();
            clone.Reserved1 = Reserved1;
            clone.VendorOui = VendorOui.Clone();
            clone.VendorPartNumber = VendorPartNumber.Clone();
            clone.VendorRevision = VendorRevision.Clone();
            clone.Wavelength = Wavelength;
            clone.Reserved2 = Reserved2;
            clone.CheckCodeBaseID = CheckCodeBaseID;
            clone.Options = Options;
            clone.UpperBitRateMargin = UpperBitRateMargin;
            clone.LowerBitRateMargin = LowerBitRateMargin;
            clone.VendorSerialNumber = VendorSerialNumber.Clone();
            clone.VendorDateCode = VendorDateCode.Clone();
            clone.DiagMonitoringType = DiagMonitoringType;
            clone.EnhancedOptions = EnhancedOptions;
            clone.Sff8472Compliance = Sff8472Compliance;
            clone.CheckCodeExtID = CheckCodeExtID;
            clone.VendorSpecific = VendorSpecific.Clone();
            // The clone's lists are checked against the clone's own constructor bounds, which
            // match this object's, so the bounds stay consistent between the two.
            clone.ReservedSff8079 = ReservedSff8079.Clone();
            return clone;
            // ReSharper restore RedundantCast
        }

        /// <summary>
        /// Create an exact clone of the current object.
        /// </summary>
        /// <returns>A clone of the current object.</returns>
        object ICloneable.Clone()
        {
            // Callers that hold only an ICloneable get the same field-by-field copy as the typed
            // Clone.
            return (GetLaserInformationUtil)Clone();
        }       

        /// <summary>
        /// Test to see if this instance is equal to another GetLaserInformationUtil.
        /// </summary>
        /// <param name="other">The other GetLaserInformationUtil to test against.</param>
        /// <returns>True if equal, False otherwise.</returns>
        public bool Equals(GetLaserInformationUtil other)
        {
            // A null argument gives false; any non-null argument goes on to the field comparisons.
            if (other == null)
            {
                return false;
            }

            // Every later line uses &&, so after the first mismatch no further comparison runs.
            // Target uses its own Equals, so the outcome for this field depends on that label
            // type's equality.
            var retval = Target.Equals(other.Target);

            retval = retval && (TransceiverType.Equals(other.TransceiverType));

            retval = retval && (ExtTransceiverType.Equals(other.ExtTransceiverType));

            retval = retval && (ConnectorType.Equals(other.ConnectorType));

            retval = retval && (Compatibility.Equals(other.Compatibility));

            retval = retval && (Encoding.Equals(other.Encoding));

            retval = retval && (NominalSignallingRate.Equals(other.NominalSignallingRate));

            retval = retval && (RateIdentifier.Equals(other.RateIdentifier));

            retval = retval && (LinkLenSingleModeKM.Equals(other.LinkLenSingleModeKM));

            retval = retval && (LinkLenSingleMode100M.Equals(other.LinkLenSingleMode100M));

            retval = retval && (LinkLenOM2.Equals(other.LinkLenOM2));

            retval = retval && (LinkLenOM1.Equals(other.LinkLenOM1));

            retval = retval && (LinkLenCopper.Equals(other.LinkLenCopper));

            retval = retval && (LinkLenOM3.Equals(other.LinkLenOM3));
            // Lists compare by their entries through EntriesEqual rather than by reference, so a
            // cloned list with the same bytes counts as equal.
            retval = retval && (VendorName.EntriesEqual(other.VendorName));

            retval = retval && (Reserved1.Equals(other.Reserved1));

            // Oui comparison is delegated to its Equals, unlike the byte lists, which use
            // EntriesEqual.
            retval = retval && (VendorOui.Equals(other.VendorOui));
            retval = retval && (VendorPartNumber.EntriesEqual(other.VendorPartNumber));
            retval = retval && (VendorRevision.EntriesEqual(other.VendorRevision));

            retval = retval && (Wavelength.Equals(other.Wavelength));

            retval = retval && (Reserved2.Equals(other.Reserved2));

            retval = retval && (CheckCodeBaseID.Equals(other.CheckCodeBaseID));

            retval = retval && (Options.Equals(other.Options));

            retval = retval && (UpperBitRateMargin.Equals(other.UpperBitRateMargin));

            retval = retval && (LowerBitRateMargin.Equals(other.LowerBitRateMargin));
            retval = retval && (VendorSerialNumber.EntriesEqual(other.VendorSerialNumber));
            retval = retval && (VendorDateCode.EntriesEqual(other.VendorDateCode));

            retval = retval && (DiagMonitoringType.Equals(other.DiagMonitoringType));

            retval = retval && (EnhancedOptions.Equals(other.EnhancedOptions));

            retval = retval && (Sff8472Compliance.Equals(other.Sff8472Compliance));

            retval = retval && (CheckCodeExtID.Equals(other.CheckCodeExtID));
            retval = retval && (VendorSpecific.EntriesEqual(other.VendorSpecific));
            retval = retval && (ReservedSff8079.EntriesEqual(other.ReservedSff8079));

            // olt is not compared, so two objects with identical fields but different connections
            // are equal.
            return retval;
        }

        #endregion Core Methods

        #region Core packing methods

        /// <summary>
        /// Writes bytes representing this Message to the protocol.
        /// </summary>
        /// <param name="writer">Stream to output to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The order and widths here define the layout Unpack expects; adding, removing or
            // reordering a write needs the same change in Unpack. Target writes its own bytes
            // first, so every later field starts at an offset set by the label's packed size.
            Target.Pack(writer);
            // Each enum is cast to byte, so each of these takes exactly one byte on the wire.
            writer.Write((byte)TransceiverType);
            writer.Write((byte)ExtTransceiverType);
            writer.Write((byte)ConnectorType);
            // Eight bytes, matching ReadUInt64 in Unpack.
            writer.Write((UInt64)Compatibility);
            writer.Write((byte)Encoding);
            writer.Write(NominalSignallingRate);
            writer.Write((byte)RateIdentifier);
            writer.Write(LinkLenSingleModeKM);
            writer.Write(LinkLenSingleMode100M);
            writer.Write(LinkLenOM2);
            writer.Write(LinkLenOM1);
            writer.Write(LinkLenCopper);
            writer.Write(LinkLenOM3);
            // Writes Count bytes with no length prefix; the reader depends on its own list having
            // the same Count to stay aligned.
            for (int i = 0; i < VendorName.Count; i++)
            {
                writer.Write(VendorName[i]);
            }
            writer.Write(Reserved1);
            // Oui writes its own bytes; its size is determined by that type, not by this method.
            VendorOui.Pack(writer);
            for (int i = 0; i < VendorPartNumber.Count; i++)
            {
                writer.Write(VendorPartNumber[i]);
            }
            for (int i = 0; i < VendorRevision.Count; i++)
            {
                writer.Write(VendorRevision[i]);
            }
            // Two bytes, low byte first.
            writer.Write(Wavelength);
            writer.Write(Reserved2);
            writer.Write(CheckCodeBaseID);
            // Options is cast to UInt16, so it takes two bytes, matching ReadUInt16 in Unpack.
            writer.Write((UInt16)Options);
            writer.Write(UpperBitRateMargin);
            writer.Write(LowerBitRateMargin);
            for (int i = 0; i < VendorSerialNumber.Count; i++)
            {
                writer.Write(VendorSerialNumber[i]);
            }
            for (int i = 0; i < VendorDateCode.Count; i++)
            {
                writer.Write(VendorDateCode[i]);
            }
            // These four writes take one byte each and come between the date code and the
            // vendor-specific block.
            writer.Write((byte)DiagMonitoringType);
            writer.Write((byte)EnhancedOptions);
            writer.Write((byte)Sff8472Compliance);
            writer.Write(CheckCodeExtID);
            // Leaving out Target and VendorOui, the non-list fields total 33 bytes: 20 up to
            // LinkLenOM3, 1 for Reserved1, 8 from Wavelength to LowerBitRateMargin, and 4 from
            // DiagMonitoringType to CheckCodeExtID. With every list at its bound the lists add
            // 220, for 253 bytes in all.
            for (int i = 0; i < VendorSpecific.Count; i++)
            {
                writer.Write(VendorSpecific[i]);
            }
            // Final write. Because there is no trailing length or marker, the end of this block is
            // the end of the message body.
            for (int i = 0; i < ReservedSff8079.Count; i++)
            {
                writer.Write(ReservedSff8079[i]);
            }

        }

        /// <summary>
        /// Reads bytes representing this Message from the protocol.
        /// </summary>
        /// <param name="reader">Stream to read input from.</param>
        /// <exception cref="MessageUnpackException">Throws if a field cannot be read.</exception>
        public override void Unpack(BinaryReader reader)
        {
            // Each field has its own try, so a failure names that field. Fields read before the
            // failure keep their new values, and the fields after it keep their old ones.
            try
            {
                // Replaces Target with a new label built from the stream. Only
                // MessageUnpackException is wrapped, with its FailurePath carried into the new
                // exception; any other exception type passes through unchanged.
                Target = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Target", ex.FailurePath);
            }
            try
            {
                // Catching Exception also covers EndOfStreamException when the stream runs short.
                // The raw byte is cast without any range check.
                TransceiverType = (LaserInfoTransceiverType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TransceiverType");
            }
            try
            {
                ExtTransceiverType = (LaserInfoExtTransceiverType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ExtTransceiverType");
            }
            try
            {
                ConnectorType = (LaserInfoConnector)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ConnectorType");
            }
            try
            {
                // Reads eight bytes, matching the UInt64 write in Pack; a stream with fewer than
                // eight bytes left fails here as Compatibility.
                Compatibility = (LaserInfoCompatibility)reader.ReadUInt64();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Compatibility");
            }
            try
            {
                Encoding = (LaserInfoSerialEncoding)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Encoding");
            }
            try
            {
                NominalSignallingRate = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NominalSignallingRate");
            }
            try
            {
                RateIdentifier = (LaserInfoRateIdentifier)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RateIdentifier");
            }
            try
            {
                LinkLenSingleModeKM = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkLenSingleModeKM");
            }
            try
            {
                LinkLenSingleMode100M = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkLenSingleMode100M");
            }
            try
            {
                LinkLenOM2 = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkLenOM2");
            }
            try
            {
                LinkLenOM1 = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkLenOM1");
            }
            try
            {
                LinkLenCopper = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkLenCopper");
            }
            try
            {
                LinkLenOM3 = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkLenOM3");
            }
            try
            {
                // Reads exactly Count bytes into existing indices, filling the list in place, so
                // this class raises no PropertyChanged for VendorName. If Count here differs from
                // the writer's Count, every later field is read from the wrong offset.
                for (int i = 0; i < VendorName.Count; i++)
                {
                    VendorName[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                // The message names only the list, not the index where reading stopped; entries
                // before that index already hold new bytes.
                throw new MessageUnpackException("VendorName");
            }
            try
            {
                Reserved1 = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved1");
            }
            try
            {
                // Fills the existing VendorOui in place. As with Target, only
                // MessageUnpackException is wrapped, with its FailurePath kept.
                VendorOui.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("VendorOui", ex.FailurePath);
            }
            try
            {
                // Same in-place fill as VendorName: exactly Count bytes are read, and no
                // PropertyChanged is raised for this list.
                for (int i = 0; i < VendorPartNumber.Count; i++)
                {
                    VendorPartNumber[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VendorPartNumber");
            }
            try
            {
                for (int i = 0; i < VendorRevision.Count; i++)
                {
                    VendorRevision[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VendorRevision");
            }
            try
            {
                // Reads two bytes, low byte first, so the bytes 0x1E, 0x05 give 1310.
                Wavelength = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Wavelength");
            }
            try
            {
                Reserved2 = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved2");
            }
            try
            {
                CheckCodeBaseID = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("CheckCodeBaseID");
            }
            try
            {
                // Two bytes, matching the UInt16 cast in Pack.
                Options = (LaserInfoOptions)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Options");
            }
            try
            {
                UpperBitRateMargin = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UpperBitRateMargin");
            }
            try
            {
                LowerBitRateMargin = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LowerBitRateMargin");
            }
            try
            {
                // Same in-place fill as the other lists; a short stream leaves the earlier entries
                // updated and the remainder unchanged.
                for (int i = 0; i < VendorSerialNumber.Count; i++)
                {
                    VendorSerialNumber[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VendorSerialNumber");
            }
            try
            {
                for (int i = 0; i < VendorDateCode.Count; i++)
                {
                    VendorDateCode[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VendorDateCode");
            }
            try
            {
                DiagMonitoringType = (LaserInfoDiagMonitoringType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DiagMonitoringType");
            }
            try
            {
                EnhancedOptions = (LaserInfoEnhancedOptions)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EnhancedOptions");
            }
            try
            {
                // Any byte value is accepted and cast; the Undefined default is replaced even when
                // the byte matches no defined member.
                Sff8472Compliance = (LaserInfoSff8472Compliance)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Sff8472Compliance");
            }
            try
            {
                CheckCodeExtID = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("CheckCodeExtID");
            }
            try
            {
                // Reads Count bytes into the existing list just before the final ReservedSff8079
                // block.
                for (int i = 0; i < VendorSpecific.Count; i++)
                {
                    VendorSpecific[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VendorSpecific");
            }
            try
            {
                for (int i = 0; i < ReservedSff8079.Count; i++)
                {
                    // Last read. Any bytes left in the stream after this loop are not consumed by
                    // this method.
                    ReservedSff8079[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ReservedSff8079");
            }

        }

        #endregion Core packing methods

    } // END class GetLaserInformationUtil

} // END namespace Ixnedex.Host.Messages.Tip.Persistent
