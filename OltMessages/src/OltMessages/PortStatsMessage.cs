/*
 * Wraps a host statistics report for one port in one traffic direction and exposes a fixed set of
 * 24 port counters, whatever kind of port is read. Setting the port classifies it as OltEpon,
 * OltNni, OnuEpon or OnuNni by comparing its MAC with the OLT MAC from a lazily sent information
 * request. FillStats then rebuilds the list of statistic groups to request for that device and the
 * stored direction. Once the base report holds values, each counter is found through a per-device,
 * per-direction lookup table, and getStatById turns unsupported or missing counters into 0. The
 * port must be set before the direction, because the direction setter reuses the stored device.
 */
using System;
using Ixnedex.Host.Messages;
using OltCommunicationLib;
using System.Xml.Serialization;
using Utilities;

namespace OltMessages
{
	public class PortStatsMessage : HostIfStatisticsReport,ICanSetCountAndArrayLength,ICloneable,
		ICanGetStat,IPortLabel
	{
        /// <summary>
        /// Cached OLT information reply, fetched at most once per instance through Goim; it stays
        /// null until a port is first set.
        /// </summary>
        GetOltInformationMessage goim;
        /// <summary>
        /// Kind of port being read; only the portToGet setter assigns it, so it stays at OltEpon
        /// (the first enum member) until then.
        /// </summary>
        StatDevice device;
		/// <summary>
		/// Stored traffic direction; the direction setter compares against it to decide whether to
		/// refill, and the lookup reads it to pick a table.
		/// </summary>
		Directions d;
		public enum StatDevice
		{
			OltEpon,
			OltNni,
			OnuEpon,
			OnuNni
		}
		/// <summary>
		/// Each member's ordinal is the index into every lookup table below and into the stats
		/// array, so the order here must stay in step with those tables.
		/// </summary>
		public enum PortStatIds
		{
			Octetstransferred,
			TotalFramestransferred,
			UnicastFramestransferred,
			BroadcastFramestransferred,
			MulticastFramestransferred,
			CRC32Errors,
			UndersizeFrames,
			OversizeFrames,
			Collisions,
			b64OctetFrames,
			b65to127OctetFrames,
			b128to255OctetFrames,
			b256to511OctetFrames,
			b512to1023OctetFrames,
			b1024to1518OctetFrames,
			b1519orMoreOctetFrames,
			Framesdropped,
			Octetsdropped,
			Octetsdelayed,
			Octetsgranted,
			Octetsgrantedbutunused,
			CRC8errors,
			PauseFrames,
			LineCodeViolations,
		}
		/// <summary>
		/// One lookup table per device and direction: slot i names the statistic that supplies
		/// PortStatIds member i, and EponLifRxNone marks a counter the port does not offer. On the
		/// OLT EPON port, downstream maps to Tx counters.
		/// </summary>
		StatsGrpAndId[] oltEponDn = 
		{
		StatsGrpAndId.EponMacTxBytes,
		StatsGrpAndId.EponMacTxFrames,
		StatsGrpAndId.EponMacTxUnicastFrames,
		StatsGrpAndId.EponMacTxBroadcastFrames,
		StatsGrpAndId.EponMacTxMulticastFrames,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		};
		/// <summary>
		/// Upstream on the OLT EPON port maps to Rx counters, including the CRC, undersize and
		/// oversize error counts.
		/// </summary>
		StatsGrpAndId[] oltEponUp = 
		{
		StatsGrpAndId.EponMacRxBytes,
		StatsGrpAndId.EponMacRxFrames,
		StatsGrpAndId.EponMacRxUnicastFrames,
		StatsGrpAndId.EponMacRxBroadcastFrames,
		StatsGrpAndId.EponMacRxMulticastFrames,
		StatsGrpAndId.EponMacRxCrcError,
		StatsGrpAndId.EponMacRxUndersize,
		StatsGrpAndId.EponMacRxOversize,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		};
		/// <summary>
		/// On the NNI, upstream maps to Tx counters and downstream to Rx counters; slot 21
		/// (CRC8errors) is fed by the errored-bytes count.
		/// </summary>
		StatsGrpAndId[] oltNniUp =
		{
		StatsGrpAndId.NniTxBytes,
		StatsGrpAndId.NniTxFrames,
		StatsGrpAndId.NniTxUnicastFrames,
		StatsGrpAndId.NniTxBroadcastFrames,
		StatsGrpAndId.NniTxMulticastFrames,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.NniTx64ByteFrames,
		StatsGrpAndId.NniTx65to127ByteFrames,
		StatsGrpAndId.NniTx128to255ByteFrames,
		StatsGrpAndId.NniTx256to511ByteFrames,
		StatsGrpAndId.NniTx512to1023ByteFrames,
		StatsGrpAndId.NniTx1024to1518ByteFrames,
		StatsGrpAndId.NniTxOver1518ByteFrames,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.NniTxErroredBytes,
		StatsGrpAndId.NniTxPauseFrames,
		StatsGrpAndId.EponLifRxNone
		};
		/// <summary>
		/// Here the Collisions slot (8) is fed by the alignment-error count, and LineCodeViolations
		/// by the line-code error count.
		/// </summary>
		StatsGrpAndId[] oltNniDn=
		{
		StatsGrpAndId.NniRxBytes,
		StatsGrpAndId.NniRxFrames,
		StatsGrpAndId.NniRxUnicastFrames,
		StatsGrpAndId.NniRxBroadcastFrames,
		StatsGrpAndId.NniRxMulticastFrames,
		StatsGrpAndId.NniRxCrcErrors,
		StatsGrpAndId.NniRxUndersizeFrames,
		StatsGrpAndId.NniRxOversizeFrames,
		StatsGrpAndId.NniRxAlignError,
		StatsGrpAndId.NniRx64ByteFrames,
		StatsGrpAndId.NniRx65to127ByteFrames,
		StatsGrpAndId.NniRx128to255ByteFrames,
		StatsGrpAndId.NniRx256to511ByteFrames,
		StatsGrpAndId.NniRx512to1023ByteFrames,
		StatsGrpAndId.NniRx1024to1518ByteFrames,
		StatsGrpAndId.NniRxOver1518ByteFrames,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.NniRxErroredBytes,
		StatsGrpAndId.NniRxPauseFrames,
		StatsGrpAndId.NniRxLineCodeErrors
		};
		/// <summary>
		/// On the ONU EPON port, downstream maps to Rx counters: FCS errors fill CRC32Errors and
		/// CRC8 errors fill CRC8errors.
		/// </summary>
		StatsGrpAndId[] onuEponDn =
		{
		StatsGrpAndId.OnuEponRxBytes,
		StatsGrpAndId.OnuEponRxFrames,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.OnuEponRxFcsErrors,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.OnuEponRxCrc8Errors,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone
		};
		/// <summary>
		/// Upstream on the ONU EPON port offers only transmitted bytes and frames, so every other
		/// counter reads as 0.
		/// </summary>
		StatsGrpAndId[] onuEponUp =
		{
		StatsGrpAndId.OnuEponTxBytes,
		StatsGrpAndId.OnuEponTxFrames,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		};
		/// <summary>
		/// For an OnuNni port, downstream maps to Uni Tx counters and upstream, in the next table,
		/// to Uni Rx counters.
		/// </summary>
		StatsGrpAndId[] onuUniDn =
		{
		StatsGrpAndId.UniTxBytes,
		StatsGrpAndId.UniTxFrames,
		StatsGrpAndId.UniTxUnicastFrames,
		StatsGrpAndId.UniTxBroadcastFrames,
		StatsGrpAndId.UniTxMulticastFrames,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.UniTx64ByteFrames,
		StatsGrpAndId.UniTx65to127ByteFrames,
		StatsGrpAndId.UniTx128to255ByteFrames,
		StatsGrpAndId.UniTx256to511ByteFrames,
		StatsGrpAndId.UniTx512to1023ByteFrames,
		StatsGrpAndId.UniTx1024to1518ByteFrames,
		StatsGrpAndId.UniTxOver1518ByteFrames,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.UniTxPauseFrames,
		StatsGrpAndId.EponLifRxNone
		};
		StatsGrpAndId[] onuUniUp =
		{
		StatsGrpAndId.UniRxBytes,
		StatsGrpAndId.UniRxFrames,
		StatsGrpAndId.UniRxUnicastFrames,
		StatsGrpAndId.UniRxBroadcastFrames,
		StatsGrpAndId.UniRxMulticastFrames,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.UniRxUndersizeFrames,
		StatsGrpAndId.UniRxOversizeFrames,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.UniRx64ByteFrames,
		StatsGrpAndId.UniRx65to127ByteFrames,
		StatsGrpAndId.UniRx128to255ByteFrames,
		StatsGrpAndId.UniRx256to511ByteFrames,
		StatsGrpAndId.UniRx512to1023ByteFrames,
		StatsGrpAndId.UniRx1024to1518ByteFrames,
		StatsGrpAndId.UniRxOver1518ByteFrames,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.EponLifRxNone,
		StatsGrpAndId.UniRxPauseFrames,
		StatsGrpAndId.EponLifRxNone
		};
		/// <summary>
		/// Picks the table for the stored device and direction and returns the entry at p's
		/// ordinal; any direction other than Upstream uses the downstream table. A sentinel entry
		/// throws, which getStatById turns into 0. For example, Collisions on an OltEpon port going
		/// downstream throws.
		/// </summary>
		StatsGrpAndId TranslatePortStatIdsToGrpId(PortStatIds p)
		{
			switch (this.device)
			{
				case StatDevice.OltEpon:
					if(d == Directions.Upstream)
					{
						if (oltEponUp[(int)p] == StatsGrpAndId.EponLifRxNone)
							throw new Exception("Stat not supported");
						return oltEponUp[(int)p];
					}
					else
					{
						if(oltEponDn[(int)p] == StatsGrpAndId.EponLifRxNone)
							throw new Exception("Stat not supported");
						return oltEponDn[(int)p];
					}
				case StatDevice.OltNni:
					if (d == Directions.Upstream)
					{
						if (oltNniUp[(int)p] == StatsGrpAndId.EponLifRxNone)
							throw new Exception("Stat not supported");
						return oltNniUp[(int)p];
					}
					else
					{
						if (oltNniDn[(int)p] == StatsGrpAndId.EponLifRxNone)
							throw new Exception("Stat not supported");
						return oltNniDn[(int)p];
					}
				case StatDevice.OnuEpon:
					if (d == Directions.Upstream)
					{
						if (onuEponUp[(int)p] == StatsGrpAndId.EponLifRxNone)
							throw new Exception("Stat not supported");
						return onuEponUp[(int)p];
					}
					else
					{
						if (onuEponDn[(int)p] == StatsGrpAndId.EponLifRxNone)
							throw new Exception("Stat not supported");
						return onuEponDn[(int)p];
					}
				case StatDevice.OnuNni:
					if (d == Directions.Upstream)
					{
						if (onuUniUp[(int)p] == StatsGrpAndId.EponLifRxNone)
							throw new Exception("Stat not supported");
						return onuUniUp[(int)p];
					}
					else
					{
						if (onuUniDn[(int)p] == StatsGrpAndId.EponLifRxNone)
							throw new Exception("Stat not supported");
						return onuUniDn[(int)p];
					}
				// Not reached for any declared StatDevice value, since all four are handled above.
				default:
					throw new Exception("Stat not supported");
			}
		}
		/// <summary>
		/// Every counter property reads through getStatById, so an unsupported or absent counter
		/// reads as 0 instead of throwing.
		/// </summary>
		public ulong Octetstransferred { get { return getStatById(PortStatIds.Octetstransferred); } }
		public ulong TotalFramestransferred { get { return getStatById(PortStatIds.TotalFramestransferred); } }
		public ulong UnicastFramestransferred { get { return getStatById(PortStatIds.UnicastFramestransferred); } }
		public ulong BroadcastFramestransferred { get { return getStatById(PortStatIds.BroadcastFramestransferred); } }
		public ulong MulticastFramestransferred { get { return getStatById(PortStatIds.MulticastFramestransferred); } }
		public ulong CRC32Errors { get { return getStatById(PortStatIds.CRC32Errors); } }
		public ulong UndersizeFrames { get { return getStatById(PortStatIds.UndersizeFrames); } }
		public ulong OversizeFrames { get { return getStatById(PortStatIds.OversizeFrames); } }
		public ulong Collisions { get { return getStatById(PortStatIds.Collisions); } }
		public ulong b64OctetFrames { get { return getStatById(PortStatIds.b64OctetFrames); } }
		public ulong b65to127OctetFrames { get { return getStatById(PortStatIds.b65to127OctetFrames); } }
		public ulong b128to255OctetFrames { get { return getStatById(PortStatIds.b128to255OctetFrames); } }
		public ulong b256to511OctetFrames { get { return getStatById(PortStatIds.b256to511OctetFrames); } }
		public ulong b512to1023OctetFrames { get { return getStatById(PortStatIds.b512to1023OctetFrames); } }
		public ulong b1024to1518OctetFrames { get { return getStatById(PortStatIds.b1024to1518OctetFrames); } }
		public ulong b1519orMoreOctetFrames { get { return getStatById(PortStatIds.b1519orMoreOctetFrames); } }
		public ulong Framesdropped { get { return getStatById(PortStatIds.Framesdropped); } }
		public ulong Octetsdropped { get { return getStatById(PortStatIds.Octetsdropped); } }
		public ulong Octetsdelayed { get { return getStatById(PortStatIds.Octetsdelayed); } }
		public ulong Octetsgranted { get { return getStatById(PortStatIds.Octetsgranted); } }
		public ulong Octetsgrantedbutunused { get { return getStatById(PortStatIds.Octetsgrantedbutunused); } }
		public ulong CRC8errors { get { return getStatById(PortStatIds.CRC8errors); } }
		public ulong PauseFrames { get { return getStatById(PortStatIds.PauseFrames); } }
		public ulong LineCodeViolations { get { return getStatById(PortStatIds.LineCodeViolations); } }

        /// <summary>
        /// On first use, builds a get request and sends it over OLT connection 0, then reuses the
        /// result. Here only oltMac and numEponPorts are read from it.
        /// </summary>
        GetOltInformationMessage Goim
        {
            get
            {
                if (goim == null)
                {
                    goim = new OltMessages.GetOltInformationMessage();
                    goim.SetToGetMessage();
                    OltCommAccessPoint.GetOltConnection(0).SendMessage(goim);
                }
                return goim;
            }
        }
		/// <summary>
		/// Backing store for AssociatedLabel; nothing else in this class reads it.
		/// </summary>
		string _associatedPort = "Unknown";
		/// <summary>
		/// Reading unwraps the tagged label held in the inherited entity; writing classifies the
		/// port and rebuilds the statistic list.
		/// </summary>
		public Utilities.PortLabel portToGet
		{
			get
			{
                // Anything that is not an OLT-tagged label is cast as an ONU-tagged one, so entity
                // must hold one of the two kinds. A null entity passes the cast and then fails
                // when portLbl is read.
                if (entity is OltCommunicationLib.OltTaggedPortLabel)
                    return ((OltCommunicationLib.OltTaggedPortLabel)entity).portLbl;
                else
                    return ((OltCommunicationLib.OnuTaggedPortLabel)entity).portLbl;
			}
			set
			{
                Utilities.PortLabel pl = value;
                /* determine device based on MAC */
                if (pl.portMac == Goim.oltMac)
                {
                    entity = new OltCommunicationLib.OltTaggedPortLabel(pl);
                    // OLT labels below numEponPorts are EPON ports and the rest are NNI; with 4
                    // EPON ports, label 3 gives OltEpon and label 4 gives OltNni.
                    if (pl.portLabel >= Goim.numEponPorts)
                        device = StatDevice.OltNni;
                    else
                        device = StatDevice.OltEpon;                    
                }
                else
                {
                    entity = new OltCommunicationLib.OnuTaggedPortLabel(pl);
                    // On an ONU, label 0 is treated as the EPON port and any other label as
                    // OnuNni.
                    if (pl.portLabel == 0)
                        device = StatDevice.OnuEpon;
                    else
                        device = StatDevice.OnuNni;
                }
                // Refills using whatever direction is currently stored in d.
                FillStats(device, d);
			}
		}
		/// <summary>
		/// Changing the direction rebuilds the statistic list for the stored device; assigning the
		/// same value leaves the list untouched.
		/// </summary>
		public Directions direction
		{
			get { return d; }
			set 
			{
				if (d != value)
				{
					// The new value is passed as an argument because d is only updated on the next
					// line.
					FillStats(device, value);
				}
				d = value;
			}
		}
		/// <summary>
		/// Builds a fresh 24-slot array on every read, one slot per PortStatIds ordinal, with
		/// unsupported counters as 0; the size must match the enum's member count.
		/// </summary>
		public ulong[] stats
		{
			get
			{
				ulong[] values = new ulong[24];
				foreach (PortStatIds p in Enum.GetValues(typeof(PortStatIds)))
				{
					values[(int)p] = getStatById(p);
				}
				return values;
			}
		}


		/// <summary>
		/// Builds only a get request; no statistic list is built until a port is set.
		/// </summary>
		public PortStatsMessage()
		{
			SetToGetMessage();
		}

		public PortStatsMessage(Utilities.PortLabel portToGet, Directions direction)
		{
			SetToGetMessage();
			// the set accessor reinitializes the message
			this.portToGet = portToGet;
			// Must come after the port assignment, since the direction setter refills for the
			// stored device. When the direction equals the default, that setter skips the refill
			// and the port setter's fill stands.
			this.direction = direction;
		}
		/// <summary>
		/// Clears the requested list, then adds every StatsGrpAndId strictly between the None and
		/// All markers of the group chosen by device and direction. This relies on each group's
		/// members sitting between those markers in the enum. The direction mapping matches the
		/// lookup tables; for example, OltNni upstream requests Nni Tx statistics.
		/// </summary>
		private void FillStats(StatDevice device, Directions d)
		{
			statFields = new StatisticsField[0];
			StatsGrpAndId start = StatsGrpAndId.EponMacRxNone;
			// If d is neither Upstream nor Downstream, start and end stay equal, so the loop adds
			// nothing and the request is empty.
			StatsGrpAndId end = StatsGrpAndId.EponMacRxNone;
			if(device == StatDevice.OltEpon)
			{
				if (d == Directions.Upstream)
				{
					start = StatsGrpAndId.EponMacRxNone;
					end = StatsGrpAndId.EponMacRxAll;
				}
				else if(d == Directions.Downstream)
				{
					start = StatsGrpAndId.EponMacTxNone;
					end = StatsGrpAndId.EponMacTxAll;
				}
			}
			else if(device == StatDevice.OltNni)
			{
				if (d == Directions.Upstream)
				{
					start = StatsGrpAndId.NniTxNone;
					end = StatsGrpAndId.NniTxAll;
				}
				else if (d == Directions.Downstream)
				{
					start = StatsGrpAndId.NniRxNone;
					end = StatsGrpAndId.NniRxAll;
				}
			}
			else if(device == StatDevice.OnuNni)
			{
				if (d == Directions.Upstream)
				{
					start = StatsGrpAndId.UniRxNone;
					end = StatsGrpAndId.UniRxAll;
				}
				else if (d == Directions.Downstream)
				{
					start = StatsGrpAndId.UniTxNone;
					end = StatsGrpAndId.UniTxAll;
				}
			}
			else if(device == StatDevice.OnuEpon)
			{
				if (d == Directions.Upstream)
				{
					start = StatsGrpAndId.OnuEponTxNone;
					end = StatsGrpAndId.OnuEponTxAll;
				}
				else if (d == Directions.Downstream)
				{
					start = StatsGrpAndId.OnuEponRxNone;
					end = StatsGrpAndId.OnuEponRxAll;
				}
			}
			foreach(StatsGrpAndId s in Enum.GetValues(typeof(StatsGrpAndId)))
			{
				// The strict comparisons leave out the None and All markers themselves.
				if(s > start && s < end)
					AddStat(s, StatsFlags.StatsFlagsNone);
			}
		}
		/// <summary>
		/// Translates p to the device's statistic and reads it from the base report. Any exception,
		/// whether from an unsupported counter or from the base lookup, yields 0, so 0 cannot tell
		/// an unsupported counter from a real zero.
		/// </summary>
		public ulong getStatById(PortStatIds p)
		{	
			ulong val = 0;
			try
			{
				// The explicit base call picks the inherited lookup by StatsGrpAndId rather than
				// this class's GetStat over StatisticsIds.
				val = base.GetStat(TranslatePortStatIdsToGrpId(p));
			}
			catch (Exception)
			{
				
			}
			return val;
		}
		/// <summary>
		/// Lists every counter on its own line, with the name left-aligned in 25 characters after a
		/// tab; unsupported counters show 0.
		/// </summary>
		public string DisplayTable()
		{
			string s = "";
			foreach (PortStatIds p in Enum.GetValues(typeof(PortStatIds)))
			{
				s += "Statistic " + string.Format("\t{0,-25}",p) + " is " + getStatById(p) + "\n";
			}
			return s;
		}
		/// <summary>
		/// Reads only its two arguments, never this instance. The difference uses ulong arithmetic,
		/// which in the default unchecked context wraps when a counter fell: before 10 and after 7
		/// prints 2^64 - 3.
		/// </summary>
		public string BeforeAfterTable(PortStatsMessage before, PortStatsMessage after)
		{
			string s = "Collected before at " + 0 + "\n";
			s += "Collected after at  " + 0 + "\n";
			s += "Before\tAfter\tDiff\n";
			foreach (PortStatIds p in Enum.GetValues(typeof(PortStatIds)))
			{
				s += string.Format("{0,-26}", p) + " : " + before.getStatById(p) + "\t" + after.getStatById(p) + "\t" + (ulong)(after.getStatById(p) - before.getStatById(p)) + "\n";
			}
			return s;
		}
		/// <summary>
		/// Both SetLength overloads hand the work to ICanGetSetLengthHelper, passing this message
		/// as the target.
		/// </summary>
		public void SetLength(System.Reflection.FieldInfo fiToSet, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
		}
		public void SetLength(string countFieldName, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
		}
		/// <summary>
		/// The message's data text is the full counter table.
		/// </summary>
		public override string MessageData()
		{
			return DisplayTable();
		}
		/// <summary>
		/// Reads portToGet, so a port must have been set first.
		/// </summary>
		public override string ToString()
		{
			return portToGet + ":" + direction;
		}

		#region ICloneable Members

		/// <summary>
		/// Creates the copy through the port-and-direction constructor, which reclassifies the port
		/// and sends a fresh information request, because the copy's goim starts null. It then
		/// replaces the copy's statistic list with new fields carrying the same ids, flags and
		/// values.
		/// </summary>
		public object Clone()
		{
			PortStatsMessage psm = new PortStatsMessage(portToGet, direction);
			psm.statFields = new StatisticsField[statFields.Length];
			for (int i = 0; i < statFields.Length; i++)
			{
				psm.statFields[i] = new StatisticsField(statFields[i].id.grpAndId, statFields[i].id.flags);
				psm.statFields[i].val = statFields[i].val;
			}
			return psm;
		}

		#endregion

		#region ICanGetStat Members

		/// <summary>
		/// Maps the library's statistic ids onto the counters above. Ids with no case here throw
		/// UnknownOrUnavailableStatException, while a mapped id whose counter the port lacks
		/// returns 0. CRC8errors, PauseFrames and LineCodeViolations cannot be reached through this
		/// method.
		/// </summary>
		public ulong GetStat(OltCommunicationLib.StatisticsIds stat)
		{
			switch (stat)
			{
				case StatisticsIds.Octetstransferred:
					return Octetstransferred;
				case StatisticsIds.Totalframestransferred:
					return TotalFramestransferred;
				case StatisticsIds.Unicastframestransferred:
					return UnicastFramestransferred;
				case StatisticsIds.Broadcastframestransferred:
					return BroadcastFramestransferred;
				case StatisticsIds.Multicastframestransferred:
					return MulticastFramestransferred;
				case StatisticsIds.CRC_32Errors:
					return CRC32Errors;
				case StatisticsIds.UndersizeFrames:
					return UndersizeFrames;
				case StatisticsIds.OversizeFrames:
					return OversizeFrames;
				case StatisticsIds.Collisions:
					return Collisions;
				case StatisticsIds.b64OctetFrames:
					return b64OctetFrames;
				case StatisticsIds.b65_127OctetFrames:
					return b65to127OctetFrames;
				case StatisticsIds.b128_255OctetFrames:
					return b128to255OctetFrames;
				case StatisticsIds.b256_511OctetFrames:
					return b256to511OctetFrames;
				case StatisticsIds.b512_1023OctetFrames:
					return b512to1023OctetFrames;
				case StatisticsIds.b1024_1518OctetFrames:
					return b1024to1518OctetFrames;
				case StatisticsIds.b1519PlusOctetFrames:
					return b1519orMoreOctetFrames;
				case StatisticsIds.Framesdroppedqueueoverflow:
					return Framesdropped;
				case StatisticsIds.Octetsdroppedqueueoverflow:
					return Octetsdropped;
				case StatisticsIds.Octetsdelayed:
					return Octetsdelayed;
				case StatisticsIds.Octetsgranted:
					return Octetsgranted;
				case StatisticsIds.Octetsgrantedbutunused:
					return Octetsgrantedbutunused;
				default:
					throw new UnknownOrUnavailableStatException(stat);
			}
		}

		#endregion

		#region IPortLabel Members

		/// <summary>
		/// Alias for portToGet, so assigning it reclassifies the port and rebuilds the statistic
		/// list.
		/// </summary>
		public Utilities.PortLabel MyPortLabel
		{
			get
			{
				return portToGet;
			}
			set
			{
				portToGet = value;
			}
		}

		#endregion

		#region IPortLabel Members


		/// <summary>
		/// Free-text label that starts as "Unknown" and is only stored and returned.
		/// </summary>
		public string AssociatedLabel
		{
			get
			{
				return _associatedPort;
			}
			set
			{
				_associatedPort = value;
			}
		}

		#endregion

		/// <summary>
		/// The hash comes unchanged from the base class.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		/// <summary>
		/// Casting to object compares references without calling this operator again. Two nulls are
		/// equal, a single null is unequal, and otherwise Equals decides.
		/// </summary>
		public static bool operator ==(PortStatsMessage a, PortStatsMessage b)
		{
			if (((object)a == null) && ((object)b == null))
			{
				return true;
			}
			else if ((((object)a != null) && ((object)b == null)) ||
				(((object)a == null) && ((object)b != null)))
			{
				return false;
			}
			else
				return a.Equals(b);
		}

		/// <summary>
		/// Mirror of == with every result negated.
		/// </summary>
		public static bool operator !=(PortStatsMessage a, PortStatsMessage b)
		{
			if (((object)a == null) && ((object)b == null))
			{
				return false;
			}
			else if ((((object)a != null) && ((object)b == null)) ||
				(((object)a == null) && ((object)b != null)))
			{
				return true;
			}
			else
				return !a.Equals(b);
		}
		/// <summary>
		/// Two messages are equal when all 24 counters match; port, direction and AssociatedLabel
		/// are ignored, and an unsupported counter reads as 0 on both sides.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// A non-null object of another type makes this cast throw InvalidCastException.
			PortStatsMessage p = (PortStatsMessage)obj;
			foreach (PortStatIds statId in Enum.GetValues(typeof(PortStatIds)))
            {
                // Each read of stats rebuilds the whole array, so both arrays are rebuilt for
                // every counter in this loop.
                ulong lThis = this.stats[(int)statId];
                ulong lThat = p.stats[(int)statId];
                if(lThis != lThat)
                {
                    return false;
                }
			}
			return true;
		}
	}
}
