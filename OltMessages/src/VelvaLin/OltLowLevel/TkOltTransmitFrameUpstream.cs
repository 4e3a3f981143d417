using Utilities;
using AutoPacker;
using System.Xml.Serialization;
using TkIpAddress = System.UInt32;
using MeldeRo;

namespace VelvaLin.OltLowLevel
{
	// -------------------------------------------------------
	/// <summary>
	/// Send Ethernet frame upstream
	/// </summary>
	[TkMessageClassifier(0x00DE, MessageTypes.RespGetResult)]
	[Comment("Send Ethernet frame upstream")]
	// -------------------------------------------------------
	public class TkOltTransmitFrameUpstream : TkMessage
	{
		/// <summary>
		/// Target port to use
		/// </summary>
		[Comment("Target port to use")]
        [MessageField(PackAttributes.DntDisplay)]
		public TkPortLabel port; 


		/// <summary>
		/// Frame contents
		/// </summary>
		[Comment("Frame contents")]
		[MessageField(PackAttributes.Dflt)]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		public readonly TkContinuousList<byte> toSend;

	}
}
