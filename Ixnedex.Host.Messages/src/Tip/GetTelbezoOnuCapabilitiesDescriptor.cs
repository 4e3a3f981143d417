/*
 * Registers message 0xE8 with the generic message framework by pairing the request and response
 * classes under one ID, a set of names and the Telbezo category, and by exposing one
 * field-descriptor object per message field. Each field descriptor is a small adapter whose
 * GetValue and SetValue read or write exactly one property of the typed request or response, so
 * tools can inspect and edit a message without knowing its concrete class. The TargetOnu
 * descriptor is the only one typed for both sides, which lets it serve as the ID field shared by
 * request and response. Each field list is built from new descriptor instances on every call, so
 * callers never share list state.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes message 0xE8 for generic tools. It ties the request and response types to their
    /// shared ID, names and Telbezo category, and lists the fields of each side.
    /// </summary>
    internal class GetTelbezoOnuCapabilitiesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The base constructor receives, in order, the request type, the response type, the
        /// message ID, then three name strings and the category. The ID must equal the 0x00E8 that
        /// both message classes return from IMessagePart.MessageID.
        /// </summary>
        public GetTelbezoOnuCapabilitiesDescriptor()
            : base(
            typeof(GetTelbezoOnuCapabilitiesRequest),
            typeof(GetTelbezoOnuCapabilitiesResponse),
            0xE8,
            "GetTelbezoOnuCapabilities",
            "TELBEZO Get ONU Capabilities",
            "Get ONU TELBEZO capabilities",
            Categories.Telbezo
            )
        { }

        #region MessageDescriptor Members

        /// <summary>
        /// No request converters are declared, so tools that ask this descriptor for them get an
        /// empty sequence.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new empty array is created on each read; enumerating it yields nothing.
                return new IMessageConverter[] {
                };
            }
        }

        /// <summary>
        /// The response side likewise declares no converters.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A new empty array is created on each read, as on the request side.
                return new IMessageConverter[] {
                };
            }
        }
        /// <summary>
        /// Returns thirteen entries, the union of request and response fields. The shared TargetOnu
        /// descriptor is listed once at the head, followed by the twelve response-only fields in
        /// the same order that the response's Pack and Unpack use.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Descriptor objects are created anew on every call, so two calls never return the
            // same instances.
            return new IFieldDescriptor[] {
                new GetTelbezoOnuCapabilities_IDField_TargetOnuFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_ServicesFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumGEPortsFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_GEPortMapFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumFEPortsFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_FEPortMapFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumPotsPortsFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumE1PortsFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumUpstreamQueuesFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumQueuesPerPortUpMaxFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumDownstreamQueuesFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumQueuesPerPortDnMaxFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_BatteryBackupFieldDescriptor()
            };
        }

        /// <summary>
        /// TargetOnu is the sole ID field. The request's SendResult compares this value between
        /// request and reply, and throws IDFieldMismatchException when a successful reply carries a
        /// different address.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoOnuCapabilities_IDField_TargetOnuFieldDescriptor()
            };
        }

        /// <summary>
        /// The request carries only TargetOnu, which matches the six bytes counted by the request's
        /// GetByteLength.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoOnuCapabilities_IDField_TargetOnuFieldDescriptor()
            };
        }

        /// <summary>
        /// This list matches GetAllFields in both content and order, since every field appears in
        /// the response. Changing one list without the other would make the two views disagree.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoOnuCapabilities_IDField_TargetOnuFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_ServicesFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumGEPortsFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_GEPortMapFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumFEPortsFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_FEPortMapFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumPotsPortsFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumE1PortsFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumUpstreamQueuesFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumQueuesPerPortUpMaxFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumDownstreamQueuesFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_NumQueuesPerPortDnMaxFieldDescriptor(),
                new GetTelbezoOnuCapabilities_Response_BatteryBackupFieldDescriptor()
            };
        }

        #endregion
    }


    #region GetTelbezoOnuCapabilities_Request_IDField_TargetOnu FieldDescriptor

    /// <summary>
    /// Uses the base with two parent types, so one descriptor serves both message classes. The two
    /// GetValue/SetValue pairs are overloads, chosen by the static type of the parent passed in.
    /// </summary>
    internal class GetTelbezoOnuCapabilities_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezoOnuCapabilitiesRequest, GetTelbezoOnuCapabilitiesResponse>
    {
        /// <summary>
        /// The first string matches the property name on both message classes; the other two are
        /// the label and description offered to tools.
        /// </summary>
        public GetTelbezoOnuCapabilities_IDField_TargetOnuFieldDescriptor()
            : base(
            "TargetOnu",
            "Target ONU",
            "Target ONU MAC address"
            )
        {
        }

        #region FieldDescriptor Members
        /// <summary>
        /// Returns the request's own MacAddress object rather than a copy.
        /// </summary>
        public override MacAddress GetValue(GetTelbezoOnuCapabilitiesRequest parent)
        {
            return parent.TargetOnu;
        }
        /// <summary>
        /// Assigns through the request's property setter, so a null value throws
        /// ArgumentNullException and an equal value raises no PropertyChanged event.
        /// </summary>
        public override void SetValue(GetTelbezoOnuCapabilitiesRequest parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }

        /// <summary>
        /// Response-side twin of the request getter above.
        /// </summary>
        public override MacAddress GetValue(GetTelbezoOnuCapabilitiesResponse parent)
        {
            return parent.TargetOnu;
        }
        /// <summary>
        /// Response-side setter, with the same null and equal-value rules as the request setter.
        /// </summary>
        public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
        #endregion
    }


    #endregion

    #region GetTelbezoOnuCapabilities_Response_Services FieldDescriptor

    /// <summary>
    /// Response-only descriptor for the Services enum; the base with one parent type ties it to the
    /// response alone.
    /// </summary>
    internal class GetTelbezoOnuCapabilities_Response_ServicesFieldDescriptor : FieldDescriptor<TelbezoOnuServicesSupported, GetTelbezoOnuCapabilitiesResponse>
    {
        public GetTelbezoOnuCapabilities_Response_ServicesFieldDescriptor()
            : base(
            "Services",
            "Services",
            "Services supported by this ONU"
            )
        {
        }

        #region FieldDescriptor Members
        /// <summary>
        /// Returns the enum value as stored; the response's Pack later writes it as a single byte.
        /// </summary>
        public override TelbezoOnuServicesSupported GetValue(GetTelbezoOnuCapabilitiesResponse parent)
        {
            return parent.Services;
        }
        /// <summary>
        /// Assigns through the response setter, which skips PropertyChanged when the value is
        /// unchanged.
        /// </summary>
        public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, TelbezoOnuServicesSupported value)
        {
            parent.Services = value;
        }

        #endregion
    }


    #endregion

    #region GetTelbezoOnuCapabilities_Response_NumGEPorts FieldDescriptor

    /// <summary>
    /// Port counts are bytes, so a value ranges from 0 to 255. Nothing in this descriptor ties the
    /// count to GEPortMap.
    /// </summary>
    internal class GetTelbezoOnuCapabilities_Response_NumGEPortsFieldDescriptor : FieldDescriptor<Byte, GetTelbezoOnuCapabilitiesResponse>
    {
        public GetTelbezoOnuCapabilities_Response_NumGEPortsFieldDescriptor()
            : base(
            "NumGEPorts",
            "Number Of GE Ports",
            "Number of gigabit ethernet ports"
            )
        {
        }

        #region FieldDescriptor Members
        public override byte GetValue(GetTelbezoOnuCapabilitiesResponse parent)
        {
            return parent.NumGEPorts;
        }
        /// <summary>
        /// Writing the value already stored raises no change notification.
        /// </summary>
        public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, byte value)
        {
            parent.NumGEPorts = value;
        }

        #endregion
    }


    #endregion

    #region GetTelbezoOnuCapabilities_Response_GEPortMap FieldDescriptor

    /// <summary>
    /// The map is a UInt64 passed through unchanged; the response packs it as eight bytes.
    /// </summary>
    internal class GetTelbezoOnuCapabilities_Response_GEPortMapFieldDescriptor : FieldDescriptor<UInt64, GetTelbezoOnuCapabilitiesResponse>
    {
        public GetTelbezoOnuCapabilities_Response_GEPortMapFieldDescriptor()
            : base(
            "GEPortMap",
            "GE Port Map",
            "Bitmap of ports that are gigabit ethernet"
            )
        {
        }

        #region FieldDescriptor Members
        public override ulong GetValue(GetTelbezoOnuCapabilitiesResponse parent)
        {
            return parent.GEPortMap;
        }
        /// <summary>
        /// Any ulong is accepted here; no bit is checked against NumGEPorts.
        /// </summary>
        public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, ulong value)
        {
            parent.GEPortMap = value;
        }

        #endregion
    }


    #endregion

    #region GetTelbezoOnuCapabilities_Response_NumFEPorts FieldDescriptor

    /// <summary>
    /// A one-byte count, ranging from 0 to 255, packed directly after GEPortMap.
    /// </summary>
    internal class GetTelbezoOnuCapabilities_Response_NumFEPortsFieldDescriptor : FieldDescriptor<Byte, GetTelbezoOnuCapabilitiesResponse>
    {
        public GetTelbezoOnuCapabilities_Response_NumFEPortsFieldDescriptor()
            : base(
            "NumFEPorts",
            "Number Of FE Ports",
            "Number of Fast Ethernet Ports"
            )
        {
        }

        #region FieldDescriptor Members
        public override byte GetValue(GetTelbezoOnuCapabilitiesResponse parent)
        {
            return parent.NumFEPorts;
        }
        public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, byte value)
        {
            parent.NumFEPorts = value;
        }

        #endregion
    }


    #endregion

    #region GetTelbezoOnuCapabilities_Response_FEPortMap FieldDescriptor

    /// <summary>
    /// The FE counterpart of GEPortMap, also eight bytes when packed. Nothing here compares its
    /// bits with GEPortMap.
    /// </summary>
    internal class GetTelbezoOnuCapabilities_Response_FEPortMapFieldDescriptor : FieldDescriptor<UInt64, GetTelbezoOnuCapabilitiesResponse>
    {
        public GetTelbezoOnuCapabilities_Response_FEPortMapFieldDescriptor()
            : base(
            "FEPortMap",
            "FE Port Map",
            "Bitmap of ports that are fast ethernet ports"
            )
        {
        }

        #region FieldDescriptor Members
        public override ulong GetValue(GetTelbezoOnuCapabilitiesResponse parent)
        {
            return parent.FEPortMap;
        }
        /// <summary>
        /// Any ulong is accepted here; no bit is checked against NumFEPorts.
        /// </summary>
        public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, ulong value)
        {
            parent.FEPortMap = value;
        }

        #endregion
    }


    #endregion

    #region GetTelbezoOnuCapabilities_Response_NumPotsPorts FieldDescriptor

    /// <summary>
    /// A one-byte count, packed directly after FEPortMap.
    /// </summary>
    internal class GetTelbezoOnuCapabilities_Response_NumPotsPortsFieldDescriptor : FieldDescriptor<Byte, GetTelbezoOnuCapabilitiesResponse>
    {
        public GetTelbezoOnuCapabilities_Response_NumPotsPortsFieldDescriptor()
            : base(
            "NumPotsPorts",
            "Number Of POTS Ports",
            "Number of plain-old-telephone-service ports"
            )
        {
        }

        #region FieldDescriptor Members
        public override byte GetValue(GetTelbezoOnuCapabilitiesResponse parent)
        {
            return parent.NumPotsPorts;
        }
        public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, byte value)
        {
            parent.NumPotsPorts = value;
        }

        #endregion
    }


    #endregion

    #region GetTelbezoOnuCapabilities_Response_NumE1Ports FieldDescriptor

    /// <summary>
    /// A one-byte count, packed directly after NumPotsPorts.
    /// </summary>
    internal class GetTelbezoOnuCapabilities_Response_NumE1PortsFieldDescriptor : FieldDescriptor<Byte, GetTelbezoOnuCapabilitiesResponse>
    {
        public GetTelbezoOnuCapabilities_Response_NumE1PortsFieldDescriptor()
            : base(
            "NumE1Ports",
            "Number Of E1 Ports",
            "Number of E1 (TDM) Ports"
            )
        {
        }

        #region FieldDescriptor Members
        public override byte GetValue(GetTelbezoOnuCapabilitiesResponse parent)
        {
            return parent.NumE1Ports;
        }
        public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, byte value)
        {
            parent.NumE1Ports = value;
        }

        #endregion
    }


    #endregion

    #region GetTelbezoOnuCapabilities_Response_NumUpstreamQueues FieldDescriptor

    /// <summary>
    /// A one-byte count, the first of four queue fields packed in a row.
    /// </summary>
    internal class GetTelbezoOnuCapabilities_Response_NumUpstreamQueuesFieldDescriptor : FieldDescriptor<Byte, GetTelbezoOnuCapabilitiesResponse>
    {
        public GetTelbezoOnuCapabilities_Response_NumUpstreamQueuesFieldDescriptor()
            : base(
            "NumUpstreamQueues",
            "Number Of Upstream Queues",
            "Number of upstream queues"
            )
        {
        }

        #region FieldDescriptor Members
        public override byte GetValue(GetTelbezoOnuCapabilitiesResponse parent)
        {
            return parent.NumUpstreamQueues;
        }
        public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, byte value)
        {
            parent.NumUpstreamQueues = value;
        }

        #endregion
    }


    #endregion

    #region GetTelbezoOnuCapabilities_Response_NumQueuesPerPortUpMax FieldDescriptor

    /// <summary>
    /// A one-byte per-port maximum. Nothing in this descriptor compares it with NumUpstreamQueues.
    /// </summary>
    internal class GetTelbezoOnuCapabilities_Response_NumQueuesPerPortUpMaxFieldDescriptor : FieldDescriptor<Byte, GetTelbezoOnuCapabilitiesResponse>
    {
        public GetTelbezoOnuCapabilities_Response_NumQueuesPerPortUpMaxFieldDescriptor()
            : base(
            "NumQueuesPerPortUpMax",
            "Num Queues Per Port Up Max",
            "Max number of queues per port upstream"
            )
        {
        }

        #region FieldDescriptor Members
        public override byte GetValue(GetTelbezoOnuCapabilitiesResponse parent)
        {
            return parent.NumQueuesPerPortUpMax;
        }
        public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, byte value)
        {
            parent.NumQueuesPerPortUpMax = value;
        }

        #endregion
    }


    #endregion

    #region GetTelbezoOnuCapabilities_Response_NumDownstreamQueues FieldDescriptor

    /// <summary>
    /// A one-byte count; its description string is passed to the base exactly as written.
    /// </summary>
    internal class GetTelbezoOnuCapabilities_Response_NumDownstreamQueuesFieldDescriptor : FieldDescriptor<Byte, GetTelbezoOnuCapabilitiesResponse>
    {
        public GetTelbezoOnuCapabilities_Response_NumDownstreamQueuesFieldDescriptor()
            : base(
            "NumDownstreamQueues",
            "Number Of Downstream Queues",
            "Number of downstreawm queues"
            )
        {
        }

        #region FieldDescriptor Members
        public override byte GetValue(GetTelbezoOnuCapabilitiesResponse parent)
        {
            return parent.NumDownstreamQueues;
        }
        public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, byte value)
        {
            parent.NumDownstreamQueues = value;
        }

        #endregion
    }


    #endregion

    #region GetTelbezoOnuCapabilities_Response_NumQueuesPerPortDnMax FieldDescriptor

    /// <summary>
    /// A one-byte per-port maximum. Nothing in this descriptor compares it with
    /// NumDownstreamQueues.
    /// </summary>
    internal class GetTelbezoOnuCapabilities_Response_NumQueuesPerPortDnMaxFieldDescriptor : FieldDescriptor<Byte, GetTelbezoOnuCapabilitiesResponse>
    {
        public GetTelbezoOnuCapabilities_Response_NumQueuesPerPortDnMaxFieldDescriptor()
            : base(
            "NumQueuesPerPortDnMax",
            "Num Queues Per Port Dn Max",
            "Max number of queues per port downstream"
            )
        {
        }

        #region FieldDescriptor Members
        public override byte GetValue(GetTelbezoOnuCapabilitiesResponse parent)
        {
            return parent.NumQueuesPerPortDnMax;
        }
        public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, byte value)
        {
            parent.NumQueuesPerPortDnMax = value;
        }

        #endregion
    }


    #endregion

    #region GetTelbezoOnuCapabilities_Response_BatteryBackup FieldDescriptor

    /// <summary>
    /// The Boolean field comes last in every list and in the packed response, where it takes one
    /// byte.
    /// </summary>
    internal class GetTelbezoOnuCapabilities_Response_BatteryBackupFieldDescriptor : FieldDescriptor<Boolean, GetTelbezoOnuCapabilitiesResponse>
    {
        public GetTelbezoOnuCapabilities_Response_BatteryBackupFieldDescriptor()
            : base(
            "BatteryBackup",
            "Battery Backup",
            "Supports battery backup?"
            )
        {
        }

        #region FieldDescriptor Members
        public override bool GetValue(GetTelbezoOnuCapabilitiesResponse parent)
        {
            return parent.BatteryBackup;
        }
        /// <summary>
        /// Assigning the current value again raises no PropertyChanged event.
        /// </summary>
        public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, bool value)
        {
            parent.BatteryBackup = value;
        }

        #endregion
    }


    #endregion

}
