/*
 * Holds the reply for message ID 89 and converts it to and from bytes: leading bytes, two 16-bit
 * modes, a precedence byte, DefaultCos, then two length-prefixed byte maps. Pack, Unpack and
 * GetByteLength handle the fields in the same order and sizes, so a field change must be made in
 * all three. Clone and ToSetRequest copy every field and clone all three lists, so the copy shares
 * no list with the source.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetOltPriorityCopyMappingResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<GetOltPriorityCopyMappingResponse>
    {
        /// <summary>
        /// Unpack overwrites this list by index up to its current Count rather than adding entries,
        /// so it reads exactly as many bytes as the list already holds.
        /// </summary>
        private BoundedList<byte> setToZero = new BoundedList<byte>(10, 10);     
        private PriCopySelect modeA = default(PriCopySelect);
        private PriCopySelect modeB = default(PriCopySelect);
        private PriCopyPrec prec = PriCopyPrec.A;
        private byte defaultCos = 0;
        /// <summary>
        /// The setters reject lists whose bounds differ, so a replacement map must be built with
        /// the same -1 and 8 arguments.
        /// </summary>
        private BoundedList<byte> mapA = new BoundedList<byte>(-1, 8);
        private BoundedList<byte> mapB = new BoundedList<byte>(-1, 8);

        /// <summary>
        /// Null throws ArgumentNullException; a list with different MinimumEntries or
        /// MaximumEntries throws ArgumentException and the field keeps its old list.
        /// </summary>
        public BoundedList<byte> SetToZero { get { return setToZero; } set { if (value == null) { throw new ArgumentNullException(); } if (value.MinimumEntries != setToZero.MinimumEntries || value.MaximumEntries != setToZero.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); } setToZero = value; } }
        public PriCopySelect ModeA { get { return modeA; } set { modeA = value; } }
        public PriCopySelect ModeB { get { return modeB; } set { modeB = value; } }
        public PriCopyPrec Prec { get { return prec; } set { prec = value; } }
        public byte DefaultCos { get { return defaultCos; } set { defaultCos = value; } }        
        /// <summary>
        /// This one-byte count is written just before the MapA entries, for example 3 followed by
        /// three bytes.
        /// </summary>
        public byte MapACount { get { return (byte)MapA.Count; } }
        public BoundedList<byte> MapA { get { return mapA; } set { if (value == null) { throw new ArgumentNullException(); } if (value.MinimumEntries != mapA.MinimumEntries || value.MaximumEntries != mapA.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); } mapA = value; } }
        public byte MapBCount { get { return (byte)MapB.Count; } }
        public BoundedList<byte> MapB { get { return mapB; } set { if (value == null) { throw new ArgumentNullException(); } if (value.MinimumEntries != mapB.MinimumEntries || value.MaximumEntries != mapB.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); } mapB = value; } }

        /// <summary>
        /// Explicit interface member, so the ID is only reachable through IMessagePart.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 89; } }

        public bool Equals(GetOltPriorityCopyMappingResponse other)
        {
            if (other == null) { return false; }
            // Lists are compared entry by entry through EntriesEqual, so a clone compares equal to
            // its source.
            return this.SetToZero.EntriesEqual(other.SetToZero) &&
                this.ModeA.Equals(other.ModeA) &&
                this.ModeB.Equals(other.ModeB) &&
                this.Prec.Equals(other.Prec) &&
                this.DefaultCos.Equals(other.DefaultCos) &&
                this.MapA.EntriesEqual(other.MapA) &&
                this.MapB.EntriesEqual(other.MapB);
        }

        public override void Pack(BinaryWriter writer)
        {
            for (int i = 0; i < SetToZero.Count; i++) { writer.Write(SetToZero[i]); } 
            // Each mode enum is cast and written as a two-byte ushort, which Unpack reads back
            // with ReadUInt16.
            writer.Write((ushort)ModeA);
            writer.Write((ushort)ModeB);
            writer.Write((byte)Prec);
            writer.Write(DefaultCos);
            writer.Write(MapACount);
            for (int i = 0; i < MapA.Count; i++) { writer.Write(MapA[i]); }
            writer.Write(MapBCount);
            for (int i = 0; i < MapB.Count; i++) { writer.Write(MapB[i]); } 
        }

        public override void Unpack(BinaryReader reader)
        {
            for (int i = 0; i < SetToZero.Count; i++) { SetToZero[i] = reader.ReadByte(); }
            ModeA = (PriCopySelect)reader.ReadUInt16();
            ModeB = (PriCopySelect)reader.ReadUInt16();
            Prec = (PriCopyPrec)reader.ReadByte();
            DefaultCos = reader.ReadByte();
            // The prefix byte sets how many entries follow; with a prefix of 2 the loop reads two
            // bytes into MapA.
            byte aIndex = reader.ReadByte();
            // Clearing first keeps entries from an earlier Unpack out of the result.
            MapA.Clear();
            while (MapA.Count < aIndex)
            {
                byte m = reader.ReadByte();
                MapA.Add(m);
            }
            byte bIndex = reader.ReadByte();
            MapB.Clear();
            while (MapB.Count < bIndex)
            {
                byte m = reader.ReadByte();
                MapB.Add(m);
            }
        }

        public int GetByteLength()
        {
            // Example with ten SetToZero bytes, three MapA entries and an empty MapB: 10 + 2 + 2 +
            // 1 + 1 + 1 + 3 + 1 + 0 = 21.
            int length = 0;
            length += SetToZero.Count;
            length += sizeof(ushort);
            length += sizeof(ushort);
            length += sizeof(byte);
            length += sizeof(byte);
            length += sizeof(byte);
            length += MapA.Count;
            length += sizeof(byte);
            length += MapB.Count;
            return length;
        }

        public GetOltPriorityCopyMappingResponse Clone()
        {
            var clone = new GetOltPriorityCopyMappingResponse();
            // Assignment goes through the public setters, whose bound checks pass because clones
            // keep the same bounds.
            clone.SetToZero = SetToZero.Clone();
            clone.ModeA = modeA;
            clone.ModeB = modeB;
            clone.Prec = prec;
            clone.DefaultCos = defaultCos;
            clone.MapA = MapA.Clone();
            clone.MapB = MapB.Clone();
            return clone;
        }

        object System.ICloneable.Clone()
        { return this.Clone(); }

        /// <summary>
        /// Copies each field into a SetOltPriorityCopyMappingRequest, cloning the lists so later
        /// edits to the request leave this response unchanged.
        /// </summary>
        public SetOltPriorityCopyMappingRequest ToSetRequest()
        {
            var request = new SetOltPriorityCopyMappingRequest();
            request.SetToZero = SetToZero.Clone();
            request.ModeA = modeA;
            request.ModeB = modeB;
            request.Prec = prec;
            request.DefaultCos = defaultCos;
            request.MapA = MapA.Clone();
            request.MapB = MapB.Clone();
            return request;
        }
    }
}
