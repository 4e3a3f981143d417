/*
 * Static wrappers that turn OLT provisioning requests into host-interface messages. Each method
 * builds a fresh message, picks its form with a SetTo call where the class offers one, fills the
 * request fields and passes it to the inherited SendMsg. Read methods then take their answer from
 * fields of that same message object once SendMsg returns. The nested Bridge and L3 classes group
 * per-link bridging mode and cross-connect calls, and Layer 3 DHCP, option 82, static IP and IP
 * bridging table calls; each has internal overloads that refresh an existing result object in
 * place. No state is held between calls, and the Default properties hold fixed values for
 * SetBridgingOptions.
 */
using Utilities;
using OltCommunicationLib;

namespace OltMessages.HostUtilities
{
    public class ProvOlt : ProvBase
    {
        /// <summary>
        /// Prefixes each status text with the class name and hands it to the inherited Debug
        /// method.
        /// </summary>
        private static void Status(string s)
        {
            Debug("ProvOlt: " + s);
        }
        
        /// <summary>
        /// Set-only wrapper: the mode goes on a HostIfReportMode switched to its Set form, and
        /// nothing is read back after sending.
        /// </summary>
        public static void SetReportMode(ReportMode mode)
        {
            HostIfReportMode setReport = new HostIfReportMode();
            setReport.SetToSetMessage();
            setReport.mode = mode;
            SendMsg(setReport);
        }

        /// <summary>
        /// This wrapper and the restore, disable, enable and reset wrappers below send their
        /// message class with no SetTo call and no fields set, and read nothing back.
        /// </summary>
        public static void ResetOltStatistics()
        {
            ResetOltStatisticsMessage resetStats = new ResetOltStatisticsMessage();
            SendMsg(resetStats);
        }

        public static byte GetOltEnabled()
        {
            // GetOltEnabled here names the message class, not the enclosing method; the enabled
            // byte is returned as read from the message after SendMsg, with no conversion to bool.
            GetOltEnabled oltEnabled = new GetOltEnabled();
            oltEnabled.SetToGetMessage();
            SendMsg(oltEnabled);
            return oltEnabled.enabled;
        }

        public static void RestoreOltDefaults()
        {
            HostIfRestoreOltDefaults restoreDefaults = new HostIfRestoreOltDefaults();
            SendMsg(restoreDefaults);
        }

        public static void DisableOlt()
        {
            HostIfDisableOlt disable = new HostIfDisableOlt();
            SendMsg(disable);
        }

        public static void EnableOlt()
        {
            HostIfEnableOlt enable = new HostIfEnableOlt();
            SendMsg(enable);
        }

        public static void ResetOlt()
        {
            HostIfResetOlt reset = new HostIfResetOlt();
            SendMsg(reset);
        }

        public static void SetOltRegister(uint register, uint val)
        {
            // The register number and value are both request fields, and the method returns
            // nothing from the reply.
            OltRegisterMessage oltSetReg = new OltRegisterMessage();
            oltSetReg.regToGetSet = register;
            oltSetReg.regValue = val;
            oltSetReg.SetToSetMessage();
            SendMsg(oltSetReg);
        }

        public static UtilOltRegister GetOltRegister(uint register)
        {
            OltRegisterMessage oltGetReg = new OltRegisterMessage();
            oltGetReg.regToGetSet = register;
            oltGetReg.SetToGetMessage();
            SendMsg(oltGetReg);

            // Register and Val are copied from the message after SendMsg, so Register holds the
            // message's regToGetSet at that point rather than the argument itself.
            UtilOltRegister oltReg = new UtilOltRegister();
            oltReg.Register = oltGetReg.regToGetSet;
            oltReg.Val = oltGetReg.regValue;

            return oltReg;
        }

