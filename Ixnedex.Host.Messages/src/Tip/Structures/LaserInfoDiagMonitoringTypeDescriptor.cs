namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Defines the properties and typed descriptions of members of the enumeration "LaserInfoDiagMonitoringType".
   /// </summary>
   /// <remarks>For basic enumeration types, this is code-generated.</remarks>
   internal class LaserInfoDiagMonitoringTypeDescriptor : MessageFramework.EnumDescriptor<LaserInfoDiagMonitoringType, byte>
   {
      /// <summary>
      /// Initializes the serializable enumeration type description
      /// </summary>
      public LaserInfoDiagMonitoringTypeDescriptor()
         : base(
            "LaserInfoDiagMonitoringType",
            "Laser Info Diag Monitoring Type",
            @"Laser info: type of diagnostic monitoring equipment",
            Categories.OltLowLevel, true)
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
         // Each value is a single bit, from 4 to 128, so several can be combined into one byte.
         // The true flag passed to the base constructor goes with this flag-style layout. Bits 0
         // and 1 have no named entry.
         return new[]
         {
            new MessageFramework.EnumEntryDescriptor<byte>("AddressChangeRequired", "Address Change Required", "Address change required", 4),
            new MessageFramework.EnumEntryDescriptor<byte>("AveragePowerMeasurement", "Average Power Measurement", @"Received power measurement type (0 = OMA, 1 = average power)", 8),
            new MessageFramework.EnumEntryDescriptor<byte>("ExternallyCalibrated", "Externally Calibrated", @"Externally calibrated", 16),
            new MessageFramework.EnumEntryDescriptor<byte>("InternallyCalibrated", "Internally Calibrated", @"Internally calibrated", 32),
            new MessageFramework.EnumEntryDescriptor<byte>("DigitalDiagMonitoringImplemented", "Digital Diag Monitoring Implemented", @"Digital diagnostic monitoring implemented", 64),
            new MessageFramework.EnumEntryDescriptor<byte>("LegacyDiag", "Legacy Diag", @"Reserved for legacy diagnostic implementations", 128)
         };
      }
   }
}
