namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Container class for all serializable elements directly of parent IPv6DA,
   /// and not at it's ancestors.
   /// </summary>
   /// <remarks>For basic type structure descriptors, this is code-generated. For hand-written
   /// derived descriptors, this is write-protected by the generator.</remarks>
   internal class MulticastGroupFieldIPv6DADescriptor : MessageFramework.StructureDescriptor<MulticastGroupFieldIPv6DA>
   {
      /// <summary>
      /// Initializes the serializable type description
      /// </summary>
      public MulticastGroupFieldIPv6DADescriptor()
         : base("MulticastGroupFieldIPv6DA", "Multicast Group Field I Pv6 D A", "Multicast group field -- IPv6 Destination Address", Categories.Igmp, null)
      {
      }

      /// <summary>
      /// Provides a list of the field descriptors
      /// </summary>
      /// <remarks>Generated when possible, originates from the constructor.</remarks>
      /// <returns>List of descriptors.</returns>
      public override System.Collections.Generic.IEnumerable<MessageFramework.IFieldDescriptor> GetFields()
      {
         // This lists only the Da field. The Mask field is described once by the base descriptor.
         return new MessageFramework.IFieldDescriptor[]
         {
            new MulticastGroupFieldIPv6DA_DaFieldDescriptor()
         };
      }
   }
}
