using System;

namespace OltMessages
{
  [Serializable, Flags]
  public enum AutonomousIgmpFrameNotifiationFlags : uint
	{
    None = 0x00,
		/// <summary>
		/// These are single-bit flags and can be combined; new flags must use unused bits.
		/// </summary>
		OltForwarding = 0x00000001,
		OnuForwarding = 0x00000002,
    //LUE Bit 2 (added in 2.4), is set to 0 when the transmitted IGMP frame is LEAVE message.
    LeaveNotification = 0x00000004,
    //LUE Bit 3 (added in 2.4), is Set by LUE when the transmitted frame is proxy-generated.
    ProxyGenerated = 0x00000008,
    //(Added in 2.4) if the IGMP frame transmitted to the 
    //correct port is received with incorrect checksum value.
    BadChecksum = 0x00000010,
	}
} // OltMessages
