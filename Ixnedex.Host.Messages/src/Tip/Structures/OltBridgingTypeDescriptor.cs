/*
 * Describes the OltBridgingType enumeration to the message framework as a byte-backed enum. The
 * constructor hands the EnumDescriptor base its identifier, display name, description and
 * category. GetEntries supplies the named values, each with display text and a numeric code.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    ///     Describes the bridging type of an OLT logical link
    /// </summary>
    internal class OltBridgingTypeDescriptor : EnumDescriptor<OltBridgingType, byte>
      {
        /// <summary>
        /// Passes the fixed identifier, display name, description and Categories.Classification to
        /// the base constructor; the trailing false goes through unchanged and is the only non-text
        /// argument.
        /// </summary>
        public OltBridgingTypeDescriptor()
          : base("OltBridgingType",
            "OLT Bridging Type",
            @"Possible bridging types for an OLT logical link",
            Categories.Classification, false)
          {
          }

        /// <summary>
        /// Builds the table anew on each call, so each caller gets its own array and entry objects,
        /// and changing one result does not affect later calls.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
          {
            // The sixteen codes run without gaps and in ascending order from 0 (SimpleBridged) to
            // 15 (DoubleTaggedSharedVlan), so the next free code is 16. Each entry gives the
            // identifier, a short display name, a longer description and the byte value, in that
            // order.
            return new[]
          {    
               new EnumEntryDescriptor<byte>("SimpleBridged", "Simple Bridged", "Simple Bridged", (byte)0),
               new EnumEntryDescriptor<byte>("DedSingleVlan", "Ded Single Vlan", "Dedicated Single VLAN", (byte)1), 
               new EnumEntryDescriptor<byte>("DedDoubleVlan", "Ded Double Vlan", "Dedicated Double VLAN", (byte)2), 
               new EnumEntryDescriptor<byte>("SharedVlan", "Shared Vlan", "Shared VLAN", (byte)3), 
               new EnumEntryDescriptor<byte>("TransparentVlan", "Transparent Vlan", "Transparent VLAN", (byte)4), 
               new EnumEntryDescriptor<byte>("TranslatedVlan", "Translated Vlan", "Translated VLAN", (byte)5), 
               new EnumEntryDescriptor<byte>("LinkCrossConnect", "Link Cross Connect", "Link Cross-Connect", (byte)6), 
               new EnumEntryDescriptor<byte>("PriVlan", "Pri Vlan", "Priority VLAN", (byte)7), 
               new EnumEntryDescriptor<byte>("PriCopySingleVlan", "Pri Copy Single Vlan", "Priority Copy Single VLAN", (byte)8), 
               new EnumEntryDescriptor<byte>("PriCopyDoubleVlan", "Pri Copy Double Vlan", "Priority Copy Double VLAN", (byte)9), 
               new EnumEntryDescriptor<byte>("PriCopySharedVlan", "Pri Copy Shared Vlan", "Priority Copy Shared VLAN", (byte)10), 
               new EnumEntryDescriptor<byte>("PrioritySharedVlan", "Priority Shared Vlan", "Priority Shared VLAN", (byte)11), 
               new EnumEntryDescriptor<byte>("PriSimpleBridged", "Pri Simple Bridged", "Priority Simple Bridged", (byte)12), 
               new EnumEntryDescriptor<byte>("TransparentPriSharedVlan", "Transparent Pri Shared Vlan", "Transparent Priority Shared VLAN", (byte)13), 
               new EnumEntryDescriptor<byte>("TransparentSharedVlanWithBroadcast", "Transparent Shared Vlan With Broadcast", "Transparent Priority Shared VLAN With Broadcast", (byte)14),
               new EnumEntryDescriptor<byte>("DoubleTaggedSharedVlan", "Double Tagged Shared Vlan", "Double tagged Shared VLAN", (byte)15)
           };
          }
      }
}
