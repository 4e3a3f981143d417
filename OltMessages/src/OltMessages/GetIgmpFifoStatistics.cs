using System.Reflection;
using Utilities;
using AutoPacker;
using System.Xml.Serialization;

namespace OltMessages
{
	//-------------------------------------------------------------------
	/// <summary>
	/// Board sends its internal fifos, returns them as 32 bit values
	/// </summary>
	public class GetIgmpFifoStatistics : AutoPackMessage, IGetMessage,
		ICanSetCountAndArrayLength
	{	
		/// <summary>
		/// DormantIfTrailing lets flags be left off when it is the last data present.
		/// </summary>
		[MessageField(PackAttributes.DormantIfTrailing 
		 		  | PackAttributes.HexDisplay)]
		public uint flags;

		[MessageField(PackAttributes.CountByFollowing)]
		public ushort count;

		/// <summary>
		/// this is not very useful flat, may be organized by llid on the far end
		/// </summary>
		[MessageField(PackAttributes.Dflt)]
		public IgmpFifoStat[] fifoStats = new IgmpFifoStat[0];

		public void SetToGetMessage()
		{
			SetType(MessageTypes.GetReq, MessageIds.GetIgmpFifoStatistics);
		}

		/// <summary>
		/// Keeps count and fifoStats the same length for packing.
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
