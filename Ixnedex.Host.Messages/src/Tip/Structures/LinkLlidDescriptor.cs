namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Container class for all serializable elements directly of parent LinkLlid,
   /// and not at it's ancestors.
   /// </summary>
   /// <remarks>For basic type structure descriptors, this is code-generated. For hand-written
   /// derived descriptors, this is write-protected by the generator.</remarks>
   internal class LinkLlidDescriptor : MessageFramework.StructureDescriptor<LinkLlid>
   {
      /// <summary>
      /// Initializes the serializable type description
      /// </summary>
      public LinkLlidDescriptor()
         : base("LinkLlid", "Link LLID", "Link MAC plus LLID", Categories.OltManagement, null)
      {
      }

      /// <summary>
      /// Provides a list of the field descriptors
      /// </summary>
      /// <remarks>Generated when possible, originates from the constructor.</remarks>
      /// <returns>List of descriptors.</returns>
      public override System.Collections.Generic.IEnumerable<MessageFramework.IFieldDescriptor> GetFields()
      {
         // The order here is LinkMac then Llid, the same as the packed byte order.
         return new MessageFramework.IFieldDescriptor[]
         {
            new LinkLlid_LinkMacFieldDescriptor(),
            new LinkLlid_LlidFieldDescriptor()
         };
      }
   }
}
