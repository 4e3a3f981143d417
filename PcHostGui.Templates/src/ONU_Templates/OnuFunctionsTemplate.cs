using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Ixnedex.Host.HostLibs;
using Utilities;
using Version = System.Version;



namespace PcHostGui.Templates.ONU_Templates
{
	#region ONU Functions

	[OnuSettings("Functions", Ixnedex.Utils.Internal.OltProductIDs.All,
				 Ixnedex.Utils.Internal.OnuProductIDs.All)]
	public class OnuFunctionsTemplate : OnuSettingsTemplate
	{
		#region Constructors

		public OnuFunctionsTemplate()
		{
		}

		#endregion

		#region Internal functions

		// A full reset of the ONU was performed, so no templates will contain the truth about the ONU
		internal void MarkAllTemplatesNotReverted()
		{
			// Called after any operation that restarts or changes the ONU, so every template is
			// re-read from the device before being trusted again.
			Onu.SetNotReverted(true, Onu.Info);
		}

		#endregion

		#region Functions

        /// <summary>
        /// A successful reset invalidates every cached template; a failed send leaves them all
        /// marked as they were.
        /// </summary>
        public bool Reset()
        {
            ResetOnuRequest req = new ResetOnuRequest(Onu.Mac);
            SendRawMessageResponse res = req.TrySend(Comm.Comm);
            if (res.IsSuccess)
            {
                MarkAllTemplatesNotReverted();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Activating an image restarts into new firmware, so cached settings are marked not
        /// reverted; committing does not do this.
        /// </summary>
        public bool ActivateTelbezoFirmwareImage()
        {
            Telbezo21FirmwareUpgradeActivateImageRequest req = new Telbezo21FirmwareUpgradeActivateImageRequest(Onu.Mac);
            SendRawMessageResponse res = req.TrySend(Comm.Comm);
            if (res.IsSuccess)
            {
                MarkAllTemplatesNotReverted();
                return true;
            }
            return false;
        }

        public bool CommitTelbezoFirmwareImage()
        {
            Telbezo21FirmwareUpgradeCommitImageRequest req = new Telbezo21FirmwareUpgradeCommitImageRequest(Onu.Mac);
            SendRawMessageResponse res = req.TrySend(Comm.Comm);
            return res.IsSuccess;
        }


		/// <summary>
		/// Returns null on success, otherwise an error message; exceptions never escape this
		/// method.
		/// </summary>
		public String Upgrade(System.IO.FileInfo tkfFile, BlockChangedDelegate onBlockChanged)
		{
			try
			{
                TftpLegacyUpgrader tftpUpgrader = new TftpLegacyUpgrader();
                tftpUpgrader.OltComm = Comm.Comm;
                TftpDevice device = new TftpDevice(TftpDeviceType.Onu, Onu.Mac, Onu.GetProductID());
                tftpUpgrader.Devices.Add(device);

                // The same file is returned whatever session id is asked for, since only this one
                // device is added.
                tftpUpgrader.FirmwareFileGetter = (ushort id) => { return tkfFile; };
                tftpUpgrader.SessionBlockChanged += delegate(object sender, TftpSessionBlockChangedEventArgs e)
                    {
                        if (onBlockChanged != null)
                            onBlockChanged.Invoke(e.CurrentBlock, e.NumberOfBlocks);
                    };

                tftpUpgrader.Start();
                // Blocks the calling thread, polling every 100 ms, until the upgrader finishes;
                // progress arrives through the block-changed callback meanwhile.
                while (tftpUpgrader.IsRunning) { Thread.Sleep(100); }


                // Get the session ID for the onu, so we can get its status, so we can get the session results.
                ushort sessionId = tftpUpgrader.GetSessionForDevice(device).Value;
                Exception exception = tftpUpgrader.GetSessionExceptionEncountered(sessionId);
                if (exception != null)
                    throw exception;
                else
                {
                    TftpSessionStatus status = tftpUpgrader.GetSessionStatus(sessionId);
                    // A session that ended without an exception but not as Finished still counts
                    // as a failure.
                    if (status != TftpSessionStatus.Successful)
                        throw new InvalidOperationException("TFTP session status failed");
                }
			    return null;
			}
			catch (IOException e)
			{
				return "Error opening TKF file! " + e.Message;
			}
			catch (Exception e)
			{
				return "Error during upgrade! " + e.Message;
			}
		}

		public bool RestoreDefaults()
		{
			RestoreOnuDefaultsRequest m = new RestoreOnuDefaultsRequest(Onu.Mac);
			SendRawMessageResponse res = m.TrySend(Comm.Comm);
			if (res.IsSuccess)
			{
				MarkAllTemplatesNotReverted();
				return true;
			}

			return false;
		}

		public bool SetMdio(System.UInt16 userPortNum, System.UInt16 regAddress, System.UInt16 mask, System.UInt16 val)
		{
            SetOnuMdioRequest m = new SetOnuMdioRequest();
            TaggedLabel label = new TaggedLabel()
            {
                Type = TaggedLabelType.OnuPort,
                PortType = Ixnedex.Utils.Internal.PortType.UserPort,
                PortNumber = userPortNum
            };
            
            // The user port number is turned into a port label in the OLT's context; the PHY
            // variants below address the PHY directly instead.
            m.Port = label.ToPortLabel(Onu.Olt.Context);
            m.Reg = regAddress;
            m.Mask = mask;
			m.Val = val;
			SendRawMessageResponse res = m.TrySend(Comm.Comm);
			if (res.IsSuccess)
			{
				return true;
			}

			return false;
		}

		public bool GetMdio(System.UInt16 userPortNum, System.UInt16 regAddress, out System.UInt16 val)
		{
            GetOnuMdioRequest m = new GetOnuMdioRequest();
            TaggedLabel label = new TaggedLabel()
            {
                Type = TaggedLabelType.OnuPort,
                PortType = Ixnedex.Utils.Internal.PortType.UserPort,
                PortNumber = userPortNum
            };
            
            m.Port = label.ToPortLabel(Onu.Olt.Context);
            m.Reg = regAddress;
			GetOnuMdioRequest.SendResult res = m.TrySend(Comm.Comm);
			if (res.IsSuccess)
			{
				val = res.Response.Val;
				return true;
			}

			// On failure val is set to 0, so callers must check the return value before using it.
			val = 0;
			return false;
		}

		/// <summary>
		/// Write an ONU PHY register over MDIO through the specified PHY address
		/// </summary>
		/// <param name="phyAddr">The desired PHY address to be addressed</param>
		/// <param name="regAddress">Register address to write to</param>
		/// <param name="mask">The AND mask for the new register value</param>
		/// <param name="val">Any value that we want written to the register with the mask value</param>
		/// <returns></returns>
		public bool SetPhyMdio(System.Byte phyAddr, System.UInt16 regAddress, System.UInt16 mask, System.UInt16 val)
		{
			SetPhyAddressableOnuMdioRequest m = new SetPhyAddressableOnuMdioRequest();
			m.Onu = Onu.Mac;
			m.PhyAddr = phyAddr;
			m.Reg = regAddress;
			m.Mask = mask;
			m.Val = val;
			SendRawMessageResponse res = m.TrySend(Comm.Comm);
			if (res.IsSuccess)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Reads an ONU PHY register over MDIO through the specified PHY address
		/// </summary>
		/// <param name="phyAddr">The desired PHY address to be addressed</param>
		/// <param name="regAddress">Register address to read from</param>
		/// <param name="mask">Not used</param>
		/// <param name="val">The value read from the register</param>
		/// <returns></returns>
		public bool GetPhyMdio(System.Byte phyAddr, System.UInt16 regAddress, System.UInt16 mask, out System.UInt16 val)
		{
			GetPhyAddressableOnuMdioRequest m = new GetPhyAddressableOnuMdioRequest();
			m.Onu = Onu.Mac;
			m.PhyAddr = phyAddr;
			m.Reg = regAddress;
			GetPhyAddressableOnuMdioRequest.SendResult res = m.TrySend(Comm.Comm);

			if (res.IsSuccess)
			{
				val = res.Response.Val;
				return true;
			}

			val = 0;
			return false;
		}

		public bool SetGpio(System.UInt32 portMask, System.UInt32 val)
		{
			SetOnuGpioDataRequest m = new SetOnuGpioDataRequest(Onu.Mac, portMask, val);
			SendRawMessageResponse res = m.TrySend(Comm.Comm);
			if (res.IsSuccess)
			{
				return true;
			}

			return false;
		}

		public bool GetGpio(System.UInt32 portMask, out System.UInt32 val)
		{
			GetOnuGpioDataRequest m = new GetOnuGpioDataRequest(Onu.Mac, portMask);
			GetOnuGpioDataRequest.SendResult res = m.TrySend(Comm.Comm);
			if (res.IsSuccess)
			{
				val = res.Response.ReqPortsStatus;
				return true;
			}

			val = (System.UInt32)0;
			return false;
		}

		/// <summary>
		/// Writes I2C to the specified onu dedicated address
		/// with the provided data.  Returns FALSE on failure of send
		/// or lack of ACK.
		/// </summary>
		/// <param name="deviceAddress"></param>
		/// <param name="dataToWrite"></param>
		/// <returns></returns>
		public bool WriteI2C(System.Byte deviceAddress, List<System.Byte> dataToWrite)
		{
			WriteOnuI2cDeviceRequest m = new WriteOnuI2cDeviceRequest(Onu.Mac, deviceAddress, dataToWrite);
			SendRawMessageResponse res = m.TrySend(Comm.Comm);
			if (res.IsSuccess)
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Reads I2C from the specified ONU dedicated address of the specified length.
		/// Will get an internal device address if it is specified.  Returns false
		/// if there is any timeout or NACK error.
		/// </summary>
		/// <param name="deviceAddress"></param>
		/// <param name="bytesToRead"></param>
		/// <param name="internalAddr"></param>
		/// <param name="dataRead"></param>
		/// <returns></returns>
		public bool ReadI2C(System.Byte deviceAddress, System.UInt16 bytesToRead,
						   List<System.Byte> internalAddr, List<System.Byte> dataRead)
		{
			ReadOnuI2cDeviceRequest m = new ReadOnuI2cDeviceRequest(Onu.Mac, deviceAddress,
															bytesToRead, internalAddr);
			ReadOnuI2cDeviceRequest.SendResult res = m.TrySend(Comm.Comm);

			if (res.IsSuccess)
			{
				// Data is appended to the caller's list, not replacing it; clear it first to get
				// only this read.
				dataRead.AddRange(res.Response.ReturnedData);
				return true;
			}

			return false;
		}

		public bool EnableUserTraffic()
		{
			EnableOnuUserTrafficRequest m = new EnableOnuUserTrafficRequest(Onu.Mac);
			SendRawMessageResponse res = m.TrySend(Comm.Comm);
			if (res.IsSuccess)
			{
				return true;
			}

			return false;
		}

		public bool DisableUserTraffic()
		{
			DisableOnuUserTrafficRequest m = new DisableOnuUserTrafficRequest(Onu.Mac);
			SendRawMessageResponse res = m.TrySend(Comm.Comm);
			if (res.IsSuccess)
			{
				return true;
			}

			return false;
		}

		public bool ResetStatistics()
		{
			ResetAllOnuStatisticCountersRequest m = new ResetAllOnuStatisticCountersRequest(Onu.Mac);
			SendRawMessageResponse res = m.TrySend(Comm.Comm);

			if (res.IsSuccess)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Attempts to get all of the queue statistics defined in the queue config on the ONU,
		/// and its ports. If queue config is dirty, it attempts to revert it. Returns null 
		/// on failure or if queue config could not be reverted, returns list of results otherwise.
		/// </summary>
		public List<Triple<TaggedLabel, StatisticId, ulong>> GetAllQueueStats(bool includeZeroes)
		{
			// Statistics are requested per queue in the config, so a stale config is re-read
			// first; if that fails nothing is queried.
			if(Onu.QueueConfig.Dirty)
			{
				if (!Onu.QueueConfig.Revert())
					return null;
			}

			List<Triple<TaggedLabel, StatisticId, ulong>> ret = new List<Triple<TaggedLabel, StatisticId, ulong>>();

			// Port and queue indexes come from the config's list positions; port index i becomes
			// user port i.
			for(ushort port = 0; port < Onu.QueueConfig.Ports.Count; port++)
			{
				int queueCount = (int)Onu.QueueConfig.Ports[port].Sizes.Count;
				for(ushort queue = 0; queue < queueCount; queue++)
				{
					TaggedLabel tl = new TaggedLabel()
					{
						Type = TaggedLabelType.OnuPortQueue,
						Mac = Onu.Mac,
						PortLabel = new PortLabel(Ixnedex.Utils.Internal.PortType.UserPort, port),
						QueueNumber = queue
					};

					GetStatisticsRequest req = new GetStatisticsRequest();
					req.Target = tl.ToTaggedLabel(Onu.Olt.Context);

					StatId statId = new StatId();
					// With OmitZeroes a queue may contribute no entries at all, so the result need
					// not hold one entry per queue.
					if(!includeZeroes)
						statId.Flags = StatFlags.NoZeroes;
					statId.Val = new StatElemOnuQueue() { Element = StatOnuQueue.All };
					req.RequestStatIDs.Add(statId);
					var res = req.TrySend(Comm.Comm);
					// One failed request throws away everything collected so far and returns null.
					if(!res.IsSuccess)
					{
						// Driver API says this shouldn't ever happen
						return null;
					}

					foreach (var stat in res.Response.ResultStats)
					{
						ret.Add(new Triple<TaggedLabel, StatisticId, ulong>(tl,
                            StatisticId.FromMsg(stat.Id),
                            stat.Value));
					}
				}
			}

			for(ushort link = 0; link < Onu.QueueConfig.Links.Count; link++)
			{
				int queueCount = (int)Onu.QueueConfig.Links[link].Sizes.Count;
				for(ushort queue = 0; queue < queueCount; queue++)
				{
					TaggedLabel tl = new TaggedLabel()
					{
						Type = TaggedLabelType.OnuLinkQueue,
						Mac = new MacAddress(Onu.Mac.ToLong() + link),
						QueueNumber = queue
					};

					GetStatisticsRequest req = new GetStatisticsRequest();
					req.Target = tl.ToTaggedLabel(Onu.Olt.Context);
					StatId statId = new StatId();
					if(!includeZeroes)
						statId.Flags = StatFlags.NoZeroes;
					statId.Val = new StatElemOnuQueue() { Element = StatOnuQueue.All };
					req.RequestStatIDs.Add(statId);
					var res = req.TrySend(Comm.Comm);
					if(!res.IsSuccess)
					{
						// Driver API says this shouldn't ever happen
						return null;
					}

					foreach (var stat in res.Response.ResultStats)
					{
						ret.Add(new Triple<TaggedLabel, StatisticId, ulong>(tl,
                            StatisticId.FromMsg(stat.Id),
							stat.Value));
					}
				}
			}

			return ret;
		}

        public bool SetHoldover(TimeSpan interval, HoldoverFlags flags)
        {
            // TotalMilliseconds is cast to ushort, so only intervals up to 65535 ms fit; the
            // holdover targets port 0 of the ONU.
            SetOnuHoldoverRequest req = new SetOnuHoldoverRequest(new Utilities.PortLabel(Onu.Mac, 0), (ushort)interval.TotalMilliseconds, flags);
            var res = req.TrySend(Comm.Comm);
            return res.IsSuccess;
        }

		#endregion
	}

	#endregion
}