        public static UtilityOltBridgingOptions GetBridgingOptions()
        {
            Status("Collecting bridging options");
            UtilityOltBridgingOptions uOptions = new UtilityOltBridgingOptions();

            BridgingConfigurationMessage msg = new BridgingConfigurationMessage();
            msg.SetToGetMessage();
            SendMsg(msg);

            // The seven reply fields are copied one for one, with numberOfBridgedVLANS landing in
            // NumberOfBridgedVlans. A field added to BridgingConfigurationMessage needs a line
            // here and one in SetBridgingOptions to make the round trip.
            uOptions.LearnedEntryAgeLimit = msg.learnedEntryAgeLimit;
            uOptions.DownstreamFramesResetAge = msg.downstreamFramesResetAge;
            uOptions.NumberOfBridgedVlans = msg.numberOfBridgedVLANS;
            uOptions.AllowSimpleBridging = msg.allowSimpleBridging;
            uOptions.MacLearningOverwrite = msg.macLearningOverwrite;
            uOptions.DiscardUnknownMac = msg.discardUnknownMac;
            uOptions.AllowTaggedFramesOnSimpleBridge = msg.allowTaggedFramesOnSimpleBridge;

            return uOptions;
        }

        public static MacAddress[] GetBlockedLinks(PortLabel oltEpon)
        {
            // The port is the only request field; the blockedLinks array is returned directly, not
            // copied, so the caller shares it with the message.
            GetBlockedLinksMessage msg = new GetBlockedLinksMessage();
            msg.epon = oltEpon;
            msg.SetToGetMessage();
            SendMsg(msg);
            return msg.blockedLinks;
        }

        /// <summary>
        /// Takes the seven values in the order GetBridgingOptions reads them, each matching one
        /// Default property below; SetBridgingOptions(0, 0, 24, 1, 0, 0, 0) applies all the
        /// defaults.
        /// </summary>
        public static void SetBridgingOptions(
            uint learnedEntryAgeLimit,
            byte downstreamFramesResetAge,
            byte numberOfBridgedVLANS,
            byte allowSimpleBridging,
            byte macLearningOverwrite,
            byte discardUnknownMac,
            byte allowTaggedFramesOnSimpleBridge )
        {
            BridgingConfigurationMessage msg = new BridgingConfigurationMessage();

            msg.learnedEntryAgeLimit = learnedEntryAgeLimit;
            msg.downstreamFramesResetAge = downstreamFramesResetAge;
            msg.numberOfBridgedVLANS = numberOfBridgedVLANS;
            msg.allowSimpleBridging = allowSimpleBridging;
            msg.macLearningOverwrite = macLearningOverwrite;
            msg.discardUnknownMac = discardUnknownMac;
            msg.allowTaggedFramesOnSimpleBridge = allowTaggedFramesOnSimpleBridge;
            msg.SetToSetMessage();

            // Logs the filled Set message through MessageData before sending, so the log shows the
            // values that go out.
            Status("Configuring: " + msg.MessageData());
            SendMsg(msg);
        }

        public static void BlockLink(PortLabel epon, MacAddress link)
        {
            // BlockLink and UnblockLink build the same BlockUnblockMessage and differ only in
            // SetToBlock versus SetToUnblock; the link is named by its ONU MAC on the given EPON
            // port.
            BlockUnblockMessage setBU = new BlockUnblockMessage();
            setBU.SetToBlock();
            setBU.epon = epon;
            setBU.onuMac = link;
            SendMsg(setBU);
        }

        public static void UnblockLink(PortLabel epon, MacAddress link)
        {
            BlockUnblockMessage setBU = new BlockUnblockMessage();
            setBU.SetToUnblock();
            setBU.epon = epon;
            setBU.onuMac = link;
            SendMsg(setBU);
        }

        /// <summary>
        /// GetLinks sends GetAllLLIDSMessage and GetLinksRegistered sends GetLLIDSMessage; both
        /// hand back the reply's linkMacs array directly.
        /// </summary>
        public static MacAddress[] GetLinks()
        {
            Status("Collecting all links");
            GetAllLLIDSMessage msg = new GetAllLLIDSMessage();
            msg.SetToGetMessage();
            SendMsg(msg);
            return msg.linkMacs;
        }

