using System.Collections.Generic;
using Utilities;

namespace OltMessages.HostUtilities {
    /// <summary>
    /// Maintains QueueConfiguration and Provisioning Rule Lists to allow
    /// the user to see a complete sense of what was just provisioned.
    /// Stores Onu Queue Configuration, and rules needed to put ONU into rule passing mode.
    /// 
    /// The fields on an upstream Rule are:
    /// .Port - .Link - .Queue (On the ONU)
    /// 
    /// The fields for downstream rule are:
    /// .Port - .Llid (On the OLT)
    /// 
    /// Or to rephrase in the entire network:
    /// 
    /// Subscriber Port - Microcontroller Port - Link - Queue (In the upstream)
    ///
    /// This implies that while the fields are always forced to every rule entry
    /// on the ONU, but when used within the provisioning and ONU Queue Configuration message
    /// classes, can also be treated as one and the same.
    /// </summary>
    public class OnuDataPathHolder {
        /// <summary>
        /// The holder keeps references to the configuration and rules it was given. It does not
        /// copy them.
        /// </summary>
        private OnuQueueConfiguration oqc;
        private RuleHolder[] rules;

        public OnuDataPathHolder(OnuQueueConfiguration oqc, params RuleHolder[] rules) {
            this.oqc = oqc;
            this.rules = rules;
        }

        public RuleHolder[] Rules {
            get { return rules; }
        }

        public OnuQueueConfiguration OnuQueues {
            get { return oqc; }
        }

        public MacAddress[] AllLinks(MacAddress onuMac) {
            return oqc.AllLinks(onuMac);
        }

        public int NumLinks {
            get {
                return oqc.NumLinks;
            }
        }

        public string UpstreamRulesToString {
            get {
                string returnString = "Upstream Rules\n";
                foreach (RuleHolder r in rules) {
                    // Any holder whose table is not EPON is counted as upstream.
                    if (r.RuleTable != EnumOnuPort.EPON)
                        returnString += r.ToString() + "\n";
                }
                return returnString;
            }
        }

        public string DownstreamRulesToString {
            get {
                string returnString = "Downstream Rules\n";
                foreach (RuleHolder r in rules) {
                    // The EPON table is where DownstreamRulesByLlid puts downstream rules.
                    if (r.RuleTable == EnumOnuPort.EPON)
                        returnString += r.ToString() + "\n";
                }
                return returnString;
            }
        }

        public string RulesToString {
            get {
                string returnString = UpstreamRulesToString;
                returnString += DownstreamRulesToString;
                return returnString;
            }
        }
    }
}
