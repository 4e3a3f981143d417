/*
 * Gets or sets SLA settings for one link MAC: the enableTelbezoDba flag, a scheduling mode,
 * spWrrPriBoundary, cycleLength and a counted list of services. No constructor sets a type, so a
 * SetTo method must be called first.
 */
namespace OltMessages
{
	using AutoPacker;
	using Utilities;

	public class HostIfTelbezoSla : AutoPackMessage, IGetMessage, ISetMessage
	{
		[MessageField(PackAttributes.None)]
		public MacAddress link;

		[MessageField(PackAttributes.ManagementByte)]
		public bool enableTelbezoDba;

		[MessageField(PackAttributes.ManagementByte)]
		public TelbezoScheduling scheduling;

		[MessageField(PackAttributes.ManagementByte)]
		public byte spWrrPriBoundary;

		[MessageField(PackAttributes.ManagementByte)]
		public uint cycleLength;

		[MessageField(PackAttributes.ArrayCount | PackAttributes.ManagementByte)]
		public byte serviceCount;

		/// <summary>
		/// Null until assigned; keep serviceCount equal to its length.
		/// </summary>
		[MessageField(PackAttributes.ManagementByte)]
		public TelbezoSlaService[] services;

		public void SetToGetMessage()
		{
			SetType(MessageTypes.Get, MessageIds.GetTelbezoSla);
		}
		public void SetToSetMessage()
		{
			SetType(MessageTypes.Set, MessageIds.SetTelbezoSla);
		}
	}
}
