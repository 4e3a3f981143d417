using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    namespace Structures
    {
        /// <summary>
        /// Maps each pass-through action to its one-byte wire value; the values 0 to 3 must match
        /// what the device sends and expects.
        /// </summary>
        internal class PassThroughActionDescriptor
            : EnumDescriptor<PassThroughAction, byte>
        {
            public PassThroughActionDescriptor()
                : base("PassThroughAction", "Pass Through Action", "Pass-through actions possible", Categories.Orphan, false)
            {}

            public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                return new[]
                {
                    new EnumEntryDescriptor<byte>(
                        "DropHardware",
                        "Drop Hardware",
                        "Drop in hardware",
                        0
                    ),
                    new EnumEntryDescriptor<byte>(
                        "ForwardHardware",
                        "Forward Hardware",
                        "Froward in hardware",
                        1
                    ),
                    new EnumEntryDescriptor<byte>(
                        "DropSoftware",
                        "Drop Software",
                        "Drop in software",
                        2
                    ),
                    new EnumEntryDescriptor<byte>(
                        "ForwardSoftware",
                        "Forward Software",
                        "Forward in software",
                        3
                    ),
                };
            }
        }

        /// <summary>
        ///  Priority value and corresponding queue number for an ONU
        /// </summary>
        public class OnuPriAndQueue
            : PackableNotifyBase,
              ICustomType,
              IEquatable<OnuPriAndQueue>
        {
            private Byte pri;
            private Byte queue;

            /// <summary>
            ///  Priority value and corresponding queue number for an ONU
            /// </summary>
            public OnuPriAndQueue()
            {
                pri = 0;
                queue = 0;
            }

            /// <summary>
            ///  Priority value and corresponding queue number for an ONU
            /// </summary>
            public OnuPriAndQueue(Byte pri, Byte queue)
                : this()
            {
                Pri = pri;
                Queue = queue;
            }

            /// <summary>
            ///  Priority value in the frame
            /// </summary>
            public Byte Pri
            {
                get
                {
                    return pri;
                }
                set
                {
                    // Skipping equal values means PropertyChanged fires only on a real change.
                    if (value == Pri) return;
                    pri = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Pri"));
                }
            }

            /// <summary>
            ///  Destination queue number for priority
            /// </summary>
            public Byte Queue
            {
                get
                {
                    return queue;
                }
                set
                {
                    if (value == Queue) return;
                    queue = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Queue"));
                }
            }

            #region IEquatable<OnuPriAndQueue> Members

            /// <summary>
            ///   <see cref="IEquatable{T}" />
            /// </summary>
            /// <param name="other"></param>
            /// <returns></returns>
            public bool Equals(OnuPriAndQueue other)
            {
                if (ReferenceEquals(other, null)) return false;
                if (!Pri.Equals(other.Pri)) return false;
                if (!Queue.Equals(other.Queue)) return false;
                return true;
            }
            #endregion

            #region IBytePackable Members

            /// <summary>
            ///   Writes data to this stream
            /// </summary>
            /// <param name="writer"></param>
            public override void Pack(BinaryWriter writer)
            {
                // Wire layout is two bytes, Pri then Queue; Unpack and GetByteLength must keep
                // this order and size.
                writer.Write((Byte)Pri);
                writer.Write((Byte)Queue);
            }

            #endregion

            #region ICloneable Members

            /// <summary>
            ///   Clones this instance
            /// </summary>
            /// <returns></returns>
            public OnuPriAndQueue Clone()
            {
             OnuPriAndQueue result = new OnuPriAndQueue();
                result.Pri = Pri;
                result.Queue = Queue;
                return result;
            }

            #endregion

            #region IHasByteLength Members
            /// <summary>
            /// Always 2: one byte each for Pri and Queue.
            /// </summary>
            public int GetByteLength()
            {
                int byteLength = 0;
                byteLength += 1; //Pri
                byteLength += 1; //Queue
                return byteLength;
            }
            #endregion

            #region IUnpackable Members


            /// <summary>
            ///   Reads data from this stream
            /// </summary>
            /// <param name="reader"></param>
            public override void Unpack(BinaryReader reader)
            {
                // Each field is read in its own try so a short stream reports which field could
                // not be read.
                try
                {
                    Pri = reader.ReadByte();
                }
                catch(Exception)
                {
                    throw new MessageUnpackException("Pri");
                }
                try
                {
                    Queue = reader.ReadByte();
                }
                catch(Exception)
                {
                    throw new MessageUnpackException("Queue");
                }
            }
            #endregion

            object ICloneable.Clone()
            {
                return Clone();
            }
        }

        internal class OnuPriAndQueueDescriptor
            : StructureDescriptor<OnuPriAndQueue>
        {
            public OnuPriAndQueueDescriptor()
                : base("OnuPriAndQueue", "ONU Pri And Queue", "Priority level + FIFO queue index", Categories.PortManagement, null)
            {}

            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                return new IFieldDescriptor[]
                {
                   new OnuPriAndQueue_PriFieldDescriptor(),
                   new OnuPriAndQueue_QueueFieldDescriptor()
                };
            }
        }

        internal class OnuPriAndQueue_PriFieldDescriptor
            : FieldDescriptor<Byte, OnuPriAndQueue>
        {
             public OnuPriAndQueue_PriFieldDescriptor()
                : base("Pri", "Pri", "Priority value in the frame")
            {}

            public override Byte GetValue(OnuPriAndQueue parent)
            {
                return parent.Pri;
            }

            public override void SetValue(OnuPriAndQueue parent, Byte value)
            {
                parent.Pri = value;
            }
        }

        internal class OnuPriAndQueue_QueueFieldDescriptor
            : FieldDescriptor<Byte, OnuPriAndQueue>
        {
            public OnuPriAndQueue_QueueFieldDescriptor()
                : base("Queue", "Queue", "Destination queue number for priority")
            {}

            public override Byte GetValue(OnuPriAndQueue parent)
            {
                return parent.Queue;
            }

            public override void SetValue(OnuPriAndQueue parent, Byte value)
            {
                parent.Queue = value;
            }
        }
 
        /// <summary>
        ///  General TLV type information element. This class should not be instantiated, its derived classes should
        ///   instead.
        /// </summary>
        public abstract class OnuInfoTlv
            : PackableNotifyBase,
              ICustomType,
              IEquatable<OnuInfoTlv>
        {
            private WellKnownOui vendorOui;
            /// <summary>
            /// Starts empty rather than null so Length and GetCommonByteLength can count it before
            /// any unpack.
            /// </summary>
            protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);

            /// <summary>
            ///  General TLV type information element. This class should not be instantiated, its derived classes should
            ///   instead.
            /// </summary>
            public OnuInfoTlv()
            {
                vendorOui = 0;
            }

            /// <summary>
            ///  Identifies the organization specific TLV type format
            /// </summary>
            public virtual WellKnownOui VendorOui
            {
                get
                {
                    return vendorOui;
                }
                set
                {
                    if (value == VendorOui) return;
                    vendorOui = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("VendorOui"));
                }
            }

            /// <summary>
            ///  Total length of the information TLV  
            /// </summary>
            public UInt16 Length
            {
                // Length counts only the body after the header: leftover unparsed bytes plus the
                // type-specific fields, not the 3-byte OUI or the 2-byte length itself. For a TELBEZO
                // TLV with a 10-byte firmware record and no leftovers this is 1 + 10 + 8 + 38 + 26
                // = 83.
                get
                {
                    int result = 0;
                    result += unparsedBytes.Count;
                    result += GetSpecificByteLength();
                    // The sum is cast to 16 bits to fit the wire field; a body over 65535 bytes
                    // would wrap.
                    return (UInt16) result;
                }
            }

            /// <summary>
            ///   Retrieves a list of bytes that constitute this TLV, but are not yet parsed.
            /// </summary>
            /// <returns></returns>
            public IList<byte> GetUnparsedBytes()
            {
                return unparsedBytes;
            }

            #region IEquatable<OnuInfoTlv> Members

            /// <summary>
            ///   Indicates whether this objects is equal to otheres
            /// </summary>
            /// <param name="other"></param>
            /// <returns></returns>
            public virtual bool Equals(OnuInfoTlv other)
            {
                if (ReferenceEquals(other, null))
                {
                    return false;
                }
                if (!VendorOui.Equals(other.VendorOui)) return false;
                return true;
            }

            #endregion

            #region IUnpackable Members

            /// <summary>
            ///   Writes data to this stream
            /// </summary>
            /// <param name="writer"></param>
            public override void Pack(BinaryWriter writer)
            {
                ((UInt24) (uint) VendorOui).Pack(writer);
                // Header layout is a 3-byte OUI followed by the 2-byte body length; derived
                // classes write their body after calling this.
                writer.Write(Length);
            }

            /// <summary>
            ///   Reads data from this stream
            /// </summary>
            /// <param name="reader"></param>
            public override void Unpack(BinaryReader reader)
            {
                // The reader is passed by reference so the call can replace it with one limited to
                // the TLV body, and the derived unpack then cannot read past this TLV.
                UnpackCommonFields(ref reader);
                UnpackClassifiedFields(reader);
            }

            /// <summary>
            ///   This method should be implemented by the deriving class to do the actual
            ///   binary unpacking.
            /// </summary>
            /// <param name = "reader"></param>
            protected abstract void UnpackClassifiedFields(BinaryReader reader);

            /// <summary>
            /// Unpacks only the common fields of this class, given a reader. It also segments the reader into
            ///  a new constrained reader.
            /// </summary>
            /// <param name="reader"></param>
            protected void UnpackCommonFields(ref BinaryReader reader)
            {
                try
                {
                    VendorOui = (WellKnownOui) (uint) UInt24.StaticUnpack(reader);
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("VendorOui");
                }
                UInt16 length = 0;
                try
                {
                    length = reader.ReadUInt16();
                    // The new reader is built through reflection from the same type as the old
                    // one, so a derived reader class (for example one with a different byte order)
                    // is kept for the body.
                    reader = (BinaryReader) reader.GetType().GetConstructor(new[] {typeof (Stream)})
                                                .Invoke(new object[]
                                                            {
                                                                new ConstrainedStream(reader.BaseStream, length)
                                                            });
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("Length");
                }
            }
            #endregion

            /// <summary>
            /// Static Unpacking
            /// </summary>
            /// <param name="reader"></param>
            /// <returns></returns>
            public static OnuInfoTlv StaticUnpack(BinaryReader reader)
            {
                // Reads the header itself before any instance exists because the OUI decides which
                // concrete TLV type to create.
                WellKnownOui vendorOui = 0;
                try
                {
                    vendorOui = (WellKnownOui) (uint) UInt24.StaticUnpack(reader);
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("VendorOui");
                }
                UInt16 messageLength = 0;
                try
                {
                    messageLength = reader.ReadUInt16();
                    // The body reader is bounded to messageLength bytes, so an unknown or longer
                    // TLV cannot consume bytes belonging to what follows.
                    reader = (BinaryReader) reader.GetType().GetConstructor(new[] {typeof (Stream)})
                                                .Invoke(new object[]
                                                            {
                                                                new ConstrainedStream(reader.BaseStream, messageLength)
                                                            });
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("Length");
                }

                // Only the TELBEZO OUI gets a parsed type; any other OUI falls back to
                // OnuInfoTlvUnknown so the TLV can still be carried.
                if (vendorOui == WellKnownOui.Telbezo)
                {
                    OnuInfoTlvTelbezo result = new OnuInfoTlvTelbezo();
                    // Setting the OUI on the TELBEZO type passes the setter's check, since it only
                    // accepts Telbezo.
                    result.VendorOui = vendorOui;
                    result.UnpackClassifiedFields(reader);
                    return result;
                }
                else
                {
                    OnuInfoTlvUnknown result = new OnuInfoTlvUnknown();
                    result.VendorOui = vendorOui;
                    result.UnpackClassifiedFields(reader);
                    return result;
                }
            }

            #region ICloneable Members

            /// <summary>
            ///   Clones this instance
            /// </summary>
            /// <returns></returns>
            public abstract object Clone();
            #endregion

            #region IHasByteLength Members
            /// <summary>
            ///  Gets the common byte length
            /// </summary>
            /// <returns></returns>
            protected int GetCommonByteLength()
            {
                // Header is 5 bytes: 3 for the OUI and 2 for the length field, plus any unparsed
                // trailing bytes.
                int byteLength = 0;
                byteLength += unparsedBytes.Count;
                byteLength += 3; //VendorOui
                byteLength += 2; //Length Field
                return byteLength;
            }

            /// <summary>
            /// Total size on the wire is the 5-byte header plus the body counted by Length.
            /// </summary>
            public int GetByteLength()
            {
                return GetCommonByteLength() 
                    + GetSpecificByteLength();
            }


            /// <summary>
            ///  Gets the specific byte length which should be implemented by derived classes
            /// </summary>
            /// <returns></returns>
            protected abstract int GetSpecificByteLength();

            #endregion
        }
        /// <summary>
        ///   Parameters for TELBEZO ONU information TLVs
        /// </summary>
        public class OnuInfoTlvTelbezo
            : OnuInfoTlv,
              IEquatable<OnuInfoTlvTelbezo>
        {
            private Byte telbezoExtensions;
            private TelbezoOnuFirmwareVersionParams firmwareVersion;
            private TelbezoOnuChipsetIdParams chipsetId;
            private TelbezoOnuSerialNumberParams serialNumber;
            private TelbezoOnuCapabilitiesParams onuCaps;

            /// <summary>
            ///   Parameters for TELBEZO ONU information TLVs
            /// </summary>
            public OnuInfoTlvTelbezo()
            {
                telbezoExtensions = 0;
                firmwareVersion = new TelbezoOnuFirmwareVersionParams();
                chipsetId = new TelbezoOnuChipsetIdParams();
                serialNumber = new TelbezoOnuSerialNumberParams();
                onuCaps = new TelbezoOnuCapabilitiesParams();
                // Written through base so the overridden setter, which refuses changes, is not
                // involved while the object is built.
                base.VendorOui = WellKnownOui.Telbezo;
            }

            /// <summary>
            ///   Parameters for TELBEZO ONU information TLVs
            /// </summary>
            public OnuInfoTlvTelbezo(Byte telbezoExtensions, TelbezoOnuFirmwareVersionParams firmwareVersion,
                                 TelbezoOnuChipsetIdParams chipsetId, TelbezoOnuSerialNumberParams serialNumber,
                                 TelbezoOnuCapabilitiesParams onuCaps)
                : this()
            {
                TelbezoExtensions = telbezoExtensions;
                FirmwareVersion = firmwareVersion;
                ChipsetId = chipsetId;
                SerialNumber = serialNumber;
                OnuCaps = onuCaps;
            }

            /// <summary>
            ///  Version of TELBEZO extensions in use for this link  
            /// </summary>
            public Byte TelbezoExtensions
            {
                get
                {
                    return telbezoExtensions;
                }
                set
                {
                    if (value == TelbezoExtensions) return;
                    telbezoExtensions = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("TelbezoExtensions"));
                }
            }

            /// <summary>
            ///  Firmware version parameters
            /// </summary>
            public TelbezoOnuFirmwareVersionParams FirmwareVersion
            {
                get
                {
                    return firmwareVersion;
                }
                set
                {
                    if (ReferenceEquals(value, FirmwareVersion)) return;
                    // Nested parameter objects may not be null, because Pack, Equals and
                    // GetSpecificByteLength call into them without checks.
                    if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                    firmwareVersion = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("FirmwareVersion"));
                }
            }

            /// <summary>
            ///  Chipset Id
            /// </summary>
            public TelbezoOnuChipsetIdParams ChipsetId
            {
                get
                {
                    return chipsetId;
                }
                set
                {
                    if (ReferenceEquals(value, ChipsetId)) return;
                    if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                    chipsetId = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ChipsetId"));
                }
            }

            /// <summary>
            ///  Serial number parameters
            /// </summary>
            public TelbezoOnuSerialNumberParams SerialNumber
            {
                get
                {
                    return serialNumber;
                }
                set
                {
                    if (ReferenceEquals(value, SerialNumber)) return;
                    if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                    serialNumber = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
                }
            }

            /// <summary>
            ///  ONU capabilities
            /// </summary>
            public TelbezoOnuCapabilitiesParams OnuCaps
            {
                get
                {
                    return onuCaps;
                }
                set
                {
                    if (ReferenceEquals(value, OnuCaps)) return;
                    if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                    onuCaps = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("OnuCaps"));
                }
            }

            /// <summary>
            ///  Change of identifier type is not permitted on this message
            /// </summary>
            public override WellKnownOui VendorOui
            {
                get
                {
                    return base.VendorOui;
                }
                // Setting Telbezo again is accepted silently; any other OUI throws, so this type can
                // never claim a different vendor.
                set
                {
                    if (value != WellKnownOui.Telbezo)
                    {
                        throw new MessageFrameworkOperationException("Classifier value cannot be changed from Telbezo");
                    }
                }
            }

            #region IEquatable<OnuInfoTlvTelbezo> Members

            /// <summary>
            ///   Indicates whether this objects is equal to otheres
            /// </summary>
            /// <param name="other"></param>
            /// <returns></returns>
            public bool Equals(OnuInfoTlvTelbezo other)
            {
                if (ReferenceEquals(other, null))
                {
                    return false;
                }
                if (base.Equals(other))
                {
                    if (!TelbezoExtensions.Equals(other.TelbezoExtensions)) return false;
                    if (!FirmwareVersion.Equals(other.FirmwareVersion)) return false;
                    if (!ChipsetId.Equals(other.ChipsetId)) return false;
                    if (!SerialNumber.Equals(other.SerialNumber)) return false;
                    if (!OnuCaps.Equals(other.OnuCaps)) return false;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Determines whether the specified object is equal to the current object.
            /// </summary>
            /// <param name="other">The object to compare with the current object.</param>
            /// <returns>
            /// true if the specified object is equal to the current object; otherwise, false.
            /// </returns>
            public override bool Equals(OnuInfoTlv other)
            {
                if (ReferenceEquals(other, null)) return false;
                // Returns false for other TLV types so comparing a TELBEZO TLV with an unknown one
                // never casts wrongly.
                if (!typeof(OnuInfoTlvTelbezo).IsAssignableFrom(other.GetType())) return false;
                return Equals((OnuInfoTlvTelbezo)other);
            }
            #endregion

            #region IBytePackable Members

            /// <summary>
            ///   Writes data to this stream
            /// </summary>
            /// <param name="writer"></param>
            public override void Pack(BinaryWriter writer)
            {
                // The base writes the OUI and the body length before the TELBEZO fields; the length
                // already includes these fields via GetSpecificByteLength.
                base.Pack(writer);
                writer.Write((Byte)TelbezoExtensions);
                FirmwareVersion.Pack(writer);
                ChipsetId.Pack(writer);
                SerialNumber.Pack(writer);
                OnuCaps.Pack(writer);
           }
            #endregion

            /// <summary>
            ///   Clones the specific part of this instance.
            /// </summary>
            /// <returns></returns>
            public OnuInfoTlvTelbezo CloneSpecific()
            {
                // Only the parsed fields are copied; leftover unparsed bytes are not carried to
                // the clone, so its Length can be smaller.
                OnuInfoTlvTelbezo result = new OnuInfoTlvTelbezo();
                result.TelbezoExtensions = TelbezoExtensions;
                result.FirmwareVersion = FirmwareVersion.Clone();
                result.ChipsetId = ChipsetId.Clone();
                result.SerialNumber = SerialNumber.Clone();
                result.OnuCaps = OnuCaps.Clone();
                return result;
            }

            #region IHasByteLength Members
            /// <summary>
            ///  Gets the specific byte length
            /// </summary>
            /// <returns></returns>
            protected override int GetSpecificByteLength()
            {
                int byteLength = 0;
                byteLength += 1; //TelbezoExtensions
                // Firmware version size is asked of the object because it varies; the other three
                // parts have fixed sizes here: 8, 38 and 26 bytes.
                byteLength += ((IHasByteLength) FirmwareVersion).GetByteLength();
                byteLength += 8; //ChipsetId
                byteLength += 38; //SerialNumber
                byteLength += 26; //OnuCaps
                return byteLength;
            }
            #endregion

            #region IUnpackable Members


            /// <summary>
            /// Unpacks only the class-specific fields
            /// </summary>
            /// <param name="reader"></param>
            protected override void UnpackClassifiedFields(BinaryReader reader)
            {
                try
                {
                    TelbezoExtensions = reader.ReadByte();
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("TelbezoExtensions");
                }
                // Nested failures keep their inner path and get this field's name added in front,
                // so the error shows where in the TLV reading stopped.
                try
                {
                    FirmwareVersion.Unpack(reader);
                }
                catch (MessageUnpackException exception)
                {
                    throw new MessageUnpackException("FirmwareVersion", exception.FailurePath);
                }
                try
                {
                    ChipsetId.Unpack(reader);
                }
                catch (MessageUnpackException exception)
                {
                    throw new MessageUnpackException("ChipsetId", exception.FailurePath);
                }
                try
                {
                    SerialNumber.Unpack(reader);
                }
                catch (MessageUnpackException exception)
                {
                    throw new MessageUnpackException("SerialNumber", exception.FailurePath);
                }
                try
                {
                    OnuCaps.Unpack(reader);
                }
                catch (MessageUnpackException exception)
                {
                    throw new MessageUnpackException("OnuCaps", exception.FailurePath);
                }
                // Whatever the bounded body still holds after the known fields is kept as unparsed
                // bytes, so newer or longer TLVs keep their extra data and their length.
                unparsedBytes = new ReadOnlyCollection<byte>(
                    reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position))
                    );
            }
            #endregion

            #region ICloneable Members

            /// <summary>
            ///   Clones this instance
            /// </summary>
            /// <returns></returns>
            public override object Clone()
            {
                return CloneSpecific();
            }
            #endregion
        }

        internal class OnuInfoTlvTelbezoDescriptor
        : StructureDescriptor<OnuInfoTlvTelbezo>
        {
            public OnuInfoTlvTelbezoDescriptor()
            : base("OnuInfoTlvTelbezo", "ONU Info Tlv Telbezo", "Parameters for TELBEZO ONU information TLVs", Categories.OnuManagement, null)
            {}

            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                return new IFieldDescriptor[]
                {
                   new OnuInfoTlvTelbezo_TelbezoExtensionsFieldDescriptor(),
                   new OnuInfoTlvTelbezo_FirmwareVersionFieldDescriptor(),
                   new OnuInfoTlvTelbezo_ChipsetIdFieldDescriptor(),
                   new OnuInfoTlvTelbezo_SerialNumberFieldDescriptor(),
                   new OnuInfoTlvTelbezo_OnuCapsFieldDescriptor()
                };
            }
        }

        internal class OnuInfoTlvTelbezo_TelbezoExtensionsFieldDescriptor
            : FieldDescriptor<Byte, OnuInfoTlvTelbezo>
        {
             public OnuInfoTlvTelbezo_TelbezoExtensionsFieldDescriptor()
                : base("TelbezoExtensions", "Telbezo Extensions", "Version of TELBEZO extensions in use for this link")
            {}

            public override Byte GetValue(OnuInfoTlvTelbezo parent)
            {
                return parent.TelbezoExtensions;
            }

            public override void SetValue(OnuInfoTlvTelbezo parent, Byte value)
            {
                parent.TelbezoExtensions = value;
            }
        }

        internal class OnuInfoTlvTelbezo_FirmwareVersionFieldDescriptor
            : FieldDescriptor<TelbezoOnuFirmwareVersionParams, OnuInfoTlvTelbezo>
        {
            public OnuInfoTlvTelbezo_FirmwareVersionFieldDescriptor()
                : base("FirmwareVersion", "Firmware Version", "Firmware version parameters")
            {}

            public override TelbezoOnuFirmwareVersionParams GetValue(OnuInfoTlvTelbezo parent)
            {
                return parent.FirmwareVersion;
            }

            public override void SetValue(OnuInfoTlvTelbezo parent, TelbezoOnuFirmwareVersionParams value)
            {
                parent.FirmwareVersion = value;
            }
        }

    }
}
