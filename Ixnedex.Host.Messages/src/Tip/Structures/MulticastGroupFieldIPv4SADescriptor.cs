namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Container class for all serializable elements directly of parent IPv4SA,
   /// and not at it's ancestors.
   /// </summary>
   /// <remarks>For basic type structure descriptors, this is code-generated. For hand-written
   /// derived descriptors, this is write-protected by the generator.</remarks>
   internal class MulticastGroupFieldIPv4SADescriptor : MessageFramework.StructureDescriptor<MulticastGroupFieldIPv4SA>
   {
      /// <summary>
      /// Initializes the serializable type description
      /// </summary>
      public MulticastGroupFieldIPv4SADescriptor()
         : base("MulticastGroupFieldIPv4SA", "Multicast Group Field I Pv4 S A", "Multicast group field -- IPv4 Source Address", Categories.Igmp, null)
      {
      }

      /// <summary>
      /// Provides a list of the field descriptors
      /// </summary>
      /// <remarks>Generated when possible, originates from the constructor.</remarks>
      /// <returns>List of descriptors.</returns>
      public override System.Collections.Generic.IEnumerable<MessageFramework.IFieldDescriptor> GetFields()
      {
         // This lists only the Sa field. Mask is described by the base descriptor.
         return new MessageFramework.IFieldDescriptor[]
         {
            new MulticastGroupFieldIPv4SA_SaFieldDescriptor()
         };
      }
   }
}
