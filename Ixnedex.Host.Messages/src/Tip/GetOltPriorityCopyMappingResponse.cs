using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response body for message 89: 10 reserved bytes, two mode words, precedence, default CoS,
    /// then two counted maps.
    /// </summary>
    public class GetOltPriorityCopyMappingResponseBase : PackableNotifyBase, IEquatable<GetOltPriorityCopyMappingResponseBase>
    {
        private BoundedList<byte> setToZero;
        private PriCopySelect modeA;
        private PriCopySelect modeB;
        private PriCopyPrec prec;
        private byte defaultCos;
        private BoundedList<byte> mapA;
        private BoundedList<byte> mapB;

        public GetOltPriorityCopyMappingResponseBase() 
        {

            // Fixed at 10 entries, matching the reserved block in the request.
            setToZero = new BoundedList<byte>( 10, 10 );
            modeA = (PriCopySelect)0;
            modeB = (PriCopySelect)0;
            prec = PriCopyPrec.A;
            defaultCos = 0;
            // Each map holds at most 8 entries; the -1 minimum is passed on to BoundedList as it
            // stands.
            mapA = new BoundedList<byte>( -1, 8 );
            mapB = new BoundedList<byte>( -1, 8 );
        }
        public GetOltPriorityCopyMappingResponseBase(IList<byte> setToZero, PriCopySelect modeA, PriCopySelect modeB, PriCopyPrec prec, byte defaultCos, IEnumerable<byte> mapA, IEnumerable<byte> mapB) : this()
        {

            this.SetToZero.SetEntries(setToZero);
            this.ModeA = modeA;
            this.ModeB = modeB;
            this.Prec = prec;
            this.DefaultCos = defaultCos;
            // AddRange appends to the list made by this(), so the bounds checks of that list apply
            // to the added entries.
            this.MapA.AddRange(mapA);
            this.MapB.AddRange(mapB);
        }
        public GetOltPriorityCopyMappingResponseBase(IList<byte> setToZero, PriCopySelect modeA, PriCopySelect modeB, PriCopyPrec prec, byte defaultCos, IEnumerable<byte> mapA, params byte[] mapB) : this()
        {

            this.SetToZero.SetEntries(setToZero);
            this.ModeA = modeA;
            this.ModeB = modeB;
            this.Prec = prec;
            this.DefaultCos = defaultCos;
            this.MapA.AddRange(mapA);
            this.MapB.AddRange(mapB);
        }

        public BoundedList<byte> SetToZero
        {
            get { return setToZero; }
            set
            {
                if (value == SetToZero)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // Ensure the values of this list are not changed.
                if (value.MinimumEntries != setToZero.MinimumEntries || value.MaximumEntries != setToZero.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                setToZero = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SetToZero"));
            }
        }
        public PriCopySelect ModeA
        {
            get { return modeA; }
            set
            { 
                if ( value == ModeA )
                    return;

                modeA = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ModeA"));
            }
        }
        public PriCopySelect ModeB
        {
            get { return modeB; }
            set
            { 
                if ( value == ModeB )
                    return;

                modeB = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ModeB"));
            }
        }
        public PriCopyPrec Prec
        {
            get { return prec; }
            set
            { 
                if ( value == Prec )
                    return;

                prec = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Prec"));
            }
        }
        public byte DefaultCos
        {
            get { return defaultCos; }
            set
            { 
                if ( value == DefaultCos )
                    return;

                defaultCos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultCos"));
            }
        }
        /// <summary>
        /// Cast to byte because the wire count is one byte; with a maximum of 8 entries it cannot
        /// overflow.
        /// </summary>
        public byte MapACount { get { return (byte) MapA.Count; } }
        public BoundedList<byte> MapA
        {
            get { return mapA; }
            set
            {
                if (value == MapA)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // Ensure the values of this list are not changed.
                if (value.MinimumEntries != mapA.MinimumEntries || value.MaximumEntries != mapA.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                mapA = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MapA"));
            }
        }
        public byte MapBCount { get { return (byte) MapB.Count; } }
        public BoundedList<byte> MapB
        {
            get { return mapB; }
            set
            {
                if (value == MapB)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // Ensure the values of this list are not changed.
                if (value.MinimumEntries != mapB.MinimumEntries || value.MaximumEntries != mapB.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                mapB = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MapB"));
            }
        }

        public bool Equals(GetOltPriorityCopyMappingResponseBase other)
        {
            if ((object)other == null)
                return false;

            return this.SetToZero.EntriesEqual(other.SetToZero)
                && this.ModeA.Equals(other.ModeA)
                && this.ModeB.Equals(other.ModeB)
                && this.Prec.Equals(other.Prec)
                && this.DefaultCos.Equals(other.DefaultCos)
                && this.MapA.EntriesEqual(other.MapA)
                && this.MapB.EntriesEqual(other.MapB);
        }

        /// <summary>
        /// Field order here fixes the wire layout; Unpack and GetByteLength must follow the same
        /// order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Write the entries
            for (int i = 0; i < SetToZero.Count; i++)
                writer.Write(SetToZero[i]);

            // Each mode is written as 2 bytes, so its enum values must fit in 16 bits.
            writer.Write((UInt16)ModeA);
            writer.Write((UInt16)ModeB);
            writer.Write((byte)Prec);
            writer.Write(DefaultCos);
            // Each map is prefixed by a one-byte count, which lets the receiver read a
            // variable-length list.
            writer.Write(MapACount);
            for (int i = 0; i < MapA.Count; i++)
                writer.Write((byte)MapA[i]);
            writer.Write(MapBCount);
            for (int i = 0; i < MapB.Count; i++)
                writer.Write((byte)MapB[i]);
        }
        public override void Unpack(BinaryReader reader)
        {
            // Shared loop index for the fixed-size reserved block below.
            int i;

            // Read the entries
            try { for (i = 0; i < SetToZero.Count; i++) SetToZero[i] = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("SetToZero"); }

            try { ModeA = (PriCopySelect)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("ModeA"); }
            try { ModeB = (PriCopySelect)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("ModeB"); }
            try { Prec = (PriCopyPrec)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Prec"); }
            try { DefaultCos = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("DefaultCos"); }
            // This local count hides the MapACount property; the loop must use the count just
            // read, not the list size.
            byte MapACount = 0; try { MapACount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("MapACount"); }
            try
            {
                // Clearing first makes unpack replace old entries instead of appending to them.
                MapA.Clear();
                // Adding more entries than the list allows fails through BoundedList and is
                // reported as a MapA unpack error.
                while (MapA.Count < MapACount)
                {
                byte entry_1 = reader.ReadByte();
                    MapA.Add(entry_1);
                }
            }
            catch (Exception) { throw new MessageUnpackException("MapA"); }
            byte MapBCount = 0; try { MapBCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("MapBCount"); }
            try
            {
                // Cleared before reading, as MapA is, so earlier entries are not kept.
                MapB.Clear();
                while (MapB.Count < MapBCount)
                {
                byte entry_2 = reader.ReadByte();
                    MapB.Add(entry_2);
                }
            }
            catch (Exception) { throw new MessageUnpackException("MapB"); }
        }

        /// <summary>
        /// Example: with 3 entries in MapA and 2 in MapB, the length is 10+2+2+1+1+1+3+1+2 = 23
        /// bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;

            // 10 for SetToZero. (10 * 1) = 10 bytes
            length += 10;

            // PriCopySelect for ModeA. (1 * 2) = 2 bytes
            length += 2;

            // PriCopySelect for ModeB. (1 * 2) = 2 bytes
            length += 2;

            // PriCopyPrec for Prec. (1 * 1) = 1 bytes
            length += 1;

            // Byte for DefaultCos. (1 * 1) = 1 bytes
            length += 1;

            // Byte for MapACount. (1 * 1) = 1 bytes
            length += 1;

            // Entries for MapA. (1 * N) = N bytes
            length += MapA.Count;

            // Byte for MapBCount. (1 * 1) = 1 bytes
            length += 1;

            // Entries for MapB. (1 * N) = N bytes
            length += MapB.Count;

            return length;
        }
    }

    /// <summary>
    /// Reply type for message 89; its ID must match the request's for the framework to pair them.
    /// </summary>
    public class GetOltPriorityCopyMappingResponse : GetOltPriorityCopyMappingResponseBase, IMessageResponse, ICloneable, IEquatable<GetOltPriorityCopyMappingResponse>
    {
        /// <summary>
        /// Constructor an empty response object.
        /// </summary>
        public GetOltPriorityCopyMappingResponse() : base() {}

        /// <summary>
        /// Gets the Message ID that is transmitted by this message. All message part instances
        /// that are to be transmitted must have a unique ID relative to other messages in their
        /// same class. As an example, adding two requests to one class that have the same ID would
        /// cause an error condition, but two requests with the same Message ID is OK as long as they
        /// are not added to the same class.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 89; } }

        /// <summary>
        /// Returns true if the other object value is the same as this objects.
        /// </summary>
        /// <param name="other">The other object to check for equivalence.</param>
        /// <returns>True if the objects are logically equal.</returns>
        public bool Equals(GetOltPriorityCopyMappingResponse other)
        {
            if ((object)other == null)
                return false;

            return base.Equals(other);
        }

        /// <summary>
        /// Packs this object instance to the writer as Little Endian.
        /// </summary>
        /// <param name="writer">The writer to pack this object instance into.</param>
        /// <remarks>
        /// This method is provided as a convenience method, and its use is not required.
        /// It provides an easy way to completely write the object instance to a <see cref="System.IO.BinaryWriter"/>
        /// stream.
        /// </remarks>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks an instance of this class from a reader in Little Endian format.
        /// Any existing data in this object instance will be overwritten.
        /// </summary>
        /// <param name="reader">The reader to unpack this object instance from.</param>
        /// <exception cref="MessageUnpackException">The reader's stream encountered and error while reading.
        /// This is normally caused by an end of stream condition caused by a truncated network message.</exception>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Return the number of total payload bytes in this class.
        /// If any changes are made to this class definition, then this
        /// method must also be updated. 
        /// </summary>
        /// <returns>The number of bytes of all of the properties of
        /// this object when serialized to a byte stream. </returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }

        /// <summary>
        /// Creates a copy of this object instance.
        /// </summary>
        /// <returns>The cloned object is a copy of this object.</returns>
        /// <remarks>
        /// Note this method is not used by any member of the IXNEDEX host API,
        /// and is included for convenience only.
        /// </remarks>
        public GetOltPriorityCopyMappingResponse Clone()
        {
            GetOltPriorityCopyMappingResponse obj = new GetOltPriorityCopyMappingResponse();
            // Each list is copied so the clone and this response do not share entries.
            obj.SetToZero = this.SetToZero.Clone();
            obj.ModeA = this.ModeA;
            obj.ModeB = this.ModeB;
            obj.Prec = this.Prec;
            obj.DefaultCos = this.DefaultCos;
            obj.MapA = this.MapA.Clone();
            obj.MapB = this.MapB.Clone();
            return obj;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts the get message into a set message, which is used
        /// for updating the properties of this object.
        /// </summary>
        public SetOltPriorityCopyMappingRequest ToSetRequest()
        {
            SetOltPriorityCopyMappingRequest set = new SetOltPriorityCopyMappingRequest();
            set.SetToZero = this.SetToZero.Clone();
            set.ModeA = this.ModeA;
            set.ModeB = this.ModeB;
            set.Prec = this.Prec;
            set.DefaultCos = this.DefaultCos;
            set.MapA = this.MapA.Clone();
            set.MapB = this.MapB.Clone();
            return set;
        }

    }
}
