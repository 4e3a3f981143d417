using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{

    /// <summary>
    /// Local information about the ONU/OLT and which remote information this node supports
    /// </summary>
    public class LocalRemoteInfo : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, System.ICloneable, System.IEquatable<LocalRemoteInfo>
    {
        /// <summary>
        /// Bytes left over after the known fields are kept here, so this field is never null; it
        /// starts empty.
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<byte> unparsedBytes =
            new System.Collections.ObjectModel.ReadOnlyCollection<byte>(new byte[]{});
        /// <summary>
        /// Creates a new instance of the <see cref="LocalRemoteInfo"/> class.
        /// </summary>
        public LocalRemoteInfo() : base()
        {
            oamVersion = 0;
            revision = 0;
            state = LocalRemoteInfoState.None;
            oamConfig = LocalRemoteInfoConfig.None;
            maxPduSize = 0;
            oui = 0;
            // The vendor-specific field always holds exactly four bytes; Unpack overwrites them in
            // place and never resizes the list.
            vendorSpecific = new BoundedList<byte>(4, 4);
        }
        /// <summary>
        /// Creates a new instance of the <see cref="LocalRemoteInfo"/> class.
        /// </summary>
        /// <param name="oamVersion">The <see cref="OamVersion"/> value.</param>
        /// <param name="revision">The <see cref="Revision"/> value.</param>
        /// <param name="state">The <see cref="State"/> value.</param>
        /// <param name="oamConfig">The <see cref="OamConfig"/> value.</param>
        /// <param name="maxPduSize">The <see cref="MaxPduSize"/> value.</param>
        /// <param name="oui">The <see cref="Oui"/> value.</param>
        /// <param name="vendorSpecific">The values for <see cref="VendorSpecific"/>.</param>
        public LocalRemoteInfo(byte oamVersion, ushort revision, LocalRemoteInfoState state, LocalRemoteInfoConfig oamConfig, ushort maxPduSize, WellKnownOui oui, System.Collections.Generic.IList<byte> vendorSpecific) : this()
        {
            OamVersion = oamVersion;
            Revision = revision;
            State = state;
            OamConfig = oamConfig;
            MaxPduSize = maxPduSize;
            Oui = oui;
            // The entries are set into the existing four-byte list, keeping its bounds.
            VendorSpecific.SetEntries(vendorSpecific);
        }

        private byte oamVersion;
        /// <summary>
        /// None
        /// </summary>
        public byte OamVersion
        {
            get { return oamVersion; }
            set
            {
                if(value == OamVersion) return;
                oamVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OamVersion"));
            }
        }

        private ushort revision;
        /// <summary>
        /// None
        /// </summary>
        public ushort Revision
        {
            get { return revision; }
            set
            {
                if(value == Revision) return;
                revision = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Revision"));
            }
        }

        private LocalRemoteInfoState state;
        /// <summary>
        /// None
        /// </summary>
        public LocalRemoteInfoState State
        {
            get { return state; }
            set
            {
                if(value == State) return;
                state = value;
                OnPropertyChanged(new PropertyChangedEventArgs("State"));
            }
        }

        private LocalRemoteInfoConfig oamConfig;
        /// <summary>
        /// None
        /// </summary>
        public LocalRemoteInfoConfig OamConfig
        {
            get { return oamConfig; }
            set
            {
                if(value == OamConfig) return;
                oamConfig = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OamConfig"));
            }
        }

        private ushort maxPduSize;
        /// <summary>
        /// None
        /// </summary>
        public ushort MaxPduSize
        {
            get { return maxPduSize; }
            set
            {
                if(value == MaxPduSize) return;
                maxPduSize = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxPduSize"));
            }
        }

        private WellKnownOui oui;
        /// <summary>
        /// None
        /// </summary>
        public WellKnownOui Oui
        {
            get { return oui; }
            set
            {
                if(value == Oui) return;
                oui = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Oui"));
            }
        }

        private BoundedList<byte> vendorSpecific;
        /// <summary>
        /// None
        /// </summary>
        public BoundedList<byte> VendorSpecific
        {
            get { return vendorSpecific; }
            set
            {
                if(value == VendorSpecific) return;
                if(value == null) throw new System.ArgumentNullException();
                // A replacement list must keep the four-by-four bounds.
                if(value.MinimumEntries != vendorSpecific.MinimumEntries ||
                   value.MaximumEntries != vendorSpecific.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");

                vendorSpecific = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorSpecific"));
            }
        }

        /// <summary>
        /// This is the value written as the leading length byte; it counts 16 bytes plus any
        /// unparsed bytes, and Unpack reads that byte back as its length field.
        /// </summary>
        public byte Length
        {
            get
            {
                int length = unparsedBytes.Count;

                // The known fields add up to 14 bytes, plus 2 more; with no unparsed bytes, Length
                // is 16 and Unpack limits the reader to 14 bytes.
                length += 1;
                length += 2;
                length += 1;
                length++;
                length += 2;
                length += 3;
                length += 4;
                length += 2;

                // The result is cast to byte; 16 plus the count of unparsed bytes has to stay at
                // or below 255.
                return (byte)length;
            }
        }

        /// <summary>
        /// Gets any unparsed bytes.
        /// </summary>
        /// <returns>
        /// A readonly list of unparsed bytes.
        /// </returns>
        public System.Collections.Generic.IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }
        #region Overrides of PackableNotifyBase

        /// <summary>
        /// Indicates whether the current structure is equal to another instance of the same type.
        /// </summary>
        /// <param name="other">An instance to compare with this object.</param>
        /// <returns>
        /// true if the current structure is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// 
        /// </returns>
        public bool Equals(LocalRemoteInfo other)
        {
            if(other == null) return false;

            // Unparsed bytes are not part of the comparison.
            return OamVersion.Equals(other.OamVersion) &&
                Revision.Equals(other.Revision) &&
                State.Equals(other.State) &&
                OamConfig.Equals(other.OamConfig) &&
                MaxPduSize.Equals(other.MaxPduSize) &&
                Oui.Equals(other.Oui) &&
                VendorSpecific.EntriesEqual(other.VendorSpecific);
        }

        /// <summary>
        /// Packs the object to the specified binary writer.
        /// </summary>
        /// <param name="writer">The binary writer to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // This is the field order that Unpack expects.
            writer.Write(Length);
            writer.Write(OamVersion);
            writer.Write(Revision);
            writer.Write((byte)State);
            writer.Write((byte)OamConfig);
            writer.Write(MaxPduSize);
            ((UInt24)((uint)Oui)).Pack(writer);
            // VendorSpecific always has four entries, so exactly four bytes are written here.
            for(int i = 0; i < VendorSpecific.Count; i++)
            {
                writer.Write(VendorSpecific[i]);
            }
            for(int i = 0; i < unparsedBytes.Count; i++)
            {
                writer.Write(unparsedBytes[i]);
            }

        }
        #region Overrides of ICloneable

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public LocalRemoteInfo Clone()
        {
            // The copy starts with no unparsed bytes, because Unpack is the only code here that
            // sets them.
            LocalRemoteInfo ret = new LocalRemoteInfo();

            ret.OamVersion = OamVersion;
            ret.Revision = Revision;
            ret.State = State;
            ret.OamConfig = OamConfig;
            ret.MaxPduSize = MaxPduSize;
            ret.Oui = Oui;
            // VendorSpecific is cloned, which also carries its four-by-four bounds, so the
            // property setter accepts it.
            ret.VendorSpecific = VendorSpecific.Clone();

            return ret;
        }
        #endregion

        /// <summary>
        /// Determines the length of the structure in bytes
        /// </summary>
        /// <returns>
        /// The length, in bytes.
        /// </returns>
        public int GetByteLength()
        {
            var length = 0;
            length += unparsedBytes.Count;
            length += 1;
            length += 1;
            length += 2;
            length += 1;
            length++;
            length += 2;
            length += 3;
            length += 4;

            return length;
        }
        /// <summary>
        /// Unpacks the object from the specified binary reader.
        /// </summary>
        /// <param name="reader">The binary reader to read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            byte length = 0;
            try
            {
                length = reader.ReadByte();
                // A new reader of the same type is limited to length minus 2 bytes, so the reads
                // below cannot run past this structure; the reader type must have a constructor
                // that takes a Stream.
                reader =
                    (BinaryReader)
                        System.Activator.CreateInstance(reader.GetType(),
                                                        new ConstrainedStream(reader.BaseStream, length - 2));
            }
            catch(System.Exception)
            {
                throw new MessageUnpackException("Length");
            }
            try { OamVersion = reader.ReadByte(); }
            catch(System.Exception) { throw new MessageUnpackException("OamVersion"); }
            try { Revision = reader.ReadUInt16(); }
            catch(System.Exception) { throw new MessageUnpackException("Revision"); }
            try { State = (LocalRemoteInfoState)reader.ReadByte(); }
            catch(System.Exception) { throw new MessageUnpackException("State"); }
            try { OamConfig = (LocalRemoteInfoConfig)reader.ReadByte(); }
            catch(System.Exception) { throw new MessageUnpackException("OamConfig"); }
            try { MaxPduSize = reader.ReadUInt16(); }
            catch(System.Exception) { throw new MessageUnpackException("MaxPduSize"); }
            // The OUI is read as three bytes and cast to the enum; values the enum does not name
            // are still kept.
            try { Oui = (WellKnownOui)(uint)UInt24.StaticUnpack(reader); }
            catch(System.Exception) { throw new MessageUnpackException("Oui"); }
            try
            {
                // Exactly four bytes are read into the existing list, in place.
                for(int i = 0; i < VendorSpecific.Count; i++)
                {
                    VendorSpecific[i] = reader.ReadByte();
                }
            }
            catch(System.Exception) { throw new MessageUnpackException("VendorSpecific"); }
            // Whatever the limited stream still holds after the known fields is kept as unparsed
            // bytes.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #region Implementation of ICloneable

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #endregion
    }
}