        public static MacAddress[] GetLinksRegistered()
        {
            Status("Collecting all registered links");
            GetLLIDSMessage msg = new GetLLIDSMessage();
            msg.SetToGetMessage();
            SendMsg(msg);
            return msg.linkMacs;
        }

        /// <summary>
        /// Fixed defaults, one per SetBridgingOptions parameter. The age limit default is 0, and
        /// the flag bytes use 1 for enabled and 0 for disabled, as their trailing comments state.
        /// </summary>
        public static uint DefaultLearnedEntryAgeLimit
        {
            get
            {
                return 0;
            }
        }

        public static byte DefaultDownstreamFrameResetAge
        {
            get
            {
                return 0; // disabled
            }
        }

        public static byte DefaultNumberOfBridgedVlans
        {
            get
            {
                // 24 is a count, not a flag, unlike the neighbouring byte defaults.
                return 24;
            }
        }

        public static byte DefaultAllowSimpleBridging
        {
            get
            {
                return 1; // enabled
            }
        }

        public static byte DefaultMacLearningOverwrite
        {
            get
            {
                return 0; // disabled
            }
        }

        public static byte DefaultDiscardUnknownMac
        {
            get
            {
                return 0; // disabled
            }
        }

        public static byte DefaultAllowTaggedFramesOnSimpleBridge
        {
            get
            {
                return 0; // disabled
            }
        }

        /// <summary>
        /// Only the link is sent, with no SetTo call, and the result pairs the reply's link with
        /// its entries. The static-entries variant below works the same way on its own message
        /// class.
        /// </summary>
        public static UtilGetOltDyanmicBridgingEntries GetOltDynamicBridgingEntries(MacAddress link)
        {
            HostIfGetOltDynamicBridgingEntries getMsg = new HostIfGetOltDynamicBridgingEntries();
            getMsg.link = link;
            SendMsg(getMsg);

            return new UtilGetOltDyanmicBridgingEntries(getMsg.link, getMsg.entries);
        }

        public static UtilGetOltStaticBridgingEntries GetOltStaticBridgingEntries(MacAddress link)
        {
            HostIfGetOltStaticBridgingEntries getMsg = new HostIfGetOltStaticBridgingEntries();
            getMsg.link = link;
            SendMsg(getMsg);

            return new UtilGetOltStaticBridgingEntries(getMsg.link, getMsg.entries);
        }

        /// <summary>
        /// Carries no link field, unlike the two per-link clears below, which set one MAC before
        /// sending.
        /// </summary>
        public static void ClearOltDynamicMacTables()
        {
            HostIfClearOltDynamicMacTables clearMsg = new HostIfClearOltDynamicMacTables();
            SendMsg(clearMsg);
        }

        public static void ClearOltDynamicMacTableForLink(MacAddress link)
        {
            HostIfClearAllOltDynamicMacTableForLink clearMsg = new HostIfClearAllOltDynamicMacTableForLink();
            clearMsg.link = link;
            SendMsg(clearMsg);
        }

        public static void ClearOltStaticMacTableForLink(MacAddress link)
        {
            HostIfClearAllOltStaticMacTableForLink clearMsg = new HostIfClearAllOltStaticMacTableForLink();
            clearMsg.link = link;
            SendMsg(clearMsg);
        }

        /// <summary>
        /// Provisioning and status support for the 'Bridging Mode' section
        /// </summary>
        public class Bridge
        {
            /// <summary>
            /// Private constructor: Bridge is reached only through its static methods.
            /// </summary>
            private Bridge() { }

