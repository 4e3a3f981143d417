/*
 * Keeps a local copy of an OLT's priority copy mapping settings and raises PropertyChanged as
 * values change. TryGet sends a GetOltPriorityCopyMappingRequest carrying SetToZero and, on
 * success, copies every response field into this object. TrySet sends all the fields in a
 * SetOltPriorityCopyMappingRequest and, on success, takes back only SetToZero. Get and Set do the
 * same and then throw any errors. Both use the connection held in the olt field. Pack and Unpack
 * share one byte layout: the SetToZero bytes with no count, two 16-bit modes, Prec, DefaultCos,
 * and then a count byte and the bytes of map A and of map B.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OltPriorityCopyMappingUtil : PackableNotifyBase, ICloneable, IEquatable<OltPriorityCopyMappingUtil>
    {
        private OltCommunication olt;

        public OltPriorityCopyMappingUtil(OltCommunication olt)
        {
            // A null connection is accepted here; ReInitializeOltConnection can supply one later.
            this.ReInitializeOltConnection(olt);
            // The bounds given here are the ones every replacement list must match, because the
            // list setters compare MinimumEntries and MaximumEntries.
            this.setToZero = new BoundedList<byte>(10, 10);
            this.modeA = (PriCopySelect)0;
            this.modeB = (PriCopySelect)0;
            this.prec = PriCopyPrec.A;
            this.defaultCos = 0;
            // The 8 agrees with the limit of 8 that the MapA and MapB field descriptors report.
            this.mapA = new BoundedList<byte>(-1, 8);
            this.mapB = new BoundedList<byte>(-1, 8);
        }

        public OltPriorityCopyMappingUtil() : this(null)
        {
        }

        private BoundedList<byte> setToZero;
        public BoundedList<byte> SetToZero
        {
            get { return this.setToZero; }
            set
            {
                // Assigning the same instance does nothing; null, or a list with other bounds,
                // throws before any change is made.
                if (value == this.SetToZero) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != this.setToZero.MinimumEntries
                    || value.MaximumEntries != this.setToZero.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.setToZero = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SetToZero"));
            }
        }
        
        private PriCopySelect modeA;
        public PriCopySelect ModeA
        {
            get { return this.modeA; }
            set
            {
                // Setting an equal value raises no PropertyChanged, so Unpack and TryGet only
                // notify for values that actually changed.
                if (value == this.ModeA) return;
                this.modeA = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ModeA"));
            }
        }
        
        private PriCopySelect modeB;
        public PriCopySelect ModeB
        {
            get { return this.modeB; }
            set
            {
                if (value == this.ModeB) return;
                this.modeB = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ModeB"));
            }
        }
        
        private PriCopyPrec prec;
        public PriCopyPrec Prec
        {
            get { return this.prec; }
            set
            {
                if (value == this.Prec) return;
                this.prec = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Prec"));
            }
        }
        
        private byte defaultCos;
        public byte DefaultCos
        {
            get { return this.defaultCos; }
            set
            {
                if (value == this.DefaultCos) return;
                this.defaultCos = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DefaultCos"));
            }
        }

        /// <summary>
        /// Derived from MapA on each read and cast to a byte to match the one-byte count that Pack
        /// writes.
        /// </summary>
        public byte MapACount { get { return (byte)this.MapA.Count; } }

        private BoundedList<byte> mapA;
        public BoundedList<byte> MapA
        {
            get { return this.mapA; }
            set
            {
                if (value == this.MapA) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != this.mapA.MinimumEntries
                    || value.MaximumEntries != this.mapA.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.mapA = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MapA"));
            }
        }

        public byte MapBCount { get { return (byte)this.MapB.Count; } }

        private BoundedList<byte> mapB;
        public BoundedList<byte> MapB
        {
            get { return this.mapB; }
            set
            {
                if (value == this.MapB) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != this.mapB.MinimumEntries
                    || value.MaximumEntries != this.mapB.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.mapB = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MapB"));
            }
        }
        
        
        /// <summary>
        /// Replaces the connection used by later Get, Set, TryGet and TrySet calls; clones made
        /// afterwards copy this connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
            
        }

        public void Get() 
        {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetOltPriorityCopyMappingRequest.SendResult TryGet()
        {
            var request = new GetOltPriorityCopyMappingRequest();
            // The current SetToZero list goes out with the request, so it should be filled in
            // before TryGet.
            request.SetToZero = this.SetToZero;

            var result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
                // These assign the response's own list instances through the setters rather than
                // copies, and a response list with different bounds would throw here. On failure
                // none of the local values change.
                this.SetToZero = result.Response.SetToZero;
                this.ModeA = result.Response.ModeA;
                this.ModeB = result.Response.ModeB;
                this.Prec = result.Response.Prec;
                this.DefaultCos = result.Response.DefaultCos;
                this.MapA = result.Response.MapA;
                this.MapB = result.Response.MapB;
            }

            return result;
        }
        
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        public SetOltPriorityCopyMappingRequest.SendResult TrySet()
        {
            var request = new SetOltPriorityCopyMappingRequest();
            request.SetToZero = this.SetToZero;
            request.ModeA = this.ModeA;
            request.ModeB = this.ModeB;
            request.Prec = this.Prec;
            request.DefaultCos = this.DefaultCos;
            request.MapA = this.MapA;
            request.MapB = this.MapB;

            var result = request.TrySend(this.olt);

            // Only SetToZero is refreshed from the reply; the other values keep what was sent.
            if (result.IsSuccess)
            {
                this.SetToZero = result.Response.SetToZero;
            }

            return result;
        }

        
        public OltPriorityCopyMappingUtil Clone()
        {
            // Shares the connection, but the three lists are cloned, so editing the clone's lists
            // does not change this object.
            var result = new OltPriorityCopyMappingUtil(this.olt);
            result.SetToZero = this.SetToZero.Clone();
            result.ModeA = this.ModeA;
            result.ModeB = this.ModeB;
            result.Prec = this.Prec;
            result.DefaultCos = this.DefaultCos;
            result.MapA = this.MapA.Clone();
            result.MapB = this.MapB.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// The olt connection is left out of the comparison; lists are compared entry by entry and
        /// the other fields by value.
        /// </summary>
        public bool Equals(OltPriorityCopyMappingUtil other)
        {
            if ((object)other == null) return false;
            if (!this.SetToZero.EntriesEqual(other.SetToZero)) return false;
            if (!this.ModeA.Equals(other.ModeA)) return false;
            if (!this.ModeB.Equals(other.ModeB)) return false;
            if (!this.Prec.Equals(other.Prec)) return false;
            if (!this.DefaultCos.Equals(other.DefaultCos)) return false;
            if (!this.MapA.EntriesEqual(other.MapA)) return false;
            if (!this.MapB.EntriesEqual(other.MapB)) return false;
            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            // No count precedes these bytes, so the reader must already hold a list of the same
            // length.
            for (int i = 0; i < this.SetToZero.Count; i++)
            {
                writer.Write(this.SetToZero[i]);
            }
            // Each mode takes 2 bytes and Prec takes 1; Unpack reads with the same widths in the
            // same order.
            writer.Write((UInt16)this.ModeA);
            writer.Write((UInt16)this.ModeB);
            writer.Write((byte)this.Prec);
            writer.Write(this.DefaultCos);
            // Each map is written as its count byte followed by that many bytes. For example, MapA
            // holding {3, 5} produces 02 03 05.
            writer.Write(this.MapACount);
            for (int i = 0; i < this.MapA.Count; i++)
            {
                writer.Write(this.MapA[i]);
            }
            writer.Write(this.MapBCount);
            for (int i = 0; i < this.MapB.Count; i++)
            {
                writer.Write(this.MapB[i]);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The number of bytes read comes from the list's current Count, not from the
                // stream, and existing entries are overwritten in place.
                for (int i = 0; i < this.SetToZero.Count; i++)
                {
                    this.SetToZero[i] = reader.ReadByte();
                }
            }
            catch (Exception e)
            {
                // Each field's failure is reported under that field's name only; the original
                // exception is not passed on.
                throw new MessageUnpackException("SetToZero");
            }

            try
            {
                this.ModeA = (PriCopySelect)reader.ReadUInt16();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("ModeA");
            }

            try
            {
                this.ModeB = (PriCopySelect)reader.ReadUInt16();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("ModeB");
            }

            try
            {
                this.Prec = (PriCopyPrec)reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("Prec");
            }

            try
            {
                this.DefaultCos = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("DefaultCos");
            }

            byte mapACount = 0;
            try
            {
                mapACount = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("MapACount");
            }

            try
            {
                // Clearing first means the list ends up holding exactly mapACount bytes read from
                // the stream; a count of zero leaves it empty.
                this.MapA.Clear();
                while (this.MapA.Count < mapACount)
                {
                    var item = reader.ReadByte();
                    this.MapA.Add(item);
                }
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("MapA");
            }

            byte mapBCount = 0;
            try
            {
                mapBCount = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("MapBCount");
            }

            try
            {
                // Map B is rebuilt the same way as map A, from the count byte just read.
                this.MapB.Clear();
                while (this.MapB.Count < mapBCount)
                {
                    var item = reader.ReadByte();
                    this.MapB.Add(item);
                }
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("MapB");
            }
        }
    }
}
