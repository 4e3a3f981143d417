/*
 * Registry of structure descriptors for a fixed set of primitive-like types: MAC, IPv4 and IPv6
 * addresses, VLAN tags, port labels and conditional queue sets. Every public lookup first calls
 * Initialize, which builds the set once. Before adding a descriptor, each Register call checks the
 * type by reflection for a typed Parse and Clone and for a consistent ToString/Parse/Equals round
 * trip, and throws InvalidOperationException if a check fails. Lookups scan the set linearly by
 * Type or ShortName, and listings sort by ShortName. Each descriptor exposes its fields through
 * nested FieldDescriptor subclasses that read and write the parent instance directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixnedex.Host.MessageFramework
{
    using Utilities;
    using Utilities.Fields;

    public static class WellKnownTypeDescriptors
    {
        /// <summary>
        /// Null means the registry has not been built yet.
        /// </summary>
        private static HashSet<IStructureDescriptor> descs;

        public static IEnumerable<Type> GetAllTypes()
        {
            Initialize();
            // Sorted by short name, e.g. ConditionalQueueSet, IPv4Address, IPv6Address,
            // MacAddress, PortLabel, VlanTag.
            return descs.OrderBy(d => d.ShortName).Select(t => t.Type);
        }

        public static IEnumerable<string> GetAllTypeNames()
        {
            Initialize();
            return descs.OrderBy(d => d.ShortName).Select(t => t.ShortName);
        }

        public static IStructureDescriptor GetDescriptor(Type type)
        {
            Initialize();
            // Returns null when no registered descriptor describes the type.
            return descs.FirstOrDefault(d => d.Type == type);
        }

        public static IStructureDescriptor GetDescriptor(string typeName)
        {
            Initialize();
            // Exact, case-sensitive match on ShortName, returning null for an unknown name.
            return descs.FirstOrDefault(d => d.ShortName == typeName);
        }

        public static Type GetType(string typeName)
        {
            // An unknown name gives a null descriptor, so reading Type on it throws
            // NullReferenceException.
            return GetDescriptor(typeName).Type;
        }

        static void Initialize()
        {
            if (descs == null)
            {
                // The set is assigned before registering because Register adds to it. If a
                // validation throws partway, the set stays non-null and later calls see only the
                // types registered before the failure.
                descs = new HashSet<IStructureDescriptor>();
                Register<MacAddress, MacAddressDescriptor>();
                Register<IpAddress, IpAddressDescriptor>();
                Register<Ipv6Address, Ipv6AddressDescriptor>();
                Register<VlanTag, VlanTagDescriptor>();
                Register<PortLabel, PortLabelDescriptor>();
                Register<ConditionalQueueSet, ConditionalQueueSetDescriptor>();
            }
        }

        static void Register<TType, TDescriptorType>()
            where TType : IPackable, ICloneable, IHasByteLength, new()
            where TDescriptorType : WellKnownStructureDescriptorBase<TType>, new()
        {
            // Validation runs first, so a type that fails a check is never added.
            ValidateWellKnownType<TType>();
            descs.Add(new TDescriptorType());
        }

        private static void ValidateWellKnownType<T>()
            where T : new()
        {
            Type type = typeof(T);

            // Check for necessary Parse method
            MethodInfo parse = type.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static);
            // Type.GetMethod throws AmbiguousMatchException if more than one public static Parse
            // exists. Otherwise the check needs a Parse that returns the type itself and takes a
            // string as its first parameter.
            if (parse == null || parse.ReturnType != type || !parse.GetParameters().Any() || parse.GetParameters()[0].ParameterType != typeof(string))
            {
                throw new InvalidOperationException(string.Format("Well-known type {0} does not have a Parse method", type.Name));
            }

            // Check for minimal Parse/ToString/Equals sync
            T orig = new T(), clone = (T)parse.Invoke(null, new[] { orig.ToString() });
            if (!EqualityComparer<T>.Default.Equals(orig, clone))
            {
                throw new InvalidOperationException(string.Format("Well-known type {0} Parse/ToString/Equals are not in sync", type.Name));
            }

            // Check for specifically typed Clone method
            MethodInfo clone2 = type.GetMethod("Clone", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (clone2 == null || clone2.ReturnType != type || clone2.GetParameters().Any())
            {
                throw new InvalidOperationException(string.Format("Well-known type {0} does not have a Clone method of its own type", type.Name));
            }
        }

        /// <summary>
        /// Shared base whose description is built from the long name, e.g. "Primitive Type: MAC
        /// Address".
        /// </summary>
        private abstract class WellKnownStructureDescriptorBase<TType> : StructureDescriptor<TType> where TType : new()
        {
            public WellKnownStructureDescriptorBase(string shortName, string longName)
                : base(shortName, longName, "Primitive Type: " + longName, null, null)
            {
            }
        }

        private class MacAddressDescriptor : WellKnownStructureDescriptorBase<MacAddress>
        {
            public MacAddressDescriptor()
                : base("MacAddress", "MAC Address")
            {
            }

            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                // One field, "Bytes", carrying the address bytes.
                return new IFieldDescriptor[] { new BytesFieldDescriptor() };
            }

            private class BytesFieldDescriptor : FieldDescriptor<IList<byte>, MacAddress>
            {
                public BytesFieldDescriptor()
                    : base("Bytes", "Bytes", "The MAC Address bytes")
                {
                }

                public override IList<byte> GetValue(MacAddress parent)
                {
                    return parent.addressBytes;
                }

                public override void SetValue(MacAddress parent, IList<byte> value)
                {
                    // ToArray copies the incoming list into a new array, so later changes to the
                    // caller's list do not reach the address.
                    parent.addressBytes = value.ToArray();
                }
            }
        }

        private class VlanTagDescriptor : WellKnownStructureDescriptorBase<VlanTag>
        {
            public VlanTagDescriptor()
                : base("VlanTag", "VLAN Tag")
            {
            }

            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                return new IFieldDescriptor[] { new ValueFieldDescriptor() };
            }

            private class ValueFieldDescriptor : FieldDescriptor<ushort, VlanTag>
            {
                public ValueFieldDescriptor()
                    : base("Value", "Value", "The full tag value")
                {
                }

                public override ushort GetValue(VlanTag parent)
                {
                    // Reads the whole tag as one 16-bit value through ToU16; the setter writes the
                    // vlan member directly.
                    return parent.ToU16();
                }

                public override void SetValue(VlanTag parent, ushort value)
                {
                    parent.vlan = value;
                }
            }
        }

        private class IpAddressDescriptor : WellKnownStructureDescriptorBase<IpAddress>
        {
            public IpAddressDescriptor()
                : base("IPv4Address", "IPv4 Address")
            {
            }

            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                return new IFieldDescriptor[] { new ValueFieldDescriptor() };
            }

            private class ValueFieldDescriptor : FieldDescriptor<uint, IpAddress>
            {
                public ValueFieldDescriptor()
                    : base("Value", "Value", "The IPv4 Address as a 32-bit integer")
                {
                }

                public override uint GetValue(IpAddress parent)
                {
                    // The address is exposed as a single 32-bit unsigned integer.
                    return parent.Address;
                }

                public override void SetValue(IpAddress parent, uint value)
                {
                    parent.Address = value;
                }
            }
        }

        private class Ipv6AddressDescriptor : WellKnownStructureDescriptorBase<Ipv6Address>
        {
            public Ipv6AddressDescriptor()
                : base("IPv6Address", "IPv6 Address")
            {
            }

            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                // Upper 64 bits first, then lower 64 bits.
                return new IFieldDescriptor[] { new HighOrderDataFieldDescriptor(), new LowOrderDataFieldDescriptor() };
            }

            private class HighOrderDataFieldDescriptor : FieldDescriptor<ulong, Ipv6Address>
            {
                public HighOrderDataFieldDescriptor()
                    : base("HighOrderData", "High-Order Data", "The upper 64 bits of the addres")
                {
                }

                public override ulong GetValue(Ipv6Address parent)
                {
                    return parent.HighOrderData;
                }

                public override void SetValue(Ipv6Address parent, ulong value)
                {
                    parent.HighOrderData = value;
                }
            }

            private class LowOrderDataFieldDescriptor : FieldDescriptor<ulong, Ipv6Address>
            {
                public LowOrderDataFieldDescriptor()
                    : base("LowOrderData", "Low-Order Data", "The lower 64 bits of the addres")
                {
                }

                public override ulong GetValue(Ipv6Address parent)
                {
                    return parent.LowOrderData;
                }

                public override void SetValue(Ipv6Address parent, ulong value)
                {
                    parent.LowOrderData = value;
                }
            }
        }

        private class PortLabelDescriptor : WellKnownStructureDescriptorBase<PortLabel>
        {
            public PortLabelDescriptor()
                : base("PortLabel", "Port Label")
            {
            }

            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                // The MAC address field comes before the port number.
                return new IFieldDescriptor[] { new MacAddressFieldDescriptor(), new PortNumberFieldDescriptor() };
            }

            private class PortNumberFieldDescriptor : FieldDescriptor<ushort, PortLabel>
            {
                public PortNumberFieldDescriptor()
                    : base("PortNumber", "Port Number", "The number of the port")
                {
                }

                public override ushort GetValue(PortLabel parent)
                {
                    return parent.PortNumber;
                }

                public override void SetValue(PortLabel parent, ushort value)
                {
                    parent.PortNumber = value;
                }
            }

            private class MacAddressFieldDescriptor : FieldDescriptor<MacAddress, PortLabel>
            {
                public MacAddressFieldDescriptor()
                    : base("MacAddress", "MAC Address", "The MAC address of the device")
                {
                }

                public override MacAddress GetValue(PortLabel parent)
                {
                    return parent.MacAddress;
                }

                public override void SetValue(PortLabel parent, MacAddress value)
                {
                    parent.MacAddress = value;
                }
            }
        }

        private class ConditionalQueueSetDescriptor : WellKnownStructureDescriptorBase<ConditionalQueueSet>
        {
            public ConditionalQueueSetDescriptor()
                : base("ConditionalQueueSet", "Conditional Queue Set")
            {
            }

            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                // The bitmap comes first, then thresholds 0 through 7. Each threshold answers its
                // presence through the parent's per-index queue-present methods.
                return new IFieldDescriptor[]
                {
                    new ReportBitmapFieldDescriptor(),
                    new Queue0ThresholdFieldDescriptor(),
                    new Queue1ThresholdFieldDescriptor(),
                    new Queue2ThresholdFieldDescriptor(),
                    new Queue3ThresholdFieldDescriptor(),
                    new Queue4ThresholdFieldDescriptor(),
                    new Queue5ThresholdFieldDescriptor(),
                    new Queue6ThresholdFieldDescriptor(),
                    new Queue7ThresholdFieldDescriptor()
                };
            }

            private class ReportBitmapFieldDescriptor : FieldDescriptor<byte, ConditionalQueueSet>
            {
                public ReportBitmapFieldDescriptor()
                    : base("ReportBitmap", "Report Bitmap", "Bitmap of which queues are present in the following structure")
                {
                }

                public override byte GetValue(ConditionalQueueSet parent)
                {
                    return parent.ReportBitmap;
                }

                public override void SetValue(ConditionalQueueSet parent, byte value)
                {
                    parent.ReportBitmap = value;
                }
            }

            /// <summary>
            /// Shared base for the eight threshold fields. The index is passed to the parent's
            /// threshold and presence methods and builds the names, e.g. index 3 gives
            /// "QueueThreshold3", "Queue Threshold 3" and "Threshold of Queue 3".
            /// </summary>
            private abstract class QueueThresholdFieldDescriptorBase : FieldDescriptor<ushort, ConditionalQueueSet>
            {
                public int Index { get; private set; }

                public QueueThresholdFieldDescriptorBase(int index)
                    : base("QueueThreshold" + index, "Queue Threshold " + index, "Threshold of Queue " + index)
                {
                    Index = index;
                }

                public override ushort GetValue(ConditionalQueueSet parent)
                {
                    return parent.GetQueueThreshold(Index);
                }

                public override void SetValue(ConditionalQueueSet parent, ushort value)
                {
                    parent.SetQueueThreshold(Index, value);
                }

                public override bool GetHasValue(ConditionalQueueSet parent)
                {
                    // Overrides the base default of always true, so a threshold counts as present
                    // only when the parent marks that queue present.
                    return parent.GetIsQueuePresent(Index);
                }

                public override void SetHasValue(ConditionalQueueSet parent, bool hasValue)
                {
                    // Changes presence only; as the base contract says, SetValue must still be
                    // called to write the threshold.
                    parent.SetIsQueuePresent(Index, hasValue);
                }
            }

            /// <summary>
            /// Each subclass fixes one index so the descriptor can be built without arguments.
            /// </summary>
            private class Queue0ThresholdFieldDescriptor : QueueThresholdFieldDescriptorBase
            {
                public Queue0ThresholdFieldDescriptor() : base(0) { }
            }

            private class Queue1ThresholdFieldDescriptor : QueueThresholdFieldDescriptorBase
            {
                public Queue1ThresholdFieldDescriptor() : base(1) { }
            }

            private class Queue2ThresholdFieldDescriptor : QueueThresholdFieldDescriptorBase
            {
                public Queue2ThresholdFieldDescriptor() : base(2) { }
            }

            private class Queue3ThresholdFieldDescriptor : QueueThresholdFieldDescriptorBase
            {
                public Queue3ThresholdFieldDescriptor() : base(3) { }
            }

            private class Queue4ThresholdFieldDescriptor : QueueThresholdFieldDescriptorBase
            {
                public Queue4ThresholdFieldDescriptor() : base(4) { }
            }

            private class Queue5ThresholdFieldDescriptor : QueueThresholdFieldDescriptorBase
            {
                public Queue5ThresholdFieldDescriptor() : base(5) { }
            }

            private class Queue6ThresholdFieldDescriptor : QueueThresholdFieldDescriptorBase
            {
                public Queue6ThresholdFieldDescriptor() : base(6) { }
            }

            private class Queue7ThresholdFieldDescriptor : QueueThresholdFieldDescriptorBase
            {
                public Queue7ThresholdFieldDescriptor() : base(7) { }
            }
        }
    }
}
