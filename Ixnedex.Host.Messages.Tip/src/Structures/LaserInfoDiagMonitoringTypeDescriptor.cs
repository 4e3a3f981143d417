/*
 * Describes the one-byte LaserInfoDiagMonitoringType field as a bit set, with the same name,
 * display name, help text and category members as its sibling descriptors. GetEntries names six
 * single bits of the byte.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class LaserInfoDiagMonitoringTypeDescriptor : EnumDescriptor<LaserInfoDiagMonitoringType, byte>
	{
		public override string ShortName
		{
			get { return "LaserInfoDiagMonitoringType"; }
		}

		public override string LongName
		{
			get { return "Laser Info Diag Monitoring Type"; }
		}

		public override string Description
		{
			get { return "Laser info: type of diagnostic monitoring equipment"; }
		}

		public override ICategory Category
		{
			get { return Categories.OltLowLevel; }
		}

		/// <summary>
		/// True, and each entry is one bit of the byte, so 0x60 reads as InternallyCalibrated plus
		/// DigitalDiagMonitoringImplemented (0x20 + 0x40).
		/// </summary>
		public override bool Flags
		{
			get { return true; }
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Only bits 2 through 7 are named; bits 0 and 1 have no entry, so a byte with either
			// set carries an unnamed bit.
			return new[]
			{
				new EnumEntryDescriptor<byte>("AddressChangeRequired", "Address Change Required", "Address change required", 0x04),
				new EnumEntryDescriptor<byte>("AveragePowerMeasurement", "Average Power Measurement", "Received power measurement type (0 = OMA, 1 = average power)", 0x08),
				new EnumEntryDescriptor<byte>("ExternallyCalibrated", "Externally Calibrated", "Externally calibrated", 0x10),
				new EnumEntryDescriptor<byte>("InternallyCalibrated", "Internally Calibrated", "Internally calibrated", 0x20),
				new EnumEntryDescriptor<byte>("DigitalDiagMonitoringImplemented", "Digital Diag Monitoring Implemented", "Digital diagnostic monitoring implemented", 0x40),
				new EnumEntryDescriptor<byte>("LegacyDiag", "Legacy Diag", "Reserved for legacy diagnostic implementations", 0x80),
			};
		}
	}
}
