using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixnedex.Host.MessageCodeGenerator", "")]
    public class TelbezoOnuClassifRule :
        PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoOnuClassifRule>
    {
        private byte precedence;
        private byte destQueue;
        private byte set8021dPri;
        private BoundedList<TelbezoOnuClassifClause> clauses;

        public TelbezoOnuClassifRule()
        {
            precedence = 0;
            destQueue = 0;
            set8021dPri = 0;
            clauses = new BoundedList<TelbezoOnuClassifClause>(-1, 8);
        }

        public TelbezoOnuClassifRule(
            byte precedence,
            byte destQueue,
            byte set8021dPri,
            IEnumerable<TelbezoOnuClassifClause> clauses) :
            this()
        {
            Precedence = precedence;
            DestQueue = destQueue;
            Set8021dPri = set8021dPri;

            Clauses.AddRange(clauses);
        }

        public TelbezoOnuClassifRule(
            byte precedence,
            byte destQueue,
            byte set8021dPri,
            params TelbezoOnuClassifClause[] clauses) :
            this()
        {
            Precedence = precedence;
            DestQueue = destQueue;
            Set8021dPri = set8021dPri;

            Clauses.AddRange(clauses);
        }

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

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Precedence"));
            }
        }

        public byte DestQueue
        {
            get
            {
                return destQueue;
            }
            set
            {
                if (value == DestQueue)
                {
                    return;
                }

                destQueue = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DestQueue"));
            }
        }

        public byte Set8021dPri
        {
            get
            {
                return set8021dPri;
            }
            set
            {
                if (value == Set8021dPri)
                {
                    return;
                }

                set8021dPri = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Set8021dPri"));
            }
        }

        public byte ClausesCount
        {
            get
            {
                return (byte)(this.Clauses.Count);
            }
        }

        public BoundedList<TelbezoOnuClassifClause> Clauses
        {
            get
            {
                return clauses;
            }
            set
            {
                if ((object)value == (object)Clauses)
                {
                    return;
                }

                if ((object)value == null)
				{
                    throw new ArgumentNullException();
				}

                if (value.MinimumEntries != clauses.MinimumEntries ||
                    value.MaximumEntries != clauses.MaximumEntries)
				{
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

                clauses = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Clauses"));
            }
        }

        #region IEquatable<TelbezoOnuClassifRule> Members

        public bool Equals(TelbezoOnuClassifRule other)
        {
            if ((object)other == null)
                return false;

            if (Precedence.Equals(other.Precedence) &&
                DestQueue.Equals(other.DestQueue) &&
                Set8021dPri.Equals(other.Set8021dPri) &&
                Clauses.EntriesEqual(other.Clauses))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Methods

        #region IBytePackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(Precedence);
            writer.Write(DestQueue);
            writer.Write(Set8021dPri);
            writer.Write(ClausesCount);
            for (int i = 0; i < this.Clauses.Count; i++)
            {
                Clauses[i].Pack(writer);
            }
        }

        #endregion

        public TelbezoOnuClassifRule Clone()
        {
            TelbezoOnuClassifRule result = new TelbezoOnuClassifRule();
            result.Precedence = Precedence;
            result.DestQueue = DestQueue;
            result.Set8021dPri = Set8021dPri;
            result.Clauses = Clauses.Clone();
            return (result);
        }

        public int GetByteLength()
        {
            int length = 0;

            length++;
            length++;
            length++;
            length++;
            length += (8 * this.Clauses.Count);

            return (length);
        }
        #region IPackable Members

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                Precedence = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Precedence");
            }
            
            try
            {
                DestQueue = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("DestQueue");
            }
            
            try
            {
                Set8021dPri = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Set8021dPri");
            }
            
            byte clausesCount = 0;
            try
            {
                clausesCount = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("ClausesCount");
            }
            
            try
            {
                Clauses.Clear();
                while (Clauses.Count < clausesCount)
                {
                    TelbezoOnuClassifClause __tmpClauses = new TelbezoOnuClassifClause();
                    __tmpClauses.Unpack(reader);
                    Clauses.Add(__tmpClauses);
				}
			}
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Clauses", e.FailurePath);
            }
        }

        #endregion

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
