using System;
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using System.Collections;

namespace OltMessages.HostUtilities {
    /// <summary>
    /// Contains static methods that allow various ANLT maintained ONU ports
    /// to be configured quickly and simply.
    /// </summary>
    public class OnuDataPathProvisioning {
        /// <summary>
        /// Sends a message to the OLT.
        /// </summary>
        /// <param name="msg">Message to send.</param>
        private static Message SendMsg(Message msg) {
            // Only connection 0 is ever used, so every message in this class goes to that one line
            // terminal.
            if (OltCommAccessPoint.GetOltConnection(0) != null) {
                return OltCommAccessPoint.GetOltConnection(0).SendMessage(msg);
            }
            // Reached only when no connection 0 exists. Nothing has been sent at that point.
            throw new Exception("Expected a message sender!");
        }

        /// <summary>
        /// Configures ONU port 1 to accept upstream traffic on three different links. This method will:
        /// #1 Reconfigure the link queues to all be size 10. This should only be 
        /// done when the traffic has stopped. ONUs whose queue configuration changes are reset.
        /// #2 Sleep the thread until all links become operational again.
        /// #3 Add upstream rules that map address ranges to the three links and downstream rules
        /// that map the three links to port one.
        /// </summary>
        /// <param name="field">Field to match upstream frames on.</param>
        /// <param name="LastAddressOnLink1">Last address in range on link 1.</param>
        /// <param name="LastAddressOnLink2">Last address in range on link 2.</param>
        /// <param name="onus">MAC addresses of ONUs to configure on this subscriber port.</param>
        /// <returns>Returns a holder supplying access to all facts about the complete configuration of the triple
        /// link port.</returns>
        public static OnuDataPathHolder ConfigThreeLinksToPortOne(OnuFieldSelect field, MacAddress LastAddressOnLink1, MacAddress LastAddressOnLink2, params MacAddress[] onus) {
            // Link queues and port queues both use 10 here. The port side gets three queues
            // because three links map to port one.
            byte linkSize = 10;
            int numOfPorts = 1;
            byte numLinksOnPortOne = 3;
            // The queue layout comes first because ConfigureQueues may reset the ONUs. Rules are
            // only added after their links have registered again.
            OnuQueueConfiguration oqc = OneQueueEach(numOfPorts, linkSize, linkSize, numLinksOnPortOne);
            ConfigureQueues(oqc.PortQueues, oqc.LinkQueues, oqc.MulticastQueues, QueueConfigAction.ResetAndWaitForLinkRegistration, onus);

            // Three upper bounds give three rules on Link0, Link1 and Link2. Broadcast as the last
            // bound becomes ulong.MaxValue, so the last rule has only a lower bound.
            UpstreamRulesHolder urh = UpstreamToLinks(EnumOnuPort.UNI1, RulePriority.Pri4, field, LinkDest.Link0, 
                new MacAddress("0000-0000-0000"),
                LastAddressOnLink1,
                LastAddressOnLink2,
                MacAddress.Broadcast);

            ConfigureRules(urh, onus);
            // There is one downstream rule per LLID, in LLID order. LLIDs 0 to 2 all deliver to
            // Port1, on queues 0, 1 and 2.
            DownstreamRulesHolder drh = DownstreamRulesByLlid(RulePriority.Pri12, PortDest.Port1, PortDest.Port1, PortDest.Port1);
            ConfigureRules(drh, onus);
            // Link SLAs are enabled last, once the queues and all the rules are in place.
            EnableLinkSlas(oqc, onus);
            return new OnuDataPathHolder(oqc, urh, drh);
        }

        /// <summary>
        /// Links 0 to 2 go to port one, split by address range on the chosen field. Link 3 carries
        /// everything from port two.
        /// </summary>
        public static OnuDataPathHolder ConfigL1L2L3P1_L4P2(OnuFieldSelect field, MacAddress LastAddressOnLink1,
               MacAddress LastAddressOnLink2, params MacAddress[] onus) {

            //begin queueing configuration
            byte linkSize = 10;

            int numOfPorts = 2;
            // The port counts sum to 4 link queue groups. Port one gets 3 queues and port two gets
            // 1.
            byte [] numLinksToEachPort = new byte [] {3, 1};

            OnuQueueConfiguration oqc = OneQueueEach(numOfPorts, linkSize, linkSize, numLinksToEachPort);
            ConfigureQueues(oqc.PortQueues, oqc.LinkQueues, oqc.MulticastQueues, QueueConfigAction.ResetAndWaitForLinkRegistration, onus);
            //end queue configuration
            //begin rule configuration

            //upstream rule ordering must take into account that devices like lionfish assume that the ordering
            //of rules set matches the ordering of rules in their flow tables, where rules are checked sequentially
            UpstreamRulesHolder urh = UpstreamToLinks(EnumOnuPort.UNI1, RulePriority.Pri4, field, LinkDest.Link0, 
                new MacAddress("0000-0000-0000"),
                LastAddressOnLink1,
                LastAddressOnLink2,
                MacAddress.Broadcast);

            ConfigureRules(urh, onus);

            // Pri10 with an always-true clause sends all of UNI2's upstream traffic to Link3,
            // queue 0.
            UpstreamRulesHolder urhp2 = UpstreamRuleSetDestAndFwdAll(EnumOnuPort.UNI2, RulePriority.Pri10, LinkDest.Link3, QueueDest.Queue0);
            ConfigureRules(urhp2, onus);

            // The fourth entry maps LLID 3 to Port2 on queue 0. The first three entries map LLIDs
            // 0 to 2 to Port1 on queues 0 to 2.
            DownstreamRulesHolder drh = DownstreamRulesByLlid(RulePriority.Pri12, PortDest.Port1, PortDest.Port1, PortDest.Port1, PortDest.Port2);
            ConfigureRules(drh, onus);

            EnableLinkSlas(oqc, onus);
            //end rule configuration

            return new OnuDataPathHolder(oqc, urh, urhp2, drh);
        }

