using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    #region Info TLV

    /// <summary>
    /// This attribute is used to allow special handling by a 
    /// class that inherits from ObjectClassifierAttribute.
    /// Example, this could be used by a TLV parser to
    /// create new objects instead of using just the
    /// TekTLVData or InfoTLV base classes.
    /// <see cref="AutoPacker.ObjectClassifierAttribute"/>
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
        AllowMultiple = false,
        Inherited = true)]
    public class TekInfoClassifierAttribute : AutoPacker.ObjectClassifierAttribute
    {
        /// <summary>
        /// This lets this attribute be created like a normal attribute.
        /// Example: [TekInfoClassifier(StatsIDs.AggregatePortUsStatistics)]
        /// </summary>
        /// <param name="classifier">This the VALUE given to the attribute 
        /// during initiatization.</param>
        public TekInfoClassifierAttribute(object classifier) : base(classifier) { }

        /// <summary>
        /// This is to be used when the class has an attribute without specifying a type.
        /// Example:  [TekInfoClassifier]
        /// </summary>
        public TekInfoClassifierAttribute() : base() { }
    }

    /// <summary>
    /// This attribute is used to allow special handling by a 
    /// class that inherits from ObjectClassifierAttribute.
    /// Example, this could be used by a TLV parser to
    /// create new objects instead of using just the
    /// TekTLVData or InfoTLV base classes.
    /// <see cref="AutoPacker.ObjectClassifierAttribute"/>
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
        AllowMultiple = false,
        Inherited = true)]
    public class InfoTlvClassifierAttribute : AutoPacker.ObjectClassifierAttribute
    {
        /// <summary>
        /// This lets this attribute be created like a normal attribute.
        /// Example: [InfoTlvClassifier(InfoTlvLength.C0)]
        /// </summary>
        /// <param name="classifier">This the VALUE given to the attribute 
        /// during initiatization.</param>
        public InfoTlvClassifierAttribute(object classifier) : base(classifier) { }

        /// <summary>
        /// This is to be used when the class has an attribute without specifying a type.
        /// Example:  [InfoTlvClassifier]
        /// </summary>
        public InfoTlvClassifierAttribute() : base() { }
    }

    /// <summary>
    /// This attribute is used to allow special handling by a 
    /// class that inherits from ObjectClassifierAttribute.
    /// Example, this could be used by a TLV parser to
    /// create new objects instead of using just the
    /// TekTLVData or InfoTLV base classes.
    /// <see cref="AutoPacker.ObjectClassifierAttribute"/>
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
        AllowMultiple = false,
        Inherited = true)]
    public class TekInfoClassifierV0Attribute : AutoPacker.ObjectClassifierAttribute
    {
        /// <summary>
        /// This lets this attribute be created like a normal attribute.
        /// Example: [TekInfoClassifierV0(StatsIDs.AggregatePortUsStatistics)]
        /// </summary>
        /// <param name="classifier">This the VALUE given to the attribute 
        /// during initiatization.</param>
        public TekInfoClassifierV0Attribute(object classifier) : base(classifier) { }

        /// <summary>
        /// This is to be used when the class has an attribute without specifying a type.
        /// Example:  [TekInfoClassifierV0]
        /// </summary>
        public TekInfoClassifierV0Attribute() : base() { }
    }

    /// <summary>
    /// This attribute is used to allow special handling by a 
    /// class that inherits from ObjectClassifierAttribute.
    /// Example, this could be used by a TLV parser to
    /// create new objects instead of using just the
    /// TekTLVData or InfoTLV base classes.
    /// <see cref="AutoPacker.ObjectClassifierAttribute"/>
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
        AllowMultiple = false,
        Inherited = true)]
    public class InfoTlvClassifierV0Attribute : AutoPacker.ObjectClassifierAttribute
    {
        /// <summary>
        /// This lets this attribute be created like a normal attribute.
        /// Example: [InfoTlvClassifierV0(InfoTlvLength.C0)]
        /// </summary>
        /// <param name="classifier">This the VALUE given to the attribute 
        /// during initiatization.</param>
        public InfoTlvClassifierV0Attribute(object classifier) : base(classifier) { }

        /// <summary>
        /// This is to be used when the class has an attribute without specifying a type.
        /// Example:  [InfoTlvClassifierV0]
        /// </summary>
        public InfoTlvClassifierV0Attribute() : base() { }
    }
    #endregion

    #region Better OLT LUE generic field select offset config
	/// <summary>
    /// This contains the generic field select information that is used in both
    /// OLT LUE generic rule table entries for matching / classifying the rule,
    /// and in writing a user program counters for advanced classification.
    /// </summary>

    public class BetterLueFieldSelect : PackedClass, ICloneable
    {
        /// <summary>
        /// The reference count for this program counter.
        /// </summary>
        public byte ReferenceCount = 0;

        /// <summary>
        /// The type of data this field selection uses.
        /// </summary>
        public byte LayerSelect = 0;

        /// <summary>
        /// The offset word location from the beginning of the header.
        /// </summary>
        public byte DwordOffset = 0;

        /// <summary>
        /// The beginning bit of the field, given in LSB notation meaning 
        /// the LSB at bit 0 numbering to the right towards MSB (which is bit 31).
        /// </summary>
        public byte LeastSignificantBit = 0;

        /// <summary>
        /// The bit width for this field selection, minus 1 (i.e., zero-based).
        /// </summary>
        public byte BitWidth = 0;

        /// <summary>
        /// Overloaded back to belong to the 
        ///             ICloneable
        /// interface. Allows for a copy the object to be returned without going
        /// through the hassle of a Memory Stream.
        /// </summary>
        /// <returns>A copy of the BetterLueFieldSelect object that has no
        /// relation to how the original object.</returns>
        public object Clone()
        {
            // Every field is a byte, so copying each one makes a fully independent copy. A field
            // added later must be added here too.
            BetterLueFieldSelect retVal = new BetterLueFieldSelect();

            retVal.ReferenceCount = this.ReferenceCount;
            retVal.LeastSignificantBit = this.LeastSignificantBit;
            retVal.LayerSelect = this.LayerSelect;
            retVal.DwordOffset = this.DwordOffset;
            retVal.BitWidth = this.BitWidth;

            return retVal;
        }
    }
    #endregion
}
