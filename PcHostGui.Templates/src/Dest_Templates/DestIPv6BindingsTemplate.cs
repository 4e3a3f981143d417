/*
 * Holds one destination's IPv6 static and dynamic bindings in two lists. It loads them from the
 * device and pushes or clears them through request messages sent over Comm.Comm. AbsoluteBinding
 * wraps a binding with its type and destination ID, so bindings from many destinations can travel
 * in one flat list. GetAllBindings produces that list; AddBindings and OverwriteAllBindings
 * consume it and keep only entries whose DestID equals Dest.DestID. On the wire every binding is a
 * dynamic entry, and a zero valid lifetime marks a static one when it is read back.
 */
using System;
using System.Collections.Generic;

using OltCommunicationLib;

using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using Utilities.ExtensibleObject;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.Dest_Templates
{
    [DestSettings("IPv6 Bindings", OltProductIDs.All)]
    public class DestIPv6BindingsTemplate : DestSettingsTemplate
    {
        /// <summary>
        /// Filled by RevertStatic or OverwriteAllBindings, and read by GetAllBindings; the
        /// constructor starts both lists empty, never null.
        /// </summary>
        public List<StaticBinding> StaticBindings { get; set; }
        public List<DynamicBinding> DynamicBindings { get; set; }

        public DestIPv6BindingsTemplate()
        {
            StaticBindings = new List<StaticBinding>();
            DynamicBindings = new List<DynamicBinding>();
        }

        /// <summary>
        /// Returns a one-element array holding Dest.Params as the only batch prerequisite of this
        /// template.
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            return new DeviceTemplate[] { Dest.Params };
        }

        #region Binding Actions

        public bool ClearStatic()
        {
            // Sends a delete for this destination with prefix length 0 and a zeroed address; true
            // only if the send reports success, and the local StaticBindings list is left
            // unchanged either way.
            DeleteIpv6StaticBindingsRequest req = new DeleteIpv6StaticBindingsRequest(Dest.DestID, 0, new Ipv6Address(0, 0));
            return req.TrySend(Comm.Comm).IsSuccess;
        }

        public bool ClearDynamic()
        {
            DeleteIpv6DynamicBindingsRequest req = new DeleteIpv6DynamicBindingsRequest();
            req.DestID = Dest.DestID;
            // The DUID is set to ten zero bytes before the prefix and address are filled; as with
            // ClearStatic, DynamicBindings is not touched locally.
            req.Duid.Bytes.SetEntries(new Byte[10]);
            req.PrefixLen = 0;
            req.Addr = new Ipv6Address(0, 0);
            return req.TrySend(Comm.Comm).IsSuccess;
        }

        public bool AddBindings(IEnumerable<AbsoluteBinding> bindings)
        {
            // All matching bindings go in one request; entries for other destinations are dropped
            // silently, and if none match the request is still sent with an empty list.
            AddIpv6BindingsRequest req = new AddIpv6BindingsRequest();
            foreach (AbsoluteBinding binding in bindings)
            {
                if (binding.DestID == Dest.DestID)
                    req.Bindings.Add(binding.ToMsgStructure());
            }
            return req.TrySend(Comm.Comm).IsSuccess;
        }

        public List<AbsoluteBinding> GetAllBindings()
        {
            // Statics come first, then dynamics, each tagged with Dest.DestID; every
            // AbsoluteBinding wraps the same object held in the list, so edits made through it
            // change the template's entries.
            List<AbsoluteBinding> bindings = new List<AbsoluteBinding>();
            foreach (StaticBinding binding in StaticBindings)
            {
                bindings.Add(new AbsoluteBinding(BindingType.Static, Dest.DestID, binding));
            }

            foreach (DynamicBinding binding in DynamicBindings)
            {
                bindings.Add(new AbsoluteBinding(BindingType.Dynamic, Dest.DestID, binding));
            }

            return bindings;
        }

        #endregion

        public bool RevertStatic()
        {
            GetIpv6StaticBindingsRequest req = new GetIpv6StaticBindingsRequest(Dest.DestID);
            GetIpv6StaticBindingsRequest.SendResult res = req.TrySend(Comm.Comm);
            if(!res.IsSuccess) return false;

            // Reached only after a successful reply, so a failed send leaves the previous list
            // contents in place.
            StaticBindings.Clear();
            StaticBindings.AddRange
                (res.Response.Entries.ConvertAll<StaticBinding>(delegate(IPv6StaticBindingEntry e)
                    {
                        return StaticBinding.FromMsgStructure(e);
                    }));

            return true;
        }

        public bool RevertDynamic()
        {
            GetIpv6DynamicBindingsRequest req = new GetIpv6DynamicBindingsRequest(Dest.DestID);
            GetIpv6DynamicBindingsRequest.SendResult res = req.TrySend(Comm.Comm);
            if (!res.IsSuccess) return false;

            DynamicBindings.Clear();
            DynamicBindings.AddRange
                (res.Response.Entries.ConvertAll<DynamicBinding>(delegate(IPv6DynamicBindingEntry e)
                    {
                        return DynamicBinding.FromMsgStructure(e);
                    }));

            return true;
        }

        /// <summary>
        /// Rebuilds both lists from a flat list, keeping only this destination's entries and
        /// sorting each one by its runtime class.
        /// </summary>
        internal void OverwriteAllBindings(IEnumerable<AbsoluteBinding> bindings)
        {
            StaticBindings.Clear();
            DynamicBindings.Clear();

            foreach (AbsoluteBinding binding in bindings)
            {
                if (binding.DestID != Dest.DestID)
                    continue;

                BindingBase innerBinding = binding.NonAbsoluteBinding;
                // Anything that is not a StaticBinding is cast to DynamicBinding.
                if (innerBinding is StaticBinding)
                    StaticBindings.Add((StaticBinding)innerBinding);
                else
                    DynamicBindings.Add((DynamicBinding)innerBinding);
            }

            // Runs even when nothing matched, which leaves both lists empty.
            SetNotDirty();
        }

        protected override bool RevertSingleInner()
        {
            // Because && short-circuits, a failed static read skips the dynamic read, and
            // DynamicBindings keeps its old contents.
            return RevertStatic() && RevertDynamic();
        }

        #region Binding Classes & Structs

        public enum BindingType
        {
            Static,
            Dynamic
        }

        /// <summary>
        /// Fields shared by both binding kinds; the constructor gives each one a default value, so
        /// no property starts null.
        /// </summary>
        public abstract class BindingBase : ExtensibleObject
        {
            public Duid Duid { get; set; }
            public Byte PrefixLength { get; set; }
            public Ipv6Address IPAddress { get; set; }
            public MacAddress LinkMac { get; set; }
            public MacAddress ForwardingMac { get; set; }

            public BindingBase()
            {
                Duid = PcHostGui.Templates.Duid.Default;
                PrefixLength = 0;
                IPAddress = Ipv6Address.Default;
                LinkMac = MacAddress.Default;
                ForwardingMac = MacAddress.Default;
            }
        }

        public class StaticBinding : BindingBase
        {
            public StaticBinding() : base() { }

            internal static StaticBinding FromMsgStructure(IPv6StaticBindingEntry e)
            {
                // The wire field SwitchingMac becomes ForwardingMac here, and the reverse happens
                // in AbsoluteBinding.ToMsgStructure.
                return new StaticBinding() { Duid = Duid.FromMsgStucture(e.Duid), PrefixLength = e.PrefixLen, IPAddress = e.Addr, LinkMac = e.LinkMac, ForwardingMac = e.SwitchingMac };
            }
        }

        public class DynamicBinding : BindingBase
        {
            /// <summary>
            /// Both lease fields start at 0; a zero ValidLifetime is what FromMsgStructure reads as
            /// a static binding.
            /// </summary>
            public UInt32 ValidLifetime { get; set; }
            public UInt32 LeaseAge { get; set; }

            public DynamicBinding() : base()
            {
                ValidLifetime = 0;
                LeaseAge = 0;
            }

            internal static DynamicBinding FromMsgStructure(IPv6DynamicBindingEntry e)
            {
                return new DynamicBinding()
                {
                    Duid = Duid.FromMsgStucture(e.Duid),
                    PrefixLength = e.PrefixLen,
                    IPAddress = e.Addr,
                    LinkMac = e.LinkMac,
                    ForwardingMac = e.SwitchingMac,

                    ValidLifetime = e.ValidLifetime,
                    LeaseAge = e.LeaseAge
                };
            }
        }

        /// <summary>
        /// Pairs a binding with its type and destination ID. The first constructor stores Type
        /// separately from the binding's runtime class. ValidLifetime and LeaseAge go through
        /// GetDynamicBinding, so they throw InvalidOperationException unless the wrapped binding is
        /// a DynamicBinding.
        /// </summary>
        public class AbsoluteBinding
        {
            private BindingBase binding;
            public BindingType Type { get; private set; }
            public UInt16 DestID { get; private set; }

            public Duid Duid { get { return binding.Duid; } set { binding.Duid = value; } }
            public Byte PrefixLength { get { return binding.PrefixLength; } set { binding.PrefixLength = value; } }
            public Ipv6Address IPAddress { get { return binding.IPAddress; } set { binding.IPAddress = value; } }
            public MacAddress LinkMac { get { return binding.LinkMac; } set { binding.LinkMac = value; } }
            public MacAddress ForwardingMac { get { return binding.ForwardingMac; } set { binding.ForwardingMac = value; } }
            public UInt32 ValidLifetime { get { return GetDynamicBinding().ValidLifetime; } set { GetDynamicBinding().ValidLifetime = value; } }
            public UInt32 LeaseAge { get { return GetDynamicBinding().LeaseAge; } set { GetDynamicBinding().LeaseAge = value; } }

            internal BindingBase NonAbsoluteBinding { get { return binding; } }

            public AbsoluteBinding(BindingType type, UInt16 destID, BindingBase binding)
            {
                Type = type;
                DestID = destID;
                this.binding = binding;
            }

            public AbsoluteBinding(BindingType type, UInt16 destID)
            {
                Type = type;
                DestID = destID;
                // Static gets a StaticBinding; any other type value gets a DynamicBinding.
                if (type == BindingType.Static)
                {
                    binding = new StaticBinding();
                }
                else
                {
                    binding = new DynamicBinding();
                }
            }

            internal IPv6DestBinding ToMsgStructure()
            {
                // Every binding is sent as a dynamic entry, whatever its type.
                IPv6DestBinding f = new IPv6DestBinding();
                f.DestID = DestID;

                IPv6DynamicBindingEntry e = new IPv6DynamicBindingEntry();
                e.Duid = Duid.ToMsgStructure();
                e.PrefixLen = PrefixLength;
                e.Addr = IPAddress;
                e.LinkMac = LinkMac;
                e.SwitchingMac = ForwardingMac;

                // For a static binding both fields are forced to 0 without reading the wrapped
                // object, which avoids the throw in GetDynamicBinding; a dynamic binding with
                // ValidLifetime 3600 sends 3600.
                e.ValidLifetime = (Type == BindingType.Static) ? 0 : ValidLifetime;
                e.LeaseAge = (Type == BindingType.Static) ? 0 : LeaseAge;

                f.Entry = e;
                return f;
            }

            internal static AbsoluteBinding FromMsgStructure(IPv6DestBinding msgStruct)
            {
                AbsoluteBinding b;
                // The type is inferred from the lifetime alone: 0 gives Static and any other value
                // gives Dynamic, so a dynamic binding sent with ValidLifetime 0 reads back as
                // Static.
                if (msgStruct.Entry.ValidLifetime == 0)
                {
                    b = new AbsoluteBinding(BindingType.Static, msgStruct.DestID);
                }
                else
                {
                    b = new AbsoluteBinding(BindingType.Dynamic, msgStruct.DestID);
                    // Set only on the dynamic path, because on a static binding these setters
                    // would throw.
                    b.ValidLifetime = msgStruct.Entry.ValidLifetime;
                    b.LeaseAge = msgStruct.Entry.LeaseAge;
                }

                b.Duid = Duid.FromMsgStucture(msgStruct.Entry.Duid);
                b.PrefixLength = msgStruct.Entry.PrefixLen;
                b.IPAddress = msgStruct.Entry.Addr;
                b.LinkMac = msgStruct.Entry.LinkMac;
                b.ForwardingMac = msgStruct.Entry.SwitchingMac;

                return b;
            }

            private DynamicBinding GetDynamicBinding()
            {
                // A null binding also fails the is test, so it throws here too.
                if (!(binding is DynamicBinding))
                    throw new InvalidOperationException();
                return (DynamicBinding)binding;
            }
        }
        #endregion
    }
}
