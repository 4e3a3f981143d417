namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Provides the metadata for the ClassifiedStructure "MulticastGroupFieldBase"
   /// </summary>
   /// <remarks>For basic type structure descriptors, this is code-generated.
   /// For hand-written derived descriptors, this is write-protected by the generator.</remarks>
   internal class MulticastGroupFieldBaseDescriptor : MessageFramework.ClassifiedStructureDescriptor<MulticastGroupFieldBase, MulticastGroupType>
   {
      /// <summary>
      /// The Mask field descriptor passed here is the classifier that picks which substructure a
      /// label field unpacks as.
      /// </summary>
      public MulticastGroupFieldBaseDescriptor()
         : base("MulticastGroupFieldBase", "Multicast Group Field Base", "Base structure for fields within multicast group labels", Categories.Igmp, null, new MulticastGroupFieldBase_MaskFieldDescriptor())
      {
      }

      /// <summary>
      /// Returns the descriptors for the fields common to all substructures
      /// </summary>
      /// <remarks>Generated when possible, generally only invoked by the constructor.</remarks>
      /// <returns>All substructure descriptors</returns>
      public override System.Collections.Generic.IEnumerable<MessageFramework.IFieldDescriptor> GetCommonFields()
      {
         // Mask is the only field shared by every multicast group field type.
         return new MessageFramework.IFieldDescriptor[]
         {
            new MulticastGroupFieldBase_MaskFieldDescriptor()
         };
      }

      /// <summary>
      /// Returns descriptors of all substructures and their metadata.
      /// </summary>
      /// <remarks>Generated when possible, generally only invoked by the constructor.</remarks>
      /// <returns>All substructure descriptors</returns>
      public override System.Collections.Generic.IEnumerable<MessageFramework.SubStructureDescriptor<MulticastGroupType>> GetSubStructures()
      {
         // The entry with no classifier value, MulticastGroupFieldUnknown, is the one used when
         // the Mask matches no listed type. Each type paired with a MulticastGroupType must fix
         // its own Mask to that same value, as the IPv4SA and IPv6DA classes do.
         return new MessageFramework.SubStructureDescriptor<MulticastGroupType>[]
         {
            new MessageFramework.SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldUnknown)),
            new MessageFramework.SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldDomain), MulticastGroupType.DomainID),
            new MessageFramework.SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldVid), MulticastGroupType.Vid),
            new MessageFramework.SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldIPv4SA), MulticastGroupType.IPv4SA),
            new MessageFramework.SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldIPv4DA), MulticastGroupType.IPv4DA),
            new MessageFramework.SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldIPv6SA), MulticastGroupType.IPv6SA),
            new MessageFramework.SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldIPv6DA), MulticastGroupType.IPv6DA),
            new MessageFramework.SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldMacDA), MulticastGroupType.MacDA)
         };
      }
   }
}
