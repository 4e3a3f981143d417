/*
 * Holds the ONU capability parameters and converts them to and from a binary stream. Pack writes
 * OnuType as four bytes, then SingleLlid, ProtectionType, NumPonIFs and NumSlots as one byte each,
 * then a count byte, the interface entries and BatteryBackup. Unpack reads the same sequence and
 * GetByteLength adds it up, so all three must change together. The count byte is derived from the
 * Interfaces list rather than stored, so it cannot disagree with the entries. Setters raise
 * PropertyChanged only on a real change, and Unpack and Clone assign through them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Feature Parameters
    /// </summary>
    public class TelbezoOnuCapabilities21 : PackableNotifyBase, ICustomType, IEquatable<TelbezoOnuCapabilities21>, ICloneable
    {
        #region Field Storage
        /// <summary>
        /// There is no field for the interface count; InterfacesCount computes it from interfaces
        /// each time.
        /// </summary>
        private TelbezoOnuType onuType;
        private Boolean singleLlid;
        private TelbezoOnuProtectionType protectionType;
        private Byte numPonIFs;
        private Byte numSlots;
        private BoundedList<Telbezo21OnuInterface> interfaces;
        private Boolean batteryBackup;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor initializing all values to their defaults.
        /// </summary>
        public TelbezoOnuCapabilities21()
        {
            // Defaults go straight into the fields, so construction raises no PropertyChanged; a
            // default instance has an empty interface list and packs to 10 bytes.
            onuType = TelbezoOnuType.Sfu;
            singleLlid = false;
            protectionType = TelbezoOnuProtectionType.NotSupported;
            numPonIFs = 0;
            numSlots = 0;
            interfaces = new BoundedList<Telbezo21OnuInterface>();
            batteryBackup = false;
        }
        /// <summary>
        /// Constructor that sets all values.
        /// </summary>
        public TelbezoOnuCapabilities21(TelbezoOnuType onuType, Boolean singleLlid, TelbezoOnuProtectionType protectionType, Byte numPonIFs, Byte numSlots, IEnumerable<Telbezo21OnuInterface> interfaces, Boolean batteryBackup)
            : this()
        {
            OnuType = onuType;
            SingleLlid = singleLlid;
            ProtectionType = protectionType;
            NumPonIFs = numPonIFs;
            NumSlots = numSlots;
            // AddRange appends to the empty list made by this(), which keeps that list's bounds.
            Interfaces.AddRange(interfaces);
            BatteryBackup = batteryBackup;
        }
        #endregion

        [Description( "TELBEZO ONU type" )]
        public TelbezoOnuType OnuType
        {
            get { return onuType; }
            set
            {
                // Returning early on an equal value suppresses PropertyChanged; every other setter
                // in this class does the same.
                if( value == OnuType ) { return; }
                onuType = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "OnuType" ) );
            }
        }
        [Description( "Whether or not the ONU only supports one logical link" )]
        public Boolean SingleLlid
        {
            get { return singleLlid; }
            set
            {
                if( value == SingleLlid ) { return; }
                singleLlid = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "SingleLlid" ) );
            }
        }
        [Description( "TELBEZO ONU protection type" )]
        public TelbezoOnuProtectionType ProtectionType
        {
            get { return protectionType; }
            set
            {
                if( value == ProtectionType ) { return; }
                protectionType = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "ProtectionType" ) );
            }
        }
        [Description( "Number of PON interfaces" )]
        public Byte NumPonIFs
        {
            get { return numPonIFs; }
            set
            {
                if( value == NumPonIFs ) { return; }
                numPonIFs = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "NumPonIFs" ) );
            }
        }
        [Description( "Number of slots" )]
        public Byte NumSlots
        {
            get { return numSlots; }
            set
            {
                if( value == NumSlots ) { return; }
                numSlots = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "NumSlots" ) );
            }
        }
        [Description( "Number of elements in Interfaces" )]
        public Byte InterfacesCount
        {
            // Read-only and recomputed on each get, so it always matches the list's current size;
            // Pack writes it, and the InterfacesCount descriptor exposes it without a setter.
            get { return (Byte)Interfaces.Count; }
        }
        [Description( "ONU interfaces" )]
        public BoundedList<Telbezo21OnuInterface> Interfaces
        {
            get { return interfaces; }
            set
            {
                // Assigning the same instance is ignored, and null or a list with different
                // MinimumEntries or MaximumEntries is rejected, so the bounds set in the
                // constructor carry over to any replacement list.
                if( value == Interfaces ) { return; }
                if( null == value ) { throw new ArgumentNullException(); }
                if( value.MinimumEntries != interfaces.MinimumEntries || value.MaximumEntries != interfaces.MaximumEntries ) { throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" ); }
                interfaces = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "Interfaces" ) );
            }
        }
        [Description( "Whether or not the ONU features battery backup" )]
        public Boolean BatteryBackup
        {
            get { return batteryBackup; }
            set
            {
                if( value == BatteryBackup ) { return; }
                batteryBackup = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "BatteryBackup" ) );
            }
        }

        #region Equals
        /// <summary>
        /// Property by property comparison to another TelbezoOnuCapabilities21
        /// </summary>
        public Boolean Equals(TelbezoOnuCapabilities21 other)
        {
            if( null == other ) { return false; }
            // Scalars compare by value and Interfaces entry by entry via EntriesEqual, so separate
            // lists with equal entries match; InterfacesCount needs no check because it follows
            // from the list.
            return ( true
                && OnuType.Equals(other.OnuType)
                && SingleLlid.Equals(other.SingleLlid)
                && ProtectionType.Equals(other.ProtectionType)
                && NumPonIFs.Equals(other.NumPonIFs)
                && NumSlots.Equals(other.NumSlots)
                && Interfaces.EntriesEqual(other.Interfaces)
                && BatteryBackup.Equals(other.BatteryBackup)
            );
        }
        #endregion

        #region Pack
        /// <summary>
        /// Packs all of the atomic values in the object so that they can be sent across a socket.
        /// </summary>
        override public void Pack(BinaryWriter writer)
        {
            // The cast to UInt32 makes the enum always take four bytes, little-endian as
            // BinaryWriter writes them, whatever the enum's own underlying type.
            writer.Write((UInt32)OnuType);
            // BinaryWriter writes a Boolean as one byte, 1 for true and 0 for false.
            writer.Write(SingleLlid);
            writer.Write((Byte)ProtectionType);
            writer.Write(NumPonIFs);
            writer.Write(NumSlots);
            // The count goes out before the entries so that Unpack knows how many interfaces to
            // read before BatteryBackup.
            writer.Write(InterfacesCount);
            for (Int32 i0 = 0; i0 < Interfaces.Count; i0++) {
                Interfaces[ i0 ].Pack( writer );
            }
            writer.Write(BatteryBackup);
        }
        #endregion

        #region Cloning
        public TelbezoOnuCapabilities21 Clone()
        {
            TelbezoOnuCapabilities21 clone = new TelbezoOnuCapabilities21();
            clone.OnuType = OnuType;
            clone.SingleLlid = SingleLlid;
            clone.ProtectionType = ProtectionType;
            clone.NumPonIFs = NumPonIFs;
            clone.NumSlots = NumSlots;
            // The cloned list is assigned through the setter and must pass its bound check.
            clone.Interfaces = Interfaces.Clone();
            clone.BatteryBackup = BatteryBackup;
            return clone;
        }
        /// <summary>
        /// Gets the number of bytes packing this message will take.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 length = 0;
            length += 4; // OnuType
            length += 1; // SingleLlid
            length += 1; // ProtectionType
            length += 1; // NumPonIFs
            length += 1; // NumSlots
            length += 1; // InterfacesCount
            // Each interface is counted as six bytes; this must stay in step with what
            // Telbezo21OnuInterface.Pack writes. Example: two interfaces give 4+1+1+1+1+1+12+1 = 22
            // bytes.
            length += 6 * Interfaces.Count; // Interfaces
            length += 1; // BatteryBackup
            return length;
        }
        /// <summary>
        /// Unpacks all of the atomic values in the object so that they can be sent across a 
        /// socket, creating a new object instance of the passed type.
        /// </summary>
        override public void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try block, and any failure, such as a short stream,
            // becomes a MessageUnpackException naming that field; fields read earlier keep their
            // new values.
            try {
                // Casting to the enum does not validate, so a value with no named member is kept
                // as it arrives.
                OnuType = (TelbezoOnuType)reader.ReadUInt32(); // OnuType
            }
            catch {
                throw new MessageUnpackException("OnuType");
            }
            try {
                SingleLlid = (Boolean)reader.ReadBoolean(); // SingleLlid
            }
            catch {
                throw new MessageUnpackException("SingleLlid");
            }
            try {
                ProtectionType = (TelbezoOnuProtectionType)reader.ReadByte(); // ProtectionType
            }
            catch {
                throw new MessageUnpackException("ProtectionType");
            }
            try {
                NumPonIFs = (Byte)reader.ReadByte(); // NumPonIFs
            }
            catch {
                throw new MessageUnpackException("NumPonIFs");
            }
            try {
                NumSlots = (Byte)reader.ReadByte(); // NumSlots
            }
            catch {
                throw new MessageUnpackException("NumSlots");
            }
            // The count is held in a local rather than a property because InterfacesCount is
            // derived from the list and has no setter.
            Byte tempInterfaces;
            try {
                tempInterfaces = reader.ReadByte(); // Interfaces Count
            }
            catch {
                throw new MessageUnpackException("InterfacesCount");
            }
            // Only MessageUnpackException is caught in this block, and it is rethrown with
            // Interfaces prefixed to the inner failure path; any other exception passes through
            // unchanged.
            try {
                // Clearing first makes Unpack replace old entries instead of appending to them; a
                // count byte of 2, for example, reads two Telbezo21OnuInterface structures before
                // BatteryBackup.
                Interfaces.Clear();
                while( Interfaces.Count < tempInterfaces ) {
                    Telbezo21OnuInterface onuInterface = new Telbezo21OnuInterface();
                    onuInterface.Unpack( reader );
                    Interfaces.Add( onuInterface );
                }
            }
            catch( MessageUnpackException ex ) { throw new MessageUnpackException( "Interfaces", ex.FailurePath ); }
            try {
                // BatteryBackup follows the variable-length interface block, so where it sits in
                // the stream depends on the count just read.
                BatteryBackup = (Boolean)reader.ReadBoolean(); // BatteryBackup
            }
            catch {
                throw new MessageUnpackException("BatteryBackup");
            }
        }
        #endregion

        #region ICloneable Members
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
