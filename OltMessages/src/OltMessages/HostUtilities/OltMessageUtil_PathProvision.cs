/*
 * Provisions paths between two OLT ports by building path set, get, get-all and delete messages
 * and sending each through OLT connection 0. For gets, it turns the message fields into utility
 * objects. UpDnPathSet only pairs an upstream and a downstream queue label. Messages hold port
 * numbers as plain integers, and these are converted to labels using the OLT details held in
 * ManagementOlt.
 */
using System;
using Ixnedex.Host.Messages;
using OltCommunicationLib;
using Utilities;
using AutoPacker;

namespace OltMessages.HostUtilities
{
	public class UpDnPathSet
	{
		private LabelOltQueue upstreamEndPoint;
		private LabelOltQueue downstreamEndPoint;

		public LabelOltQueue UpstreamEndPoint { get { return upstreamEndPoint; } }
		public LabelOltQueue DownstreamEndPoint { get { return downstreamEndPoint; } }

		public UpDnPathSet() { }
		public UpDnPathSet(LabelOltQueue upstreamEndPoint, LabelOltQueue downstreamEndPoint)
		{
			this.upstreamEndPoint = upstreamEndPoint;
			this.downstreamEndPoint = downstreamEndPoint;
		}

		public override string ToString()
		{
			return "Upstream " + upstreamEndPoint.ToString() + " Downstream " + downstreamEndPoint.ToString();
		}
	}

	public class ProvPath
	{
		/// <summary>
		/// Throws a plain Exception when connection 0 is absent, so each helper here that sends
		/// fails the same way without an OLT link.
		/// </summary>
		private static Message SendMsg(Message msg)
		{
			if (OltCommAccessPoint.GetOltConnection(0) != null)
			{
				return OltCommAccessPoint.GetOltConnection(0).SendMessage(msg);
			}

			throw new Exception("Expected a message sender!");
		}

		public static UInt16 TotalHostQueueSpace3723 { get { return 16384; } }
		public static UInt16 LowerHostIdBound { get { return 8192; } }
		public static UInt16 UpperHostIdBound { get { return 16382; } }
		public static UInt16[] DefaultQueues { get { return new UInt16[] { 10 }; } }
		public static UInt16 DefaultQueueSize { get { return 32; } }

		/// <summary>
		/// Each side's queueCount comes from the length of its sizes array, so passing {32, 32} for
		/// sizesA sends queueCount 2 on side A; a null array throws before anything is sent.
		/// </summary>
		public static void SetupPath(UInt16 id, UInt16 portA, UInt16 portB, UInt16[] sizesA, UInt16[] sizesB)
		{
			HostIfPathSetGet msg = new HostIfPathSetGet();

			msg.SetToSetMessage();
			msg.id = id;
			msg.a.oltPort = portA;
			msg.a.queueCount = (UInt16)sizesA.Length;
			msg.a.queueSizes = sizesA;
			msg.b.oltPort = portB;
			msg.b.queueCount = (UInt16)sizesB.Length;
			msg.b.queueSizes = sizesB;

			SendMsg(msg);
		}

		public static UtilityPathsProvisioned GetIdsProvisioned()
		{
			var GetAllInfo = new HostIfPathGetAll();
			SendMsg(GetAllInfo);
			var retVal = new UtilityPathsProvisioned();
			retVal.Refresh(GetAllInfo);
			return retVal;
		}

		internal static UInt16 LabelToNum(PortLabel p)
		{
			return p.portLabel;
		}

		/// <summary>
		/// Numbers below numEponPorts become EPON port labels, and the rest become NNI labels
		/// indexed from zero after the EPON range, so with 4 EPON ports, port 5 maps to NNI index
		/// 1.
		/// </summary>
		static PortLabel PortNumToLabel(UInt16 port)
		{
			if (port < ManagementOlt.OltInfo.numEponPorts)
				return PortLabel.GetOltEponLabel(ManagementOlt.OltInfo.oltMac, (byte)port);
			else
				return PortLabel.GetOltNniLabel(ManagementOlt.OltInfo.oltMac,
						(UInt16)ManagementOlt.OltInfo.numEponPorts, (byte)(port - ManagementOlt.OltInfo.numEponPorts));
		}

		internal static PathInfo[] GetAllInfo()
		{
			var m = new HostIfPathGetAll();
			m.SetToGetMessage();
			SendMsg(m);
			return m.info;
		}

		/// <summary>
		/// After sending, reads the id, ports, queue sizes and usage count back from the same
		/// message object, and converts both port numbers to labels.
		/// </summary>
		public static UtilityPath GetPath(UInt16 id)
		{
			var m = new HostIfPathSetGet();
			m.SetToGetMessage();
			m.id = id;
			SendMsg(m);

			var retVal = new UtilityPath();

			retVal.Id = m.id;
			retVal.PortA = PortNumToLabel(m.a.oltPort);
			retVal.PortB = PortNumToLabel(m.b.oltPort);
			retVal.QueuesA = new PathQueues(m.a.queueSizes);
			retVal.QueuesB = new PathQueues(m.b.queueSizes);
			retVal.Usage = m.usageCount;

			return retVal;
		}

		/// <summary>
		/// idCount follows the number of ids passed, so several paths can be deleted in one
		/// message.
		/// </summary>
		public static void DeletePath(params UInt16[] ids)
		{
			HostIfPathDelete m = new HostIfPathDelete();
			m.ids = ids;
			m.idCount = (UInt16)ids.Length;
			m.SetToDeleteMessage();
			SendMsg(m);
		}
	}
}
