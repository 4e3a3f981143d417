/*
 * Holds the ONU Capabilities-2 extended attribute value and converts it to and from its byte form.
 * On unpack it reads a one-byte width, limits all later reads to that many bytes, fills the typed
 * fields in wire order and keeps any leftover bytes. Pack writes the same fields in the same
 * order, then appends those leftover bytes. The widthCache field is shared state: a value of 128
 * or more makes every Has property false, so those fields are neither read, written nor counted.
 * CloneSpecific copies the values, the cached width and the leftover bytes.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Value class for the OnuCapabilities2 leaf; its Leaf override refuses any other classifier
    /// value.
    /// </summary>
    [Descriptor(typeof(TelbezoExtAttributeValueOnuCapabilities2Descriptor))]
    public class TelbezoExtAttributeValueOnuCapabilities2 : TelbezoExtAttributeValueBase , IEquatable<TelbezoExtAttributeValueOnuCapabilities2>
    {
        #region Fields
		TelbezoOnuType                              onuType;
		byte                                    numLinks;
		TelbezoOnuProtectionType                    protectionType;
		byte                                    numPonIfs;
		byte                                    numSlots;
		/// <summary>
		/// Its minimum and maximum entry bounds come from the default constructor, and the
		/// Interfaces setter only accepts lists with the same bounds.
		/// </summary>
		BoundedList<TelbezoOnuInterface>            interfaces;
		bool                                    batteryBackup;
		/// <summary>
		/// Width byte from the last unpack or clone. At 128 or more every Has property turns false
		/// and Width returns it unchanged; below 128 the Has checks are its only use.
		/// </summary>
		byte                                    widthCache;
		/// <summary>
		/// Bytes left in the width-bounded stream after the last known field; starts empty and is
		/// written after all fields by Pack.
		/// </summary>
		ReadOnlyCollection<byte>                unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
        #endregion
        
        #region Constructors
        /// <summary>
        /// TelbezoExtAttributeValueOnuCapabilities2 default constructor
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities2()
        {
			onuType = TelbezoOnuType.Sfu;
			numLinks = 0;
			protectionType = TelbezoOnuProtectionType.NotSupported;
			numPonIfs = 0;
			numSlots = 0;
			interfaces = new BoundedList<TelbezoOnuInterface>();
			batteryBackup = false;
            // Goes through the Leaf override, which accepts only this value, so it is set after
            // the other defaults.
            Leaf = TelbezoLeafExtAttribute.OnuCapabilities2;
        }
        
        /// <summary>
        /// TelbezoExtAttributeValueOnuCapabilities2 constructor
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities2(
			TelbezoOnuType onuType, 
			byte numLinks, 
			TelbezoOnuProtectionType protectionType, 
			byte numPonIfs, 
			byte numSlots, 
			IEnumerable<TelbezoOnuInterface> interfaces, 
			bool batteryBackup            
        ) : this()
        {
			OnuType = onuType;
			NumLinks = numLinks;
			ProtectionType = protectionType;
			NumPonIfs = numPonIfs;
			NumSlots = numSlots;
			// Appends to the empty list made by this() instead of replacing it, so the list keeps
			// its default bounds.
			Interfaces.AddRange(interfaces);
			BatteryBackup = batteryBackup;
        }
        #endregion

        #region Properties
        /// <summary>
        /// OnuType property
        /// </summary>
        public TelbezoOnuType OnuType
        {
            get { return onuType; }
            set 
            {
                // An unchanged value returns early, so PropertyChanged fires only on a real
                // change; the other setters follow the same pattern.
                if(value == OnuType)
                    return;
                onuType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuType"));
            }
        }
        
        /// <summary>
        /// HasOnuType property
        /// </summary>
        public bool HasOnuType
        {
            get 
            {
				// Same test in every Has property: all fields count as present unless the cached
				// width is 128 or more.
				if(widthCache >= 128)
					return false;
                return true;
            }
        }
        
        /// <summary>
        /// NumLinks property
        /// </summary>
        public byte NumLinks
        {
            get { return numLinks; }
            set 
            {
                if(value == NumLinks)
                    return;
                numLinks = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumLinks"));
            }
        }
        
        /// <summary>
        /// HasNumLinks property
        /// </summary>
        public bool HasNumLinks
        {
            get 
            {
				if(widthCache >= 128)
					return false;
                return true;
            }
        }
        
        /// <summary>
        /// ProtectionType property
        /// </summary>
        public TelbezoOnuProtectionType ProtectionType
        {
            get { return protectionType; }
            set 
            {
                if(value == ProtectionType)
                    return;
                protectionType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProtectionType"));
            }
        }
        
        /// <summary>
        /// HasProtectionType property
        /// </summary>
        public bool HasProtectionType
        {
            get 
            {
				if(widthCache >= 128)
					return false;
                return true;
            }
        }
        
        /// <summary>
        /// NumPonIfs property
        /// </summary>
        public byte NumPonIfs
        {
            get { return numPonIfs; }
            set 
            {
                if(value == NumPonIfs)
                    return;
                numPonIfs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumPonIfs"));
            }
        }
        
        /// <summary>
        /// HasNumPonIfs property
        /// </summary>
        public bool HasNumPonIfs
        {
            get 
            {
				if(widthCache >= 128)
					return false;
                return true;
            }
        }
        
        /// <summary>
        /// NumSlots property
        /// </summary>
        public byte NumSlots
        {
            get { return numSlots; }
            set 
            {
                if(value == NumSlots)
                    return;
                numSlots = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumSlots"));
            }
        }
        
        /// <summary>
        /// HasNumSlots property
        /// </summary>
        public bool HasNumSlots
        {
            get 
            {
				if(widthCache >= 128)
					return false;
                return true;
            }
        }
        
        /// <summary>
        /// InterfacesCount property
        /// </summary>
        public byte InterfacesCount
        {
            // Derived from the list, not stored. Pack calls Width before writing this, and Width
            // throws once the list reaches 20 entries with no leftover bytes (10 + 6 × 20 = 130).
            get { return (byte)Interfaces.Count; }
        }
        
        /// <summary>
        /// HasInterfacesCount property
        /// </summary>
        public bool HasInterfacesCount
        {
            get 
            {
				if(widthCache >= 128)
					return false;
                return true;
            }
        }
        
        /// <summary>
        /// Interfaces property
        /// </summary>
        public BoundedList<TelbezoOnuInterface> Interfaces
        {
            get { return interfaces; }
            set 
            {
                // Assigning the same list does nothing; null, or a list whose bounds differ from
                // the current one, throws before the field is replaced.
                if(object.ReferenceEquals(value, Interfaces))
                    return;
                if(value == null)
                    throw new ArgumentNullException();
                if(value.MinimumEntries != interfaces.MinimumEntries ||
                    value.MaximumEntries != interfaces.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                interfaces = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Interfaces"));
            }
        }
        
        /// <summary>
        /// HasInterfaces property
        /// </summary>
        public bool HasInterfaces
        {
            get 
            {
				if(widthCache >= 128)
					return false;
                return true;
            }
        }
        
        /// <summary>
        /// BatteryBackup property
        /// </summary>
        public bool BatteryBackup
        {
            get { return batteryBackup; }
            set 
            {
                if(value == BatteryBackup)
                    return;
                batteryBackup = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BatteryBackup"));
            }
        }
        
        /// <summary>
        /// HasBatteryBackup property
        /// </summary>
        public bool HasBatteryBackup
        {
            get 
            {
				if(widthCache >= 128)
					return false;
                return true;
            }
        }
        
        /// <summary>
        /// Width property
        /// </summary>
		/// <remarks>
		/// This property is special.  When it is read from OR when Pack() or GetByteLength() are
		/// called, any unprocessed bytes are tacked on to the end of the packed bytes.  This is 
		/// used as a catch-all to let users of the library set Reserved bits.
		/// 
		/// On unpack, ConstrainedStream instances are used to ensure that no field reads past the
		/// end of the bytes for this leaf.
		/// </remarks>
        public byte Width
        {
            get 
			{
				// A cached width of 128 or more is echoed back as is instead of being computed
				// from the fields.
				if(widthCache >= 128)
					return widthCache;

				int retval = 0;
				if(unparsedBytes != null)
					retval += unparsedBytes.Count;

				// OnuType takes four bytes, matching the uint cast in Pack and ReadUInt32 on
				// unpack.
				if(HasOnuType)
					retval += sizeof(uint);
				if(HasNumLinks)
					retval += sizeof(byte);
				if(HasProtectionType)
					retval += sizeof(byte);
				if(HasNumPonIfs)
					retval += sizeof(byte);
				if(HasNumSlots)
					retval += sizeof(byte);
				if(HasInterfacesCount)
					retval += sizeof(byte);
				// Each entry is counted as six bytes, so the sum stays right only while
				// TelbezoOnuInterface packs to six bytes.
				if(HasInterfaces)
					retval += Interfaces.Count * 6;
				if(HasBatteryBackup)
					retval += sizeof(bool);

				// Example: no leftover bytes and 3 interfaces give 4 + 5 single bytes + 3 × 6 + 1
				// = 28.
				if(retval > 128)
					throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");

				// A full 128 bytes is encoded as 0, the value the unpack side turns back into a
				// 128-byte limit.
				if(retval == 128)
					retval = 0;

				return (byte)retval;
			}
            set
			{
				widthCache = value;
			}
        }
        /// <summary>
        /// Leaf property
        /// </summary>
        public override TelbezoLeafExtAttribute Leaf
        {
            get { return base.Leaf; }
            set 
			{
				// Only the fixed classifier value is accepted, and it is stored in base.Leaf.
				if(value != TelbezoLeafExtAttribute.OnuCapabilities2)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuCapabilities2");
				base.Leaf = value;
			}
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Method to get the bytes that were unparsed during the last Unpack() call.
        /// </summary>
        public IList<byte> GetUnparsedBytes()
        {
			// Returns the stored read-only collection itself, which clones share.
			return unparsedBytes;
        }
        
        /// <summary>
        /// IEquatable implementation
        /// </summary>
        public bool Equals(TelbezoExtAttributeValueOnuCapabilities2 other)
        {
			if(other == null)
				return false;
			// Base fields first, then each value together with its Has flag; Width, the cached
			// width and the leftover bytes are not compared beyond what the Has flags show.
			if(!base.Equals(other))
				return false;
			if(!OnuType.Equals(other.OnuType))
				return false;
			if(HasOnuType != other.HasOnuType)
				return false;
			if(!NumLinks.Equals(other.NumLinks))
				return false;
			if(HasNumLinks != other.HasNumLinks)
				return false;
			if(!ProtectionType.Equals(other.ProtectionType))
				return false;
			if(HasProtectionType != other.HasProtectionType)
				return false;
			if(!NumPonIfs.Equals(other.NumPonIfs))
				return false;
			if(HasNumPonIfs != other.HasNumPonIfs)
				return false;
			if(!NumSlots.Equals(other.NumSlots))
				return false;
			if(HasNumSlots != other.HasNumSlots)
				return false;
			// Only the Has flag of InterfacesCount is checked here; its value comes from
			// Interfaces, which is compared next with EntriesEqual.
			if(HasInterfacesCount != other.HasInterfacesCount)
				return false;
			if(!Interfaces.EntriesEqual(other.Interfaces))
				return false;
			if(HasInterfaces != other.HasInterfaces)
				return false;
			if(!BatteryBackup.Equals(other.BatteryBackup))
				return false;
			if(HasBatteryBackup != other.HasBatteryBackup)
				return false;

			return true;
        }
        
        /// <summary>
        /// Sub-class implementation of IEquatable
        /// </summary>
        public override bool Equals(TelbezoExtAttributeValueBase other) 
        {
            // Accepts any object whose runtime type is this class or derives from it, then defers
            // to the typed Equals.
            return other != null && 
                typeof(TelbezoExtAttributeValueOnuCapabilities2).IsAssignableFrom(other.GetType()) &&
                Equals((TelbezoExtAttributeValueOnuCapabilities2)other);
        }


        /// <summary>
        /// Must be tied to a Stream instance already!
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
			// call the ancestor to get the classification fields
			base.Pack(writer);
			// Width is evaluated here, after base.Pack has already written, and throws at this
			// point if the fields exceed 128 bytes.
			writer.Write(Width);

			// Field order here must match UnpackClassifiedFields and the Width sum, since the
			// bytes carry no tags to find fields by.
			if(HasOnuType)
				writer.Write((uint)OnuType);

			if(HasNumLinks)
				writer.Write(NumLinks);

			if(HasProtectionType)
				writer.Write((byte)ProtectionType);

			if(HasNumPonIfs)
				writer.Write(NumPonIfs);

			if(HasNumSlots)
				writer.Write(NumSlots);

			// Written from the list size; on unpack this byte alone decides how many entries are
			// read.
			if(HasInterfacesCount)
				writer.Write(InterfacesCount);

			if(HasInterfaces)
			{
				for(int i = 0; i < Interfaces.Count; i++)
					Interfaces[i].Pack(writer);
			}

			if(HasBatteryBackup)
				writer.Write(BatteryBackup);

			// Leftover bytes go last, the same place unpack took them from.
			if(unparsedBytes != null)
				foreach(byte b in unparsedBytes)
					writer.Write(b);

        }

        /// <summary>
        /// Returns a well-typed copy of this instance
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities2 CloneSpecific()
        {
			TelbezoExtAttributeValueOnuCapabilities2 copy = new TelbezoExtAttributeValueOnuCapabilities2();
            copy.OnuType = OnuType;
            copy.NumLinks = NumLinks;
            copy.ProtectionType = ProtectionType;
            copy.NumPonIfs = NumPonIfs;
            copy.NumSlots = NumSlots;
            // The copy gets a cloned list rather than this instance's one, and the Interfaces
            // setter's bound check applies to it.
            copy.Interfaces = (BoundedList<TelbezoOnuInterface>)Interfaces.Clone();
            copy.BatteryBackup = BatteryBackup;
            // Copied straight into the field so the copy reports the same Has flags and the same
            // Width.
            copy.widthCache = widthCache;
            // The read-only leftover bytes are shared by reference.
            copy.unparsedBytes = unparsedBytes;
			return copy;
        }
        
        /// <summary>
        /// Unlike Width, this counts the width byte itself and has no 128-byte check; with a cached
        /// width of 128 or more the result is the leftover bytes plus one.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
			int retval = 0;
			if(unparsedBytes != null)
				retval += unparsedBytes.Count;

			// calculate the width field's bytes
			++retval;

			if(HasOnuType)
				retval += sizeof(uint);
			if(HasNumLinks)
				++retval;
			if(HasProtectionType)
				++retval;
			if(HasNumPonIfs)
				++retval;
			if(HasNumSlots)
				++retval;
			if(HasInterfacesCount)
				++retval;
			if(HasInterfaces)
				retval += Interfaces.Count * 6;
			if(HasBatteryBackup)
				++retval;

			return retval;
        }
        
		/// <summary>
		/// Called after the base has read the classifier fields; the first byte read is the width
		/// of what follows.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			byte tmpWidthCache = 0;
			try
			{
				tmpWidthCache = reader.ReadByte();

				Type readerType = reader.GetType();
				// Limit for the constrained stream: width 0 means 128 bytes, 1 to 127 means that
				// many, and 128 or more means zero bytes.
				object[] args = new object[]{
                    new ConstrainedStream(reader.BaseStream, (uint)((tmpWidthCache == 0) ? 128 : (tmpWidthCache < 128 ? tmpWidthCache : 0)))};

				// Builds a reader of the same runtime type over the constrained stream, which
				// needs that type to have a constructor taking one Stream; the rest of this method
				// reads through it.
				reader = (BinaryReader)Activator.CreateInstance(readerType, args);
			}
			catch(Exception)
			{
				// A failure reading the width or building the reader is reported as a Width
				// failure.
				throw new MessageUnpackException("Width");
            }
            // Stored after the reader is built and before any Has check, because every Has
            // property reads this field.
            widthCache = tmpWidthCache;

			try
			{
				// Each field has its own try so a failure names that field; values go through the
				// properties and may raise PropertyChanged.
				if(HasOnuType)
					OnuType = (TelbezoOnuType)reader.ReadUInt32();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("OnuType");
            }

			try
			{
				if(HasNumLinks)
					NumLinks = reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("NumLinks");
            }

			try
			{
				if(HasProtectionType)
					ProtectionType = (TelbezoOnuProtectionType)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("ProtectionType");
            }

			try
			{
				if(HasNumPonIfs)
					NumPonIfs = reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("NumPonIfs");
            }

			try
			{
				if(HasNumSlots)
					NumSlots = reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("NumSlots");
            }

			// Held locally because InterfacesCount is derived from the list and has no setter.
			byte _interfacesCount = 0;
			try
			{
				if(HasInterfacesCount)
					_interfacesCount = reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("InterfacesCount");
            }

			try
			{
				if(HasInterfaces)
				{
					// Cleared first so unpacking into an instance that already has entries does
					// not add to them; a count of 0 leaves the list empty.
					Interfaces.Clear();
					while(Interfaces.Count < _interfacesCount)
					{
						TelbezoOnuInterface newEntry = new TelbezoOnuInterface();
						newEntry.Unpack(reader);
						Interfaces.Add(newEntry);
					}
				}
			}
			catch(MessageUnpackException e)
			{
				// Only MessageUnpackException is wrapped here, keeping its FailurePath so the path
				// leads into the failing entry; other exceptions pass through unchanged.
				throw new MessageUnpackException("Interfaces", e.FailurePath);
            }

			try
			{
				if(HasBatteryBackup)
					BatteryBackup = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("BatteryBackup");
            }

			// Whatever the constrained stream reports as left after the last field replaces the
			// previous leftover bytes.
			unparsedBytes = new ReadOnlyCollection<byte>(
				reader.ReadBytes(
					(int)(reader.BaseStream.Length - reader.BaseStream.Position)));

		}
        
        public override object Clone() 
        {
            // Returns the typed copy made by CloneSpecific.
            return CloneSpecific();
        }

        #endregion
    }
}
