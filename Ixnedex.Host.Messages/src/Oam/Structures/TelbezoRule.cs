/*
 * Models one classification rule as a length-prefixed binary record: precedence, a length byte,
 * queue, priority marking and a clause count, then the clauses and any trailing bytes the parser
 * did not consume. Length counts everything after the length byte, while GetByteLength also adds
 * the precedence and length bytes themselves. Unpack reads the length byte and then continues
 * through a reader over a ConstrainedStream sized by it. It keeps whatever is left after the
 * clauses in unparsedBytes so Pack can write it back out. Property setters raise PropertyChanged
 * only when the value changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework; 
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoRule
            :
                PackableNotifyBase,
                ICustomType,
                IEquatable<TelbezoRule>
    {
        public TelbezoRule()
        {
            precedence = 0;
            queue = 0;
            priMarking = 0;
            // Clauses starts as an empty list. The Clauses setter later requires any replacement
            // list to have the same MinimumEntries and MaximumEntries as this one.
            clauses = new BoundedList<TelbezoOnuClassifClauseBase>();
        }

        public TelbezoRule(
            byte precedence,
            byte queue,
            byte priMarking,
            IEnumerable<TelbezoOnuClassifClauseBase> clauses)
            : this()
        {
            Precedence = precedence;
            Queue = queue;
            PriMarking = priMarking;
            Clauses.AddRange(clauses);
        }

        public TelbezoRule(
            byte precedence,
            byte queue,
            byte priMarking,
            params TelbezoOnuClassifClauseBase[] clauses)
            : this()
        {
            Precedence = precedence;
            Queue = queue;
            PriMarking = priMarking;
            this.Clauses.AddRange(clauses);
        }

        private byte precedence;

        public byte Precedence
        {
            get
            {
                return precedence;
            }
            set
            {
                if (value == Precedence)
                {
                    return;
                }
                precedence = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Precedence"));
            }
        }

        private byte queue;

        public byte Queue
        {
            get
            {
                return queue;
            }
            set
            {
                if (value == Queue)
                {
                    return;
                }
                queue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Queue"));
            }
        }

        private byte priMarking;

        public byte PriMarking
        {
            get
            {
                return priMarking;
            }
            set
            {
                if (value == PriMarking)
                {
                    return;
                }
                priMarking = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PriMarking"));
            }
        }

        public byte ClausesCount
        {
            get
            {
                // Count is cast to byte to fit the one-byte count field that Pack writes.
                return (byte)Clauses.Count;
            }
        }

        private BoundedList<TelbezoOnuClassifClauseBase> clauses;

        public BoundedList<TelbezoOnuClassifClauseBase> Clauses
        {
            get
            {
                return clauses;
            }
            set
            {
                if (value == Clauses)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Bounds must match so a replacement list cannot change the entry limits set on
                // the current list.
                if (value.MinimumEntries != clauses.MinimumEntries || value.MaximumEntries != clauses.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                clauses = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Clauses"));
            }
        }

        /// <summary>
        /// Holds the bytes left in the wrapped stream after the clauses during Unpack. It starts
        /// empty and is assigned only by Unpack.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);

        public byte Length
        {
            get
            {
                // Sums the leftover bytes, one byte each for Queue, PriMarking and ClausesCount,
                // and each clause's own byte length. For example, two 4-byte clauses and no
                // leftovers give 3 + 8 = 11. The sum is cast to byte to fill the one-byte length
                // field.
                int tmpLen = unparsedBytes.Count;
                tmpLen += 1;
                tmpLen += 1;
                tmpLen += 1;
                for (int i = 0; i < Clauses.Count; i++)
                {
                    tmpLen += Clauses[i].GetByteLength();
                }
                return (byte)tmpLen;
            }
        }

        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        public bool Equals(TelbezoRule other)
        {
            if (other == null)
            {
                return false;
            }
            if (!Precedence.Equals(other.Precedence))
            {
                return false;
            }
            if (!Queue.Equals(other.Queue))
            {
                return false;
            }
            if (!PriMarking.Equals(other.PriMarking))
            {
                return false;
            }
            // Clauses are compared entry by entry with EntriesEqual rather than by reference.
            if (!Clauses.EntriesEqual(other.Clauses))
            {
                return false;
            }
            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            // The leftover bytes count toward Length and are written after the clauses, so the
            // record packs to the size its length byte says.
            writer.Write(Precedence);
            // Length is written second, right after Precedence, and covers only the bytes that
            // follow it.
            writer.Write(Length);
            writer.Write(Queue);
            writer.Write(PriMarking);
            writer.Write(ClausesCount);
            for (int i = 0; i < Clauses.Count; i++)
            {
                Clauses[i].Pack(writer);
            }
            for (int i = 0; i < unparsedBytes.Count; i++)
            {
                writer.Write(unparsedBytes[i]);
            }
        }

        public TelbezoRule Clone()
        {
            TelbezoRule ret = new TelbezoRule();
            ret.Precedence = Precedence;
            ret.Queue = Queue;
            ret.PriMarking = PriMarking;
            // The clone starts from the default constructor, so its unparsedBytes are empty and
            // its Clauses is replaced with the copy from Clauses.Clone.
            ret.Clauses = Clauses.Clone();
            return ret;
        }

        public int GetByteLength()
        {
            // Adds five fixed bytes (Precedence, Length, Queue, PriMarking and ClausesCount) to
            // the clauses and leftovers. For the 11-byte Length example it returns 13, two more
            // than Length.
            int ret = 0;
            ret += unparsedBytes.Count;
            ret += 1;
            ret += 1;
            ret += 1;
            ret += 1;
            ret += 1;
            for (int i = 0; i < Clauses.Count; i++)
            {
                ret += Clauses[i].GetByteLength();
            }
            return ret;
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Precedence = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Precedence");
            }
            byte tmpLen = 0;
            try
            {
                tmpLen = reader.ReadByte();
                // Builds a new reader of the same runtime type through its Stream constructor,
                // over a ConstrainedStream given the base stream and tmpLen. All later reads in
                // this method go through that wrapper. If the reader's type has no such
                // constructor, the resulting failure is reported as Length.
                reader = (BinaryReader)reader.GetType().GetConstructor(new Type[] { typeof(Stream) }).Invoke(new object[] { new ConstrainedStream(reader.BaseStream, tmpLen) });
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Length");
            }
            try
            {
                Queue = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Queue");
            }
            try
            {
                PriMarking = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PriMarking");
            }
            byte qty = 0;
            try
            {
                qty = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ClausesCount");
            }
            try
            {
                // Existing clauses are cleared first, then exactly qty clauses are read. Only a
                // MessageUnpackException is rewrapped with the Clauses path; other exceptions pass
                // through unchanged.
                Clauses.Clear();
                while (Clauses.Count < qty)
                {
                    TelbezoOnuClassifClauseBase listItem = TelbezoOnuClassifClauseBase.StaticUnpack(reader);
                    Clauses.Add(listItem);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Clauses", ex.FailurePath);
            }
            // Whatever remains in the wrapped stream after the clauses, from Position to Length,
            // is kept so Pack and Length account for it. With a length byte of 11 and 8 bytes of
            // clauses, the three header bytes bring Position to 11, so nothing is left over.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        object ICloneable.Clone() { return Clone(); }
    }
}
