using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Maps the CascadeSlotNumber byte of a TelbezoManagementObjectPort for the framework, and reports
    /// it as present only when the parent's HasCascadeSlotNumber is true.
    /// </summary>
    internal class TelbezoManagementObjectPort_CascadeSlotNumberFieldDescriptor : FieldDescriptor<byte, TelbezoManagementObjectPort>
    {
        public TelbezoManagementObjectPort_CascadeSlotNumberFieldDescriptor()
            : base("CascadeSlotNumber", "Cascade / Slot Number", "")
        { }

        public override byte GetValue(TelbezoManagementObjectPort parent)
        {
            return parent.CascadeSlotNumber;
        }

        public override void SetValue(TelbezoManagementObjectPort parent, byte value)
        {
            parent.CascadeSlotNumber = value;
        }

        public override bool GetHasValue(TelbezoManagementObjectPort parent)
        {
            // Presence comes from the parent structure, so a descriptor consumer must not read or
            // show the value when this returns false.
            return parent.HasCascadeSlotNumber;
        }
    }
}
