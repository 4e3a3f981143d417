using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Oam.Structures
{
   /// <summary>
   /// The Tek_var_descriptor_attribute_t structure is used to 
   /// identify any TK37xx OAM attribute on the ONU.
   /// </summary>
   public class TekVarDescriptorAttribute : TekVarDescriptorBase, IEquatable<TekVarDescriptorAttribute>
   {
      /// <summary>
      /// The wire form is the base descriptor fields followed by Leaf packed as a 2-byte unsigned
      /// value.
      /// </summary>
      private TekLeafAttribute leaf;

      /// <summary>
      /// Initializes a new instance of the <see cref="TekVarDescriptorAttribute"/> class.
      /// </summary>
      public TekVarDescriptorAttribute()
      {
         this.leaf = TekLeafAttribute.None;
         // The branch is set on the base directly, because this class's own Branch setter stores
         // nothing.
         base.Branch = TekBranch.Attribute;
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="TekVarDescriptorAttribute"/> class
      /// and sets values to those indicated.
      /// </summary>
      public TekVarDescriptorAttribute(TekLeafAttribute leaf)
         : this()
      {
         this.Leaf = leaf;
      }

      /// <summary>
      /// A generic numeric representation of specific fields in the onu. <para />
      /// Value type: 2 byte integer.
      /// </summary>
      public TekLeafAttribute Leaf
      {
         get
         {
            return leaf;
         }

         set
         {
            if (value == this.Leaf)
               return;

            this.leaf = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
         }
      }

      /// <summary>
      /// Type of the variable
      /// </summary>
      public override TekBranch Branch
      {
         get
         {
            return base.Branch;
         }
         set
         {
            // Setting Attribute is accepted and does nothing, while any other branch throws. This
            // keeps the branch fixed at Attribute so the packed type always matches Leaf.
            if (value != TekBranch.Attribute)
               throw new MessageFrameworkOperationException("Classifier value cannot be changed from Attribute");
         }
      }
     
      /// <summary>
      /// Indicates whether the current object is equal to another object of the same type.
      /// </summary>
      /// <param name="other">An object to compare with this object.</param>
      /// <returns><see langword="true"/> if the current object is equal to the <paramref name="other"/> parameter, otherwise <see langword="false"/>.</returns>
      public bool Equals(TekVarDescriptorAttribute other)
      {
         if (object.ReferenceEquals(other, null))
            return false;

         // The base comparison runs first, so descriptors that differ in shared fields are unequal
         // even when their leaves match.
         return
            base.Equals(other) &&
            this.Leaf.Equals(other.Leaf);
      }

      /// <summary>
      /// Indicates whether the current object is equal to another object of the same type.
      /// </summary>
      /// <param name="other">An object to compare with this object.</param>
      /// <returns><see langword="true"/> if the current object is equal to the <paramref name="other"/> parameter, otherwise <see langword="false"/>.</returns>
      public override bool Equals(TekVarDescriptorBase other)
      {
         // Derived types pass the IsAssignableFrom check, so an instance of a subclass compares as
         // equal to this type when the base fields and Leaf match.
         return !object.ReferenceEquals(other, null) &&
            typeof(TekVarDescriptorAttribute).IsAssignableFrom(other.GetType()) && this.Equals((TekVarDescriptorAttribute)other);
      }

      /// <summary>
      /// Packs the object using the writer to produce something byte based.
      /// </summary>
      /// <param name="writer"></param>
      public override void Pack(BinaryWriter writer)
      {
         base.Pack(writer);
         // The leaf is cast to ushort to match the 2-byte width that GetSpecificByteLength reports
         // and Unpack reads.
         writer.Write((ushort)this.Leaf);
      }

      ///<summary>
      ///Creates a new object that is a copy of the current instance. <para />
      ///To be used for clones of the same type as what is created
      /// </summary>
      /// <returns>A new object that is a copy of this instance.</returns>
      public TekVarDescriptorAttribute CloneSpecific()
      {
         // The constructor already sets the branch, so only Leaf needs copying. Any other base
         // state is not carried over to the copy.
         TekVarDescriptorAttribute result = new TekVarDescriptorAttribute();
         result.Leaf = this.Leaf;
         return result;
      }

      /// <summary>
      /// This counts only the 2-byte Leaf, and the base type adds its own fields to the total.
      /// </summary>
      protected override int GetSpecificByteLength()
      {
         int length = 0;

         length += 2;

         return length;
      }

      /// <summary>
      /// This reads only the fields after the base part, which the base type is expected to have
      /// consumed already.
      /// </summary>
      protected override void UnpackClassifiedFields(BinaryReader reader)
      {
         try
         {
            // Any 16-bit value is accepted here, including ones with no named TekLeafAttribute
            // member.
            this.Leaf = (TekLeafAttribute)reader.ReadUInt16();
         }
         catch (Exception ex)
         {
            throw new MessageUnpackException("Leaf");
         }
      }

      public override object Clone()
      {
         return this.CloneSpecific();
      }
   }

   class TekVarDescriptorAttributeDescriptor :
      StructureDescriptor<TekVarDescriptorAttribute>
   {
      public TekVarDescriptorAttributeDescriptor()
         : base("TekVarDescriptorAttribute", "Tek Var Descriptor Attribute",
         "", Categories.Misc)
      {
      }

      public override IEnumerable<IFieldDescriptor> GetFields()
      {
         return new IFieldDescriptor[]
         {
            new TekVarDescriptorAttribute_LeafFieldDescriptor(),
         };
      }
   }

   class TekVarDescriptorAttribute_LeafFieldDescriptor :
      FieldDescriptor<TekLeafAttribute, TekVarDescriptorAttribute>
   {
      public TekVarDescriptorAttribute_LeafFieldDescriptor()
         : base("Leaf", "Leaf", "")
      {
      }

      public override TekLeafAttribute GetValue(TekVarDescriptorAttribute parent)
      {
         return parent.Leaf;
      }

      public override void SetValue(TekVarDescriptorAttribute parent, TekLeafAttribute value)
      {
         parent.Leaf = value;
      }
   }

   class TekOnuFieldSelectDescriptor : EnumDescriptor<TekOnuFieldSelect, byte>
   {
      /// <summary>
      /// Constructor
      /// </summary>
      public TekOnuFieldSelectDescriptor()
         : base("TekOnuFieldSelect", "Tek ONU Field Select", "", Categories.Misc, false)
      {
      }

      /// <summary>
      /// Gets the enum values.
      /// </summary>
      /// <returns>list of values</returns>
      public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
      {
         // The values skip 7 to 9, so an entry's byte value cannot be derived from its position in
         // this list.
         return new EnumEntryDescriptor<byte>[]
                   {
                      new EnumEntryDescriptor<byte>("DA", "DA", "", 0),
                      new EnumEntryDescriptor<byte>("SA", "SA", "", 1),
                      new EnumEntryDescriptor<byte>("Llid", "LLID", "", 2),
                      new EnumEntryDescriptor<byte>("EtherType", "EtherType", "", 3),
                      new EnumEntryDescriptor<byte>("Vlan", "Vlan", "", 4),
                      new EnumEntryDescriptor<byte>("UserFS", "User FS", "", 5),
                      new EnumEntryDescriptor<byte>("IPProtocol", "IP Protocol", "", 6),
                      new EnumEntryDescriptor<byte>("TelbezoEthCos", "TELBEZO Eth CoS", "", 10),
                      new EnumEntryDescriptor<byte>("L3ProtocolType", "L3 Protocol Type", "", 11),
                   };
      }
   }
}
