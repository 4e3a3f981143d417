using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Maps the 16-bit PortNumber of a TelbezoManagementObjectPort for the framework, and reports
    /// presence through the parent's HasPortNumber.
    /// </summary>
    internal class TelbezoManagementObjectPort_PortNumberFieldDescriptor : FieldDescriptor<UInt16, TelbezoManagementObjectPort>
    {
        public TelbezoManagementObjectPort_PortNumberFieldDescriptor()
            : base("PortNumber", "Port Number", "")
        { }

        public override UInt16 GetValue(TelbezoManagementObjectPort parent)
        {
            return parent.PortNumber;
        }

        public override void SetValue(TelbezoManagementObjectPort parent, UInt16 value)
        {
            parent.PortNumber = value;
        }

        public override bool GetHasValue(TelbezoManagementObjectPort parent)
        {
            // When this is false the PortNumber value is not part of the structure, even though
            // GetValue still returns the stored number.
            return parent.HasPortNumber;
        }
    }
}
