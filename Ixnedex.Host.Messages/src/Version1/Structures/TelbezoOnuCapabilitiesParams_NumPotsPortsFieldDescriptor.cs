using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes the <see cref="TelbezoOnuCapabilitiesParams.NumPotsPorts"/> field.
    /// </summary>
    internal class TelbezoOnuCapabilitiesParams_NumPotsPortsFieldDescriptor : FieldDescriptor<byte,TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuCapabilitiesParams_NumPotsPortsFieldDescriptor"/> class.
        /// </summary>
        public TelbezoOnuCapabilitiesParams_NumPotsPortsFieldDescriptor()
            : base("NumPotsPorts", "Num Pots Ports", "Number of plain-old-telephone-service ports")
        {
        }

        /// <summary>
        /// Retrieves the value of the <see cref="TelbezoOnuCapabilitiesParams.NumPotsPorts"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>The value of the field.</returns>
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            // Reads straight from the parent with no null check, so a null parent throws here. The
            // byte type limits the count to 0 through 255.
            return parent.NumPotsPorts;
        }

        /// <summary>
        /// Sets the value of the <see cref="TelbezoOnuCapabilitiesParams.NumPotsPorts"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            // Assigns the parent's property directly, and no range check is added beyond the 0 to
            // 255 that the byte type allows.
            parent.NumPotsPorts = value;
        }
    }
}