        /// <summary>
        /// Configure a single link to a single port to accept upstream traffic. (Set the queue on the link to 30, set
        /// the queue on the port to 15.)
        /// </summary>
        /// <param name="onus">MAC addresses of ONUs to configure on this subscriber port.</param>
        /// <returns>Returns a holder supplying access to all facts about the complete configuration of the 
        /// single link port.</returns>
        public static OnuDataPathHolder ConfigL1P1(params MacAddress[] onus) {
            // Here the port queue (15) is smaller than the link queue (30), unlike the other
            // layouts, which use one size for both.
            byte linkSize = 30;
            byte portSize = 15;
            int numOfPorts = 1;
            byte numLinksToEachPort = 1;
            OnuQueueConfiguration oqc = OneQueueEach(numOfPorts, linkSize, portSize, numLinksToEachPort);
            ConfigureQueues(oqc.PortQueues, oqc.LinkQueues, oqc.MulticastQueues, QueueConfigAction.ResetAndWaitForLinkRegistration, onus);

            // With a single link, every upstream frame on UNI1 goes to Link0 without any range
            // matching.
            UpstreamRulesHolder urh = UpstreamRuleSetDestAndFwdAll(EnumOnuPort.UNI1, RulePriority.Pri10, LinkDest.Link0, QueueDest.Queue0);
            ConfigureRules(urh, onus);
            DownstreamRulesHolder drh = DownstreamRulesByLlid(RulePriority.Pri12, PortDest.Port1);
            ConfigureRules(drh, onus);
            EnableLinkSlas(oqc, onus);
            return new OnuDataPathHolder(oqc, urh, drh);
        }

        /// <summary>
        /// Configure Link One to Port One and Link Two to Port Two to accept traffic (Set all queues on links to size 20, set
        /// all queues on ports to 20.) Enable Link Discovery and adds filters.
        /// </summary>
        /// <param name="onus">MAC addresses of ONUs to configure on both subscriber ports.</param>
        /// <returns>Returns a holder supplying access to all facts about the complete configuration of the 
        /// two links to port two configuration.</returns>
        public static OnuDataPathHolder ConfigL1P1L2P2(params MacAddress[] onus) {
            //Define behavior...
            int numOfPorts = 2;
            // Each port has exactly one link, so each port queue group holds a single queue.
            byte[] numLinksToEachPort = new byte[] { 1, 1 };

            //Define Queue Robin Properties on Links and Ports for all ONUs
            OnuQueueConfiguration oqc = OneQueueEach(numOfPorts, QueueConfig.DefaultQueueSize, 
                QueueConfig.DefaultQueueSize, numLinksToEachPort);

            //Configure queues for all onus
            ConfigureQueues(oqc.PortQueues, oqc.LinkQueues, oqc.MulticastQueues, 
                QueueConfigAction.ResetAndWaitForLinkRegistration, onus);

            //Define Upstream and Downstream Frame Flow
            UpstreamRulesHolder urh = UpstreamRuleSetDestAndFwdAll(EnumOnuPort.UNI1, RulePriority.Pri10,
                LinkDest.Link0, QueueDest.Queue0);
            ConfigureRules(urh, onus);
            // UNI2 goes to Link1, which lines up with LLID 1 in the downstream rules below.
            UpstreamRulesHolder urh2 = UpstreamRuleSetDestAndFwdAll(EnumOnuPort.UNI2, RulePriority.Pri10,
                LinkDest.Link1, QueueDest.Queue0);
            ConfigureRules(urh2, onus);
            // LLID 0 delivers to Port1 and LLID 1 delivers to Port2, each on queue 0 of its port.
            DownstreamRulesHolder drh = DownstreamRulesByLlid(RulePriority.Pri12, PortDest.Port1, PortDest.Port2);
            ConfigureRules(drh, onus);

            EnableLinkSlas(oqc, onus);

            return new OnuDataPathHolder(oqc, urh, urh2, drh);
        }

        /// <summary>
        /// Configure Link One to Port One and Link Two to Port One, a mode commonly used 
        /// to discard particular fields upstream. (Set all queues on links to size 20, set
        /// all queues on ports to 20.) Enable Link Discovery and adds filters.
        /// </summary>
        /// <param name="onus">MAC addresses of ONUs to configure on both links on the same subscriber port.</param>
        /// <returns>Returns a holder supplying access to all facts about the complete configuration of the one link,
        /// two ports configuration.</returns>
        public static OnuDataPathHolder ConfigL1P1L2P1(params MacAddress[] onus) {
            //Define behavior...
            int numOfPorts = 1;
            // A single port with two links, so port one's queue group holds two queues.
            byte[] numLinksToEachPort = new byte[] { 2 };

            //Define Queue Robin Properties on Links and Ports for all ONUs
            OnuQueueConfiguration oqc = OneQueueEach(numOfPorts, QueueConfig.DefaultQueueSize, 
                QueueConfig.DefaultQueueSize, numLinksToEachPort);

            //Configure queues for all onus
            ConfigureQueues(oqc.PortQueues, oqc.LinkQueues, oqc.MulticastQueues, QueueConfigAction.ResetAndWaitForLinkRegistration, onus);

            //Define Upstream and Downstream Frame Flow
            UpstreamRulesHolder urh = UpstreamRuleSetDestAndFwdAll(EnumOnuPort.UNI1, RulePriority.Pri4,
                LinkDest.Link0, QueueDest.Queue0);
            ConfigureRules(urh, onus);

            // The always-true clause makes this Pri15 rule discard every frame it is checked
            // against.
            List<BetterOnuRuleClause> bnClauses = new List<BetterOnuRuleClause>();
            bnClauses.Add(ClauseAlwaysTrue());
            RuleWithNoActionParam ruleWithNoActionParam = new RuleWithNoActionParam(RulePriority.Pri15, NoParamRuleAction.Discard, bnClauses.ToArray());
            // This holder is built for UNI2 and is kept in the returned holder. Like the other
            // holders, it is passed to ConfigureRules here.
            UpstreamRulesHolder urh2 = new UpstreamRulesHolder(EnumOnuPort.UNI2, ruleWithNoActionParam);
            ConfigureRules(urh2, onus);

            // Both LLIDs deliver to Port1, on queues 0 and 1.
            DownstreamRulesHolder drh = DownstreamRulesByLlid(RulePriority.Pri5, PortDest.Port1, PortDest.Port1);
            ConfigureRules(drh, onus);

            EnableLinkSlas(oqc, onus);

            return new OnuDataPathHolder(oqc, urh, urh2, drh);
        }

