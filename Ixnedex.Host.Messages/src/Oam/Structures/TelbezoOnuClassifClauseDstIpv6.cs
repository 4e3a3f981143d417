/*
 * Holds one TELBEZO ONU classification clause that matches on destination IPv6 address, and packs,
 * unpacks, compares and clones it. The Field classifier is fixed to DstIpv6 in the constructor,
 * and the override rejects any other value. Pack writes the base fields, then the 16-byte address,
 * then one operator byte; GetSpecificByteLength counts those 17 bytes. UnpackClassifiedFields
 * reads the address and operator back in the same order. The descriptor classes expose Val and Op
 * to the framework through the same properties, so their checks and change events apply there too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// TELBEZO ONU Classification 16 bytes
    /// </summary>
    public class TelbezoOnuClassifClauseDstIpv6 : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseDstIpv6>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TelbezoOnuClassifClauseDstIpv6()
        {
            // Val starts as a new Ipv6Address because the setter rejects the default value and
            // UnpackClassifiedFields fills the existing object in place.
            val = new Ipv6Address();
            // NeverMatch is the starting operator until a caller or an unpack sets Op.
            op = TelbezoOnuClassifOperator.NeverMatch;
            // Writes base.Field directly because this class's Field setter only checks its value
            // and stores nothing.
            base.Field = TelbezoOnuClassifField.DstIpv6;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="val">Val</param>
        /// <param name="op">Op</param>
        public TelbezoOnuClassifClauseDstIpv6(Ipv6Address val, TelbezoOnuClassifOperator op) : this()
        {
            // Goes through the properties, so a default address throws ArgumentNullException and
            // both change events can fire.
            Val = val;
            Op = op;
        }

        private Ipv6Address val;
        /// <summary>
        /// The value to match
        /// </summary>
        public Ipv6Address Val 
        {
            get { return val; }
            set
            {
                // Uses ==, which compares references unless Ipv6Address overloads it. A match
                // returns early and raises no PropertyChanged event.
                if (value == Val)
                {
                    return;
                }
                // For a reference type default(Ipv6Address) is null, so a missing address is
                // refused here.
                if (value == default(Ipv6Address))
                {
                    throw new ArgumentNullException();
                }
                val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        private TelbezoOnuClassifOperator op;
        /// <summary>
        /// The operation to perform if matched
        /// </summary>
        public TelbezoOnuClassifOperator Op 
        {
            get { return op; }
            set
            {
                // Setting the operator it already holds raises no PropertyChanged event.
                if (value == Op)
                {
                    return;
                }
                op = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }

        /// <summary>
        /// Field
        /// </summary>
        public override TelbezoOnuClassifField Field 
        { 
            get 
            { 
                return base.Field;
            } 
            set 
            {
                // Nothing is stored: assigning DstIpv6 does nothing and any other value throws, so
                // a clause cannot turn into another field type.
                if (value != TelbezoOnuClassifField.DstIpv6)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from DstIpv6");
                }
            }
        }

        #region IEquatable<TelbezoOnuClassifClauseDstIpv6> Members

        /// <summary>
        /// Equals function
        /// </summary>
        /// <param name="other">Other object to compare</param>
        /// <returns>True if the other object is Equal to this, false otherwise</returns>
        public bool Equals(TelbezoOnuClassifClauseDstIpv6 other)
        {
            if (other == null)
            {
                return false;
            }
            // The common fields in the base are compared first. Val is compared with
            // Ipv6Address.Equals rather than ==.
            return
                base.Equals(other) &&
                 Val.Equals(other.Val) &&
                 Op.Equals(other.Op);
        }

        #endregion

        #region TelbezoOnuClassifClauseBase Members

        /// <summary>
        /// Equals function
        /// </summary>
        /// <param name="other">Other object to compare</param>
        /// <returns>True if the other object is of the same class and all public fields are equal, false otherwise</returns>
        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            // IsAssignableFrom accepts this type and any subclass. A clause for another field
            // returns false before the cast, so it never throws.
            return other != null && typeof(TelbezoOnuClassifClauseDstIpv6).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuClassifClauseDstIpv6)other);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the object into a binary stream
        /// </summary>
        /// <param name="writer">Writer to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // The address must come before the operator byte to match the read order in
            // UnpackClassifiedFields.
            Val.Pack(writer);
            // The cast writes the operator as a single byte, which is the 1 counted in
            // GetSpecificByteLength.
            writer.Write((byte)Op);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Clones this
        /// </summary>
        /// <returns>Copy of this</returns>
        public TelbezoOnuClassifClauseDstIpv6 CloneSpecific()
        {
            TelbezoOnuClassifClauseDstIpv6 retStruct = new TelbezoOnuClassifClauseDstIpv6();
            // Val is cloned so the copy and this clause do not share one address object. Field
            // needs no copying because the constructor sets it.
            retStruct.Val = Val.Clone();
            retStruct.Op = Op;

            return retStruct;
        }

        /// <summary>
        /// Gets the byte length
        /// </summary>
        /// <returns>The length in bytes</returns>
        protected override int GetSpecificByteLength()
        {
            // Example: 16 address bytes plus 1 operator byte gives 17 for the specific part.
            int retLength = 0;

            retLength += 16;

            retLength += 1;

            return retLength;
        }

        #endregion

        #region TelbezoOnuClassifClauseBase Members

        /// <summary>
        /// Unpacks the information from the reader
        /// </summary>
        /// <param name="reader">Reader</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Val is filled in place. Any exception, including end of stream, is replaced by a
                // MessageUnpackException naming Val.
                Val.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }

            try
            {
                // The byte is cast straight to the enum with no range check, so an operator code
                // with no named member still unpacks.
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
        /// Clones this
        /// </summary>
        /// <returns>Copy of this</returns>
        public override object Clone()
        {
            return CloneSpecific();
        } 
        #endregion
    }

    /// <summary>
    /// Lists Val before Op, the order in which Pack writes them.
    /// </summary>
    internal class TelbezoOnuClassifClauseDstIpv6Descriptor : StructureDescriptor<TelbezoOnuClassifClauseDstIpv6>
    {
        public TelbezoOnuClassifClauseDstIpv6Descriptor()
            : base("TelbezoOnuClassifClauseDstIpv6", @"Telbezo ONU Classif Clause Dst Ipv6", "TELBEZO ONU Classification 16 bytes", Categories.Telbezo, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            {
                new TelbezoOnuClassifClauseDstIpv6_ValFieldDescriptor(), 
                new TelbezoOnuClassifClauseDstIpv6_OpFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Reads and writes Val through the parent property, so a default address set here throws
    /// ArgumentNullException.
    /// </summary>
    internal class TelbezoOnuClassifClauseDstIpv6_ValFieldDescriptor : FieldDescriptor<Ipv6Address, TelbezoOnuClassifClauseDstIpv6>
    {
        public TelbezoOnuClassifClauseDstIpv6_ValFieldDescriptor()
            : base("Val", @"Val", @"The value to match")
        {
        }

        public override Ipv6Address GetValue(TelbezoOnuClassifClauseDstIpv6 parent)
        {
            return parent.Val;
        }

        public override void SetValue(TelbezoOnuClassifClauseDstIpv6 parent, Ipv6Address value)
        {
            parent.Val = value;
        }
    }

    /// <summary>
    /// Reads and writes Op through the parent property; setting the current value raises no change
    /// event.
    /// </summary>
    internal class TelbezoOnuClassifClauseDstIpv6_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseDstIpv6>
    {
        public TelbezoOnuClassifClauseDstIpv6_OpFieldDescriptor()
            : base("Op", @"Op", @"The operation to perform if matched")
        {
        }

        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseDstIpv6 parent)
        {
            return parent.Op;
        }

        public override void SetValue(TelbezoOnuClassifClauseDstIpv6 parent, TelbezoOnuClassifOperator value)
        {
            parent.Op = value;
        }
    }
}
