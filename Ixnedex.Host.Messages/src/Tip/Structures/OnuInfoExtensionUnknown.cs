using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// <para>
    /// Parameters for unknown ONU information vendor-specific extensions.
    /// </para>
    /// </summary>
    public class OnuInfoExtensionUnknown : LegacyOnuInfoExtension, IEquatable<OnuInfoExtensionUnknown>
    {
        /// <summary>
        /// Marks this extension as carrying no known extension kind; all packing comes from the
        /// base header.
        /// </summary>
        public OnuInfoExtensionUnknown()
        {
            Extensions = LegacyOnuInfoExtensions.None;
        }
        /// <summary>
        /// Determines whether the specified Ixnedex.Host.Messages.Tip.Structures.OnuInfoExtensionUnknown is equal to this instance.
        /// </summary>
        /// <param name="other">
        /// A <see cref="OnuInfoExtensionUnknown"/>
        /// </param>
        /// <returns>
        /// A <see cref="System.Boolean"/> that is true if this instance is equal to other, false otherwise
        /// </returns>
        public bool Equals(OnuInfoExtensionUnknown other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }
        public override bool Equals(LegacyOnuInfoExtension other)
        {
            // Accepts OnuInfoExtensionUnknown or any derived type, so comparing against another
            // extension type gives false instead of an invalid cast.
            return (other != null) && typeof(OnuInfoExtensionUnknown).IsAssignableFrom(other.GetType()) && this.Equals((OnuInfoExtensionUnknown)other);
        }
        /// <summary>
        /// <para>
        /// Writes the object to a stream writer in binary form
        /// </para>
        /// <para>
        /// <b>Parameter:</b> writer - BinaryWriter to serialize the object to
        /// </para>
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        /// <summary>
        /// <para>
        /// Creates a deep copy of the current Ixnedex.Host.Messages.Tip.Structures.OnuInfoExtensionUnknown object
        /// </para>
        /// </summary>
        public OnuInfoExtensionUnknown CloneSpecific()
        {
            // The only state is the base's Extensions value, which is copied.
            OnuInfoExtensionUnknown newObject = new OnuInfoExtensionUnknown();
            newObject.Extensions = Extensions;
            return newObject;
        }
        
        /// <summary>
        /// The number of bytes of data that this structure requires to pack.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int retVal = 0;
            return retVal;
        }
        
        /// <summary>
        /// <para>
        /// Unpacks the version-specific data fields of the structure.
        /// Overridden by classes derived from OnuInfoExtensionUnknown.
        /// </para>
        /// </summary>
        /// <param name="reader">Reader to deserialize from.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        }
        
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    
    internal class OnuInfoExtensionUnknownDescriptor : StructureDescriptor<OnuInfoExtensionUnknown>
    {
        public OnuInfoExtensionUnknownDescriptor()
            : base("OnuInfoExtensionUnknown", "ONU Info Extension Unknown", "Parameters for unknown ONU information vendor-specific extensions", Categories.OnuManagement, null)
        {
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
            };
        }
    }

    internal class OnuForwardModeDescriptor : EnumDescriptor<OnuForwardMode, byte>
    {
        public OnuForwardModeDescriptor()
            : base("OnuForwardMode", "ONU Forward Mode", "ONU Forwarding modes", Categories.Classification, false)
        {
        }

        /// <inheritdoc />
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Forward802dot1d", "Forward802dot1d", "Forward (per 802.1d)", 0), 
                new EnumEntryDescriptor<byte>("MacAddrControl", "MAC Addr Control", "MAC address control", 1), 
            };
        }
    }


    /// <summary>
    /// The final true argument, unlike false for OnuForwardMode, appears to mark these values as
    /// combinable flags.
    /// </summary>
    internal class OltSwitchingMiscOptionsDescriptor : EnumDescriptor<OltSwitchingMiscOptions, byte>
    {
        public OltSwitchingMiscOptionsDescriptor()
            : base("OltSwitchingMiscOptions", "OLT Switching Misc Options", "Miscellaneous OLT switching options", Categories.NetworkParams, true)
        {
        }

        /// <inheritdoc />
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("UseBinaryStandbyRam", "Use Binary Standby RAM", "When set, OLT uses standby RAM", 1)
            };
        }
    }
    
}
