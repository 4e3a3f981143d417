using System.Reflection;
using Utilities;
using AutoPacker;
using System.Xml.Serialization;
using OltCommunicationLib;

namespace OltMessages
{
	//---------------------------------------------------
	/// <summary>
	/// Can read user-defined statistics.   Replacement
	/// to the old GetStatistics and GetGeneralStats.
	/// </summary>
	public class GetUserStat : AutoPackMessage, IGetMessage,
		ICanSetCountAndArrayLength
	{
		/// <summary>
		/// specify which system to get statistics from
		/// </summary>
		[MessageField(PackAttributes.DntDisplay)]
		public PortLabel target = PortLabel.Default;

		/// <summary>
		/// enough space to make resonably long requests, and this
		/// makes responses fit into UDP datagrams
		/// </summary>
		[MessageField(PackAttributes.CountByFollowing)]
		public ushort numStatsToGet;

		/// <summary>
		/// iterate over these to specify which values are desired.   
		/// </summary>
		[MessageField(PackAttributes.Dflt)]
		public UserStatsReqEntry[] statsReq = new UserStatsReqEntry[0];

		/// <summary>
		/// number of statistics entries (entry per port).
		/// result can be sorted by port number for readbility.
		/// </summary>
		[MessageField(PackAttributes.CountByPreceding | 
			 PackAttributes.DormantIfTrailing)]
		public ushort numStatsReturned;

		/// <summary>
		/// Response -- just described loop repeatedly, one for 
		/// each numStatsTowards returned above.
		/// </summary>
		[MessageField(PackAttributes.CountByPreceding)]
		public UserStats[]  stats = new UserStats[0];

		//---------------------------------------------------
		public void SetToGetMessage()
		{
			// statsReq lists what to fetch; numStatsReturned and stats are filled only from the
			// reply.
			SetType(MessageTypes.GetReq,MessageIds.GetUserStats);
		}


		/// <summary>
		/// Resizes a request or reply array together with its count field, so packing writes a
		/// matching count.
		/// </summary>
		public void SetLength(FieldInfo fiToSet, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
		}

		public void SetLength(string countFieldName, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
		}

	}
}