        /// <summary>
        /// Configure Link One to Port One and Link Two to Ports Two and Three, a mode commonly used 
        /// to discard particular fields upstream. (Set all queues on links to size 20, set
        /// all queues on ports to 20.) Enable Link Discovery and adds filters.
        /// </summary>
        /// <param name="field">Field to match upstream frames on.</param>
        /// <param name="lastAddressOnLink1">The last address in range on link1. Range will be Address+1 to lastAddressOnLink1</param>
        /// <param name="onus">MAC addresses of ONUs to configure on all subscriber ports.</param>
        /// <returns>Returns a holder supplying access to all facts about the complete configuration of the one link,
        /// two ports configuration.</returns>
        public static OnuDataPathHolder ConfigL1P1L2P1_L3P2L4P2(OnuFieldSelect field, MacAddress lastAddressOnLink1, 
            params MacAddress[] onus) {
            //Define behavior...
            int numOfPorts = 2;
            // Two ports with two links each give four link queue groups and two queues per port.
            byte[] numLinksToEachPort = new byte[] { 2, 2 };

            //Define Queue Round Robin Properties on Links and Ports for all ONUs
            OnuQueueConfiguration oqc = OneQueueEach(numOfPorts, QueueConfig.DefaultQueueSize, 
                QueueConfig.DefaultQueueSize, numLinksToEachPort);

            //Configure queues for all onus
            ConfigureQueues(oqc.PortQueues, oqc.LinkQueues, oqc.MulticastQueues, QueueConfigAction.ResetAndWaitForLinkRegistration, onus);

            //Define Upstream and Downstream Frame Flow
            UpstreamRulesHolder urh = UpstreamToLinks(EnumOnuPort.UNI1, RulePriority.Pri4, field, LinkDest.Link0, 
                new MacAddress("0000-0000-0000"), lastAddressOnLink1, MacAddress.Broadcast);

            ConfigureRules(urh, onus);

            // UNI2 starts at Link2, so its two ranges land on Link2 and Link3, after UNI1's Link0
            // and Link1.
            UpstreamRulesHolder urh2 = UpstreamToLinks(EnumOnuPort.UNI2, RulePriority.Pri4, field, LinkDest.Link2, 
                new MacAddress("0000-0000-0000"), lastAddressOnLink1, MacAddress.Broadcast);

            ConfigureRules(urh2, onus);

            // LLIDs 0 and 1 deliver to Port1 on queues 0 and 1. LLIDs 2 and 3 deliver to Port2 on
            // queues 0 and 1.
            DownstreamRulesHolder drh = DownstreamRulesByLlid(RulePriority.Pri5, 
                PortDest.Port1, PortDest.Port1, PortDest.Port2, PortDest.Port2);

            ConfigureRules(drh, onus);
            
            EnableLinkSlas(oqc, onus);

            return new OnuDataPathHolder (oqc, urh, urh2, drh);
        }

        /// <summary>
        /// Configure Link One and Link Two to Port One and Link Three to Port Two, a mode commonly used 
        /// to discard particular fields upstream. (Set all queues on links to size 20, set
        /// all queues on ports to 20.) Enable Link Discovery and adds filters.
        /// </summary>
        /// <param name="field">Field to match upstream frames on.</param>
        /// <param name="lastAddressOnLink1">The last address in range on link1. Range will be Address+1 to lastAddressOnLink1</param>
        /// <param name="onus">MAC addresses of ONUs to configure on this subscriber ports.</param>
        /// <returns>Returns a holder supplying access to all facts about the complete configuration of the one link,
        /// three ports configuration.</returns>
        public static OnuDataPathHolder ConfigL1P1_L2P1_L3P2(OnuFieldSelect field, MacAddress lastAddressOnLink1, 
            params MacAddress[] onus) {
            //Define behavior...
            int numOfPorts = 2;
            // Port one has two links and port two has one, three links in all.
            byte[] numLinksToEachPort = new byte[] { 2, 1 };

            //Define Queue Round Robin Properties on Links and Ports for all ONUs
            OnuQueueConfiguration oqc = OneQueueEach(numOfPorts, QueueConfig.DefaultQueueSize, QueueConfig.DefaultQueueSize, numLinksToEachPort);

            //Configure queues for all onus
            ConfigureQueues(oqc.PortQueues, oqc.LinkQueues, oqc.MulticastQueues, QueueConfigAction.ResetAndWaitForLinkRegistration, onus);

            //Define Upstream and Downstream Frame Flow
            UpstreamRulesHolder urh = UpstreamToLinks(EnumOnuPort.UNI1, RulePriority.Pri4, field, LinkDest.Link0,
                new MacAddress("0000-0000-0000"), lastAddressOnLink1, MacAddress.Broadcast);
            ConfigureRules(urh, onus);
            // UNI2's traffic all goes to Link2, the third link, which matches the single link
            // counted for port two.
            UpstreamRulesHolder urh2 = UpstreamRuleSetDestAndFwdAll(EnumOnuPort.UNI2, RulePriority.Pri10, LinkDest.Link2, QueueDest.Queue0);
            ConfigureRules(urh2, onus);
            DownstreamRulesHolder drh = DownstreamRulesByLlid(RulePriority.Pri5, PortDest.Port1, PortDest.Port1, PortDest.Port2);
            ConfigureRules(drh, onus);
            
            EnableLinkSlas(oqc, onus);

            return new OnuDataPathHolder(oqc, urh, urh2, drh);
        }

