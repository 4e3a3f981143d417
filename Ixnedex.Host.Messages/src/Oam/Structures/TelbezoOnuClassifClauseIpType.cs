#region File Name Header
//
// TelbezoOnuClassifClauseIpType.cs
//
#endregion

#region Using Directives
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
#endregion
                                   
namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Message Structure: "TelbezoOnuClassifClauseIpType"
    #region Class
    /// <summary>
    /// Telbezo ONU Classif Clause IP Type
    /// </summary>
    public class TelbezoOnuClassifClauseIpType : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseIpType>
    {
        #region Fields
        /// <summary>
        /// Fixed at exactly five bytes; the setter keeps those bounds.
        /// </summary>
        private BoundedList<byte> reserved;
        private byte val;
        private TelbezoOnuClassifOperator op;
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TelbezoOnuClassifClauseIpType() : base()
        {
            // Minimum and maximum are both 5, so the reserved area always takes five bytes on the
            // wire.
            reserved = new BoundedList<byte>(5, 5);
            val = 0;
            op = TelbezoOnuClassifOperator.NeverMatch;
            // Writes through base.Field because the override below stores nothing.
            base.Field = TelbezoOnuClassifField.IpType;
        }

        /// <summary>
        /// Auxiliary constructor to initialize properties
        /// </summary>
        public TelbezoOnuClassifClauseIpType(byte val, TelbezoOnuClassifOperator op) : this()
        {
            Val = val;
            Op = op;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Reserved bytes
        /// </summary>
        public BoundedList<byte> Reserved
        {
            [DebuggerStepThrough]
            get { return reserved; }
            
            set
            {
                if (value == Reserved)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // A replacement must also be bounded 5..5, which keeps Pack and
                // GetSpecificByteLength in agreement.
                if (value.MinimumEntries != reserved.MinimumEntries ||
                    value.MaximumEntries != reserved.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                reserved = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// The value to match
        /// </summary>
        public byte Val
        {
            [DebuggerStepThrough]
            get { return val; }
            
            [DebuggerStepThrough]
            set
            {
                if (value == Val)
                    return;

                val = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        /// <summary>
        /// The operation to perform if matched
        /// </summary>
        public TelbezoOnuClassifOperator Op
        {
            [DebuggerStepThrough]
            get { return op; }
            
            [DebuggerStepThrough]
            set
            {
                if (value == Op)
                    return;

                op = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }

        /// <summary>
        /// Gets the field, which is fixed to IpType
        /// </summary>
        public override TelbezoOnuClassifField Field
        {
            [DebuggerStepThrough]
            get { return base.Field; }
            
            [DebuggerStepThrough]
            set
            {
                // Only IpType is accepted, and it has no effect; any other field throws.
                if(value != TelbezoOnuClassifField.IpType)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IpType");
            }
        }
        #endregion

        #region Methods

        #region IEquatable<TelbezoOnuClassifClauseIpType> Members

        /// <summary>
        /// Determines whether the specified clause is equal to the current instance.
        /// </summary>
        /// <param name="other">
        /// The <see cref="TelbezoOnuClassifClauseIpType"/> to compare against.
        /// </param>
        /// <returns>
        /// <c>true</c> if the specified <i>other</i> is equal to the current instance;
        /// otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(TelbezoOnuClassifClauseIpType other)
        {
            if(other == null)
                return false;

            // Reserved bytes take part in equality, so two clauses that differ only in padding are
            // not equal.
            return (base.Equals(other) && 
                    Reserved.EntriesEqual(other.Reserved) && 
                    Val.Equals(other.Val) && 
                    Op.Equals(other.Op));
        }


		/// <inheritdoc/>
        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            return other != null && typeof(TelbezoOnuClassifClauseIpType).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuClassifClauseIpType)other);
        }
        #endregion

        #region IPackable Methods
        /// <summary>
        /// Packs the TelbezoOnuClassifClauseIpType class into the given Binary Writer stream.
        /// </summary>
        /// <param name="writer">The writer stream being packed to.</param>
        public override void Pack(BinaryWriter writer)
        {
			// Pack common fields
            base.Pack(writer);

            // Writes Reserved.Count bytes, which is five because of the fixed bounds.
            for (int i = 0; i < Reserved.Count; i++)
            {
                writer.Write(Reserved[i]);
            }
            writer.Write(Val);
            writer.Write((byte)Op);

        }
        #endregion

        /// <summary>
        /// Strongly typed clone
        /// </summary>
        /// <returns>A new TelbezoOnuClassifClauseIpType object that is equivalent to this one</returns>
        public TelbezoOnuClassifClauseIpType CloneSpecific()
        {
            TelbezoOnuClassifClauseIpType target = new TelbezoOnuClassifClauseIpType();
            // Cloned because the list is mutable and is indexed in place during unpack.
            target.Reserved = this.Reserved.Clone();
            target.Val = this.Val;
            target.Op = this.Op;
            return target;
        }

        #region AbstractMessageFrameworkStructure Methods
        /// <summary>
        /// Determines the length of the TelbezoOnuClassifClauseIpType.
        /// </summary>
        /// <returns>The length in bytes of the TelbezoOnuClassifClauseIpType.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;

            // 5 + 1 + 1 = 7 bytes past the common fields, the same total as the Sa clause.
            length = length + 5; // Reserved
            length = length + 1; // Val
            length = length + 1; // Op

            return length;
        }

        /// <summary>
        /// Unpacks the TelbezoOnuClassifClauseIpType class from the given <see cref="BinaryReader"/> 
        /// </summary>
        /// <param name="reader">The reader from which to unpack the TelbezoOnuClassifClauseIpType class.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
			try
            {
                // Overwrites the existing five entries in place, so Count, which is fixed at 5,
                // sets how many bytes are read.
                for (int i = 0; i < Reserved.Count; i++)
                {
                    Reserved[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }

			try
            {
                Val = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }

			try
            {
                // The cast is not range-checked, so unknown operator codes are kept as they are.
                Op = (TelbezoOnuClassifOperator)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Op");
            }

        }
		#endregion
        #region ICloneable Members

        /// <summary>
        /// Clones the current instance
        /// </summary>
        /// <returns>A new copy of the current instance</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

        #endregion
    }
    #endregion

    #region Descriptor

    #endregion

    #region RESERVED
    #endregion
    #endregion
}
