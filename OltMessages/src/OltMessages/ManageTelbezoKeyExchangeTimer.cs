using System;
using Utilities;
using AutoPacker;
using System.Xml.Serialization;

namespace OltMessages
{
	//-------------------------------------------------------------------
	/// <summary>
	/// message to support TELBEZO2.1 key exchange.  When sent to the host,
	/// it indicates the time at which personal keys should be changed.
	/// When sent to the ONT, it provides the time at which the new personal
	/// key should take effect.   Time value is in units of 50ms.
	/// </summary>
	[Obsolete]
	public class ManageTelbezoKeyExchangeTimer : AutoPackMessage,
		IGetMessage, ISetMessage, ILinkLabel
	{
		/// <summary>
		/// MAC of the link this request addresses; the LinkLabel property reads and writes this
		/// same field, so the two can never differ.
		/// </summary>
		[MessageField(PackAttributes.DntDisplay)]
		public MacAddress target = MacAddress.Default;

		/// <summary>
		/// for get operation, indicates number of 50ms ticks before
		/// next AES key update.  for set operation, indicates time 
		/// at which new AES key should take effect.  0 if disabled.
		/// </summary>
		[MessageField(PackAttributes.Dflt)]
		public ushort timerVal;

		/// <summary>
		/// Get and set use different message ids, so call one of these before packing to choose the
		/// direction of the request.
		/// </summary>
		public void SetToGetMessage() { SetType(	MessageTypes.GetReq
			,		MessageIds.HxTelbezoCmdGetKeyExchangeTimer); }
		

		public void SetToSetMessage() { SetType(	MessageTypes.SetReq
			,		MessageIds.HxTelbezoCmdSetKeyExchangeTimer); }

		#region ILinkLabel Members

		/// <summary>
		/// Exposes the target MAC through ILinkLabel for code that routes messages by link.
		/// </summary>
		public MacAddress LinkLabel
		{
			get { return target; }
			set { target = value; }
		}

		#endregion
	}
}