        /// <summary>
        /// Configure Link One to Port One and Link Two and Link Three to Port Two, modes commonly used 
        /// to discard particular fields upstream. (Set all queues on links to size 20, set
        /// all queues on ports to 20.) Enable Link Discovery and adds filters.
        /// </summary>
        /// <param name="field">Field to match upstream frames on.</param>
        /// <param name="lastAddressOnLink2">The last address in range on link2. Range will be Address+1 to lastAddressOnLink2</param>
        /// <param name="onus">MAC addresses of ONUs to configure on all subscriber ports.</param>
        /// <returns>Returns a holder supplying access to all facts about the complete configuration of the one link,
        /// two ports configuration.</returns>
        public static OnuDataPathHolder ConfigL1P1_L2P2_L3P2(OnuFieldSelect field, MacAddress lastAddressOnLink2, 
            params MacAddress[] onus) {
            //Define behavior...
            int numOfPorts = 2;
            // Port one has one link and port two has two.
            byte[] numLinksToEachPort = new byte[] { 1, 2 };

            //Define Queue Round Robin Properties on Links and Ports for all ONUs
            OnuQueueConfiguration oqc = OneQueueEach(numOfPorts, 20, 20, numLinksToEachPort);

            //Configure queues for all onus
            ConfigureQueues(oqc.PortQueues, oqc.LinkQueues, oqc.MulticastQueues, QueueConfigAction.ResetAndWaitForLinkRegistration, onus);
            
            //Define Upstream and Downstream Frame Flow
            UpstreamRulesHolder urh = UpstreamRuleSetDestAndFwdAll(EnumOnuPort.UNI1, RulePriority.Pri4, LinkDest.Link0, QueueDest.Queue0);
            ConfigureRules(urh, onus);
            // UNI2's two ranges go to Link1 and Link2, because UNI1 already uses Link0.
            UpstreamRulesHolder urh2 = UpstreamToLinks(EnumOnuPort.UNI2, RulePriority.Pri4, field, 
                LinkDest.Link1, new MacAddress("0000-0000-0000"), lastAddressOnLink2, MacAddress.Broadcast);
            ConfigureRules(urh2, onus);
            // LLID 0 delivers to Port1 on queue 0. LLIDs 1 and 2 deliver to Port2 on queues 0 and
            // 1.
            DownstreamRulesHolder drh = DownstreamRulesByLlid(RulePriority.Pri5, PortDest.Port1, PortDest.Port2, PortDest.Port2);
            
            ConfigureRules(drh, onus);
            EnableLinkSlas(oqc, onus);

            return new OnuDataPathHolder (oqc, urh, urh2, drh);
        }

        /// <summary>
        /// Configure Link One and Link Two to Port One and Link Three to Port Two, modes commonly used 
        /// to discard particular fields upstream. (Set all queues on links to size 20, set
        /// all queues on ports to 20.) Enable Link Discovery and adds filters.
        /// </summary>
        /// <param name="field">Field to match upstream frames on.</param>
        /// <param name="vidOne">VID One.</param>
        /// <param name="vidTwo">VID Two.</param>
        /// <param name="onus">MAC addresses of ONUs to configure on all subscriber ports.</param>
        /// <returns>Returns a holder supplying access to all facts about the complete configuration of the one link,
        /// two ports configuration.</returns>
        public static OnuDataPathHolder ConfigL1P1_L2P1_L3P2(OnuFieldSelect field, ulong vidOne, ulong vidTwo, 
            params MacAddress[] onus) {
            //Define behavior...
            int numOfPorts = 2;
            // This has the same link layout as the MAC-address overload, but matches on VID values
            // instead.
            byte[] numLinksToEachPort = new byte[] { 2, 1 };

            //Define Queue Round Robin Properties on Links and Ports for all ONUs
            OnuQueueConfiguration oqc = OneQueueEach(numOfPorts, 20, 20, numLinksToEachPort);

            //Configure queues for all onus
            ConfigureQueues(oqc.PortQueues, oqc.LinkQueues, oqc.MulticastQueues, 
                QueueConfigAction.ResetAndWaitForLinkRegistration, onus);
            
            //Define Upstream and Downstream Frame Flow
            UpstreamRulesHolder urh = UpstreamToLinks(EnumOnuPort.UNI1, RulePriority.Pri4, field, 
                LinkDest.Link0, 0, vidOne, vidTwo);
            ConfigureRules(urh, onus);
            UpstreamRulesHolder urh2 = UpstreamRuleSetDestAndFwdAll(EnumOnuPort.UNI2, RulePriority.Pri10, LinkDest.Link2, QueueDest.Queue0);
            ConfigureRules(urh2, onus);
            DownstreamRulesHolder drh = DownstreamRulesByLlid(RulePriority.Pri5, PortDest.Port1, PortDest.Port1, PortDest.Port2);
            ConfigureRules(drh, onus);
            
            EnableLinkSlas(oqc, onus);

            return new OnuDataPathHolder(oqc, urh, urh2, drh);
        }

