/*
 * Represents one VoIP global parameters extension attribute value and converts it to and from
 * bytes. Pack writes the base header, a one-byte width and then the fields. UnpackClassifiedFields
 * reads the width, confines the reader to it, reads the fields back in the same order and keeps
 * any leftover bytes. No field stores its own presence: every Has* property tests the one cached
 * width, so the fields are present or absent together. Width, GetSpecificByteLength and Pack must
 * agree on every field size. The descriptor classes expose the width and fields to an editing
 * framework through accessors that call this class's properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// One VoIP global parameters container: Pack writes the width byte, then each present field in
    /// fixed order, and UnpackClassifiedFields must read them in that same order.
    /// </summary>
    public class TelbezoExtAttributeValueVoipGlobalParameters : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueVoipGlobalParameters>
    {
        // Required fields
        private TelbezoVoiceIPMode voiceIPMode;
        /// <summary>
        /// The three address fields are created by the parameterless constructor, and their setters
        /// reject null, so they stay non-null. Width counts 4 bytes for each one. Unpack fills the
        /// held instance in place instead of replacing it.
        /// </summary>
        private Utilities.IpAddress iadIPAddr;
        private Utilities.IpAddress iadNetMask;
        private Utilities.IpAddress iadDefaultGW;
        private TelbezoPppoeMode pppoeMode;
        /// <summary>
        /// Unpack fills this list by writing through its indexer, so the same list object is kept.
        /// A replacement through the setter must have the same bounds as the current list.
        /// </summary>
        private BoundedList<byte> pppoeUsername;
        private BoundedList<byte> pppoePassword;
        private TelbezoVoiceTaggingMode taggingMode;
        /// <summary>
        /// VoiceCvlan and VoiceSvlan are two-byte values, and Width and GetSpecificByteLength count
        /// 2 for each.
        /// </summary>
        private ushort voiceCvlan;
        private ushort voiceSvlan;
        private byte voicePri;

        /// <summary>
        /// Holds the width byte that UnpackClassifiedFields last read, a value assigned through
        /// Width's setter, or a value copied by CloneSpecific. It is 0 until one of these sets it.
        /// A value from 0 to 127 only means that all fields are present and lets Width recompute. A
        /// value of 128 or more marks every field absent and is reported as the width unchanged.
        /// </summary>
        private byte widthCache;
        /// <summary>
        /// Holds the trailing container bytes found after the known fields. It starts empty, so a
        /// newly built object adds nothing to Width, GetSpecificByteLength or the packed output.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[] { });


        /// <summary>
        /// Defaults give a packable object: StaticIP mode, empty addresses, Auto PPPoE mode, two
        /// 32-byte credential lists, Tag mode and zero VLANs and priority.
        /// </summary>
        public TelbezoExtAttributeValueVoipGlobalParameters() : base()
        {
            this.voiceIPMode = TelbezoVoiceIPMode.StaticIP;

            // Each address field gets its own instance, so UnpackClassifiedFields can fill it in
            // place and CloneSpecific can clone it.
            this.iadIPAddr = new Utilities.IpAddress();

            this.iadNetMask = new Utilities.IpAddress();

            this.iadDefaultGW = new Utilities.IpAddress();

            this.pppoeMode = TelbezoPppoeMode.Auto;

            // Minimum and maximum are both 32, so the username is always exactly 32 bytes on the
            // wire; Width counts it as 32 without looking at its content.
            this.pppoeUsername = new BoundedList<byte>(32, 32);

            this.pppoePassword = new BoundedList<byte>(32, 32);

            this.taggingMode = TelbezoVoiceTaggingMode.Tag;

            this.voiceCvlan = 0;

            this.voiceSvlan = 0;

            this.voicePri = 0;

            // We have to initialize this here (even though it is a containing object's field), as TelbezoExtAttributesValueBase
            // expects its fields to be initialized when we call base.Pack()
            base.Leaf = TelbezoLeafExtAttribute.VoipGlobalParameters;
        }

        /// <summary>
        /// Goes through the property setters after this(), so null addresses throw and the
        /// credential lists are filled through SetEntries on the fixed-size lists, which stay in
        /// place.
        /// </summary>
        public TelbezoExtAttributeValueVoipGlobalParameters(
            TelbezoVoiceIPMode voiceIPMode, 
            Utilities.IpAddress iadIPAddr, 
            Utilities.IpAddress iadNetMask, 
            Utilities.IpAddress iadDefaultGW, 
            TelbezoPppoeMode pppoeMode, 
            IList<byte> pppoeUsername, 
            IList<byte> pppoePassword, 
            TelbezoVoiceTaggingMode taggingMode, 
            UInt16 voiceCvlan, 
            UInt16 voiceSvlan, 
            byte voicePri) : this()
        {
            // Each value is assigned through its setter. A value equal to the default returns
            // early and raises no PropertyChanged event.
            this.VoiceIPMode = voiceIPMode;

            this.IadIPAddr = iadIPAddr;

            this.IadNetMask = iadNetMask;

            this.IadDefaultGW = iadDefaultGW;

            this.PppoeMode = pppoeMode;

            // SetEntries works on the existing 32-to-32 list instead of replacing it, so the
            // bounds check in the PppoeUsername setter is not involved here.
            this.PppoeUsername.SetEntries(pppoeUsername);

            this.PppoePassword.SetEntries(pppoePassword);
            
            this.TaggingMode = taggingMode;

            this.VoiceCvlan = voiceCvlan;

            this.VoiceSvlan = voiceSvlan;

            this.VoicePri = voicePri;
        }

        /// <summary>
        /// Pack casts this enum to a single byte, and unpacking casts a byte back to the enum. Any
        /// byte read therefore becomes a TelbezoVoiceIPMode value, even one that matches no named
        /// member.
        /// </summary>
        public TelbezoVoiceIPMode VoiceIPMode 
        { 
            get { return voiceIPMode; } 
            set 
            { 
                // Setting an equal value returns early so no PropertyChanged event is raised for a
                // non-change.
                if (value == this.VoiceIPMode) 
                    return;
             
                voiceIPMode = value; 
                 
                OnPropertyChanged(new PropertyChangedEventArgs("VoiceIPMode"));
            }
        }
        public bool HasVoiceIPMode 
        { 
            // Every field shares this one test, so fields are present or absent together, decided
            // only by the width read on unpack; a new object has a cached width of 0 and so has
            // every field.
            get { return this.widthCache < 128; } 
        }

        /// <summary>
        /// The getter returns the held instance, not a copy. Changes made through it reach Pack and
        /// Equals directly but raise no PropertyChanged event on this object.
        /// </summary>
        public Utilities.IpAddress IadIPAddr 
        { 
            get { return iadIPAddr; } 
            set 
            { 
                // The equality check comes before the null check, so assigning null throws, while
                // assigning the instance already held does nothing.
                if (value == this.IadIPAddr) 
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                iadIPAddr = value; 
                 
                OnPropertyChanged(new PropertyChangedEventArgs("IadIPAddr"));
            }
        }
        public bool HasIadIPAddr 
        { 
            get { return this.widthCache < 128; } 
        }

        /// <summary>
        /// Follows the same rules as IadIPAddr: assigning null throws ArgumentNullException, the
        /// getter returns the live instance, and Width counts 4 bytes for it.
        /// </summary>
        public Utilities.IpAddress IadNetMask 
        { 
            get { return iadNetMask; } 
            set 
            { 
                if (value == this.IadNetMask) 
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                iadNetMask = value; 
                 
                OnPropertyChanged(new PropertyChangedEventArgs("IadNetMask"));
            }
        }
        public bool HasIadNetMask 
        { 
            get { return this.widthCache < 128; } 
        }

        /// <summary>
        /// Follows the same rules as the other two addresses. It is the last of the three 4-byte
        /// addresses in wire order.
        /// </summary>
        public Utilities.IpAddress IadDefaultGW 
        { 
            get { return iadDefaultGW; } 
            set 
            { 
                if (value == this.IadDefaultGW) 
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                iadDefaultGW = value; 
                 
                OnPropertyChanged(new PropertyChangedEventArgs("IadDefaultGW"));
            }
        }
        public bool HasIadDefaultGW 
        { 
            get { return this.widthCache < 128; } 
        }

        /// <summary>
        /// Written as one byte by casting. UnpackClassifiedFields casts the byte it reads straight
        /// back to TelbezoPppoeMode without checking the value.
        /// </summary>
        public TelbezoPppoeMode PppoeMode 
        { 
            get { return pppoeMode; } 
            set 
            { 
                if (value == this.PppoeMode) 
                    return;
             
                pppoeMode = value; 
                 
                OnPropertyChanged(new PropertyChangedEventArgs("PppoeMode"));
            }
        }
        public bool HasPppoeMode 
        { 
            get { return this.widthCache < 128; } 
        }

        /// <summary>
        /// The getter hands out the live list, so its entries can be edited in place without an
        /// event. Only replacing the whole list raises PropertyChanged.
        /// </summary>
        public BoundedList<byte> PppoeUsername 
        { 
            get { return pppoeUsername; } 
            set 
            { 
                if (value == this.PppoeUsername) 
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must keep the 32-byte bounds, because Width and Pack count a
                // fixed 32 bytes for this field.
                if (value.MinimumEntries != pppoeUsername.MinimumEntries || value.MaximumEntries != pppoeUsername.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                pppoeUsername = value; 
                 
                OnPropertyChanged(new PropertyChangedEventArgs("PppoeUsername"));
            }
        }
        public bool HasPppoeUsername 
        { 
            get { return this.widthCache < 128; } 
        }

        /// <summary>
        /// Follows the same rules as PppoeUsername. Because every replacement must match the
        /// current bounds, and the first list is bounded 32 to 32, the bounds stay 32 to 32 for the
        /// object's lifetime.
        /// </summary>
        public BoundedList<byte> PppoePassword 
        { 
            get { return pppoePassword; } 
            set 
            { 
                if (value == this.PppoePassword) 
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != pppoePassword.MinimumEntries || value.MaximumEntries != pppoePassword.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                pppoePassword = value; 
                 
                OnPropertyChanged(new PropertyChangedEventArgs("PppoePassword"));
            }
        }
        public bool HasPppoePassword 
        { 
            get { return this.widthCache < 128; } 
        }

        /// <summary>
        /// Written as one byte by casting, and read back with an unchecked cast from a byte.
        /// </summary>
        public TelbezoVoiceTaggingMode TaggingMode 
        { 
            get { return taggingMode; } 
            set 
            { 
                if (value == this.TaggingMode) 
                    return;
             
                taggingMode = value; 
                 
                OnPropertyChanged(new PropertyChangedEventArgs("TaggingMode"));
            }
        }
        public bool HasTaggingMode 
        { 
            get { return this.widthCache < 128; } 
        }

        /// <summary>
        /// Written with BinaryWriter.Write(UInt16) and read with ReadUInt16. Two bytes are used
        /// each way, matching the 2 that Width counts.
        /// </summary>
        public UInt16 VoiceCvlan 
        { 
            get { return voiceCvlan; } 
            set 
            { 
                if (value == this.VoiceCvlan) 
                    return;
             
                voiceCvlan = value; 
                 
                OnPropertyChanged(new PropertyChangedEventArgs("VoiceCvlan"));
            }
        }
        public bool HasVoiceCvlan 
        { 
            get { return this.widthCache < 128; } 
        }

        public UInt16 VoiceSvlan 
        { 
            get { return voiceSvlan; } 
            set 
            { 
                if (value == this.VoiceSvlan) 
                    return;
             
                voiceSvlan = value; 
                 
                OnPropertyChanged(new PropertyChangedEventArgs("VoiceSvlan"));
            }
        }
        public bool HasVoiceSvlan 
        { 
            get { return this.widthCache < 128; } 
        }

        /// <summary>
        /// A single byte and the last of the known fields. Anything after it inside the container
        /// becomes unparsed bytes.
        /// </summary>
        public byte VoicePri 
        { 
            get { return voicePri; } 
            set 
            { 
                if (value == this.VoicePri) 
                    return;
             
                voicePri = value; 
                 
                OnPropertyChanged(new PropertyChangedEventArgs("VoicePri"));
            }
        }
        public bool HasVoicePri 
        { 
            get { return this.widthCache < 128; } 
        }

        /// <summary>
        /// Width is the one-byte container length written before the fields. A cached value of 128
        /// or more is returned as is; otherwise it is the sum of the present fields plus unparsed
        /// bytes, e.g. 1+4+4+4+1+32+32+1+2+2+1 = 84 with nothing unparsed.
        /// </summary>
        public byte Width
        {
            get
            {
                // A cached width of 128 or more is reported unchanged, so repacking writes the
                // same width byte that was read. Every Has* is false in that case, so no field
                // would be counted anyway.
                if (this.widthCache >= 128)
                    return this.widthCache;

                int calculatedWidth = 0;
                    
                // Unparsed bytes are counted first. For example, a container unpacked from width
                // 90 keeps 6 extra bytes and recomputes to 84 + 6 = 90.
                calculatedWidth += this.unparsedBytes.Count;
                if (this.HasVoiceIPMode)
                    ++calculatedWidth;
                if (this.HasIadIPAddr)
                    calculatedWidth += 4;
                if (this.HasIadNetMask)
                    calculatedWidth += 4;
                if (this.HasIadDefaultGW)
                    calculatedWidth += 4;
                if (this.HasPppoeMode)
                    ++calculatedWidth;
                if (this.HasPppoeUsername)
                    calculatedWidth += 32;
                if (this.HasPppoePassword)
                    calculatedWidth += 32;
                if (this.HasTaggingMode)
                    ++calculatedWidth;
                if (this.HasVoiceCvlan)
                    calculatedWidth += 2;
                if (this.HasVoiceSvlan)
                    calculatedWidth += 2;
                if (this.HasVoicePri)
                    ++calculatedWidth;
                
                // A container holds at most 128 bytes; exactly 128 is encoded as 0, matching how
                // UnpackClassifiedFields reads a width of 0 as 128.
                if (calculatedWidth > 128)
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                // With 84 bytes of fields, 44 unparsed bytes reach exactly 128, which is packed as
                // 0. With 45 unparsed bytes the total is 129, and the getter throws.
                if (calculatedWidth == 128)
                    calculatedWidth = 0;

                // The cast cannot truncate, because only values from 0 to 127 reach this line.
                return (byte)calculatedWidth;
            }

            set
            {
                // Only the cache is set; a value below 128 does not become the reported width,
                // since the getter then recalculates from the fields.
                this.widthCache = value;
            }
        }

        /// <summary>
        /// The constructor sets the leaf through base.Leaf, which calls the base setter directly.
        /// That assignment therefore does not pass through this override's check.
        /// </summary>
        public override TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // The leaf is fixed for this type; assigning the same value is accepted and
                // ignored, any other value throws.
                if (value != TelbezoLeafExtAttribute.VoipGlobalParameters)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from VoipGlobalParameters");
            }
        }

        /// <summary>
        /// Returns the stored ReadOnlyCollection itself. Its mutating IList members throw
        /// NotSupportedException, so callers cannot change the unparsed bytes through it.
        /// </summary>
        public IList<byte> GetUnparsedBytes()
        {
        return this.unparsedBytes;
        }

        #region Equals

        /// <summary>
        /// Compares the base part, then each value together with its presence flag; unparsed bytes
        /// and the cached width take part only through the Has* results.
        /// </summary>
        public bool Equals(TelbezoExtAttributeValueVoipGlobalParameters other)
        {
            if (other == null)
                return false;
            if (!base.Equals(other))
                return false;
            // Each value is compared even though presence is shared. Two objects whose fields are
            // all absent still differ if any stored value differs.
            if (!this.VoiceIPMode.Equals(other.VoiceIPMode))
                return false;
            if (this.HasVoiceIPMode != other.HasVoiceIPMode)
                return false;
            if (!this.IadIPAddr.Equals(other.IadIPAddr))
                return false;
            if (this.HasIadIPAddr != other.HasIadIPAddr)
                return false;
            if (!this.IadNetMask.Equals(other.IadNetMask))
                return false;
            if (this.HasIadNetMask != other.HasIadNetMask)
                return false;
            if (!this.IadDefaultGW.Equals(other.IadDefaultGW))
                return false;
            if (this.HasIadDefaultGW != other.HasIadDefaultGW)
                return false;
            if (!this.PppoeMode.Equals(other.PppoeMode))
                return false;
            if (this.HasPppoeMode != other.HasPppoeMode)
                return false;
            if (!this.PppoeUsername.EntriesEqual(other.PppoeUsername))
                return false;
            if (this.HasPppoeUsername != other.HasPppoeUsername)
                return false;
            if (!this.PppoePassword.EntriesEqual(other.PppoePassword))
                return false;
            if (this.HasPppoePassword != other.HasPppoePassword)
                return false;
            if (!this.TaggingMode.Equals(other.TaggingMode))
                return false;
            if (this.HasTaggingMode != other.HasTaggingMode)
                return false;
            if (!this.VoiceCvlan.Equals(other.VoiceCvlan))
                return false;
            if (this.HasVoiceCvlan != other.HasVoiceCvlan)
                return false;
            if (!this.VoiceSvlan.Equals(other.VoiceSvlan))
                return false;
            if (this.HasVoiceSvlan != other.HasVoiceSvlan)
                return false;
            if (!this.VoicePri.Equals(other.VoicePri))
                return false;
            if (this.HasVoicePri != other.HasVoicePri)
                return false;
            return true;
        }

        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            // Accepts derived types too, then defers to the typed comparison.
            return other != null &&
                   typeof( TelbezoExtAttributeValueVoipGlobalParameters ).IsAssignableFrom(other.GetType())
                   && this.Equals((TelbezoExtAttributeValueVoipGlobalParameters)other );
        }

        #endregion

        #region Pack

        public override void Pack(BinaryWriter writer)
        {
            // The base header goes first, then the width byte, then the fields in the order
            // UnpackClassifiedFields reads them.
            base.Pack(writer);
            // Width is evaluated here, after base.Pack has already written the base header. It
            // throws InvalidOperationException if the content totals more than 128 bytes.
            writer.Write(this.Width);
            if (this.HasVoiceIPMode)
            writer.Write((byte)this.VoiceIPMode);
            if (this.HasIadIPAddr)
                this.IadIPAddr.Pack(writer);
            if (this.HasIadNetMask)
                this.IadNetMask.Pack(writer);
            if (this.HasIadDefaultGW)
                this.IadDefaultGW.Pack(writer);
            if (this.HasPppoeMode)
            writer.Write((byte)this.PppoeMode);
            if (this.HasPppoeUsername)
            {
        
                // Writes every entry, which is 32 bytes given the bounds enforced on this list.
                for (int count = 0; count < this.PppoeUsername.Count; count++)
                {
                    writer.Write(this.PppoeUsername[count]);
                }
            } 
            if (this.HasPppoePassword)
            {
        
                for (int count = 0; count < this.PppoePassword.Count; count++)
                {
                    writer.Write(this.PppoePassword[count]);
                }
            } 
            if (this.HasTaggingMode)
            writer.Write((byte)this.TaggingMode);
            // The VLAN values use the writer's UInt16 overload, two bytes each, and are read back
            // with ReadUInt16.
            if (this.HasVoiceCvlan)
            writer.Write(this.VoiceCvlan);
            if (this.HasVoiceSvlan)
            writer.Write(this.VoiceSvlan);
            if (this.HasVoicePri)
            writer.Write(this.VoicePri);
            // Unparsed bytes are written last, after VoicePri, so they keep their place in the
            // container across an unpack and repack. An empty collection writes nothing.
            writer.Write(this.unparsedBytes.ToArray());
            }

        #endregion

        #region CloneSpecific

        /// <summary>
        /// Address and list fields are cloned so the copy shares no mutable state; the cached width
        /// and unparsed bytes are copied, so the clone reports the same width and fields present.
        /// </summary>
        public TelbezoExtAttributeValueVoipGlobalParameters CloneSpecific()
        {
            // The copy starts from the default constructor and is then overwritten through the
            // setters. Values equal to the defaults return early and leave the defaults in place.
            TelbezoExtAttributeValueVoipGlobalParameters clone = new TelbezoExtAttributeValueVoipGlobalParameters();
            clone.VoiceIPMode = this.VoiceIPMode;
            clone.IadIPAddr = this.IadIPAddr.Clone();
            clone.IadNetMask = this.IadNetMask.Clone();
            clone.IadDefaultGW = this.IadDefaultGW.Clone();
            clone.PppoeMode = this.PppoeMode;
            // The cloned list must keep the 32-to-32 bounds, or the PppoeUsername setter throws
            // ArgumentException.
            clone.PppoeUsername = this.PppoeUsername.Clone();
            clone.PppoePassword = this.PppoePassword.Clone();
            clone.TaggingMode = this.TaggingMode;
            clone.VoiceCvlan = this.VoiceCvlan;
            clone.VoiceSvlan = this.VoiceSvlan;
            clone.VoicePri = this.VoicePri;
            clone.widthCache = this.widthCache;
            // Only the reference is assigned, so both objects hold the same read-only collection.
            clone.unparsedBytes = this.unparsedBytes;
            return clone;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Counts the width byte itself (the fixed 1) plus the same field sizes as Width, so with
        /// all fields present and nothing unparsed this is 85.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int byteLength = 0;

            byteLength += this.unparsedBytes.Count;
            // The fixed 1 is the width byte. When every field is absent because the cached width
            // is 128 or more, the result is 1 plus the unparsed count.
            byteLength += 1;
            if (this.HasVoiceIPMode)
                ++byteLength;
            if (this.HasIadIPAddr)
                byteLength += 4;
            if (this.HasIadNetMask)
                byteLength += 4;
            if (this.HasIadDefaultGW)
                byteLength += 4;
            if (this.HasPppoeMode)
                ++byteLength;
            if (this.HasPppoeUsername)
                byteLength += 32;
            if (this.HasPppoePassword)
                byteLength += 32;
            if (this.HasTaggingMode)
                ++byteLength;
            if (this.HasVoiceCvlan)
                byteLength += 2;
            if (this.HasVoiceSvlan)
                byteLength += 2;
            if (this.HasVoicePri)
                ++byteLength;

            return byteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            byte width = 0;

            try
            {

                // This byte is read from the caller's reader before it is replaced, so the width
                // byte itself lies outside the constrained region. Building the new reader needs a
                // constructor on the reader's type that takes a Stream; otherwise the failure is
                // reported as Width.
                width = reader.ReadByte();
                // The width byte bounds what follows: 1 to 127 limits the reader to that many
                // bytes, 0 means a full 128-byte container, and 128 or more maps to a zero-byte
                // limit. The reader is rebuilt around a ConstrainedStream of the same reader type
                // so every later read stops at the container edge.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new Utilities.ConstrainedStream(reader.BaseStream, width != 0 ? (width < 128 ? (UInt32)width : 0) : 128));
            }
            catch (Exception)
            {
                // A failed width read or reader construction is reported under the Width field
                // name; each later step likewise wraps its failure with the field that was being
                // read.
                throw new MessageUnpackException("Width");
            }

            // The raw width is cached before any field is read, because every Has* property tests
            // it; with a width of 128 or more all fields are treated as absent and only the
            // trailing bytes are kept.
            this.widthCache = width;
            // Each field has its own try block, so a failure names the first field whose read
            // failed, and fields already read keep their new values. For example, a width byte of
            // 84 allows exactly the 84 field bytes and leaves nothing unparsed. A width of 0
            // allows 128, so after the same 84 bytes the last 44 become unparsed. A width of 200
            // allows 0 bytes, and every field is skipped.
            try
            {
            if (this.HasVoiceIPMode)
                this.VoiceIPMode = (TelbezoVoiceIPMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VoiceIPMode");
            }

            try
            {
            // Unpack fills the existing address without going through the IadIPAddr setter. This
            // object therefore raises no PropertyChanged for the address, unlike the enum and
            // integer fields assigned below.
            if (this.HasIadIPAddr)
                this.IadIPAddr.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IadIPAddr");
            }

            try
            {
            if (this.HasIadNetMask)
                this.IadNetMask.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IadNetMask");
            }

            try
            {
            // Example: with a width of 10, the mode and the first two addresses take 9 bytes,
            // leaving 1 byte for the gateway. If that read fails, the error is reported as
            // IadDefaultGW.
            if (this.HasIadDefaultGW)
                this.IadDefaultGW.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IadDefaultGW");
            }

            try
            {
            // The byte is cast to TelbezoPppoeMode without checking the value and assigned through
            // the setter, which raises PropertyChanged only if the value changes.
            if (this.HasPppoeMode)
                this.PppoeMode = (TelbezoPppoeMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PppoeMode");
            }

            try
            {
            if (this.HasPppoeUsername)
            {
                // Reads into the existing list one entry at a time, so exactly Count bytes, 32
                // under the enforced bounds, are consumed from the container.
                for ( int count = 0; count < this.PppoeUsername.Count; count++)
                {
                    this.PppoeUsername[count] = reader.ReadByte();
                }
            }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PppoeUsername");
            }

            try
            {
            if (this.HasPppoePassword)
            {
                // This is the same in-place fill as the username. The list's own Count, not the
                // bytes left in the width, decides how many bytes are read.
                for ( int count = 0; count < this.PppoePassword.Count; count++)
                {
                    this.PppoePassword[count] = reader.ReadByte();
                }
            }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PppoePassword");
            }

            try
            {
            if (this.HasTaggingMode)
                this.TaggingMode = (TelbezoVoiceTaggingMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TaggingMode");
            }

            try
            {
            // ReadUInt16 consumes two bytes, matching the UInt16 that Pack writes for this field.
            if (this.HasVoiceCvlan)
                this.VoiceCvlan = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VoiceCvlan");
            }

            try
            {
            if (this.HasVoiceSvlan)
                this.VoiceSvlan = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VoiceSvlan");
            }

            try
            {
            // This is the last known field. Whatever the constrained reader still holds after it
            // is collected as unparsed bytes.
            if (this.HasVoicePri)
                this.VoicePri = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VoicePri");
            }

            // Whatever the constrained stream still holds after the known fields is kept as
            // unparsed bytes, so a longer container survives a round trip; Width and
            // GetSpecificByteLength both count these bytes.
            this.unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns the typed copy as object to satisfy the base's Clone signature. Callers that
        /// know the type can call CloneSpecific and avoid the cast.
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion
    }

    /// <summary>
    /// Describes the structure to the editing framework by its name, display name, category, length
    /// field info and field list.
    /// </summary>
    internal class TelbezoExtAttributeValueVoipGlobalParametersDescriptor: StructureDescriptor<TelbezoExtAttributeValueVoipGlobalParameters>
    {

        /// <summary>
        /// Tells the editing framework that Width is this structure's length field, with nothing
        /// added to it, and how to reach the trailing bytes kept after unpacking.
        /// </summary>
        class TelbezoExtAttributeValueVoipGlobalParametersLengthFieldInfo : ILengthFieldInfo
        {
            /// <summary>
            /// A new Width descriptor instance is created on every access.
            /// </summary>
            public IFieldDescriptor Field
            {
                get
                {
                    return new TelbezoExtAttributeValueVoipGlobalParameters_WidthFieldDescriptor();
                }
            }

            public int Add
            {
                get
                {
                    return 0;
                }
            }

            public LengthFieldOptions Options
            {
                get
                {
                    return LengthFieldOptions.AllowOnlyMax;
                }
            }

            /// <summary>
            /// The parent is cast directly, so passing an object of any other type throws
            /// InvalidCastException.
            /// </summary>
            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((TelbezoExtAttributeValueVoipGlobalParameters)parent).GetUnparsedBytes();
            }
        }

        public TelbezoExtAttributeValueVoipGlobalParametersDescriptor():
            base("TelbezoExtAttributeValueVoipGlobalParameters", 
                    "TELBEZO Ext Attribute Value VoIP Global Parameters", 
                    "",
                    Categories.Misc,
                    new TelbezoExtAttributeValueVoipGlobalParametersLengthFieldInfo())
        {
        }

            /// <summary>
            /// Width comes first and the remaining fields follow the order Pack writes them, so the
            /// listing matches the wire layout. A new array is built on each call.
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetFields()
            {
        
                var descriptors = new IFieldDescriptor[]{
                    new TelbezoExtAttributeValueVoipGlobalParameters_WidthFieldDescriptor(),
                    new TelbezoExtAttributeValueVoipGlobalParameters_VoiceIPModeFieldDescriptor(),
                    new TelbezoExtAttributeValueVoipGlobalParameters_IadIPAddrFieldDescriptor(),
                    new TelbezoExtAttributeValueVoipGlobalParameters_IadNetMaskFieldDescriptor(),
                    new TelbezoExtAttributeValueVoipGlobalParameters_IadDefaultGWFieldDescriptor(),
                    new TelbezoExtAttributeValueVoipGlobalParameters_PppoeModeFieldDescriptor(),
                    new TelbezoExtAttributeValueVoipGlobalParameters_PppoeUsernameFieldDescriptor(),
                    new TelbezoExtAttributeValueVoipGlobalParameters_PppoePasswordFieldDescriptor(),
                    new TelbezoExtAttributeValueVoipGlobalParameters_TaggingModeFieldDescriptor(),
                    new TelbezoExtAttributeValueVoipGlobalParameters_VoiceCvlanFieldDescriptor(),
                    new TelbezoExtAttributeValueVoipGlobalParameters_VoiceSvlanFieldDescriptor(),
                    new TelbezoExtAttributeValueVoipGlobalParameters_VoicePriFieldDescriptor()}; 


                return descriptors;

        }
    }

    /// <summary>
    /// GetValue reads through Width's getter. Showing the value therefore recomputes it, and it
    /// throws InvalidOperationException if the content exceeds 128 bytes.
    /// </summary>
    internal class TelbezoExtAttributeValueVoipGlobalParameters_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueVoipGlobalParameters>
    {
        #region Constructor

        public TelbezoExtAttributeValueVoipGlobalParameters_WidthFieldDescriptor(): base("Width", "Width","")
        {
        }

        #endregion

        #region Overrides of FieldDescriptor

        /// <summary>
        /// Width is computed from the fields, so editors may show it but not set it.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
        {
            return parent.Width;
        }


        #endregion
    }

    /// <summary>
    /// The default offered here is StaticIP, the same value the parameterless constructor assigns.
    /// </summary>
    internal class TelbezoExtAttributeValueVoipGlobalParameters_VoiceIPModeFieldDescriptor: FieldDescriptor<TelbezoVoiceIPMode, TelbezoExtAttributeValueVoipGlobalParameters>
        {
            #region Constructor
    
            public TelbezoExtAttributeValueVoipGlobalParameters_VoiceIPModeFieldDescriptor():
                base("VoiceIPMode",
                             "Voice IP Mode",
                             "TELBEZO Voice IP Mode"
                            ) 
            {}
    
            #endregion
    
            #region Overrides of FieldDescriptor
    
            public override bool HasDefaultValue
            {
                get
                {
                    return true;
                }
            }
    
            public override TelbezoVoiceIPMode DefaultValue
            {
                get
                {
                    const TelbezoVoiceIPMode defaultValue = TelbezoVoiceIPMode.StaticIP;
                    return defaultValue;
                }
            }
    
            public override TelbezoVoiceIPMode GetValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return  parent.VoiceIPMode;
            }
    
            /// <summary>
            /// Goes through the VoiceIPMode setter, so setting the current value raises no
            /// PropertyChanged event.
            /// </summary>
            public override void SetValue(TelbezoExtAttributeValueVoipGlobalParameters parent, TelbezoVoiceIPMode value)
            {
                parent.VoiceIPMode = value;
            }
    
            /// <summary>
            /// Reflects the shared presence test, so after a width of 128 or more it is false for
            /// every field at once.
            /// </summary>
            public override bool GetHasValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return parent.HasVoiceIPMode;
            }
    
            #endregion
        }

    /// <summary>
    /// SetValue goes through the IadIPAddr setter, so a null value throws ArgumentNullException,
    /// and a non-null value replaces the held instance rather than filling it.
    /// </summary>
    internal class TelbezoExtAttributeValueVoipGlobalParameters_IadIPAddrFieldDescriptor: FieldDescriptor<Utilities.IpAddress, TelbezoExtAttributeValueVoipGlobalParameters>
        {
            #region Constructor
    
            public TelbezoExtAttributeValueVoipGlobalParameters_IadIPAddrFieldDescriptor():
                base("IadIPAddr",
                             "IAD IP Address",
                             "IAD IP Address"
                            ) 
            {}
    
            #endregion
    
            #region Overrides of FieldDescriptor
    
            public override Utilities.IpAddress GetValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return  parent.IadIPAddr;
            }
    
            public override void SetValue(TelbezoExtAttributeValueVoipGlobalParameters parent, Utilities.IpAddress value)
            {
                parent.IadIPAddr = value;
            }
    
            public override bool GetHasValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return parent.HasIadIPAddr;
            }
    
            #endregion
        }

    /// <summary>
    /// Follows the same pattern as the IAD IP address descriptor: reads and writes go through the
    /// IadNetMask property and its null check.
    /// </summary>
    internal class TelbezoExtAttributeValueVoipGlobalParameters_IadNetMaskFieldDescriptor: FieldDescriptor<Utilities.IpAddress, TelbezoExtAttributeValueVoipGlobalParameters>
        {
            #region Constructor
    
            public TelbezoExtAttributeValueVoipGlobalParameters_IadNetMaskFieldDescriptor():
                base("IadNetMask",
                             "IAD Network Mask",
                             "IAD Net Mask Address"
                            ) 
            {}
    
            #endregion
    
            #region Overrides of FieldDescriptor
    
            public override Utilities.IpAddress GetValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return  parent.IadNetMask;
            }
    
            public override void SetValue(TelbezoExtAttributeValueVoipGlobalParameters parent, Utilities.IpAddress value)
            {
                parent.IadNetMask = value;
            }
    
            public override bool GetHasValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return parent.HasIadNetMask;
            }
    
            #endregion
        }

    /// <summary>
    /// Follows the same pattern as the other address descriptors, forwarding to IadDefaultGW and
    /// HasIadDefaultGW.
    /// </summary>
    internal class TelbezoExtAttributeValueVoipGlobalParameters_IadDefaultGWFieldDescriptor: FieldDescriptor<Utilities.IpAddress, TelbezoExtAttributeValueVoipGlobalParameters>
        {
            #region Constructor
    
            public TelbezoExtAttributeValueVoipGlobalParameters_IadDefaultGWFieldDescriptor():
                base("IadDefaultGW",
                             "IAD Default Gateway",
                             "IAD Default Gateway"
                            ) 
            {}
    
            #endregion
    
            #region Overrides of FieldDescriptor
    
            public override Utilities.IpAddress GetValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return  parent.IadDefaultGW;
            }
    
            public override void SetValue(TelbezoExtAttributeValueVoipGlobalParameters parent, Utilities.IpAddress value)
            {
                parent.IadDefaultGW = value;
            }
    
            public override bool GetHasValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return parent.HasIadDefaultGW;
            }
    
            #endregion
        }

    /// <summary>
    /// The default offered here is Auto, matching the value the parameterless constructor assigns.
    /// </summary>
    internal class TelbezoExtAttributeValueVoipGlobalParameters_PppoeModeFieldDescriptor: FieldDescriptor<TelbezoPppoeMode, TelbezoExtAttributeValueVoipGlobalParameters>
        {
            #region Constructor
    
            public TelbezoExtAttributeValueVoipGlobalParameters_PppoeModeFieldDescriptor():
                base("PppoeMode",
                             "PPPoE Mode",
                             "PPPoE Mode"
                            ) 
            {}
    
            #endregion
    
            #region Overrides of FieldDescriptor
    
            public override bool HasDefaultValue
            {
                get
                {
                    return true;
                }
            }
    
            public override TelbezoPppoeMode DefaultValue
            {
                get
                {
                    const TelbezoPppoeMode defaultValue = TelbezoPppoeMode.Auto;
                    return defaultValue;
                }
            }
    
            public override TelbezoPppoeMode GetValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return  parent.PppoeMode;
            }
    
            public override void SetValue(TelbezoExtAttributeValueVoipGlobalParameters parent, TelbezoPppoeMode value)
            {
                parent.PppoeMode = value;
            }
    
            public override bool GetHasValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return parent.HasPppoeMode;
            }
    
            #endregion
        }

    /// <summary>
    /// SetValue replaces the whole list through the setter, which throws ArgumentException unless
    /// the new list is bounded 32 to 32.
    /// </summary>
    internal class TelbezoExtAttributeValueVoipGlobalParameters_PppoeUsernameFieldDescriptor: FieldDescriptor<BoundedList<byte>, TelbezoExtAttributeValueVoipGlobalParameters>
        {
            #region Constructor
    
            public TelbezoExtAttributeValueVoipGlobalParameters_PppoeUsernameFieldDescriptor():
                base("PppoeUsername",
                             "PPPoE Username",
                             "PPPoE Username"
                            ) 
            {}
    
            #endregion
    
            #region Methods
    
            /// <summary>
            /// Matches the 32-to-32 bounds the setter demands, so a list built from this info is
            /// accepted by the setter.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                // Matches the 32-to-32 bounds the setter demands, so editors cannot produce a list
                // the setter would reject.
                return new ListFieldInfo<byte>(32, 32);
            }
    
            #endregion
            #region Overrides of FieldDescriptor
    
            public override BoundedList<byte> GetValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return  parent.PppoeUsername;
            }
    
            public override void SetValue(TelbezoExtAttributeValueVoipGlobalParameters parent, BoundedList<byte> value)
            {
                parent.PppoeUsername = value;
            }
    
            public override bool GetHasValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return parent.HasPppoeUsername;
            }
    
            #endregion
        }

    /// <summary>
    /// Follows the same rules as the username descriptor: the list info is 32 to 32, and SetValue
    /// goes through the bounds-checking setter.
    /// </summary>
    internal class TelbezoExtAttributeValueVoipGlobalParameters_PppoePasswordFieldDescriptor: FieldDescriptor<BoundedList<byte>, TelbezoExtAttributeValueVoipGlobalParameters>
        {
            #region Constructor
    
            public TelbezoExtAttributeValueVoipGlobalParameters_PppoePasswordFieldDescriptor():
                base("PppoePassword",
                             "PPPoE Password",
                             "PPPoE Password"
                            ) 
            {}
    
            #endregion
    
            #region Methods
    
            public override IListFieldInfo GetListInfo()
            {
                // Must stay equal to the password list's bounds, or lists built from this info
                // would be rejected by the PppoePassword setter.
                return new ListFieldInfo<byte>(32, 32);
            }
    
            #endregion
            #region Overrides of FieldDescriptor
    
            public override BoundedList<byte> GetValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return  parent.PppoePassword;
            }
    
            public override void SetValue(TelbezoExtAttributeValueVoipGlobalParameters parent, BoundedList<byte> value)
            {
                parent.PppoePassword = value;
            }
    
            public override bool GetHasValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return parent.HasPppoePassword;
            }
    
            #endregion
        }

    /// <summary>
    /// The default offered here is Tag, matching the value the parameterless constructor assigns.
    /// Reads and writes forward to TaggingMode and HasTaggingMode.
    /// </summary>
    internal class TelbezoExtAttributeValueVoipGlobalParameters_TaggingModeFieldDescriptor: FieldDescriptor<TelbezoVoiceTaggingMode, TelbezoExtAttributeValueVoipGlobalParameters>
        {
            #region Constructor
    
            public TelbezoExtAttributeValueVoipGlobalParameters_TaggingModeFieldDescriptor():
                base("TaggingMode",
                             "Tagging Mode",
                             "Tagging Mode"
                            ) 
            {}
    
            #endregion
    
            #region Overrides of FieldDescriptor
    
            public override bool HasDefaultValue
            {
                get
                {
                    return true;
                }
            }
    
            public override TelbezoVoiceTaggingMode DefaultValue
            {
                get
                {
                    const TelbezoVoiceTaggingMode defaultValue = TelbezoVoiceTaggingMode.Tag;
                    return defaultValue;
                }
            }
    
            public override TelbezoVoiceTaggingMode GetValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return  parent.TaggingMode;
            }
    
            public override void SetValue(TelbezoExtAttributeValueVoipGlobalParameters parent, TelbezoVoiceTaggingMode value)
            {
                parent.TaggingMode = value;
            }
    
            public override bool GetHasValue(TelbezoExtAttributeValueVoipGlobalParameters parent)
            {
                return parent.HasTaggingMode;
            }
    
            #endregion
        }

}