            public static void AddLinkCrossConnect(MacAddress linkA, MacAddress linkB)
            {
                // Add, delete and get all use HostIfLinkCrossConnect; the SetTo call chooses the
                // operation, and add and delete fill both links before sending.
                HostIfLinkCrossConnect addMsg = new HostIfLinkCrossConnect();
                addMsg.SetToAddMessage();
                addMsg.linkA = linkA;
                addMsg.linkB = linkB;
                SendMsg(addMsg);
            }

            public static void DeleteLinkCrossConnect(MacAddress linkA, MacAddress linkB)
            {
                HostIfLinkCrossConnect deleteMsg = new HostIfLinkCrossConnect();
                deleteMsg.SetToDeleteMessage();
                deleteMsg.linkA = linkA;
                deleteMsg.linkB = linkB;
                SendMsg(deleteMsg);
            }

            public static MacAddress GetLinkCrossConnect(MacAddress link)
            {
                // Only linkA is filled for the query; the cross-connected partner is read back
                // from linkB of the same message.
                HostIfLinkCrossConnect getMsg = new HostIfLinkCrossConnect();
                getMsg.SetToGetMessage();
                getMsg.linkA = link;
                SendMsg(getMsg);

                return getMsg.linkB;
            }
            
            public static void SetOltBridgingMode(MacAddress link, BridgeModes bm,
                ushort entries, LabelOltQueue upstream,
                LabelOltQueue downstream, LabelOltQueue floodingEndPoint)
            {
                // entries goes into macEntries and floodingEndPoint into floodingQueue; all six
                // values are request fields of the Set form.
                HostIfOltBridgingMode setMsg = new HostIfOltBridgingMode();
                setMsg.SetToSetMessage();
                setMsg.bridgingMode = bm;
                setMsg.link = link;
                setMsg.macEntries = entries;
                setMsg.upstreamQueue = upstream;
                setMsg.downstreamQueue = downstream;
                setMsg.floodingQueue = floodingEndPoint;
                SendMsg(setMsg);
            }

            public static UtilityBridgeMode GetOltBridgingMode(MacAddress link)
            {
                HostIfOltBridgingMode getMsg = new HostIfOltBridgingMode();
                getMsg.SetToGetMessage();
                getMsg.link = link;
                SendMsg(getMsg);

                // A fresh UtilityBridgeMode is filled through Update with all six reply fields,
                // including the link as the reply holds it.
                UtilityBridgeMode uMode = new UtilityBridgeMode();
                uMode.Update(getMsg.bridgingMode, getMsg.link,
                    getMsg.macEntries, getMsg.upstreamQueue,
                    getMsg.downstreamQueue, getMsg.floodingQueue);
                return uMode;
            }

            /// <summary>
            /// In-place overload: it queries by u.Link and writes the reply into the caller's
            /// object instead of creating one, so u must already hold the link to ask about.
            /// </summary>
            internal static void GetOltBridgingMode(UtilityBridgeMode u)
            {
                HostIfOltBridgingMode getMsg = new HostIfOltBridgingMode();
                getMsg.SetToGetMessage();
                getMsg.link = u.Link;
                SendMsg(getMsg);

                u.Update(
                    getMsg.bridgingMode, getMsg.link,
                    getMsg.macEntries, getMsg.upstreamQueue,
                    getMsg.downstreamQueue, getMsg.floodingQueue);
            }
        }

        /// <summary>
        /// Provisioning and status support for the 'Layer 3' section
        /// </summary>
        public class L3
        {
            /// <summary>
            /// Private constructor: L3 is reached only through its static methods.
            /// </summary>
            private L3() { }
            /// <summary>
            /// Sends no link or other request field; all nine reply fields, reserved included, go
            /// to Update in message field order.
            /// </summary>
            public static UtilLayer3DhcpParameters GetLayer3DhcpParameters()
            {
                HostIfLayer3DhcpParameters getMsg = new HostIfLayer3DhcpParameters();
                getMsg.SetToGetMessage();
                SendMsg(getMsg);

                UtilLayer3DhcpParameters u = new UtilLayer3DhcpParameters();
                u.Update(getMsg.mode, getMsg.maxLearningEntries,
                    getMsg.dhcpTimerInterval, getMsg.dhcpResponseTimerTicks,
                    getMsg.arpReplyTicks, getMsg.dhcpRelayAgentIpSa,
                    getMsg.maxDhcpLeaseTime, getMsg.extendedOptionBits,
                    getMsg.reserved);
                return u;
            }

