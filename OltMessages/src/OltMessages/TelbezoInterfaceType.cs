/*
 * Uint interface kinds numbered implicitly from 0; inserting one shifts every later value.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoInterfaceType : uint
	{
		GE,
		FE,
		Voip,
		Tdm,
		Adsl2Plus,
		Vdsl2,
		Wlan,
		Usb,
		CatvRf,
	} // TelbezoInterfaceType
} // OltMessages
