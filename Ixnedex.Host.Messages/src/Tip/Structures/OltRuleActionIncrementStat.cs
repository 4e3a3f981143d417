using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

// This code was auto-generated from xml.

namespace Ixnedex.Host.Messages.Tip.Structures
{
    // Base Class Members  StatisticNumber
    /// <summary>
    /// A descendant of OltRuleAction whose structure is appropriate when the 'Action' field is 'IncrementStat'.
    /// </summary>
    [ImplementsTypeClassifierAttribute(typeof(OltRuleCmd))]
    public class OltRuleActionIncrementStat : OltRuleAction, IEquatable<OltRuleActionIncrementStat>
    {
        /// <summary>
        /// The statistic counter to increment; its documented range 0..8191 is not enforced by the
        /// setter.
        /// </summary>
        private ushort statisticNumber;
        /// <summary>
        /// Construct an instance with the classifier field set to the initial value.
        /// </summary>
        public OltRuleActionIncrementStat()
        {
            // Defaults to statistic zero.
            statisticNumber = (ushort)(0);
            // The classifier is written through the base field, because the overriding setter
            // throws for any other action.
            base.Action = OltRuleCmd.IncrementStat;
            
        }
        
        /// <summary>
        /// Construct an instance with the classifier field set to the initial value.
        /// </summary>
        public OltRuleActionIncrementStat(
            ushort statisticNumber )
            : this()
        {
            // Goes through the property, so a non-zero value raises PropertyChanged.
            StatisticNumber = statisticNumber;
        }
        
        /// <summary>
        /// The statistic number (0..8191)
        /// </summary>
        public ushort StatisticNumber
        {
            get { return statisticNumber; }
            set
            {
                // Skips notification when the value is unchanged.
                if (value == StatisticNumber)
                    return;
                statisticNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StatisticNumber"));
            }
        }
        
        /// <summary>
        /// This classifier specifies the format of the subclass of OltRuleAction that appears in this field.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            // The action is fixed at IncrementStat. Assigning any other command throws
            // MessageFrameworkOperationException.
            set
            {
                const OltRuleCmd valueOfThis = OltRuleCmd.IncrementStat;
                if (value != valueOfThis)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + valueOfThis);
            }
        }
        
        
        // IEquatable Members
        
        /// <summary>
        /// The strongly-typed accessor that determines whether the values of two OltRuleActionIncrementStat instances are equal.
        /// </summary>
        /// <param name="other">The other object to be compared</param>
        /// <returns>true iff the object fields are equal</returns>
        public bool Equals(OltRuleActionIncrementStat other)
        {
            if (other == null)
                return false;
            
            // The statistic number is compared only after the base fields match.
            if (base.Equals(other))
                return
                    StatisticNumber.Equals(other.StatisticNumber);
            else
                return false;
        }
        
        // Base Class Methods
        
        /// <summary>
        /// Determines whether the received object is recognized to be equal to the current object.
        /// </summary>
        /// <param name="other">The object to which the current object is compared.</param>
        /// <returns>true if this instance is the same type as obj and has identical field values</returns>
        public override bool Equals(OltRuleAction other)
        {
            if (other == null)
                return false;
            
            // Returns false for an OltRuleAction of any other type before casting, so the cast
            // cannot fail.
            return typeof(OltRuleActionIncrementStat).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionIncrementStat)other);
        }
        
        /// <summary>
        /// Marshal the contents of the object and place them in mediumwise order in a binary stream, performing
        /// byte stuffing where necessary.
        /// </summary>
        /// <remarks>
        /// NOTE TO DEVELOPER: This routine has been implemented to call in order the PackFields method of each of the base classes.
        /// </remarks>
        /// <param name="writer">The BinaryWriter that defines the stream where the message is to be placed</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base fields come first, then the statistic number as a 2-byte ushort, written in
            // BinaryWriter's little-endian order.
            base.Pack(writer);
            
            // Packing Specific Fields
            writer.Write(StatisticNumber);
        }
        
        // CloneSpecific
        
        /// <summary>
        /// Create a deep copy of the current object.
        /// </summary>
        public OltRuleActionIncrementStat CloneSpecific()
        {
            // A ushort is a value type, so copying the property fully detaches the clone.
            var clone = new OltRuleActionIncrementStat();
            clone.StatisticNumber = StatisticNumber;
            
            return clone;
        }
        
        // GetSpecificByteLength
        
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Two bytes for the ushort StatisticNumber, matching ReadUInt16 in Unpack.
            length += 2;
            
            return length;
        }
        
        // UnpackClassifiedFields
        
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            // A short stream, for example only 1 byte left, fails here and is reported against
            // StatisticNumber.
            try
            {
                StatisticNumber = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("StatisticNumber");
            }
            
            // Reading remaining data of parsed byte stream 
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
    
    // Structure Descriptor
    
    internal class OltRuleActionIncrementStatDescriptor : StructureDescriptor<OltRuleActionIncrementStat>
    {
        /// <summary>
        /// Display metadata for the IncrementStat action.
        /// </summary>
        public OltRuleActionIncrementStatDescriptor() :
            base( "OltRuleActionIncrementStat",
                "OLT Rule Action Increment Stat",
                "OLT rule action for 'IncrementStat'",
                Categories.Classification, null)
        {
                    
        }
        
        /// <summary>
        /// Lists StatisticNumber as the only editable field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OltRuleActionIncrementStat_StatisticNumberFieldDescriptor()
            };
        }
    }
    
    // Field Descriptors

    internal class OltRuleActionIncrementStat_StatisticNumberFieldDescriptor : FieldDescriptor<ushort, OltRuleActionIncrementStat>
    {
        /// <summary>
        /// The displayed description repeats the 0..8191 range; the value itself is a full ushort.
        /// </summary>
        public OltRuleActionIncrementStat_StatisticNumberFieldDescriptor() :
            base( "StatisticNumber",
                "Statistic Number",
                "The statistic number (0..8191)" )
        {
            
        }
        
        public override ushort GetValue(OltRuleActionIncrementStat parent)
        {
            return parent.StatisticNumber;
        }
        
        public override void SetValue(OltRuleActionIncrementStat parent, ushort value)
        {
            parent.StatisticNumber = value;
        }
    }
}
