namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Defines the properties and typed descriptions of members of the enumeration "LoopbackLocation".
   /// </summary>
   /// <remarks>For basic enumeration types, this is code-generated.</remarks>
   internal class LoopbackLocationDescriptor : MessageFramework.EnumDescriptor<LoopbackLocation, byte>
   {
      /// <summary>
      /// Initializes the serializable enumeration type description
      /// </summary>
      public LoopbackLocationDescriptor()
         : base(
            "LoopbackLocation",
            "Loopback Location",
            "Loopback locations",
            Categories.Loopback, false)
      {
      }

      /// <summary>
      /// Provides the descriptors of each value in the enum
      /// </summary>
      /// <remarks>
      /// Generally code-generated, intended to be called only
      /// from the constructor
      /// </remarks>
      /// <returns>Descriptors of the enumeration values</returns>
      public override System.Collections.Generic.IEnumerable<MessageFramework.EnumEntryDescriptor<byte>> GetEntries()
      {
         // The values start at 1, so a zero byte matches no named location.
         return new[]
         {
            new MessageFramework.EnumEntryDescriptor<byte>("Mac", "MAC", "MAC level", 1),
            new MessageFramework.EnumEntryDescriptor<byte>("Phy", "Phy", "PHY level", 2)
         };
      }
   }
}