        /// <summary>
        /// Helper method. Enables all the links associated with all ONUs on this queue confiuration.
        /// </summary>
        /// <param name="oqc"></param>
        /// <param name="onus"></param>
        private static void EnableLinkSlas(OnuQueueConfiguration oqc, params MacAddress[] onus) {
            // Link MACs are derived from each ONU MAC and the link count in oqc. oqc must
            // therefore match what the ONU was actually given.
            foreach (MacAddress m in onus) {
                ProvLink.EnableLinks(oqc.AllLinks(m));
            }
        }

        /// <summary>
        /// Creates a holder for Upstream rules that map any frames coming across any link, 
        /// with any field, to the specified Destination.
        /// </summary>
        /// <param name="uniPort">Port to add this to.</param>
        /// <param name="pri">Rule Priority.</param>
        /// <param name="link">Link to send all traffic to.</param>
        /// <param name="queue">Queue to send all traffic to.</param>
        /// <returns></returns>
        public static UpstreamRulesHolder UpstreamRuleSetDestAndFwdAll(EnumOnuPort uniPort, RulePriority pri,
            LinkDest link, QueueDest queue) {
            // The EPON table holds downstream rules only, so an upstream rule for it is rejected
            // before anything is built.
            if (uniPort == EnumOnuPort.EPON) 
                throw new Exception("Cannot specify ONU EPON Port Rule Table for an Upstream Rule");
            // Every frame on the port is forwarded to the given link and queue, because the clause
            // always matches.
            UpstreamDestinationRule udr = new UpstreamDestinationRule(pri, link, queue, DestinationRuleAction.SetDestinationForward, ClauseAlwaysTrue());
            return new UpstreamRulesHolder(uniPort, udr);
        }

        /// <summary>
        /// Returns the Always true filter for ONU Filters.
        /// </summary>
        /// <returns></returns>
        public static BetterOnuRuleClause ClauseAlwaysTrue() {
            // The NONE operator with value 0 on Destination is what this code uses as a clause
            // that always matches.
            return new BetterOnuRuleClause(OnuFieldSelect.Da, 0, FilterOperators.AlwaysMatch);
        }

        /// <summary>
        /// Creates a rule holder with the specified destination rules. It uses a layer 2 VID as an upper and lower bound, but
        /// use upstreamToLinks instead if you want each link to have the full bandwidth processing. This will split the processing
        /// power between the two arguments.
        /// </summary>
        /// <param name="uniPort">Port number to add these rules.</param>
        /// <param name="pri">Priority to add these rules to. They should all be the same, otherwise the compiler
        /// will insert breaks so entering them independently is not supported to keep code simple.</param>
        /// <param name="links">Destination links</param>
        /// <param name="queues">Destination queues</param>
        /// <param name="boundaries">A list of VIDs that specify the lower and upper bounds, self inclusive.
        /// Use ulong.MaxValue as the upper bound to slip in a don't care rule for that frame.</param>
        /// <returns>Returns a collection of destination rules for the ONU's microcontroller.</returns>
        public static UpstreamRulesHolder UpstreamToDest(EnumOnuPort uniPort, RulePriority pri, 
            OnuFieldSelect field, LinkDest[] links, QueueDest[] queues, params ulong[] boundaries) {
            // Boundaries come in lower/upper pairs, one pair per link and queue. With integer
            // division, an odd trailing boundary is ignored by this check.
            if (links.Length != queues.Length || links.Length != boundaries.Length / 2)
                throw new ProvisioningException("The number of ranges defined for upstream rules does not match the number of destinations");

            int numBetterFilters = boundaries.Length;
            int boundCounter = 0;
            UpstreamDestinationRule[] ruleCollection = new UpstreamDestinationRule[numBetterFilters / 2];
            for (int i = 0; i < numBetterFilters / 2; i++) {
                BetterOnuRuleClause[] clauses;
                // An upper bound of ulong.MaxValue means there is no upper limit, so that rule
                // only tests the lower bound.
                if (boundaries[boundCounter + 1] != ulong.MaxValue) {
                    clauses = new BetterOnuRuleClause[2];
                    // The GT and LT clauses carry the pair's lower and upper values, which the
                    // summary calls self inclusive.
                    clauses[0] = new BetterOnuRuleClause(field, boundaries[boundCounter], FilterOperators.GreaterThanOrEqualTo);
                    clauses[1] = new BetterOnuRuleClause(field, boundaries[boundCounter + 1], FilterOperators.LessThanOrEqualTo);
                    boundCounter += 2;
                }
                else {
                    clauses = new BetterOnuRuleClause[1];
                    clauses[0] = new BetterOnuRuleClause(field, boundaries[boundCounter], FilterOperators.GreaterThanOrEqualTo);
                }

                // Rule order follows the pairs, which preserves the sequential flow-table order
                // described in the callers.
                ruleCollection[i] = new UpstreamDestinationRule(pri, links[i], queues[i], DestinationRuleAction.SetDestinationForward, clauses);
            }

            return new UpstreamRulesHolder(uniPort, ruleCollection);
        }

