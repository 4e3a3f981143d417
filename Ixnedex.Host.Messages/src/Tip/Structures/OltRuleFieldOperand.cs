/*
 * Defines the byte-coded operands that output-field rules can act on, and the value type for the
 * Vlan1Vid operand, which carries a two-byte VID after whatever the base OltRuleFieldOperandValue
 * packs. The value class fixes its operand to Vlan1Vid when constructed and refuses any other. It
 * writes and reads its Vid next to the base class's own packing, and it equals only instances of
 * its own type that have the same base state and Vid. The internal descriptor classes give the
 * message framework the structure, its single Vid field and the enum's nine entries, each with a
 * display name and a description.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Field operands for the rules that manipulate output fields
    /// </summary>
    public enum OltRuleFieldOperand : byte
    {
        /// <summary>
        /// TPID of VLAN 0
        /// </summary>
        Vlan0Tpid                                   = 0,
        /// <summary>
        /// CoS of VLAN 0
        /// </summary>
        Vlan0Cos                                    = 1,
        /// <summary>
        /// VID of VLAN 0
        /// </summary>
        Vlan0Vid                                    = 2,
        /// <summary>
        /// CoS and VID of VLAN 0
        /// </summary>
        Vlan0CosAndVid                              = 3,
        /// <summary>
        /// TPID of VLAN 1
        /// </summary>
        Vlan1Tpid                                   = 4,
        /// <summary>
        /// CoS of VLAN 1
        /// </summary>
        Vlan1Cos                                    = 5,
        /// <summary>
        /// VID of VLAN 1
        /// </summary>
        Vlan1Vid                                    = 6,
        /// <summary>
        /// CoS and VID of VLAN 1
        /// </summary>
        Vlan1CosAndVid                              = 7,
        /// <summary>
        /// IPv4 ToS
        /// </summary>
        IPv4ToS                                     = 8,
    }
    
    #region OLT Rule Field Operand Value Implementations
    
    #region Vid (2 bytes)
    /// <summary>
    /// A value to operate on the 'Vlan1Vid' operand type
    /// </summary>
    public class OltRuleFieldOperandValueVlan1Vid : OltRuleFieldOperandValue
        , IEquatable<OltRuleFieldOperandValueVlan1Vid>
    {
        #region Variables
        /// <summary>
        /// Backing field for Vid. It changes only through the Vid setter, so every real change
        /// raises PropertyChanged.
        /// </summary>
        private ushort            vid;
        #endregion
        
        /// <summary>
        /// The parameterless constructor is the one that sets the operand, and every other
        /// constructor and CloneSpecific go through it, so each instance reports Vlan1Vid from
        /// creation.
        /// </summary>
        public OltRuleFieldOperandValueVlan1Vid()
        {
            vid                     = 0;
            // Assigns through base.Operand rather than this.Operand, so the value reaches the base
            // class's storage and not the overriding setter below, which stores nothing.
            base.Operand            = OltRuleFieldOperand.Vlan1Vid;
        }
        
        public OltRuleFieldOperandValueVlan1Vid(ushort vid)
            : this()
        {
            // Goes through the property, so a nonzero vid raises PropertyChanged, while vid 0
            // matches the default and raises nothing.
            Vid                     = vid;
        }


        #region Properties
        /// <summary>
        /// The value to modify the VID field with
        /// </summary>
        public ushort Vid 
        {
            get 
            {
                return vid;
            }
            set 
            {
                // An equal value returns early, so listeners are notified only of real changes.
                // Setting 100 twice raises one event.
                if (value == Vid)
                {
                    return;
                }
                vid                     = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
            }
        }
        
        #endregion
        
        #region Classifier Equality
        /// <summary>
        /// Pins the classifier. The getter reads the base value, which the constructor set to
        /// Vlan1Vid.
        /// </summary>
        public override OltRuleFieldOperand Operand 
        {
            get 
            {
                return base.Operand;
            } 
            set 
            {
                // Any other operand throws MessageFrameworkOperationException. Assigning Vlan1Vid
                // itself is accepted but changes nothing, because nothing is stored.
                if (value != OltRuleFieldOperand.Vlan1Vid)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vlan1Vid");
                }
            }
        }
        
        #endregion
        
        #region IEquatable<> Explicit Implementation
        /// <summary>
        /// Equates this instance with another of the same type
        /// </summary>
        /// <param name="other">Another instance to match</param>
        /// <returns>true if they match</returns>
        public bool Equals(OltRuleFieldOperandValueVlan1Vid other)
        {
            if ((other == null))
            {
                return false;
            }

            // Compares the base-class state first, through the base OltRuleFieldOperandValue
            // comparison, and only then compares the field this class adds.
            if (!base.Equals((OltRuleFieldOperandValue)(other)))
            {
                return false;
            }            
            // Vid is the only field this class adds, so two instances with equal base state are
            // equal exactly when their Vids match.
            if (!this.Vid.Equals((other.Vid)))
            {
                return false;
            }
            return true;
        }
        #endregion
        #region IEquatable<OltRuleFieldOperandValue> Explicit Implementation
        /// <summary>
        /// Equates this instance with another of the same type
        /// </summary>
        /// <param name="other">Another instance to match</param>
        /// <returns>true if they match</returns>
        public override bool Equals(OltRuleFieldOperandValue other)
        {
            if (other == null)
            {
                return false;
            }

            // IsAssignableFrom accepts this exact type and any type derived from it. An operand
            // value of an unrelated subclass is never equal, even if it has the same base state.
            if (!typeof(OltRuleFieldOperandValueVlan1Vid).IsAssignableFrom(other.GetType()))
            {
                return false;
            }

            // After the type check the cast cannot fail, so the typed overload does the
            // field-by-field comparison.
            return this.Equals((OltRuleFieldOperandValueVlan1Vid)(other));
        }
        #endregion
        
        #region PackableBase Overrides
        
        #region IBinaryPackable<> Explicit Implementation
        /// <summary>
        /// Packs this structure, starting at the current position of the writer
        /// </summary>
        /// <param name="writer">The writer to pack this instance into</param>
        public override void Pack(BinaryWriter  writer)
        {
            // The base part is written first, so on the wire the Vid always follows whatever the
            // base class packs.
            base.Pack(writer);
            // BinaryWriter writes the ushort as two bytes, low byte first. A Vid of 0x0123 goes
            // out as 0x23 then 0x01.
            writer.Write(this.Vid);
        }
        #endregion
        
        #endregion
 
        #region Explicit ICustomEquatable Implementation
        /// <summary>
        /// Creates a duplicate of this instance
        /// </summary>
        /// <returns>A deep-copy clone</returns>
        public OltRuleFieldOperandValueVlan1Vid CloneSpecific()
        {
            // The new instance already has its operand set by the constructor, so only Vid needs
            // copying.
            OltRuleFieldOperandValueVlan1Vid clone = new OltRuleFieldOperandValueVlan1Vid();
            clone.Vid               = Vid;
            return clone;
        }

        #endregion
        
        #region Fixer Interface Implementation
        /// <summary>
        /// The byte length of this object.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int len                 = 0;
            // Counts only the Vid this class writes itself, giving 2 bytes. Anything base.Pack
            // writes is not counted here.
            len                    += sizeof(ushort);
            return len;
        }
        #endregion
        
        #region PackableBase Overrides
        #region IBinaryPackable<> Explicit Implementation
        /// <summary>
        /// Unpacks this instance from the reader
        /// </summary>
        /// <param name="reader">The reader to unpack from</param>
        protected override void UnpackClassifiedFields(BinaryReader        reader)
        {
            try
            {
                // Reads the two-byte little-endian Vid and assigns it through the property, so a
                // changed value raises PropertyChanged.
                this.Vid                = reader.ReadUInt16();
            }
            catch ( Exception )
            {
                // Any failure reading the two bytes, such as running out of data, is reported as a
                // MessageUnpackException naming Vid.
                throw new MessageUnpackException("Vid");
            }
        }
        #endregion
        #endregion

        #region ICloneable Member

        public override object Clone()
        {
            // Returns the typed copy through the object-typed Clone override that the base class
            // declares.
            return this.CloneSpecific();
        }

        #endregion
        
    }
    #endregion
    #endregion
    
    #region Field Descriptors
    #region OLT Rule Field Operand Values
    #region Vid (2 bytes)
    /// <summary>
    /// Describes OltRuleFieldOperandValueVlan1Vid to the message framework under the classification
    /// category, with no parent descriptor given.
    /// </summary>
    internal class OltRuleFieldOperandValueVlan1VidDescriptor
        : StructureDescriptor<OltRuleFieldOperandValueVlan1Vid>
    {
        public OltRuleFieldOperandValueVlan1VidDescriptor()
            : base("OltRuleFieldOperandValueVlan1Vid", "OLT Rule Field Operand Value Vlan1 Vid", "A value to operate on the 'Vlan1Vid' operand type", Categories.Classification, null)
        {
            
        }
                
        /// <summary>
        /// Lists the structure's single editable field. A new array is built on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            {
                new OltRuleFieldOperandValueVlan1Vid_VidFieldDescriptor(), 
            };
        }
    }
    
    #region Vid
    internal class OltRuleFieldOperandValueVlan1Vid_VidFieldDescriptor
        : FieldDescriptor<ushort, OltRuleFieldOperandValueVlan1Vid>
    {
        public OltRuleFieldOperandValueVlan1Vid_VidFieldDescriptor()
            : base("Vid", "Vid", "The value to modify the VID field with")
        {
            
        }
        
        /// <summary>
        /// Reads and writes go through the Vid property, so an edit made through the descriptor
        /// raises PropertyChanged just like a direct assignment.
        /// </summary>
        public override ushort GetValue(OltRuleFieldOperandValueVlan1Vid parent)
        {
            return parent.Vid;
        }
        
        public override void SetValue(OltRuleFieldOperandValueVlan1Vid parent, ushort value)
        {
            parent.Vid = value;
        }
    }
    #endregion
    #endregion
    #endregion
    #region OLT Rule Field Operand
    /// <summary>
    /// Describes the OltRuleFieldOperand enum, stored as a byte, under the classification category.
    /// </summary>
    internal class OltRuleFieldOperandDescriptor
        : EnumDescriptor<OltRuleFieldOperand, byte>
    {
        public OltRuleFieldOperandDescriptor()
            : base("OltRuleFieldOperand", "OLT Rule Field Operand", "Field operands for the rules that manipulate output fields", Categories.Classification, false)
        {

        }
        
        /// <summary>
        /// Each entry pairs a name, a display label and a description with the enum member's byte
        /// value. The values run 0 to 3 for VLAN 0, 4 to 7 for VLAN 1 in the same Tpid, Cos, Vid,
        /// CosAndVid order, and 8 for IPv4ToS.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Vlan0Tpid", "Vlan0 Tpid", "TPID of VLAN 0", (byte)OltRuleFieldOperand.Vlan0Tpid), 
                new EnumEntryDescriptor<byte>("Vlan0Cos", "Vlan0 Cos", "CoS of VLAN 0", (byte)OltRuleFieldOperand.Vlan0Cos), 
                new EnumEntryDescriptor<byte>("Vlan0Vid", "Vlan0 Vid", "VID of VLAN 0", (byte)OltRuleFieldOperand.Vlan0Vid), 
                new EnumEntryDescriptor<byte>("Vlan0CosAndVid", "Vlan0 Cos And Vid", "CoS and VID of VLAN 0", (byte)OltRuleFieldOperand.Vlan0CosAndVid), 
                new EnumEntryDescriptor<byte>("Vlan1Tpid", "Vlan1 Tpid", "TPID of VLAN 1", (byte)OltRuleFieldOperand.Vlan1Tpid), 
                new EnumEntryDescriptor<byte>("Vlan1Cos", "Vlan1 Cos", "CoS of VLAN 1", (byte)OltRuleFieldOperand.Vlan1Cos), 
                new EnumEntryDescriptor<byte>("Vlan1Vid", "Vlan1 Vid", "VID of VLAN 1", (byte)OltRuleFieldOperand.Vlan1Vid), 
                new EnumEntryDescriptor<byte>("Vlan1CosAndVid", "Vlan1 Cos And Vid", "CoS and VID of VLAN 1", (byte)OltRuleFieldOperand.Vlan1CosAndVid), 
                new EnumEntryDescriptor<byte>("IPv4ToS", "I Pv4 To S", "IPv4 ToS", (byte)OltRuleFieldOperand.IPv4ToS), 
            };
        }
    }
    #endregion
    #endregion
}
