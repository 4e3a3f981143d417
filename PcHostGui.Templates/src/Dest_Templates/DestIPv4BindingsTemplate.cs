/*
 * Keeps one destination's IPv4 DHCP bindings as two lists, one static and one dynamic, and syncs
 * them with the OLT. Reverting fetches each kind with its own get request and converts the
 * received structures through the static converter delegates. Clearing sends one delete request
 * per kind. AbsoluteBinding pairs a binding with a destination ID and a kind, so bindings of many
 * destinations can travel in one collection. GetAllBindings wraps this template's lists, while
 * AddBindings and OverwriteAllBindings take such a collection and keep only entries whose DestID
 * matches Dest.DestID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.Dest_Templates {
    [DestSettings("IPv4 Bindings",OltProductIDs.AnyOlt)]
    public class DestIPv4BindingsTemplate : DestSettingsTemplate {

        #region Conversions from messages

        /// <summary>
        /// List.ConvertAll in RevertStatic and RevertDynamic uses these to turn each received
        /// message structure into a new binding object.
        /// </summary>
        private static Converter<IPv4DhcpStaticBinding, StaticBinding> s_fromFsbConverter = delegate(IPv4DhcpStaticBinding e) { return StaticBinding.FromMsgStructure(e); };
        private static Converter<IPv4DhcpDynamicBinding, DynamicBinding> s_fromFdbConverter = delegate(IPv4DhcpDynamicBinding e) { return DynamicBinding.FromMsgStructure(e); };
        #endregion //Conversions from messages

        public List<StaticBinding> StaticBindings { get; set; }
        public List<DynamicBinding> DynamicBindings { get; set; }

        public DestIPv4BindingsTemplate() {
            StaticBindings = new List<StaticBinding>();
            DynamicBindings = new List<DynamicBinding>();
        }

        #region DeviceTemplate
        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates() {
            return new DeviceTemplate[]{Dest.Params};
            
        }
        #endregion //DeviceTemplate
        #region HardwareOperations
        /// <summary>
        /// Sends one delete request for this destination with the IP set to 0, not one request per
        /// stored binding. The local StaticBindings list is not changed.
        /// </summary>
        public bool ClearStatic() {
            DeleteIpv4StaticBindingSRequest request = new DeleteIpv4StaticBindingSRequest();
            request.DestID = Dest.DestID;
            request.Ip = new IpAddress(0u);

            OltCommunicationLib.SendRawMessageResponse response = request.TrySend(Comm.Comm);
            return response.IsSuccess;
        }

        /// <summary>
        /// Works like ClearStatic but for dynamic bindings, and DynamicBindings is left as it is.
        /// </summary>
        public bool ClearDynamic() {
            DeleteIpv4DynamicBindingSRequest request = new DeleteIpv4DynamicBindingSRequest();
            request.DestID = Dest.DestID;
            request.Ip = new IpAddress(0u);

            OltCommunicationLib.SendRawMessageResponse response = request.TrySend(Comm.Comm);
            return response.IsSuccess;
        }

        /// <summary>
        /// Bindings for other destinations are skipped without notice. The request is sent even
        /// when nothing matched. Both kinds go into the same dynamic-binding message, with
        /// ToMsgStructure zeroing the lifetime fields of static ones.
        /// </summary>
        public bool AddBindings(IEnumerable<AbsoluteBinding> bindings) {
            AddIpv4BindingsRequest request = new AddIpv4BindingsRequest();
            foreach (AbsoluteBinding binding in bindings) {
                if (binding.DestID == Dest.DestID) {
                    request.Bindings.Add(binding.ToMsgStructure());
                }
            }

            OltCommunicationLib.SendRawMessageResponse response = request.TrySend(Comm.Comm);
            return response.IsSuccess;
        }

        /// <summary>
        /// Each AbsoluteBinding wraps the same object held in StaticBindings or DynamicBindings,
        /// not a copy, so setting an address on the result changes this template's data as well.
        /// Static entries come first, then dynamic ones, each in list order.
        /// </summary>
        public List<AbsoluteBinding> GetAllBindings() {
            List<AbsoluteBinding> result = new List<AbsoluteBinding>();
            foreach (StaticBinding binding in StaticBindings) {
                result.Add(new AbsoluteBinding(BindingType.Static, Dest.DestID, binding));
            }
            foreach (DynamicBinding binding in DynamicBindings) {
                result.Add(new AbsoluteBinding(BindingType.Dynamic, Dest.DestID, binding));
            }

            return result;
        }

        #endregion //HardwareOperations

        #region Reversion
        public bool RevertStatic() {
            GetIpv4StaticBindingsRequest fsbRequest = new GetIpv4StaticBindingsRequest(Dest.DestID);
            GetIpv4StaticBindingsRequest.SendResult fsbSendResult = fsbRequest.TrySend(Comm.Comm);
            if (!fsbSendResult.IsSuccess) {
                return false;
            }

            // This is only reached after a successful read, so a failed request leaves the
            // previous list intact.
            StaticBindings.Clear();
            StaticBindings.AddRange(fsbSendResult.Response.Bindings.ConvertAll<StaticBinding>(s_fromFsbConverter));

            return true;
        }

        public bool RevertDynamic() {
            GetIpv4DynamicBindingsRequest fdbRequest = new GetIpv4DynamicBindingsRequest(Dest.DestID);
            GetIpv4DynamicBindingsRequest.SendResult fdbSendResult = fdbRequest.TrySend(Comm.Comm);
            if (!fdbSendResult.IsSuccess) {
                return false;
            }

            DynamicBindings.Clear();
            DynamicBindings.AddRange(fdbSendResult.Response.Bindings.ConvertAll<DynamicBinding>(s_fromFdbConverter));


            return true;
        }

        /// <summary>
        /// Replaces both lists from a mixed collection, keeping only entries for Dest.DestID. Any
        /// wrapped binding that is not a StaticBinding is cast to DynamicBinding. The dirty state
        /// is cleared at the end.
        /// </summary>
        internal void OverwriteAllBindings(IEnumerable<AbsoluteBinding> bindings)
        {
            StaticBindings.Clear();
            DynamicBindings.Clear();

            foreach (AbsoluteBinding absBinding in bindings)
            {
                if (absBinding.DestID == Dest.DestID)
                {
                    BindingBase binding = absBinding.NonAbsoluteBinding;
                    if (binding is StaticBinding)
                    {
                        StaticBindings.Add((StaticBinding)binding);
                    }
                    else
                    {
                        DynamicBindings.Add((DynamicBinding)binding);
                    }
                }
            }
            SetNotDirty();
        }

        /// <summary>
        /// The &amp;&amp; short-circuits. If the static read fails, the dynamic request is never
        /// sent. If only the dynamic read fails, StaticBindings has already been replaced even
        /// though false is returned.
        /// </summary>
        protected override bool RevertSingleInner() {
            return RevertStatic() && RevertDynamic();
        }
        #endregion //Reversion

        #region Inner classes
        public enum BindingType { Static, Dynamic }
        /// <summary>
        /// Holds the address fields shared by both binding kinds; each one starts at its type's
        /// Default value.
        /// </summary>
        public abstract class BindingBase : ExtensibleObject {
            public IpAddress IPAddress { get; set; }
            public MacAddress ClientMac { get; set; }
            public MacAddress LinkMac { get; set; }
            public MacAddress ForwardingMac { get; set; }

            public BindingBase() {
                IPAddress = IpAddress.Default;
                ClientMac = MacAddress.Default;
                LinkMac = MacAddress.Default;
                ForwardingMac = MacAddress.Default;
            }
        }
        public class StaticBinding : BindingBase {
            public StaticBinding() {
            }

            internal static StaticBinding FromMsgStructure(IPv4DhcpStaticBinding msgStruct) {
                StaticBinding result = new StaticBinding() {
                    IPAddress = msgStruct.Ip,
                    ClientMac = msgStruct.ClientMac,
                    LinkMac = msgStruct.LinkMac,
                    ForwardingMac = msgStruct.ForwardingMac
                };
                return result;
            }
        }

        public class DynamicBinding : BindingBase {
            public uint ValidLifetime { get; set; }
            public uint LeaseAge { get; set; }

            public DynamicBinding() {
                ValidLifetime = 0;
                LeaseAge = 0;
            }

            internal static DynamicBinding FromMsgStructure(IPv4DhcpDynamicBinding msgStruct) {
                DynamicBinding result = new DynamicBinding() {
                    IPAddress = msgStruct.Ip,
                    ClientMac = msgStruct.ClientMac,
                    LinkMac = msgStruct.LinkMac,
                    ForwardingMac = msgStruct.ForwardingMac,
                    ValidLifetime = msgStruct.ValidLifetime,
                    LeaseAge = msgStruct.LeaseAge
                };
                return result;
            }
        }

        /// <summary>
        /// Gives a BindingBase a destination ID and a kind, and forwards the address properties to
        /// it. In the three-argument constructor Type is set independently of the wrapped object's
        /// class, so the two must match. Type Dynamic over a StaticBinding makes ToMsgStructure
        /// reach GetDynamicBinding and throw.
        /// </summary>
        public class AbsoluteBinding {
            private BindingBase binding;

            public BindingType Type { get; private set; }
            public UInt16 DestID { get; private set; }

            public IpAddress IPAddress { get { return binding.IPAddress; } set { binding.IPAddress = value; } }
            public MacAddress ClientMac { get { return binding.ClientMac; } set { binding.ClientMac = value; } }
            public MacAddress LinkMac { get { return binding.LinkMac; } set { binding.LinkMac = value; } }
            public MacAddress ForwardingMac { get { return binding.ForwardingMac; } set { binding.ForwardingMac = value; } }

            /// <summary>
            /// These work only when the wrapped binding is a DynamicBinding. On a static one both
            /// getter and setter throw InvalidOperationException through GetDynamicBinding.
            /// </summary>
            public uint ValidLifetime { get { return GetDynamicBinding().ValidLifetime; } set { GetDynamicBinding().ValidLifetime = value; } }
            public uint LeaseAge { get { return GetDynamicBinding().LeaseAge; } set { GetDynamicBinding().LeaseAge = value; } }

            internal BindingBase NonAbsoluteBinding { get { return binding; } }

            public AbsoluteBinding(BindingType type, UInt16 destID, BindingBase binding) {
                this.Type = type;
                this.DestID = destID;
                this.binding = binding;
            }

            /// <summary>
            /// Creates a new binding of the class that matches type; any value other than Static
            /// gives a DynamicBinding.
            /// </summary>
            public AbsoluteBinding(BindingType type, UInt16 destID) {
                this.Type = type;
                this.DestID = destID;
                if (type == BindingType.Static) {
                    this.binding = new StaticBinding();
                } else {
                    this.binding = new DynamicBinding();
                }
            }

            /// <summary>
            /// Static bindings are encoded as dynamic ones with ValidLifetime and LeaseAge 0, which
            /// is how FromMsgStructure tells the kinds apart. Because Type is tested first, only
            /// the chosen branch is evaluated, so a static entry never reaches the throwing
            /// lifetime properties.
            /// </summary>
            internal IPv4DhcpDynamicDestBinding ToMsgStructure() {
                IPv4DhcpDynamicDestBinding result = new IPv4DhcpDynamicDestBinding() {
                    DestID = DestID,
                    Binding = new IPv4DhcpDynamicBinding() {
                        Ip = IPAddress,
                        ClientMac = ClientMac,
                        LinkMac = LinkMac,
                        ForwardingMac = ForwardingMac,
                        ValidLifetime = Type == BindingType.Static ? 0 : ValidLifetime,
                        LeaseAge = Type == BindingType.Static ? 0 : LeaseAge
                    }
                };
                return result;
            }


            internal static AbsoluteBinding FromMsgStructure(IPv4DhcpDynamicDestBinding msgStruct) {
                AbsoluteBinding result;
                // A ValidLifetime of 0 is read as static. For example, lifetime 0 with lease age
                // 30 yields a StaticBinding and the 30 is dropped.
                if (msgStruct.Binding.ValidLifetime == 0) {
                    result = new AbsoluteBinding(BindingType.Static, msgStruct.DestID);
                } else {
                    result = new AbsoluteBinding(BindingType.Dynamic, msgStruct.DestID) {
                        ValidLifetime = msgStruct.Binding.ValidLifetime,
                        LeaseAge = msgStruct.Binding.LeaseAge
                    };
                }
                // These go through the wrapper's forwarding properties, which work for either
                // kind, so they are set once after both branches.
                result.IPAddress = msgStruct.Binding.Ip;
                result.ClientMac = msgStruct.Binding.ClientMac;
                result.LinkMac = msgStruct.Binding.LinkMac;
                result.ForwardingMac = msgStruct.Binding.ForwardingMac;
                return result;
            }

            private DynamicBinding GetDynamicBinding() {
                if (!(binding is DynamicBinding)) {
                    throw new InvalidOperationException();
                }
                return (DynamicBinding)binding;
            }
        }

        #endregion //Inner classes
    }
}