            /// <summary>
            /// Same query as above, but the caller's object is updated in place, so anyone holding
            /// a reference to it sees the new values.
            /// </summary>
            internal static void GetLayer3DhcpParameters(UtilLayer3DhcpParameters u)
            {
                HostIfLayer3DhcpParameters getMsg = new HostIfLayer3DhcpParameters();
                getMsg.SetToGetMessage();
                SendMsg(getMsg);
                
                u.Update(getMsg.mode, getMsg.maxLearningEntries,
                        getMsg.dhcpTimerInterval, getMsg.dhcpResponseTimerTicks,
                        getMsg.arpReplyTicks, getMsg.dhcpRelayAgentIpSa,
                        getMsg.maxDhcpLeaseTime, getMsg.extendedOptionBits,
                        getMsg.reserved);
            }

            /// <summary>
            /// Each argument fills the message field of the same name, in the order the getters
            /// pass them to Update; extL3Opts lands in extendedOptionBits.
            /// </summary>
            public static void SetLayer3DhcpParameters(SharedLayer3Modes mode,
                ushort maxLearningEntries, ushort dhcpTimerInterval,
                ushort dhcpResponseTimerTicks, ushort arpReplyTicks,
                IpAddress dhcpRelayAgentIpSa, uint maxDhcpLeaseTime,
                ExtendedLayer3Options extL3Opts, ushort reserved)
            {
                HostIfLayer3DhcpParameters setMsg = new HostIfLayer3DhcpParameters();
                setMsg.SetToSetMessage();
                setMsg.mode = mode;
                setMsg.maxLearningEntries = maxLearningEntries;
                setMsg.dhcpTimerInterval = dhcpTimerInterval;
                setMsg.dhcpResponseTimerTicks = dhcpResponseTimerTicks;
                setMsg.arpReplyTicks = arpReplyTicks;
                setMsg.dhcpRelayAgentIpSa = dhcpRelayAgentIpSa;
                setMsg.maxDhcpLeaseTime = maxDhcpLeaseTime;
                setMsg.extendedOptionBits = extL3Opts;
                setMsg.reserved = reserved;
                SendMsg(setMsg);
            }

            public static UtilOption82Data GetDhcpOption82Data(MacAddress link)
            {
                // Asks by link and fills a new UtilOption82Data with the link and the option 82
                // bytes from the reply. The internal overload below does the same into an existing
                // object keyed by u.Link.
                HostIfDhcpOption82Data getMsg = new HostIfDhcpOption82Data();
                getMsg.link = link;
                getMsg.SetToGetMessage();
                SendMsg(getMsg);

                UtilOption82Data uData = new UtilOption82Data();
                uData.Update(getMsg.link, getMsg.option82Data);
                return uData;
            }

            internal static void GetDhcpOption82Data(UtilOption82Data u)
            {
                HostIfDhcpOption82Data getMsg = new HostIfDhcpOption82Data();
                getMsg.link = u.Link;
                getMsg.SetToGetMessage();
                SendMsg(getMsg);
                u.Update(getMsg.link, getMsg.option82Data);
            }

            public static void SetDhcpOption82Data(MacAddress link, byte[] data)
            {
                HostIfDhcpOption82Data setMsg = new HostIfDhcpOption82Data();
                setMsg.SetToSetMessage();
                setMsg.link = link;
                // data must not be null, and its length must fit in a byte: in the default
                // unchecked context the cast keeps the low 8 bits, so 300 bytes would go out with
                // option82Length 44.
                setMsg.option82Length = (byte)data.Length;
                setMsg.option82Data = data;
                SendMsg(setMsg);
            }

