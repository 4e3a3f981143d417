namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Defines the properties and typed descriptions of members of the enumeration "LueTrackingTableType".
   /// </summary>
   /// <remarks>For basic enumeration types, this is code-generated.</remarks>
   internal class LueTrackingTableTypeDescriptor : MessageFramework.EnumDescriptor<LueTrackingTableType, byte>
   {
      /// <summary>
      /// Initializes the serializable enumeration type description
      /// </summary>
      public LueTrackingTableTypeDescriptor()
         : base(
            "LueTrackingTableType",
            "Lue Tracking Table Type",
            "Type of table (linear/binary)",
            Categories.Developer, false)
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
         // Binary is 0 and Linear is 1. The descriptions are empty, so only the names say what
         // each value means.
         return new[]
         {
            new MessageFramework.EnumEntryDescriptor<byte>("Binary", "Binary", "", 0),
            new MessageFramework.EnumEntryDescriptor<byte>("Linear", "Linear", "", 1)
         };
      }
   }
}
