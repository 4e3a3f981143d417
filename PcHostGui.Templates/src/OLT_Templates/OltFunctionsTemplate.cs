/*
 * Drives an OLT from the host GUI by turning each operation into a request message sent over the
 * shared `Comm.Comm` connection. The operations cover reset, firmware upgrade, link blocking,
 * loopback, statistics, registers, GPIO and protection switching. Most methods build one request,
 * call `TrySend`, and turn the reply into a bool, a list, or null on failure; getters also fill
 * out parameters. Some methods read cached OLT state (`Olt.VlanStuffing`, `Olt.Paths`) and call
 * `Revert` first when it is `Dirty`. `DoIntegratedLoopback` temporarily changes the connection's
 * retry setting, which is shared by every other request.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Ixnedex.Utils.Internal;
using Utilities;
using Ixnedex.Host.HostLibs;

using System.Threading;
using System.Net.Sockets;

namespace PcHostGui.Templates.OLT_Templates
{
   [OltSettings("Functions", OltProductIDs.All)]
   public class OltFunctionsTemplate : OltSettingsTemplate
   {
      public OltFunctionsTemplate() {}

      /// <summary>
      /// Walks the whole OLT model: the OLT itself, every link, every domain and each domain's
      /// destinations. Each one gets `SetNotReverted(true, ...)` with its own data object (`Info`
      /// or `Params`).
      /// </summary>
      public void MarkAllTemplatesNotReverted()
      {
         Olt.SetNotReverted(true, Olt.Info);
         foreach (var linkInfo in Olt.GetAllLinks())
            linkInfo.SetNotReverted(true, linkInfo.Info);
         foreach (var dom in Olt.GetAllDomains())
         {
            dom.SetNotReverted(true, dom.Params);
            foreach (var dest in dom.GetAllDests())
               dest.SetNotReverted(true, dest.Params);
         }
      }
      public void Reset()
      {
         // Sent with `Send` rather than `TrySend`, so no success flag is returned to the caller.
         ResetOltMessage req = new ResetOltMessage();
         req.Send(Comm.Comm);
      }
      /// <summary>
      /// Returns null on success, or an error string prefixed by the kind of failure; exceptions do
      /// not escape. The call blocks the calling thread until the TFTP upgrader stops.
      /// </summary>
      public string Upgrade(FileInfo tkfFile, BlockChangedDelegate onBlockChanged)
      {
         try 
         {
            TftpLegacyUpgrader upgrader = new TftpLegacyUpgrader();
            upgrader.OltComm = Comm.Comm;
            TftpDevice olt = new TftpDevice(TftpDeviceType.Olt, Olt.Mac, Olt.GetProductID());
            upgrader.Devices.Add(olt);
            // Every device id is answered with the same file, because only the one OLT device is
            // registered.
            upgrader.FirmwareFileGetter = (ushort id) => { return tkfFile; };
            upgrader.SessionBlockChanged += (object sender, TftpSessionBlockChangedEventArgs e) =>
            {
               // Forwards progress as (current block, total blocks); a null callback just means no
               // progress reporting.
               if (onBlockChanged != null)
                  onBlockChanged(e.CurrentBlock, e.NumberOfBlocks);
            };

            upgrader.Start();

            // The upgrader is polled every 100 ms rather than awaited, so this thread is occupied
            // for the whole transfer.
            while (upgrader.IsRunning)
            {
               Thread.Sleep(100);
            }

            // `.Value` throws `InvalidOperationException` if no session exists for the OLT; the
            // generic catch below turns that into an "Error during upgrade!" string.
            ushort sessionId = upgrader.GetSessionForDevice(olt).Value;

            Exception exc = upgrader.GetSessionExceptionEncountered(sessionId);
            // Rethrowing the session's own exception routes it through the catch blocks below, so
            // an `IOException` raised inside the session is also reported as a TKF file error.
            if (exc != null) throw exc;

            TftpSessionStatus status = upgrader.GetSessionStatus(sessionId);
            if (status != TftpSessionStatus.Successful)
               throw new InvalidOperationException("TFTP session status failed");

            return null;
         }
         catch (IOException e) { return "Error opening TKF file! " + e.Message; }
         catch (Exception e) { return "Error during upgrade! " + e.Message; }
      }
      public bool RestoreDefaults()
      {
         RestoreOltDefaultsRequest msg = new RestoreOltDefaultsRequest();
         // Uses an explicit 5000 ms timeout, unlike most calls here, which rely on the default of
         // `TrySend`.
         return msg.TrySend(Comm.Comm, 5000).IsSuccess;
      }
      public bool ClearLinkProvisioning(MacAddress linkMac)
      {
         ClearAllProvisioningForALogicalLinkRequest req = new ClearAllProvisioningForALogicalLinkRequest(linkMac);
         return req.TrySend(Comm.Comm).IsSuccess;
      }
      public bool BlockLink(ushort eponPortIndex, MacAddress linkMac)
      {
         // The EPON port label is built from the OLT's own MAC plus the port index, then converted
         // with `Olt.Context` into the port label the request needs.
         TaggedLabel eponPort = new TaggedLabel()
         {
            Type = TaggedLabelType.OltPort,
            Mac = Olt.Mac,
            PortType = PortType.Epon,
            PortNumber = eponPortIndex
         };

         AddBlockedLinkRequest req = new AddBlockedLinkRequest(eponPort.ToPortLabel(Olt.Context), linkMac);
         return req.TrySend(Comm.Comm).IsSuccess;
      }
      public bool UnblockLink(ushort eponPortIndex, MacAddress linkMac)
      {
         TaggedLabel eponPort = new TaggedLabel()
         {
            Type = TaggedLabelType.OltPort,
            Mac = Olt.Mac,
            PortType = PortType.Epon,
            PortNumber = eponPortIndex
         };

         DeleteBlockedLinkRequest req = new DeleteBlockedLinkRequest(eponPort.ToPortLabel(Olt.Context), linkMac);
         return req.TrySend(Comm.Comm).IsSuccess;
      }
      /// <summary>
      /// The GUI enums are converted to message enums by their numeric value through `byte`, so
      /// both enum sets must keep matching values.
      /// </summary>
      public bool EnableLoopback(TaggedLabel entity, LoopbackPlaces place, LoopbackDirections dir) 
      {
         EnableLoopbackManualRequest msg = new EnableLoopbackManualRequest
         {
            Target = entity.ToTaggedLabel(Olt.Context),
            Param =
            {
               Loc = (LoopbackLocation) (byte) place,
               Dir = (LoopbackDirection) (byte) dir
            }
         };
         return msg.TrySend(Comm.Comm).IsSuccess;
      }
      public bool DisableLoopback(TaggedLabel entity, LoopbackPlaces place, LoopbackDirections dir) 
      {
         DisableLoopbackManualRequest msg = new DisableLoopbackManualRequest
         {
            Target = entity.ToTaggedLabel(Olt.Context),
            Param =
            {
               Loc = (LoopbackLocation)(byte)place,
               Dir = (LoopbackDirection)(byte)dir
            }
         };
         return msg.TrySend(Comm.Comm).IsSuccess;
      }
      public IntegratedLoopbackResults DoIntegratedLoopback(
         TaggedLabel entity,
         LoopbackPlaces place,
         ushort numFrames,
         ushort frameSize,
         LoopbackPayloadType payload,
         ushort vid,
         LoopbackFlags options
      )
      {
         // The retry count is a setting on the shared connection, so it is saved here and restored
         // in `finally`. That restore happens on success, on a null return and on an exception;
         // without it, later requests would run with zero retries.
         int prevTimeoutRetries = Comm.Comm.Settings.TimeoutRetries;
         Comm.Comm.Settings.TimeoutRetries = 0;
         try
         {
            IntegratedLoopbackTestRequest req = new IntegratedLoopbackTestRequest();
            req.Target = entity.ToTaggedLabel(Olt.Context);
            req.Loc = (LoopbackLocation)(byte)place;
            req.TestInfo.NumFrames = numFrames;
            req.TestInfo.PayloadLen = frameSize;
            // `options` goes through `ushort` rather than `byte`, so flag values above 255 still
            // map by number onto `LoopbackOption`.
            req.TestInfo.PayloadType = (Ixnedex.Host.Messages.Tip.Structures.LoopbackPayloadType)(byte)payload;
            req.TestInfo.Vid = vid;
            req.TestInfo.Options = (LoopbackOption)(ushort)options;

            // 5 * 60 * 1000 = 300000 ms, a five-minute wait for the test to finish. With retries
            // at zero, a timeout gives one null result instead of repeating a long test.
            var reply = req.TrySend(Comm.Comm, 5 * 60 * 1000);
            if (!reply.IsSuccess)
               return null;

            return new IntegratedLoopbackResults
            {
               FramesSent = reply.Response.Result.FramesSent,
               FramesRxOk = reply.Response.Result.FramesReceived,
               CorruptFramesRx = reply.Response.Result.FramesCorrupted,
               MinDelay = reply.Response.Result.MinDelay,
               MaxDelay = reply.Response.Result.MaxDelay,
               AverageDelay = reply.Response.Result.AverageDelay
            };

         }
         finally
         {
            Comm.Comm.Settings.TimeoutRetries = prevTimeoutRetries;
         }
      }

      public bool SetVlanStuffing(bool stuffing)
      {
         // The cached model is changed first and then pushed with `Apply`. If `Apply` fails, the
         // cached value still holds the new setting.
         Olt.VlanStuffing.EnableStuffing = stuffing;
         return Olt.VlanStuffing.Apply();
      }

      public bool SetDiscoveryPeriod(ushort eponPort, ushort discPeriod)
      {
         TaggedLabel eponPortInfo = new TaggedLabel()
         {
            Type = TaggedLabelType.OltPort,
            Mac = Olt.Mac,
            PortType = PortType.Epon,
            PortNumber = eponPort
         };

         SetDiscoveryParametersRequest req = new SetDiscoveryParametersRequest();
         req.Port = eponPortInfo.ToPortLabel(Olt.Context);
         req.Period = discPeriod;
         return req.TrySend(Comm.Comm).IsSuccess;
      }

      /// <summary>
      /// Returns false with `stuffing` = false when the cached value is `Dirty` and `Revert` fails.
      /// Otherwise it reads the cached `EnableStuffing` without sending a request.
      /// </summary>
      public bool GetVlanStuffing(out bool stuffing)
      {
         if (Olt.VlanStuffing.Dirty && ! Olt.VlanStuffing.Revert())
         {
            stuffing = false;
            return false;
         }
         stuffing = Olt.VlanStuffing.EnableStuffing;
         return true;
      }

      /// <summary>
      /// Returns null if the request fails. On success it returns one entry per entity in the
      /// reply, which may hold more entities than the one asked about; each alarm is tagged with
      /// its entity label converted back through `Olt.Context`.
      /// </summary>
      public List<EntityAlarms> GetAlarmsForEntity(TaggedLabel entity) 
      {
         var req = new GetAlarmsForEntityRequest(entity.ToTaggedLabel(Olt.Context));
         var reply = req.TrySend(Comm.Comm);
         if (! reply.IsSuccess)
            return null;

         var retList = new List<EntityAlarms>();
         foreach (AlarmForOneEntity e in reply.Response.PerEntity)
         {
            EntityAlarms ea = new EntityAlarms();
            ea.Entity = new TaggedLabel(e.Entity, Olt.Context);
            foreach (AlarmInfoBase a in e.Alarms)
               ea.Alarms.Add(new AlarmInfo(ea.Entity, a));
            retList.Add(ea);
         }
         return retList;
      }

      public bool ResetStatistics()
      {
         var req = new ResetAllOltStatisticCountersRequest();
         return req.TrySend(Comm.Comm).IsSuccess;
      }

      public List<MacAddress> GetLinksForVlan(ushort vlanTag)
      {
         var req = new GetLogicalLinksForVlanTagRequest(new VlanTag(vlanTag));
         var reply = req.TrySend(Comm.Comm);

         if (!reply.IsSuccess)
            return null;

         // Copies the reply's links into a new list; null means the request failed, and an empty
         // list means no links.
         return reply.Response.Links.ToList();
      }

      public bool SetRegister(UInt32 regAddr, UInt32 regVal)
      {
         SetOltRegisterRequest lSet = new SetOltRegisterRequest(regAddr, regVal);
         return lSet.TrySend(Comm.Comm).IsSuccess;
      }
      /// <summary>
      /// `regVal` is set to 0 on failure, so a register that really reads 0 can only be told apart
      /// by the return value.
      /// </summary>
      public bool GetRegister(UInt32 regAddr, out UInt32 regVal)
      {
         GetOltRegisterRequest lGet = new GetOltRegisterRequest(regAddr);
         var lResult = lGet.TrySend(Comm.Comm);
         if (lResult.IsSuccess)
         {
            regVal = lResult.Response.Val;
            return true;
         }
         else
         {
            regVal = 0;
            return false;
         }
      }
      public bool SetMdioRegister(PortType portType, ushort portNum,
                                         UInt16 regAddr, UInt16 regValue)
      {
         TaggedLabel port = new TaggedLabel
         {
            Type = TaggedLabelType.OltPort,
            Mac = Olt.Mac,
            PortType = portType,
            PortNumber = portNum,
         };
         
         // The label is converted with `FirstClassDevice.Olt.Context`, while the MAC comes from
         // `Olt.Mac`.
         SetOltMdioRequest lSet = new SetOltMdioRequest(port.ToPortLabel(FirstClassDevice.Olt.Context),
                                                      regAddr, regValue);
         var lReply = lSet.TrySend(Comm.Comm);
         return lReply.IsSuccess;
      }
      public bool GetMdioRegister(PortType portType, ushort portNum,
                                  ushort regAddr, out UInt16 regValue)
      {
         TaggedLabel port = new TaggedLabel
         {
            Type = TaggedLabelType.OltPort,
            Mac = Olt.Mac,
            PortType = portType,
            PortNumber = portNum,
         };
         
         GetOltMdioRequest lGet = new GetOltMdioRequest(port.ToPortLabel(FirstClassDevice.Olt.Context), regAddr);
         var lResult = lGet.TrySend(Comm.Comm);
         if (lResult.IsSuccess)
         {
            regValue = lResult.Response.Val;
            return true;
         }
         else
         {
            regValue = 0;
            return false;
         }
      }
      public bool SetLegacyGpioRegister(Byte gpioPort, bool input, bool regValue)
      {
         // `input` picks the pin direction: true means Input, false means Output. `regValue` is
         // the pin level sent with it.
         SetOltGpioRequest lSet = new SetOltGpioRequest
         {
            PinIdx = gpioPort,
            Dir = input ? OltLegacyGpioDir.Input : OltLegacyGpioDir.Output,
            Val = regValue
         };
         return lSet.TrySend(Comm.Comm).IsSuccess;
      }
      public bool GetLegacyGpioRegister(Byte gpioPort, out bool input, out bool regValue)
      {
         GetOltGpioRequest lGet = new GetOltGpioRequest(gpioPort);
         var lResult = lGet.TrySend(Comm.Comm);
         if (lResult.IsSuccess)
         {
            // `input` is true only when the reported direction is Input; any other direction reads
            // as false.
            input = (lResult.Response.Dir == OltLegacyGpioDir.Input);
            regValue = lResult.Response.Val;
            return true;
         }
         else
         {
            input = false;
            regValue = false;
            return false;
         }
      }
      public bool SetGpioState(OltGpioPurpose purpose, bool state) 
      {
         // The purpose is cast between the GUI and message `OltGpioPurpose` enums by numeric
         // value.
         var lSet = new SetOltGpioStateRequest((Ixnedex.Host.Messages.Tip.Structures.OltGpioPurpose)purpose, state);
         return lSet.TrySend(Comm.Comm).IsSuccess;
      }
      public bool GetGpioState(OltGpioPurpose purpose, out bool state) 
      {
         var lGet = new GetOltGpioStateRequest((Ixnedex.Host.Messages.Tip.Structures.OltGpioPurpose)purpose);
         var lResult = lGet.TrySend(Comm.Comm);
         if (lResult.IsSuccess)
         {
            state = lResult.Response.State;
            return true;
         }
         else
         {
            state = false;
            return false;
         }
      }
      /// <summary>
      /// `pduData` is both input and output: on success its contents are replaced with the reply's
      /// `ToSend` bytes, and on failure it is left as passed.
      /// </summary>
      public bool SendVendorOamPdu(MacAddress link, List<byte> pduData)
      {
         var msg = new TransmitVendorOamPduRequest(link, pduData);

         var reply = msg.TrySend(Comm.Comm);
         if (reply.IsSuccess)
         {
            pduData.Clear();
            pduData.AddRange(reply.Response.ToSend);
            return true;
         }
         else
            return false;
      }
      /// <summary>
      /// Parameter order is (includeZeroes, clearOnRead), the reverse of `GetAllStats`. Returns
      /// null only when `Olt.Paths` is `Dirty` and `Revert` fails. A failed per-queue request is
      /// skipped, so the list can be partial and an error can look like empty results.
      /// </summary>
      public List<Triple<OltQueueLabel, StatisticId, ulong>> GetAllQueueStats(bool includeZeroes, bool clearOnRead)
      {
         if (Olt.Paths.Dirty && ! Olt.Paths.Revert())
            return null;

         var retList = new List<Triple<OltQueueLabel, StatisticId, ulong>>();
         // One `GetStatisticsRequest` is sent per queue. For example, 2 path endpoints with 4
         // queue sizes each give 8 requests, for queues 0 to 3 on each path.
         foreach (ushort id in Olt.Paths.GetAllPathEndpointIDs())
         {
            var pe = Olt.Paths.GetPathEndpoint(id);
            for (ushort i = 0; i < pe.QueueSizes.Count; ++i)
            {
               var label = new TaggedLabel
               {
                  Type = TaggedLabelType.OltQueue,
                  PathID = id,
                  QueueNumber = i
               };

               var req = new GetStatisticsRequest();
               req.Target = label.ToTaggedLabel(Olt.Context);
               var statID = new StatId();
               if (!includeZeroes)
                  statID.Flags |= StatFlags.NoZeroes;
               if (clearOnRead)
                  statID.Flags |= StatFlags.Reset;
               // The element is the raw value 255 cast to `StatOltQueue`; each returned statistic
               // carries its own id, and that id is what is stored in the result.
               statID.Val = new StatElemOltQueue
               {
                  Element = (StatOltQueue) 255,
               };
               req.RequestStatIDs.Add(statID);

               var reply = req.TrySend(Comm.Comm);
               if (reply.IsSuccess)
                  foreach (StatisticValue val in reply.Response.ResultStats)
                     retList.Add(new Triple<OltQueueLabel, StatisticId, ulong>(
                        new OltQueueLabel(id, i),
                        StatisticId.FromMsg(val.Id),
                        val.Value
                     ));
            }
         }
            return retList;
      }
      /// <summary>
      /// Sends one stat id for the whole group, with element 255 set through `SetStatId`. The
      /// reply's ids are converted back with `StatisticId.FromMsg`; null means the request failed.
      /// </summary>
      public List<Pair<StatisticId, ulong>> GetAllStats(TaggedLabel label, StatisticGroup group,
                                                         bool clearOnRead, bool includeZeroes)
      {
         var req = new GetStatisticsRequest();
         req.Target = label.ToTaggedLabel(Olt.Context);
         var statID = new StatId();
         if (clearOnRead)
            statID.Flags |= StatFlags.Reset;
         if (! includeZeroes)
            statID.Flags |= StatFlags.NoZeroes;

         statID.Val = Statistics.ConstructFromGroup(group);
         // Overwrites the element of the value that `ConstructFromGroup` created for the group.
         statID.Val.SetStatId(255);

         req.RequestStatIDs.Add(statID);

         var reply = req.TrySend(Comm.Comm);

         if (! reply.IsSuccess)
            return null;

         return reply.Response.ResultStats.ConvertAll(
            (StatisticValue s) => new Pair<StatisticId, ulong>(
               StatisticId.FromMsg(s.Id), s.Value)
         );
      }
      /// <summary>
      /// Immutable description of one statistic to fetch: its id, plus per-statistic clear-on-read
      /// and include-zeroes choices.
      /// </summary>
      public class StatRequest
      {
         public StatisticId StatID { get; private set; }
         public bool ClearOnRead { get; private set; }
         public bool IncludeZeroes { get; private set; }

         public StatRequest(StatisticId statID, bool clearOnRead, bool includeZeroes)
         {
            StatID = statID;
            ClearOnRead = clearOnRead;
            IncludeZeroes = includeZeroes;
         }
      }
      /// <summary>
      /// All requested statistics go in a single request, each with its own flags. An empty `stats`
      /// sequence still sends a request with no stat ids; null means the request failed.
      /// </summary>
      public List<Pair<StatisticId, ulong>> GetStats(TaggedLabel label, IEnumerable<StatRequest> stats)
      {
         var req = new GetStatisticsRequest();
         req.Target = label.ToTaggedLabel(Olt.Context);
         foreach (StatRequest s in stats)
         {
            var statID = new StatId();
            if (s.ClearOnRead)
               statID.Flags |= StatFlags.Reset;
            if (! s.IncludeZeroes)
               statID.Flags |= StatFlags.NoZeroes;
            statID.Val = Statistics.ConstructFromGroup(s.StatID.Group);
            // `Group` picks the statistic element type and `Element` picks the entry within it.
            statID.Val.SetStatId(s.StatID.Element);
            req.RequestStatIDs.Add(statID);
         }

         var reply = req.TrySend(Comm.Comm);

         if (!reply.IsSuccess)
            return null;

         return reply.Response.ResultStats.ConvertAll(
            (StatisticValue s) => new Pair<StatisticId, ulong>(
               StatisticId.FromMsg(s.Id), s.Value)
         );
      }
      public bool GetLueUserStat(uint statID, bool clearOnRead, out ulong totalBytes, out ulong totalFrames)
      {
         var req = new GetStatisticsRequest();
         // The target is a user statistic id label, not a label converted through `Olt.Context`.
         req.Target = new TaggedLueStatIDLabel { StatID = statID };
         req.RequestStatIDs.Add(new StatId
         {
            Flags = clearOnRead ? StatFlags.Reset : StatFlags.None,
            Val = new StatElemLueUser
            {
               Element = (StatLueUser) 255,
            },
         });

         // Both outputs are zeroed before sending, so every false return leaves them at 0.
         totalBytes = totalFrames = 0;
         var reply = req.TrySend(Comm.Comm);
         if (!reply.IsSuccess)
            return false;

         // The reply is searched for the Bytes and Frames elements by id. If either is missing,
         // the method returns false even though the request succeeded.
         var bytesStat = reply.Response.ResultStats.Find(s => ((StatElemLueUser)s.Id.Val).Element == StatLueUser.Bytes);
         var framesStat = reply.Response.ResultStats.Find(s => ((StatElemLueUser)s.Id.Val).Element == StatLueUser.Frames);
         if (bytesStat == null || framesStat == null)
            return false;

         totalBytes = bytesStat.Value;
         totalFrames = framesStat.Value;
         return true;
      }

      public List<IgmpDomainBandwidth> GetIgmpDomainBandwidthInUse()
      {
         var req = new GetOltIPMulticastDomainBandwidthInUseRequest();
         var reply = req.TrySend(Comm.Comm);

         if (!reply.IsSuccess)
            return null;

         var retList = new List<IgmpDomainBandwidth>();
         // Each domain's per-NNI-port and per-EPON-port bandwidth values are copied into a new
         // `IgmpDomainBandwidth` in reply order.
         foreach (OltFifoBandwidthPerDomain b in reply.Response.PerDomain)
         {
            var iDB = new IgmpDomainBandwidth
            {
               DomainID = b.DomainId
            };
            iDB.NniBandwidth.AddRange(b.PerNniPort);
            iDB.EponBandwidth.AddRange(b.PerEponPort);
            retList.Add(iDB);
         }
         return retList;
      }
      public List<uint> GetIpmcBandwidthInUse(ushort pathID)
      {
         var req = new GetOltIpmcBandwidthInUseRequest(pathID);
         var reply = req.TrySend(Comm.Comm);

         if (!reply.IsSuccess)
            return null;

         // Returns the per-FIFO values for the given path id as a new list, or null on failure.
         return reply.Response.PerFifo.ToList();
      }
      public bool SetIxnedexReportMode()
      {
         // This method and `SetTelbezoReportMode` send the same request type and differ only in
         // the report mode value.
         var req = new SetAdvertisedReportModeRequest(EponReportModes.Ixnedex);
         return req.TrySend(Comm.Comm).IsSuccess;
      }

      public bool SetTelbezoReportMode()
      {
         var req = new SetAdvertisedReportModeRequest(EponReportModes.Telbezo);
         return req.TrySend(Comm.Comm).IsSuccess;
      }

      public bool SetProtectionSwitchingParams(ushort eponPort,
                                               int rttDelta, byte numDiscAttempts,
                                               ushort initSyncGateDuration, ushort discInterval,
                                               OltGpioPurpose? outGpioSwitch,
                                               OltGpioPurpose? outGpioFail,
                                               OltGpioPurpose? inGpioTrigger,
                                               OltEponPortProtectionSwitchingFlags flags,
                                               TimeSpan eponLoSAlarmSoakTime)
      {
         var req = new SetOltEponProtectionSwitchParametersRequest();
         // This port label is built directly from the MAC and port number, not converted through a
         // tagged label and context as the other port requests are.
         req.OltEponPort = new Utilities.PortLabel(Olt.Mac, eponPort);
         req.RttDelta = rttDelta;
         req.NumDiscoveryAttempts = numDiscAttempts;
         req.InitialSyncGateDuration = initSyncGateDuration;
         req.DiscoveryInterval = discInterval;
         // A null GPIO purpose is sent as the numeric value 0 of the message enum; the same
         // applies to the fail-indication and trigger GPIOs.
         req.OutputGpioPonSwitch = (Ixnedex.Host.Messages.Tip.Structures.OltGpioPurpose)(outGpioSwitch ?? (OltGpioPurpose) 0);
         req.OutputGpioFailIndication = (Ixnedex.Host.Messages.Tip.Structures.OltGpioPurpose)(outGpioFail ?? (OltGpioPurpose) 0);
         req.InputGpioPSTrigger = (Ixnedex.Host.Messages.Tip.Structures.OltGpioPurpose)(inGpioTrigger ?? (OltGpioPurpose) 0);
         req.Flags = flags;
         // The soak time is sent as whole milliseconds in a `ushort`; for example, 1.5 seconds
         // becomes 1500, and a fractional 2.7 ms becomes 2.
         req.EponLosSoakTime = (ushort) eponLoSAlarmSoakTime.TotalMilliseconds;

         return req.TrySend(Comm.Comm).IsSuccess;
      }

      public bool DeleteProtectionSwitchingParams(ushort eponPort)
      {
         // Removes the protection-switching settings for the port, whose label is built the same
         // way as in `SetProtectionSwitchingParams`.
         var req = new DeleteOltEponProtectionSwitchParametersRequest(new Utilities.PortLabel(Olt.Mac, eponPort));
         return req.TrySend(Comm.Comm).IsSuccess;
      }
   }
}