            public static void SetL3StaticIp(MacAddress link, IpAddress ip, ushort netVid)
            {
                // The static IP set and delete calls send link, address and VLAN id with no SetTo
                // call, so the message class alone decides the operation.
                HostIfSetL3StaticIp msg = new HostIfSetL3StaticIp();
                msg.link = link;
                msg.addr = ip;
                msg.netVid = netVid;
                SendMsg(msg);
            }

            public static void DeleteL3StaticIp(MacAddress link, IpAddress ip, ushort netVid)
            {
                HostIfDeleteL3StaticIp msg = new HostIfDeleteL3StaticIp();
                msg.link = link;
                msg.addr = ip;
                msg.netVid = netVid;
                SendMsg(msg);
            }

            public static CollDhcpEntries GetL3DynamicEntries(MacAddress link)
            {
                // The collection keys the entries by the link argument, not by a link read back
                // from the reply; the static-entries getter below follows the same pattern.
                CollDhcpEntries col = new CollDhcpEntries();
                HostIfGetL3DynamicEntries msg = new HostIfGetL3DynamicEntries();
                msg.link = link;
                SendMsg(msg);
                col.UpdateEntries(link, msg.entries);
                return col;
            }

            public static void DeleteL3DynamicEntries(MacAddress link)
            {
                HostIfDeleteL3DynamicEntries msg = new HostIfDeleteL3DynamicEntries();
                msg.link = link;
                SendMsg(msg);
            }

            public static CollDhcpEntries GetL3StaticEntries(MacAddress link)
            {
                CollDhcpEntries col = new CollDhcpEntries();
                HostIfGetL3StaticEntries msg = new HostIfGetL3StaticEntries();
                msg.link = link;
                SendMsg(msg);
                col.UpdateEntries(link, msg.entries);
                return col;
            }

            public static void DeleteL3StaticEntries(MacAddress link)
            {
                HostIfDeleteL3StaticEntries msg = new HostIfDeleteL3StaticEntries();
                msg.link = link;
                SendMsg(msg);
            }

            public static CollDhcpEntries GetAllL3IpBridgingEntries()
            {
                CollDhcpEntries col = new CollDhcpEntries();
                HostIfGetAllL3IpBridgingEntries msg = new HostIfGetAllL3IpBridgingEntries();
                SendMsg(msg);
                // Makes one UpdateEntries call per LinkEntry in reply order, each keyed by that
                // entry's own link; with no links, nothing is added to the new collection.
                foreach (LinkEntry e in msg.links)
                {
                    col.UpdateEntries(e.Link, e.DhcpEntries);
                }
                return col;
            }

            public static void SetAllL3IpBridgingEntries(byte sequenceNum, byte moreToCome, params LinkEntry[] entries)
            {
                HostIfSetAllL3IpBridgingEntries msg = new HostIfSetAllL3IpBridgingEntries();
                // sequenceNum and moreToCome are passed through untouched, so the caller must keep
                // them consistent across a series of calls. Because of params, a call with no
                // entries is allowed and sends linkCount 0.
                msg.sequenceNum = sequenceNum;
                msg.moreToCome = moreToCome;
                // linkCount is entries.Length cast to byte, so more than 255 entries wrap the
                // count the same way as option82Length above.
                msg.linkCount = (byte)entries.Length;
                msg.links = entries;
                SendMsg(msg);
            }

            public static void AddL3IpBridgingEntries(params LinkEntry[] entries)
            {
                // Same packing as SetAllL3IpBridgingEntries, without the sequence fields.
                HostIfAddL3IpBridgingEntries msg = new HostIfAddL3IpBridgingEntries();
                msg.linkCount = (byte)entries.Length;
                msg.links = entries;
                SendMsg(msg);
            }
        }
    }
}
