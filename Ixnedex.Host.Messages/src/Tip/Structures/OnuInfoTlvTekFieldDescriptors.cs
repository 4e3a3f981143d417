/*
 * Give the framework typed get and set access to three properties of OnuInfoTlvTek. ChipVersion is
 * always present and shown in hex, while LaserCaps and PSCaps are marked optional. For the two
 * optional fields, each descriptor also reads and writes a separate Has flag on the parent, so
 * whether a field is present is tracked apart from its value.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

// This code was auto-generated from xml.

namespace Ixnedex.Host.Messages.Tip.Structures
{
    // Field Descriptors

    internal class OnuInfoTlvTek_ChipVersionFieldDescriptor : FieldDescriptor<uint, OnuInfoTlvTek>
    {
        public OnuInfoTlvTek_ChipVersionFieldDescriptor() :
            base( "ChipVersion",
                "Chip Version",
                "Ixnedex chip product revision" )
        {
            
        }
        
        /// <summary>
        /// Overrides the display mode so the value is shown in hexadecimal instead of the base
        /// default.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }
        
        /// <summary>
        /// Reads straight from the parent with no checks, so a null parent throws here.
        /// </summary>
        public override uint GetValue(OnuInfoTlvTek parent)
        {
            return parent.ChipVersion;
        }
        
        public override void SetValue(OnuInfoTlvTek parent, uint value)
        {
            parent.ChipVersion = value;
        }
    }
    
    // Field Descriptors

    internal class OnuInfoTlvTek_LaserCapsFieldDescriptor : FieldDescriptor<byte, OnuInfoTlvTek>
    {
        public OnuInfoTlvTek_LaserCapsFieldDescriptor() :
            base( "LaserCaps",
                "Laser Caps",
                "Laser Capabilities" )
        {
            
        }
        
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }
        
        /// <summary>
        /// Marking the field optional goes with the GetHasValue and SetHasValue overrides below;
        /// ChipVersion has neither.
        /// </summary>
        public override FieldOptions Options
        {
            get
            {
                return FieldOptions.Optional;
            }
        }
        
        public override byte GetValue(OnuInfoTlvTek parent)
        {
            return parent.LaserCaps;
        }
        
        public override void SetValue(OnuInfoTlvTek parent, byte value)
        {
            parent.LaserCaps = value;
        }
        
        /// <summary>
        /// Presence comes from HasLaserCaps, not from the value, so a LaserCaps of 0 can still
        /// count as present.
        /// </summary>
        public override bool GetHasValue(OnuInfoTlvTek parent)
        {
            return parent.HasLaserCaps;
        }
        
        /// <summary>
        /// Only the presence flag changes here; the stored LaserCaps value is left to SetValue.
        /// </summary>
        public override void SetHasValue(OnuInfoTlvTek parent, bool hasValue)
        {
            parent.HasLaserCaps = hasValue;
        }
    }
    
    // Field Descriptors

    internal class OnuInfoTlvTek_PSCapsFieldDescriptor : FieldDescriptor<PSCaps, OnuInfoTlvTek>
    {
        /// <summary>
        /// Unlike the other two fields, no DisplayMode override is given, so PSCaps is shown in the
        /// base class's default mode.
        /// </summary>
        public OnuInfoTlvTek_PSCapsFieldDescriptor() :
            base( "PSCaps",
                "PS Caps",
                "Protection Switching Capabilities" )
        {
            
        }
        
        public override FieldOptions Options
        {
            get
            {
                return FieldOptions.Optional;
            }
        }
        
        public override PSCaps GetValue(OnuInfoTlvTek parent)
        {
            return parent.PSCaps;
        }
        
        public override void SetValue(OnuInfoTlvTek parent, PSCaps value)
        {
            parent.PSCaps = value;
        }
        
        /// <summary>
        /// Same pattern as LaserCaps: presence is read from HasPSCaps, independent of the PSCaps
        /// value.
        /// </summary>
        public override bool GetHasValue(OnuInfoTlvTek parent)
        {
            return parent.HasPSCaps;
        }
        
        public override void SetHasValue(OnuInfoTlvTek parent, bool hasValue)
        {
            parent.HasPSCaps = hasValue;
        }
    }
}
