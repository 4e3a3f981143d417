/*
 * Gets or sets an OLT pulse-per-second clock transport configuration made of four plain fields: an
 * enable byte, a pulse message frequency, a signed 32-bit adjustment and a unicast-link flag. It
 * implements INoLabel and declares no label field.
 */
using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
	public class OltPpsTransportMessage : AutoPackMessage, IGetMessage, ISetMessage, INoLabel
	{
		public void SetToGetMessage()
		{
			SetType(MessageTypes.Request, MessageIds.SetOltClockTransportConfiguration);
		}

		public void SetToSetMessage()
		{
			SetType(MessageTypes.ConfigurationActionRequest, MessageIds.SetOnuClockTransportConfiguration);
		}

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public byte enabled;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public byte pulseMsgFreq;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public Int32 fudge;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public byte sendOnUnicastLink;
	}
}