        /// <summary>
        /// Forward all frames between minimum range and maximum range processed on the same port according to the 
        /// priority specified. (Only upstream).
        /// </summary>
        /// <param name="uniPort">Port to configure.</param>
        /// <param name="pri">Priority to forward frames on in the list of 64 80211-prioritized queues.</param>
        /// <param name="min">Minimum upstream frame boundary.</param>
        /// <param name="upperBounds">Maximum upstream frame boundary for each link (single link might have multiple filters applied).</param>
        /// <returns>Returns upstream rule holder containing rules for the given ONU microcontroller specified.</returns>
        public static UpstreamRulesHolder UpstreamToLinks(EnumOnuPort uniPort, RulePriority pri, 
            OnuFieldSelect field, LinkDest startLlid, ulong min, params ulong[] upperBounds) {

            // Links are numbered upward from startLlid, one per upper bound. Starting at Link2
            // with two bounds gives Link2 and Link3.
            LinkDest[] links = new LinkDest[upperBounds.Length];
            for (int i = 0; i < upperBounds.Length; i++) {
                links[i] = startLlid;
                // The byte cast wraps past 255, and the result is not checked against the defined
                // LinkDest values.
                startLlid = (LinkDest)((byte)startLlid + 1);
            }

            QueueDest[] queues = new QueueDest[upperBounds.Length];
            for (int i = 0; i < upperBounds.Length; i++) {
                // Every range goes to queue 0 of its link.
                queues[i] = QueueDest.Queue0;
            }

            // upperBounds must not be empty, because element 0 is read without a check.
            ulong[] bigBounds = new ulong[upperBounds.Length * 2];
            bigBounds[0] = min;
            bigBounds[1] = upperBounds[0];
            int count = 2;
            // Each range starts one above the previous upper bound, so the ranges never overlap.
            // Bounds {10, 20} with a minimum of 0 give pairs {0,10} and {11,20}.
            for (int i = 1; i < upperBounds.Length; i++) {
                // If the previous bound is ulong.MaxValue, adding 1 wraps to 0 in unchecked
                // arithmetic.
                bigBounds[count] = upperBounds[i - 1] + 1;
                count++;
                bigBounds[count] = upperBounds[i];
                count++;
            }

            return UpstreamToDest(uniPort, pri, field, links, queues, bigBounds);
        }

        /// <summary>
        /// Forward all frames between minimum range and maximum range processed on the same port according to the 
        /// priority specified. (Only upstream).
        /// </summary>
        /// <param name="uniPort">Port to configure. (Ex: EnumOnuPort.UNI1)</param>
        /// <param name="field">Field to process (Ex: OnuFieldSelect.Sa)</param>
        /// <param name="startLlid">Link to process frames on. (They will be mapped incrementally to each
        /// range starting with this link using command filter rules)</param>
        /// <param name="min">Mininum address.</param>
        /// <param name="boundaries">Maximum range for each link up to the max range specified.</param>
        /// <returns>Returns upstream rule holder containing rules for the given ONU microcontroller specified.</returns>
        public static UpstreamRulesHolder UpstreamToLinks(EnumOnuPort uniPort, RulePriority pri, 
            OnuFieldSelect field, LinkDest startLlid, MacAddress min,
            params MacAddress[] boundaries) {

            ulong[] longBounds = new ulong[boundaries.Length];
            for (int i = 0; i < boundaries.Length; i++) {
                // Each MAC is turned into its numeric value, so MAC ranges can be compared like
                // any other field value.
                longBounds[i] = (ulong)boundaries[i].ToLong();
            }
            // The broadcast address as the last bound is turned into ulong.MaxValue, which gives
            // the last link an open-ended range. boundaries must not be empty.
            if (boundaries[boundaries.Length - 1] == MacAddress.Broadcast)
                longBounds[boundaries.Length - 1] = ulong.MaxValue;

            return UpstreamToLinks(uniPort, pri, field, startLlid, (ulong)min.ToLong(), longBounds);
        }

        /// <summary>
        /// Creates a rules holder for all downstream Rules. The association argument
        /// specifies exactly the destination port, and the Llid that it is destined for.
        /// For example: associating Port0 and PortTwo with this method means that when Llid 0
        /// transmits frames to the ONU, all the frames will be assigned Sub1 as their destination.
        /// However, if Llid 1 transmits to the ONU, they will be Sub2 bound. This function copies
        /// Downstream rules across all the ONUs specified in the ONU mac list, it only added single
        /// OnuRuleTableEnum.
        /// 
        /// We are assuming that each q is aligned with each link in the order they are specified. 
        /// This isn't a general ANLT assumption but will work in virtually all engineering cases we 
        /// deal with.
        /// </summary>
        /// <param name="pri">Rule Priority to put these rules into.</param>
        /// <param name="association">Array of current port array. Ex: PortDest.Port1. 
        /// The port the Upstream Port is associate with is entered as follows: association[Llid number].</param>
        /// <returns>Returns downstream rule holder.</returns>
        public static DownstreamRulesHolder DownstreamRulesByLlid(RulePriority pri, params PortDest[] association) {
            // There is one rule per entry, and the entry's index is the LLID value matched on
            // Source.
            DownstreamDestinationRule[] ddrs = new DownstreamDestinationRule[association.Length];
            //for the Destination free bytes of the filter on a specific link...
            int[] llidIncrementer = new int[] {0, 0, 0};

                //we're going to add one filter for each LLID thats associated
                //with this port. Notice that llidIncrementer is Total links
                //on port assosicated with this association number. This is 
                //essentially because we dont know exactly what Llids to associate
                //with each port. For example, port 1 might be on llids 1 and 4. In this case, 
                //this method requires llidIncrementers to be 0 and 1 for those two links respectively.
                //This schema is fine becaues the given association number can be in any order
                //and it still works.
                //The other subtlety is that on different onus, the same link will have the same association number.
                //This method was diagnosed after no filters were working past llid1 in the d/s direction
                //when more than 2 links were provisioned. In ONU software, there are 3 free bytes from b4-b6
                //of the destination MAC address on the filter. In this schema, Llid 0-2 gets 0 in b6, Llid3-5 gets
                //1 in b6, Llid6-8 gets 2 in b6...etc. Other boards use the same schema. (We're assuming that on our
                //boards, each llid from 0 to n+1 is going to be at a higher address than the one before it. 
                //This is true in inf*, lionfish, and manhattan ONUs. For ONUs that are made by other vendors
                //with tunable links, this method's assumptions won't be correct necessarily and
                //this code wont work on the filters.)
            for (int i = 0; i < association.Length; i++) {
                // The queue is how many earlier entries named the same port. Ports {1,1,2} get
                // queues 0, 1 and 0. The counter array is indexed by the numeric PortDest value.
                ddrs[i] = new DownstreamDestinationRule(pri, association[i], (QueueDest)llidIncrementer[(int)association[i]], 
                    DestinationRuleAction.SetDestinationForward, 
                    new BetterOnuRuleClause(OnuFieldSelect.Sa, (ulong)i, FilterOperators.EqualTo));

                // The count is updated after the rule is built, so the first LLID on each port
                // gets queue 0.
                llidIncrementer[(int)association[i]]++;
            }

            // Downstream rules always go to the EPON port's rule table.
            return new DownstreamRulesHolder(EnumOnuPort.EPON, ddrs);
        }

