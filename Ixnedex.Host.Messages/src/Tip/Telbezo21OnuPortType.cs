using System;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	///  TELBEZO 2.1 ONU Port Type
	/// </summary>
	public enum Telbezo21OnuPortType : byte
	{
		/// <summary>
		///  Ethernet port
		/// </summary>
		Ethernet	= 1,
		/// <summary>
		///  VoIP port
		/// </summary>
		VoIP   		= 2,
		/// <summary>
		///  ADSL2+ port
		/// </summary>
		Adsl2Plus   = 3,
		/// <summary>
		///  VDSL2 port
		/// </summary>
		Vdsl2   	= 4,
		/// <summary>
		///  E1 port
		/// </summary>
		E1   		= 5,
		/// <summary>
		///  Other port type (reserved for future use)
		/// </summary>
		OtherPort   = 6,
	}
}
