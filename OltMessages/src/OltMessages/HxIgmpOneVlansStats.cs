/*
 * Holds the layout of IGMP frame copy statistics and the get message that returns them. Each
 * direction has four frame counters, HxIgmpStatsGenOrProcessed pairs a downstream and an upstream
 * set, and HxIgmpOneVlansStats groups six such pairs for one VLAN. IgmpHostCopyStatistics carries
 * an array of these per-VLAN records after its count and renders them as text. It tests whether
 * the generated or received groups match a freshly sized reference, and is set to a plain get or a
 * clear-on-read get before sending.
 */
using System.Linq;
using System.Reflection;
using System.Text;
using Utilities;
using AutoPacker;
using System.Xml.Serialization;

namespace OltMessages
{
	#region HxIgmpOneVlansStatsOneDir
	public class HxIgmpOneVlansStatsOneDir : PackedClass
	{
		public uint reportFrames;
		public uint leaveFrames;
		public uint queryFrames;
		public uint otherFrames;
	}
	#endregion

	#region HxIgmpStatsGenOrProcessed
	public class HxIgmpStatsGenOrProcessed : PackedClass
	{
		/// <summary>
		/// Any direction other than Downstream returns the upstream counters.
		/// </summary>
		public HxIgmpOneVlansStatsOneDir ByDir(Directions d)
		{
			if (d == Directions.Downstream)
			{
				return down;
			}
			else
			{
				return up;
			}
		}

		public HxIgmpOneVlansStatsOneDir down = new HxIgmpOneVlansStatsOneDir();
		public HxIgmpOneVlansStatsOneDir up = new HxIgmpOneVlansStatsOneDir();
	}
	#endregion

	#region HxIgmpOneVlansStats
	public class HxIgmpOneVlansStats : PackedClass
	{
		public HxIgmpStatsGenOrProcessed generated		= 
			new HxIgmpStatsGenOrProcessed();

		public HxIgmpStatsGenOrProcessed processed = 
			new HxIgmpStatsGenOrProcessed();

		public HxIgmpStatsGenOrProcessed received		= 
			new HxIgmpStatsGenOrProcessed();

		public HxIgmpStatsGenOrProcessed rxForwarded	= 
			new HxIgmpStatsGenOrProcessed();

		public HxIgmpStatsGenOrProcessed genForwarded	= 
			new HxIgmpStatsGenOrProcessed();

		public HxIgmpStatsGenOrProcessed genSentToNet = 
			new HxIgmpStatsGenOrProcessed();


	}
	#endregion

	#region IgmpHostCopyStatistics
	public class IgmpHostCopyStatistics: AutoPackMessage,
		IGetMessage, ICanSetCountAndArrayLength
	{
		[MessageField(PackAttributes.CountByFollowing)]
		public uint count;

		/// <summary>
		/// count is too big to keep UDP/ODP encapsulation
		/// </summary>
		[MessageField(PackAttributes.Dflt)]
		public HxIgmpOneVlansStats[] perVlan 
			= new HxIgmpOneVlansStats[0];

		private HxIgmpOneVlansStats unknownVlan
		{ get {	return this.perVlan[this.perVlan.Length - 1]; } }

		public override string MessageData()
		{
            StringBuilder sb = new StringBuilder();
			sb.Append("count " + count + "\n");
            int end1 = 0;
			// Labels VLANs by position from 1, not by VLAN id: three records print as VLAN 1, 2
			// and 3. The count line shows the field as received, which can differ from the array
			// length.
			foreach(HxIgmpOneVlansStats vlanStat in this.perVlan)
			{
				sb.Append("VLAN " + (++end1).ToString() + " " + vlanStat.ToString() + "\n");
			}

            return sb.ToString();
		}

		public bool IsAllGenZero()
		{
			bool thisIsAllGenZero = true;
			// Builds a new message sized to the same length through SetLength; its records are the
			// reference that each VLAN's generated, genForwarded and genSentToNet groups are
			// compared against with ==.
			IgmpHostCopyStatistics s0 = new IgmpHostCopyStatistics();
			s0.SetLength("count", this.perVlan.Length);
			for (int vlanNdx = 0; vlanNdx < this.perVlan.Length; vlanNdx++)
			{
				thisIsAllGenZero = 
					s0.perVlan[vlanNdx].genForwarded == this.perVlan[vlanNdx].genForwarded &&
					s0.perVlan[vlanNdx].genSentToNet == this.perVlan[vlanNdx].genSentToNet &&
					s0.perVlan[vlanNdx].generated    == this.perVlan[vlanNdx].generated;

				// Stops at the first VLAN that differs; an empty array returns true.
				if (!(thisIsAllGenZero))
					break;
			}
			return thisIsAllGenZero;
		}

		public bool IsAllRxZero()
		{
			bool thisIsAllRxZero = true;
			IgmpHostCopyStatistics s0 = new IgmpHostCopyStatistics();
			// Same check as IsAllGenZero, applied to the received, processed and rxForwarded
			// groups.
			s0.SetLength("count", this.perVlan.Length);
			for (int vlanNdx = 0; vlanNdx < this.perVlan.Length; vlanNdx++)
			{
				thisIsAllRxZero = 
					s0.perVlan[vlanNdx].rxForwarded == this.perVlan[vlanNdx].rxForwarded &&
					s0.perVlan[vlanNdx].received    == this.perVlan[vlanNdx].received &&
					s0.perVlan[vlanNdx].processed   == this.perVlan[vlanNdx].processed	;

				if (!(thisIsAllRxZero))
					break;
			}
			return thisIsAllRxZero;
		}


		/// <summary>
		/// Same packed layout as SetToGetMessage; only the message id differs, selecting the
		/// clear-on-read variant.
		/// </summary>
		public void SetToGetAndClearMessage()
		{
			SetType(MessageTypes.GetReq, 
				MessageIds.GetIgmpFrameCopyStatsClearOnRead);
		}

		public void SetToGetMessage()
		{
			SetType(MessageTypes.GetReq, MessageIds.GetIgmpFrameCopyStats);
		}

		public void SetLength(FieldInfo fiToSet, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
		}

		public void SetLength(string countFieldName, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
		}
	}
	#endregion
}
