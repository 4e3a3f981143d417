/*
 * Reads and writes one EPON port's optical monitoring settings on the OLT: the bus, device,
 * register and length values, the hardware type and five power values. RevertSingleInner sends a
 * get request for the port and copies the reply into the properties. ApplySingleInner packs the
 * same properties into a set request. Both methods address the port by its label tagged with the
 * OLT context and report only whether the send succeeded.
 */
using System;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates
{
	[OltPortSettings("Optical Monitoring Configuration", OltProductIDs.All, DevicePortTypes.Epon)]
	public class OltOpticalMonitoringConfigTemplate : PortSettingsTemplate
	{
		/// <summary>
		/// These values are cast by number to and from the message's hardware type, so each number
		/// has to match the device-side value.
		/// </summary>
		public enum HWType
		{
			None = 0,
			Sff8472 = 1,
			Adc7992 = 2,
			Adc7992Hybrid = 3,
			StrobeOnly = 4
		}
		
		public enum RunMode
		{
					Off = 0,
					On = 1,
					NoIdle = 2,
					Idle = 3,
					Single = 4
		}
		
		
		public HWType HardwareType { get; set; }
		public byte Bus { get; set; }
		public byte Speed { get; set; }
		public byte Device { get; set; }
		public byte Register { get; set; }
		public byte Length { get; set; }

		public float Pwr4 { get; set; }
		public float Pwr3 { get; set; }
		public float Pwr2 { get; set; }
		public float Pwr1 { get; set; }
		public float Pwr0 { get; set; }

		/// <summary>
		/// These defaults stand until a successful RevertSingleInner loads the device's values.
		/// </summary>
		public OltOpticalMonitoringConfigTemplate()
		{
			HardwareType = HWType.None;
			Bus = 0x00;
			Speed = 0;
			Device = 0;
			Register = 0;
			Length = 0;
			Pwr0 = Pwr1 = Pwr2 = Pwr3 = Pwr4 = 0;
		}

		protected override bool RevertSingleInner()
		{
			var r = new GetOpticalMonitoringConfigurationRequest {Target = Port.Label.ToTaggedLabel(FirstClassDevice.Olt.Context)};
			var resp = r.TrySend(Comm.Comm);

			// The properties are assigned only after this check, so a failed send leaves every
			// current value unchanged.
			if (!resp.IsSuccess)
			{
				return false;
			}

			HardwareType = (HWType)resp.Response.Param.HardwareType;
			Bus = resp.Response.Param.Bus;
			Speed = resp.Response.Param.Speed;
			Device = resp.Response.Param.Device;
			Register = resp.Response.Param.Register;
			Length = resp.Response.Param.Length;
			// The message carries power values as uint; TemplateCommon converts them here, and
			// ApplySingleInner uses FloatToUint for the reverse direction.
			Pwr4 = TemplateCommon.UintToFloat(resp.Response.Param.Pwr4);
			Pwr3 = TemplateCommon.UintToFloat(resp.Response.Param.Pwr3);
			Pwr2 = TemplateCommon.UintToFloat(resp.Response.Param.Pwr2);
			Pwr1 = TemplateCommon.UintToFloat(resp.Response.Param.Pwr1);
			Pwr0 = TemplateCommon.UintToFloat(resp.Response.Param.Pwr0);

			return true;

		}

		protected override bool ApplySingleInner()
		{
			// `Param = { ... }` has no `new`, so it sets members on the Param object the request
			// already holds rather than replacing that object.
			var r = new SetOpticalMonitoringConfigurationRequest
						{
							Target = Port.Label.ToTaggedLabel(FirstClassDevice.Olt.Context),
							Param =
								{
									HardwareType = (Ixnedex.Host.Messages.Tip.Structures.OltOpticalHardwareType) HardwareType,
									Bus = Bus,
									Speed = Speed,
									Device = Device,
									Register = Register,
									Length = Length,
									Pwr4 = TemplateCommon.FloatToUint(Pwr4),
									Pwr3 = TemplateCommon.FloatToUint(Pwr3),
									Pwr2 = TemplateCommon.FloatToUint(Pwr2),
									Pwr1 = TemplateCommon.FloatToUint(Pwr1),
									Pwr0 = TemplateCommon.FloatToUint(Pwr0)
								}
						};
			
			var resp = r.TrySend(Comm.Comm);
			// The result reflects only whether the send succeeded; no read-back is done to confirm
			// the stored values.
			return resp.IsSuccess;
		}

	}
}
