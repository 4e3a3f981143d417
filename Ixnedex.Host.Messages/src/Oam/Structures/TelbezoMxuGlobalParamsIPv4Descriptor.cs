/*
 * Describes TelbezoMxuGlobalParamsIPv4 to the message framework as six fields, each with its own
 * descriptor class carrying a code name, display name and description. Each descriptor's GetValue
 * and SetValue go straight through the matching property, so framework edits get the same null
 * checks and PropertyChanged events as direct code. GetFields builds a new array of new descriptor
 * instances on each call, listed in the same order that Pack writes the fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

//This file was automatically generated.

namespace Ixnedex.Host.Messages.Oam.Structures
{
    partial class TelbezoMxuGlobalParamsIPv4Descriptor : StructureDescriptor<TelbezoMxuGlobalParamsIPv4>
    {
        /// <summary>
        /// TELBEZO MxU Global Params IPv4
        /// </summary>
        public TelbezoMxuGlobalParamsIPv4Descriptor()
            : base(
                "TelbezoMxuGlobalParamsIPv4",
                "TELBEZO MxU Global Params IPv4",
                "",
                Categories.Misc,
                null)
        {

        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order here follows the byte order of Pack and UnpackClassifiedFields: three
            // addresses, two VLANs, then the priority.
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new TelbezoMxuGlobalParamsIPv4_OnuIPAddressFieldDescriptor(),
                new TelbezoMxuGlobalParamsIPv4_OnuNetworkMaskFieldDescriptor(),
                new TelbezoMxuGlobalParamsIPv4_OnuDefaultGWFieldDescriptor(),
                new TelbezoMxuGlobalParamsIPv4_DataCVlanFieldDescriptor(),
                new TelbezoMxuGlobalParamsIPv4_DataSVlanFieldDescriptor(),
                new TelbezoMxuGlobalParamsIPv4_DataPriorityFieldDescriptor(),
            };
            // Callers get a fresh array, so changing it does not alter what the next call returns.
            return fields;
        }
    }

    partial class TelbezoMxuGlobalParamsIPv4_OnuIPAddressFieldDescriptor : FieldDescriptor<IpAddress, TelbezoMxuGlobalParamsIPv4>
    {
        /// <summary>
        /// ONU IP Address
        /// </summary>
        public TelbezoMxuGlobalParamsIPv4_OnuIPAddressFieldDescriptor()
            : base(
                "OnuIPAddress",
                "ONU IP Address",
                "Management ONU IP Address")
        {

        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public override IpAddress GetValue(TelbezoMxuGlobalParamsIPv4 parent)
        {
            // The ONU address is the first of the three addresses in the packed body.
            return parent.OnuIPAddress;
        }
    
        /// <summary>
        /// Sets the value.
        /// </summary>
        public override void SetValue(TelbezoMxuGlobalParamsIPv4 parent, IpAddress value)
        {
            // A null address makes the property throw ArgumentNullException, and an unchanged one
            // is ignored without an event.
            parent.OnuIPAddress = value;
        }

        
    }

    partial class TelbezoMxuGlobalParamsIPv4_OnuNetworkMaskFieldDescriptor : FieldDescriptor<IpAddress, TelbezoMxuGlobalParamsIPv4>
    {
        /// <summary>
        /// ONU Network Mask
        /// </summary>
        public TelbezoMxuGlobalParamsIPv4_OnuNetworkMaskFieldDescriptor()
            : base(
                "OnuNetworkMask",
                "ONU Network Mask",
                "Management ONU Mask Address")
        {

        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public override IpAddress GetValue(TelbezoMxuGlobalParamsIPv4 parent)
        {
            // Hands back the mask held by the object, which is the second address in the packed
            // body.
            return parent.OnuNetworkMask;
        }
    
        /// <summary>
        /// Sets the value.
        /// </summary>
        public override void SetValue(TelbezoMxuGlobalParamsIPv4 parent, IpAddress value)
        {
            // The same rules apply as for the IP address: null throws, and an equal value is
            // ignored.
            parent.OnuNetworkMask = value;
        }

        
    }

    partial class TelbezoMxuGlobalParamsIPv4_OnuDefaultGWFieldDescriptor : FieldDescriptor<IpAddress, TelbezoMxuGlobalParamsIPv4>
    {
        /// <summary>
        /// ONU Default Gateway
        /// </summary>
        public TelbezoMxuGlobalParamsIPv4_OnuDefaultGWFieldDescriptor()
            : base(
                "OnuDefaultGW",
                "ONU Default Gateway",
                "Management ONU default Gateway")
        {

        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public override IpAddress GetValue(TelbezoMxuGlobalParamsIPv4 parent)
        {
            // The gateway is the third address, after the IP address and the mask.
            return parent.OnuDefaultGW;
        }
    
        /// <summary>
        /// Sets the value.
        /// </summary>
        public override void SetValue(TelbezoMxuGlobalParamsIPv4 parent, IpAddress value)
        {
            // Null throws ArgumentNullException from OnuDefaultGW. Any other value replaces the
            // gateway and raises PropertyChanged if it differs.
            parent.OnuDefaultGW = value;
        }

        
    }

    partial class TelbezoMxuGlobalParamsIPv4_DataCVlanFieldDescriptor : FieldDescriptor<ushort, TelbezoMxuGlobalParamsIPv4>
    {
        /// <summary>
        /// Data Customer VLAN
        /// </summary>
        public TelbezoMxuGlobalParamsIPv4_DataCVlanFieldDescriptor()
            : base(
                "DataCVlan",
                "Data Customer VLAN",
                "Management Data Customer VLAN")
        {

        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public override ushort GetValue(TelbezoMxuGlobalParamsIPv4 parent)
        {
            // Returns the stored ushort as is, the same value Pack writes as two bytes.
            return parent.DataCVlan;
        }
    
        /// <summary>
        /// Sets the value.
        /// </summary>
        public override void SetValue(TelbezoMxuGlobalParamsIPv4 parent, ushort value)
        {
            // Any ushort is stored; the property only skips a value equal to the current one.
            parent.DataCVlan = value;
        }

        
    }

    partial class TelbezoMxuGlobalParamsIPv4_DataSVlanFieldDescriptor : FieldDescriptor<ushort, TelbezoMxuGlobalParamsIPv4>
    {
        /// <summary>
        /// Data Service VLAN
        /// </summary>
        public TelbezoMxuGlobalParamsIPv4_DataSVlanFieldDescriptor()
            : base(
                "DataSVlan",
                "Data Service VLAN",
                "Management Data Service VLAN")
        {

        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public override ushort GetValue(TelbezoMxuGlobalParamsIPv4 parent)
        {
            // Returned unchanged; Pack writes it right after DataCVlan.
            return parent.DataSVlan;
        }
    
        /// <summary>
        /// Sets the value.
        /// </summary>
        public override void SetValue(TelbezoMxuGlobalParamsIPv4 parent, ushort value)
        {
            // As with DataCVlan, any ushort is accepted and PropertyChanged fires only on a
            // change.
            parent.DataSVlan = value;
        }

        
    }

    partial class TelbezoMxuGlobalParamsIPv4_DataPriorityFieldDescriptor : FieldDescriptor<byte, TelbezoMxuGlobalParamsIPv4>
    {
        /// <summary>
        /// Data Priority
        /// </summary>
        public TelbezoMxuGlobalParamsIPv4_DataPriorityFieldDescriptor()
            : base(
                "DataPriority",
                "Data Priority",
                "Management Data Priority")
        {

        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public override byte GetValue(TelbezoMxuGlobalParamsIPv4 parent)
        {
            // The priority is the only single-byte field in the set and the last one written.
            return parent.DataPriority;
        }
    
        /// <summary>
        /// Sets the value.
        /// </summary>
        public override void SetValue(TelbezoMxuGlobalParamsIPv4 parent, byte value)
        {
            // Any byte is accepted, and an unchanged priority raises no event.
            parent.DataPriority = value;
        }

        
    }
}