        //Queue Configuration

        public static OnuQueueConfiguration OneQueueEach(int numOfPorts, byte linkQSize, byte portQSize, params byte[] numOfLinksToPort) {
            // The total link count sets how many link queue groups there are, each with a single
            // queue of linkQSize.
            int totalLinksToAllPorts = 0;
            foreach (byte b in numOfLinksToPort) {
                totalLinksToAllPorts += b;
            }

            //create the groups of queues for the link-robin
            QueueConfig[] linkQueues = new QueueConfig[totalLinksToAllPorts];
            for (int i = 0; i < totalLinksToAllPorts; i++) {
                linkQueues[i] = new QueueConfig(linkQSize);
            }

            //create the groups of single queues for the port-robin
            QueueConfig[] portQueues = new QueueConfig[numOfPorts];
            // numOfLinksToPort needs at least numOfPorts entries. Port i gets one queue of
            // portQSize for each link mapped to it, so {2,1} gives port queue groups of 2 and 1.
            for (uint i = 0; i < numOfPorts; i++) {
                byte[] queueSizes = new byte[numOfLinksToPort[i]];
                for (int j = 0; j < numOfLinksToPort[i]; j++) {
                    queueSizes[j] = portQSize;
                }
                portQueues[i] = new QueueConfig(queueSizes);
            }

            // Multicast always gets one queue of the default size, whatever arguments are passed.
            return new OnuQueueConfiguration(new QueueConfigHolder(portQueues), new QueueConfigHolder(linkQueues), new QueueConfig(QueueConfig.DefaultQueueSize));
        }

        //Queue Provisioning

        /// <summary>
        /// Configures all ONUs specified with the same queue configurations.
        /// </summary>
        /// <param name="portQueues">Configuration for Port Queues</param>
        /// <param name="linkQueues">Configuration for Link Queues</param>
        /// <param name="multicastQueues">Configuration for Multicast Queues</param>
        /// <param name="action">What will happen.</param>
        /// <param name="onus">MAC addresses of ONUs to take action on.</param>
        public static void ConfigureQueues(QueueConfigHolder portQueues, QueueConfigHolder linkQueues, QueueConfig multicastQueues,
            QueueConfigAction action, params MacAddress[] onus) {

            //this is the message that we want ONU to have after whatever settings we specify
            ManageOnuQueuesMessage sm = OnuQueuesProvisioningMessage(portQueues, linkQueues, multicastQueues);

            //send a get onu queues message to read the current configuration
            ManageOnuQueuesMessage gm = new ManageOnuQueuesMessage();
            // A single get message is reused for every ONU. Each send overwrites its contents with
            // that ONU's current configuration.
            gm.SetToGetMessage();

            //always send a get message to the ONU, if they arent entirely the same
            //send your message and then add the Onu to the list that needs an action
            //taken after teh queue has been set (This is going to be a sequential operation)
            ArrayList arrayOfOnusThatNeedReset = new ArrayList();
            foreach (MacAddress macForOnu in onus) {
                gm.OnuLabel = macForOnu;
                SendMsg(gm);

                sm.OnuLabel = macForOnu;
                // Only ONUs whose reported queues differ from the target get the set message and a
                // reset. Repeating a call with the same configuration resets nothing.
                if (!gm.SameQConfigAs(sm)) {
                    SendMsg(sm);
                    arrayOfOnusThatNeedReset.Add(macForOnu);
                }
            }

            //take any actions neccesitated with the ONUs specified
            PerformQueueConfigActions(action, (MacAddress[])arrayOfOnusThatNeedReset.ToArray(typeof (MacAddress)));
        }

        /// <summary>
        /// Configures all ONUs specified with the same queue configurations.
        /// </summary>
        /// <param name="oqc">Queue configuration to apply.</param>
        /// <param name="action">What will happen.</param>
        /// <param name="onus">MAC addresses of ONUs to take action on.</param>
        public static void ConfigureQueues(OnuQueueConfiguration oqc, 
            QueueConfigAction action, params MacAddress[] onus) {
            ConfigureQueues(oqc.PortQueues, oqc.LinkQueues, oqc.MulticastQueues, action, onus);
        }

