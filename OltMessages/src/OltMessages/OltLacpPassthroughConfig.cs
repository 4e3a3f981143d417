/*
 * Get and set requests for LACP passthrough configuration; the whole packed layout and
 * ConvertToArray come from OltPassThroughBase, and this class only supplies the message ids.
 */
using Utilities;
using AutoPacker;
using System.Xml.Serialization;

namespace OltMessages
{	
	//-------------------------------------------------------------------
	/// <summary>
	/// Message type for handling LACP passthrough configuration
	/// </summary>
	public class OltLacpPassthroughConfig : OltPassThroughBase, IGetMessage, ISetMessage
	{
		#region Methods

		public void SetToGetMessage()
		{
			SetType(MessageTypes.GetReq, MessageIds.GetOltLacpPassThrough);
		}

		public void SetToSetMessage()
		{
			SetType(MessageTypes.SetReq, MessageIds.SetOltLacpPassThrough);
		}

		#endregion
	}
}
