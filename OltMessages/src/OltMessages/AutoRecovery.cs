/*
 * Defines two fixed-type messages for port reset: a Set request naming one OLT port, and a
 * Get-typed message carrying a tagged EPON port label with a flag for whether it had active links.
 */
namespace OltMessages {
	using AutoPacker;
	using Utilities;
	using OltCommunicationLib;

	public class HostIfPortReset : AutoPackMessage {
		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public PortLabel oltPort = PortLabel.Default;

		public HostIfPortReset() {
			SetType(MessageTypes.Set, MessageIds.ResetPort);
		}
	}

	public class AutonomousAutoPortReset : AutoPackMessage {
		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public TaggedLabel eponPort;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public bool hadActiveLinks;

		public AutonomousAutoPortReset() { SetType(MessageTypes.Get, MessageIds.AutomaticPortReset); }
	}
}