        /// <summary>
        /// Resets Onus according to the specified action. 
        /// </summary>
        /// <param name="action">Specify what action to take on onus.</param>
        /// <param name="onus">ONUs to take action on.</param>
        private static void PerformQueueConfigActions(QueueConfigAction action, params MacAddress[] onus) {
            //this changes will not take effect until the ONU is reset.
            if ((action & QueueConfigAction.Reset) != 0) {
                // Queue changes only take effect after a reset.
                foreach (MacAddress onu in onus) {
                    ProvOnu.ResetOnu(onu);
                }
            }
            //this step is nessecary. We need to wait for each link to be come operational before
            //this method returns
            if ((action & QueueConfigAction.ResetAndWaitForLinkRegistration) != 0) {
                //dont return until all these links are registered.
                //gather the mac address of each link to accept autonomous messages from
                ArrayList onusWaitingToBeDiscovered = new ArrayList();
                {
                    ManageOnuQueuesMessage gm = null;
                    foreach (MacAddress onu in onus) {
                        gm = new ManageOnuQueuesMessage();
                        gm.SetToGetMessage();
                        gm.OnuLabel = onu;
                        // The link count is read back from the ONU so the code knows how many link
                        // registrations to wait for.
                        SendMsg(gm);

                        //add a pending link registration on each link
                        for (int i = 0; i < gm.linkCount; i++) {
                            // Link i's MAC is the ONU MAC plus i, the same scheme GetLinkMac uses.
                            MacAddress m = onu.Clone();
                            m.IncrementAddress((ushort)i);
                            onusWaitingToBeDiscovered.Add(m);
                        }

                        // The reset happens after the link count has been read, because that read
                        // needs the ONU to be up.
                        ProvOnu.ResetOnu(onu);
                    }
                }

                //2 Minute Timeout
                DateTime ExperationTime = DateTime.Now.AddMinutes(2);
                //Wait until all ONUS are registered
                AutonomousMessageCapture capturer = new AutonomousMessageCapture(OltCommAccessPoint.GetOltConnection(0));

                // Only link-discovered messages are captured. Any registration that arrives before
                // this call is not captured.
                capturer.StartCapture(typeof(AutonomousLinkDiscoveredMessage));
                while (onusWaitingToBeDiscovered.Count != 0) {
                    // The wait has a 2 minute limit. Links that have not registered are listed in
                    // the exception, and capture is stopped first.
                    if (DateTime.Now > ExperationTime) {
                        //failed
                        string failedToDiscover = "";
                        foreach (MacAddress m in onusWaitingToBeDiscovered) {
                            failedToDiscover += m.ToString() + " ";
                        }
                        capturer.StopCapture();
                        throw new ProvisioningException("We failed to see the following links register: " + failedToDiscover);
                    }
                    //sleep 1 seconds, because this stuff can take a while.
                    System.Threading.Thread.Sleep(1000);
                    //at this point, a link registered, so get its mac address.
                    //configuring 4 links the first time the link gets configured takes
                    //about 48 seconds. We expect the links to register within the alloctaed
                    //time.
                    while (capturer.NumCaptured != 0) {
                        // Registrations for links not in the list are drained and ignored.
                        AutonomousLinkDiscoveredMessage link = capturer.GetNext() as AutonomousLinkDiscoveredMessage;
                        //remove the link mac address from the link mac addresses we have to wait to
                        //become operational. This method will return when all are operational
                        //or we've waited too long.
                        if (onusWaitingToBeDiscovered.Contains(link.linkMac))
                            onusWaitingToBeDiscovered.Remove(link.linkMac);
                    }
                }
                // Capture is stopped on the success path too, so captured messages do not keep
                // piling up.
                capturer.StopCapture();
            }
        }

        /// <summary>
        /// Method to get a ManageOnuQueuesMessage in a state to set
        /// all aspects of this configuration. Performs no provisioning.
        /// </summary>
        /// <param name="portQueues">Port queue configuration.</param>
        /// <param name="linkQueues">Link queue configuration.</param>
        /// <param name="multicastQueues">Multicast queues configuration. No such thing as multicast queues, but
        /// didn't want to screw up this message's definition.</param>
        /// <returns></returns>
        public static ManageOnuQueuesMessage OnuQueuesProvisioningMessage(
            QueueConfigHolder portQueues, QueueConfigHolder linkQueues, QueueConfig multicastQueues) {
            //Provision Onu.
            ManageOnuQueuesMessage sm = new ManageOnuQueuesMessage();
            sm.SetToSetMessage();

            // Counts are cast to byte, so anything above 255 groups or queues is truncated.
            sm.portCount = (byte)portQueues.QueueGroups.Length;
            sm.portConfig = portQueues.ToQueueConfiguration;

            sm.linkCount = (byte)linkQueues.QueueGroups.Length;
            sm.linkConfig = linkQueues.ToQueueConfiguration;

            sm.multicastQueueCount = (byte)multicastQueues.QueueSizes.Length;
            sm.multicastQueueSizes = multicastQueues.QueueSizes;
            return sm;
        }

        //Rule Provisioning

        /// <summary>
        /// Adds the specified rules to the ONU. Does not delete existing ones.
        /// </summary>
        /// <param name="ruleHolder">Rules to add</param>
        /// <param name="onus">ONUs to add those rules to</param>
        public static void ConfigureRules(RuleHolder ruleHolder, params MacAddress[] onus) {
            // Append adds to the existing table. Rules already on the ONU stay and come before
            // these in the table.
            ConfigureRules(ruleHolder, OnuRulesMessageFlags.None, onus);
        }

        /// <summary>
        /// Configures the specified rules on each ONU using the given flag.
        /// </summary>
        /// <param name="ruleHolder"></param>
        /// <param name="onus"></param>
        public static void ConfigureRules(RuleHolder ruleHolder, 
            OnuRulesMessageFlags flag, params MacAddress[] onus) {
            string info = "For each ONU:";
            // Comparing each MAC with the last entry picks where the text "configure the
            // following" goes.
            foreach (MacAddress m in onus) {
                info += m + (m == onus[onus.Length - 1] ? " configure the following:\n" : ", ");
            }

            info += ruleHolder.ToString();
            
            //Provision all ONUs
            foreach (MacAddress m in onus) {
                // Each ONU gets its own message addressed to its MAC and the holder's port table,
                // built from the same rules.
                BetterOnuRulesMessage bm = ruleHolder.ToBetterOnuRules(m, flag);
                SendMsg(bm);
            }
        }
    }
}
