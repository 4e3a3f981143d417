/*
 * Models a classification clause that matches on source port, with the Field classifier pinned to
 * SourcePort. Its own bytes are four reserved bytes, a 16-bit match value and a one-byte operator,
 * written by Pack and read by UnpackClassifiedFields in that order, 7 bytes in all. The reserved
 * list has fixed bounds that any replacement must share. Val and Op raise PropertyChanged only
 * when the value actually changes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public partial class TelbezoOnuClassifClauseSourcePort : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseSourcePort>
    {
        /// <summary>
        /// Built with the arguments 4, 4, and the setter holds any replacement to the same
        /// MinimumEntries and MaximumEntries.
        /// </summary>
        private BoundedList<byte> reserved;

        private ushort val;

        private TelbezoOnuClassifOperator op;

        public TelbezoOnuClassifClauseSourcePort()
        {
            reserved = new BoundedList<byte>(4, 4);
            // A fresh clause has Val 0 and Op NeverMatch, so passing those values to the second
            // constructor raises no PropertyChanged.
            val = 0;
            op = TelbezoOnuClassifOperator.NeverMatch;
            base.Field = TelbezoOnuClassifField.SourcePort;                              //Classifier
        }

        public TelbezoOnuClassifClauseSourcePort(ushort val, TelbezoOnuClassifOperator op)
            : this()
        {
            Val = val;
            Op = op;
        }

        public BoundedList<byte> Reserved
        {
            get { return reserved; }
            set
            {
                if (ReferenceEquals(value, Reserved))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != reserved.MinimumEntries || value.MaximumEntries != reserved.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }
        public ushort Val
        {
            get { return val; }
            set
            {
                // Skipping equal values means PropertyChanged fires only on real changes.
                if (value == Val)
                    return;

                val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }
        public TelbezoOnuClassifOperator Op
        {
            get { return op; }
            set
            {
                if (value == Op)
                    return;

                op = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }

        public override TelbezoOnuClassifField Field
        {
            get
            {
                return base.Field;
            }
            set
            {
                // Assigning SourcePort is a silent no-op; any other field value throws.
                if (value != TelbezoOnuClassifField.SourcePort)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SourcePort");
            }
        }

        public bool Equals(TelbezoOnuClassifClauseSourcePort other)
        {
            if (other == null)
                return false;

            // Reserved is compared entry by entry, so the reserved bytes take part in equality.
            return base.Equals(other)
                && Reserved.EntriesEqual(other.Reserved)
                && Val.Equals(other.Val)
                && Op.Equals(other.Op);
        }

        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            return other != null
                && typeof(TelbezoOnuClassifClauseSourcePort).IsAssignableFrom(other.GetType())
                && Equals((TelbezoOnuClassifClauseSourcePort)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Writes as many bytes as Reserved holds, then Val through BinaryWriter, which is
            // little-endian, then Op cast to a single byte.
            for(int i = 0; i < Reserved.Count; i++)
                writer.Write(Reserved[i]);
            writer.Write(Val);
            writer.Write((Byte)Op);
        }

        public TelbezoOnuClassifClauseSourcePort CloneSpecific()
        {
            TelbezoOnuClassifClauseSourcePort clone = new TelbezoOnuClassifClauseSourcePort();
            clone.Reserved = Reserved.Clone();
            clone.Val = Val;
            clone.Op = Op;
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Four reserved bytes, plus 2 for Val and 1 for Op, gives a constant 7 whatever the
            // content.
            length += 4;
            length += 2;
            length += 1;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Reserved
            try
            {
                // Reads one byte for each entry Reserved already holds and overwrites it in place;
                // the count comes from the list, not from the stream.
                for(int i = 0; i < Reserved.Count; i++)
                    Reserved[i] = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Reserved");
            }
            
            // Val
            try
            {
                // Set through the property, so PropertyChanged fires only if the value read
                // differs from the current one.
                Val = reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Val");
            }
            
            // Op
            try
            {
                // An enum cast does not validate, so a byte with no named operator is kept as it
                // is instead of failing.
                Op = (TelbezoOnuClassifOperator)reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Op");
            }
            
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
    }
}
