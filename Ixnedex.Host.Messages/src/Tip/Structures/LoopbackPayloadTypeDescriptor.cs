namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Defines the properties and typed descriptions of members of the enumeration "LoopbackPayloadType".
   /// </summary>
   /// <remarks>For basic enumeration types, this is code-generated.</remarks>
   internal class LoopbackPayloadTypeDescriptor : MessageFramework.EnumDescriptor<LoopbackPayloadType, byte>
   {
      /// <summary>
      /// Initializes the serializable enumeration type description
      /// </summary>
      public LoopbackPayloadTypeDescriptor()
         : base(
            "LoopbackPayloadType",
            "Loopback Payload Type",
            "Types of loopback payload",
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
         // These values run from 0 to 3. A byte outside that range matches no named payload type.
         return new[]
         {
            new MessageFramework.EnumEntryDescriptor<byte>("Incrementing", "Incrementing", "Incrementing", 0),
            new MessageFramework.EnumEntryDescriptor<byte>("Random", "Random", "Random", 1),
            new MessageFramework.EnumEntryDescriptor<byte>("AllOnes", "All Ones", @"All 1s (all Fs)", 2),
            new MessageFramework.EnumEntryDescriptor<byte>("AllZeroes", "All Zeroes", @"All 0s", 3)
         };
      }
   }
}
