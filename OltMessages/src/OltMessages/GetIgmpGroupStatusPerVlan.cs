/*
 * Get request for the IGMP groups of one VLAN whose reply may come in several pieces, each
 * unpacked into the same fields; UnpackMore merges each later piece into the groups already held.
 */
using System;
using Utilities;
using AutoPacker;
using System.Xml.Serialization;

namespace OltMessages
{
	public class GetIgmpGroupStatusPerVlan : AutoPackMessage,
		IGetMessage, ICanUnpackMoreThanOnce
	{
		[MessageField(PackAttributes.DormantIfTrailing | PackAttributes.HexDisplay)]
		public ushort netVid;

		[MessageField(PackAttributes.Dflt)]
		public ushort seqNum;

		[MessageField(PackAttributes.CountByFollowing)]
		public ushort count;

		[MessageField(PackAttributes.Dflt)]
		public IgmpVlanIpFifo[] groups = new IgmpVlanIpFifo[0];

		public void SetToGetMessage()
		{
			SetType(MessageTypes.GetReq, MessageIds.GetIgmpGroupStatusPerVlan);
		}

		public void UnpackMore(byte[] rxBytes)
		{
			// Keeps the previous groups and sequence number because Unpack overwrites both; e.g.
			// held seqNum 3 with 10 groups plus a piece with seqNum 4 and 5 groups gives 15 groups
			// and count 15, while seqNum 5 throws with groups holding only the new 5.
			IgmpVlanIpFifo[] bytesSoFar = groups;
			ushort lastSeqNum = seqNum;

			Unpack(rxBytes);
			if (lastSeqNum != (seqNum - 1))
			{
				throw new Exception("last sequence " + lastSeqNum
					+ " not equal " + seqNum + " -1");
			}

			IgmpVlanIpFifo[] grp2 = new IgmpVlanIpFifo[bytesSoFar.Length
			+ groups.Length];
			System.Array.Copy(bytesSoFar, 0, grp2, 0, bytesSoFar.Length);
			System.Array.Copy(groups, 0, grp2, bytesSoFar.Length, groups.Length);
			groups = grp2;
			count = (ushort)groups.Length;

		}
	}
}
